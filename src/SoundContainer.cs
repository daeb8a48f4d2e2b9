/*
 * Holds one audio source and plays it when PlayKickSound is called.
 */
using UnityEngine;

public class SoundContainer : MonoBehaviour
{
    public AudioSource kickSound;

    public void PlayKickSound()
    {
        kickSound.Play();
    }
}
