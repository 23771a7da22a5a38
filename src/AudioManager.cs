using UnityEngine;
public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// One source a sound, its clip named after the sound.
    /// </summary>
    public AudioSource[] sounds;

    public void Play(string name)
    {
        System.Array.Find(sounds, sound => sound.clip.name == name).Play();
    }
}
