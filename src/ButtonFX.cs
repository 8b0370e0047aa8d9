/*
 * Plays the hover or click clip as a one-shot on FX, so overlapping sounds don't cut each other
 * off.
 */
using UnityEngine;

public class ButtonFX : MonoBehaviour
{
    public AudioSource FX;

    public AudioClip hoverFX;
    public AudioClip clickFX;

    public void HoverSound()
    {
        FX.PlayOneShot(hoverFX);
    }
    
    public void ClikSound()
    {
        FX.PlayOneShot(clickFX);
    }
    
}
