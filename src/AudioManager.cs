using UnityEngine;
public class AudioManager : MonoBehaviour
{
    // One source a sound, its clip named after the sound.
    public AudioSource[] sounds;

    public void Play(string name)
    {
        System.Array.Find(sounds, sound => sound.clip.name == name).Play();
    }
}
