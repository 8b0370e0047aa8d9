/*
 * Plays random clips from musics one after another and toggles a panel animation. PlayMusic picks
 * a clip, starts it without looping, and starts WaitForMusicEnds, which calls PlayMusic again once
 * the clip's length has passed. StopMusic ends this chain. OpenMusic and CloseMusic flip the
 * "OpenMusicPlayer" animator bool and track it in musicPlayerOpen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicPlayer : MonoBehaviour
{
    public Animator Ebuttonanim;
    public AudioClip[] musics;
    public AudioSource audioSource;
    public Animator anim;
    

    private bool musicPlayerOpen = false;
    /// <summary>
    /// Starts at -1, which matches no index, so the first pick is never redrawn.
    /// </summary>
    private int lastSongIndex = -1;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
    }

    public void PlayMusic()
    {
        audioSource.Stop();
        // Cancels any pending WaitForMusicEnds so that a manual call doesn't leave two chains
        // queuing songs.
        StopAllCoroutines();

        int songIndex = Random.Range(0, musics.Length);
        // Redraws until the clip differs from the previous one, unless there is only one clip. For
        // example, with 3 clips and last index 2, a draw of 2 is repeated until 0 or 1 comes up.
        while (songIndex == lastSongIndex && musics.Length > 1)
        {
            songIndex = Random.Range(0, musics.Length);
        }

        audioSource.loop = false;
        audioSource.clip = musics[songIndex];
        audioSource.Play();
        lastSongIndex = songIndex;
        StartCoroutine(WaitForMusicEnds());
    }

    IEnumerator WaitForMusicEnds()
    {
        yield return new WaitForSeconds(audioSource.clip.length);
        PlayMusic();
    }

    public void StopMusic()
    {
        audioSource.Stop();
        StopAllCoroutines();
    }

    public void OpenMusic()
    {
        // Acts as a toggle: a second call while the panel is open closes it.
        if(!musicPlayerOpen)
        {
            anim.SetBool("OpenMusicPlayer", true);
            musicPlayerOpen = true;
        }

        else
        {
            CloseMusic();
        }
    }
    public void CloseMusic()
    {
        anim.SetBool("OpenMusicPlayer", false);
        musicPlayerOpen = false;
    }
}
