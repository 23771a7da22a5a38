// Plays the Unity engine's part: it builds the scene, calls Start and runs the Update frames,
// tapping at the frames named on the command line.
using System.Linq;
using UnityEngine;
public class Program
{
    public static Player Scene()
    {
        // The scene list is static and each test calls Scene again, so clearing it stops
        // FindObjectOfType from returning managers of an earlier scene.
        GameObject.scene.Clear();
        GameObject platform = new GameObject("Platform");
        platform.layer = LayerMask.NameToLayer("Platform");
        platform.transform.localPosition = new Vector3(0f, 2f, -0.5f);
        // Centre (0, 2, -0.5) and size (1, 6, 1) make the box span x -0.5 to 0.5, y -1 to 5 and z
        // -1 to 0.
        platform.AddComponent<BoxCollider>().size = new Vector3(1f, 6f, 1f);
        GameObject audio = new GameObject("AudioManager");
        // There is one AudioSource per sound, with its clip named after that sound, which is how
        // AudioManager.Play finds it.
        audio.AddComponent<AudioManager>().sounds = new[] { "turn", "jump", "death" }.Select(name =>
        {
            AudioSource source = audio.AddComponent<AudioSource>();
            source.clip = new AudioClip { name = name };
            return source;
        }).ToArray();
        new GameObject("GameManager").AddComponent<GameManager>();
        Player player = new GameObject("Player").AddComponent<Player>();
        player.gameObject.AddComponent<Animator>();
        player.speed = 2f;
        player.cameraObject = new GameObject("Camera");
        // As children of the player, the check points follow its position and z facing.
        player.beginPointForCheck = Point(player.transform, 0.5f);
        player.endPointForCheck = Point(player.transform, -0.5f);
        // Start reaches only the player's components, and only after the fields above are set.
        player.gameObject.SendMessage("Start");
        return player;
    }

    private static Transform Point(Transform parent, float z)
    {
        Transform point = new GameObject("Check").transform;
        point.parent = parent;
        point.localPosition = new Vector3(0f, 0f, z);
        return point;
    }

    public static void Main(string[] args)
    {
        Player player = Scene();
        GameManager gameManager = Object.FindObjectOfType<GameManager>();
        gameManager.StartGame();
        for (int frame = 1; gameManager.isStarted; frame++)
        {
            // Frame numbers from the command line are matched as exact strings, so "3" taps on
            // frame 3 but "03" never does.
            bool tap = args.Contains(frame.ToString());
            Input.touches = tap ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0];
            player.gameObject.SendMessage("Update");
            if (tap || !gameManager.isStarted)
            {
                Vector3 position = player.transform.position;
                System.Console.WriteLine($"frame {frame}: step {player.index}, x {position.x:0.00}, y {position.y:0.00}, facing {player.transform.eulerAngles.z}");
            }
        }
        // The count comes from stats.xml, so it also holds deaths saved by earlier runs.
        System.Console.WriteLine("deaths: " + FileManager.GetStatsFromFile().deathCount);
    }
}
