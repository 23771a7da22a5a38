// Stands in for the Unity engine, which can't run here: only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Any index other than 0 or 1 gives z here, where Unity's Vector3 throws for an index
        /// outside 0 to 2.
        /// </summary>
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Color
    {
        public static Color green;
    }

    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Component => GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        public int layer;
        public Transform transform;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A method that no component has is skipped silently here, where Unity by default logs an
        /// error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition, eulerAngles;

        public Vector3 position => parent == null ? localPosition : parent.position + Turn(localPosition, parent.eulerAngles.z);

        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;

        public void Translate(Vector3 translation) => localPosition = localPosition + Turn(translation, eulerAngles.z);

        private static Vector3 Turn(Vector3 v, float degrees)
        {
            // The game turns about z alone, so turning by the z angle is all the rotation needed.
            float cos = MathF.Cos(degrees * MathF.PI / 180), sin = MathF.Sin(degrees * MathF.PI / 180);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the routine through at once: there are no frames to wait for.
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Animator : Component
    {
        public List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Console.WriteLine("animation: " + name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        A,
        Space
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode[] keys = new KeyCode[0];
        public static int touchCount => touches.Length;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is fixed at one sixtieth here, where Unity sets it each frame from the time
        /// that frame took.
        /// </summary>
        public static float deltaTime = 1f / 60, timeScale = 1f;
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName) => Array.IndexOf(new[] { "Default", "Platform" }, layerName);
    }

    public static class Physics
    {
        /// <summary>
        /// Boxes are tested as axis-aligned at their object's position, so a turned object's
        /// collider does not turn with it as it would in Unity.
        /// </summary>
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) => GameObject.scene.Any(o => (layerMask & 1 << o.layer) != 0 && o.GetComponent<BoxCollider>() is BoxCollider box && Meets(start, end, o.transform.position, box.size));

        private static bool Meets(Vector3 start, Vector3 end, Vector3 centre, Vector3 size)
        {
            // Clips the segment to the box's slab on each axis.
            float enter = 0f, leave = 1f;
            for (int i = 0; i < 3; i++)
            {
                float d = end[i] - start[i], low = centre[i] - size[i] / 2 - start[i], high = low + size[i];
                if (d == 0f ? low > 0f || high < 0f : (enter = MathF.Max(enter, MathF.Min(low / d, high / d))) > (leave = MathF.Min(leave, MathF.Max(low / d, high / d))))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public static class Application
    {
        public static string persistentDataPath = ".";
    }
}

namespace UnityEngine.SocialPlatforms
{
}
