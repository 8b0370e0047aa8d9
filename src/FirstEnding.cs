/*
 * Plays the scripted ending when the player enters this trigger with countToFirstEnding at least
 * 3: music stops, the player freezes in idle, and Invoke schedules the rest. With delay 1,
 * particles swap and monsters appear at 1 s, ending shows at 5 s, the second clip plays at 6 s and
 * build index 5 loads at 7 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstEnding : MonoBehaviour
{
    public MusicPlayer audioplayer;
    public PlayerMovement playerMovement;
    public GameObject particle_1;
    public GameObject particle_2;
    public GameObject fg_1;
    public GameObject fg_2;
    public GameObject monster_1;
    public GameObject monster_2;
    public Animator anim;
    public GameObject ending;

    public AudioSource CreepeSound;
    public AudioClip[] CreepeSounds;

    public AudioSource wakeUpSound;

    public AudioSource playerMusic;


    public float delay = 1.0f;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces the inspector value with this object's AudioSource, which plays both
        // CreepeSounds clips.
        CreepeSound = GetComponent<AudioSource>();        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(playerMovement.countToFirstEnding >= 3)
        {
            playerMusic.Stop();
            anim.SetBool("StartAnim", true);
            Invoke("DissableParticle1", delay);
            Invoke("ActivateParticle2", delay);
            Invoke("ActiveMonsters", delay);
            // Animator values are reset here because PlayerMovement stops updating them once
            // canMove is false.
            playerMovement.canMove = false;
            playerMovement.anim.SetBool("Run", false);
            playerMovement.anim.SetFloat("moveX", 0);
            Invoke("StartEnding", 5);
            Invoke("PlayWakeUpSound", 6);
            Invoke("ToTitles", 7);
        }        
    }

    void ActivateParticle2()
    {
        particle_2.SetActive(true);
    }

    void DissableParticle1()
    {
        particle_1.SetActive(false);
    }   
    
    void ActiveMonsters()
    {
        monster_1.SetActive(true);
        monster_2.SetActive(true);
    }   

    void StartEnding()
    {
        ending.SetActive(true);
    }
    
    void ToTitles()
    {
        SceneManager.LoadScene(5);
    }

    void PlaySound()
    {
        CreepeSound.PlayOneShot(CreepeSounds[0]);
    }
    
    void PlayWakeUpSound()
    {
        CreepeSound.PlayOneShot(CreepeSounds[1]);
    }
}
