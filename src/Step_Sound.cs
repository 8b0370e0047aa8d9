/*
 * Plays one fixed step clip per PlaySound call on this object's AudioSource, which Start must have
 * found first.
 */
using UnityEngine;

public class Step_Sound : MonoBehaviour
{

    public AudioClip stepSound;
    private AudioSource audiosource;
    
    // Start is called before the first frame update
    void Start()
    {
        audiosource = GetComponent<AudioSource>();
    }

    public void PlaySound()
    {
        audiosource.PlayOneShot(stepSound);
        Debug.Log("звук шага");
    }

}
