/*
 * Plays stepSound once on this object's AudioSource and logs a message each time PlaySound is
 * called.
 */
using UnityEngine;

public class StepSoun : MonoBehaviour
{
    public AudioClip stepSound;

    AudioSource audiosource;
 
    void Start()
    {

    }

    public void PlaySound()
    {
        audiosource = GetComponent<AudioSource>();
        audiosource.PlayOneShot(stepSound);
        Debug.Log("звук шага");
    }
}
