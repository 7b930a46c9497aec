/*
 * Plays a clip chosen by name through this object's AudioSource, and Awake makes the component
 * reachable as _soundManager.
 */
using UnityEngine;

public class SoundManagerGame : MonoBehaviour
{
    public static SoundManagerGame _soundManager;
    public AudioClip[] Clips;

    void Awake()
    {
        _soundManager = this;
    }

    public void play(string clip)
    {
        GetComponent<AudioSource>().PlayOneShot(System.Array.Find(Clips, c => c.name == clip));
    }
}
