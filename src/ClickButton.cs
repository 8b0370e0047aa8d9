/*
 * HoverSound plays the clickFX clip as a one-shot on FX.
 */
using UnityEngine;

public class ClickButton : MonoBehaviour
{
    public AudioSource FX;

    public AudioClip clickFX;

    public void HoverSound()
    {
        FX.PlayOneShot(clickFX);
    } 
}
