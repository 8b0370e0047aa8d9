/*
 * Keeps a playlist of dialogue clips and fetches the AudioSource on the same object at start.
 */
using UnityEngine;

public class DialogueMusic : MonoBehaviour
{
    public AudioClip[] DialogueMusicPlaylist;
    public AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

}
