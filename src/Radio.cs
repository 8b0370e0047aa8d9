/*
 * Shows an interaction prompt while a 2D collider is inside this trigger, and plays random clips
 * in a chain when Play is called. Each Play stops the current clip and cancels the pending
 * restart. It then picks a clip different from the last one when more than one exists, plays it,
 * and waits the clip's length before calling Play again. The first Play also shows a dialog and
 * hides it three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Radio : MonoBehaviour
{
    public Animator Ebuttonanim;
    public AudioClip[] musics;
    public AudioSource audioSource;
    public GameObject dialog;

    private int lastSongIndex = -1;
    private bool dialoge_active;
    /// <summary>
    /// Any collider entering or leaving sets "e4open"; the collider is not checked.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        Ebuttonanim.SetBool("e4open", true);
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        Ebuttonanim.SetBool("e4open", false);
    }

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void Play()
    {
        audioSource.Stop();
        StopAllCoroutines();

        int songIndex = Random.Range(0, musics.Length);
        // Avoids repeating the previous clip; with a single clip the same one replays.
        while (songIndex == lastSongIndex && musics.Length > 1)
        {
            songIndex = Random.Range(0, musics.Length);
        }

        audioSource.loop = false;
        audioSource.clip = musics[songIndex];
        audioSource.Play();
        lastSongIndex = songIndex;
        StartCoroutine(WaitForMusicEnds());


        // dialoge_active is never reset, so the dialog appears only on the first Play, including
        // calls made by the restart chain.
        if (dialoge_active == false)
        {
            dialog.SetActive(true);
            // Invoke finds DissableDialog by this exact name string.
            Invoke("DissableDialog", 3);
            dialoge_active = true;
        }
    }
    IEnumerator WaitForMusicEnds()
    {
        yield return new WaitForSeconds(audioSource.clip.length);
        Play();
    }

    private void DissableDialog()
    {
        dialog.SetActive(false);
    }
}
