/*
 * Plays a random step clip per call; the int overload of Random.Range excludes its upper bound, so
 * every picked index is inside the array.
 */
using UnityEngine;

public class StepSounds : MonoBehaviour
{
    public AudioClip[] stepSounds;
    public AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void StepSoundPlay()
    {
        audioSource.PlayOneShot(stepSounds[Random.Range(0, stepSounds.Length)]);
        Debug.Log("Звук шага воиспроизведён");
    }
}
