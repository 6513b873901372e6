using UnityEngine;

/// <summary>
/// The vacuum's sounds.
/// </summary>
public class VacSounds
{
    public AudioSource audioSource;
    public AudioClip soundEat;

    public void playSoundEat()
    {
        audioSource.PlayOneShot(soundEat);
    }
}
