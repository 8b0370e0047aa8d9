/*
 * Runs a one-time conversation: entering the trigger freezes the player and shows the first line,
 * NextDialogue steps through dialogueStrings, and the last step restores movement.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogWithHomeless : MonoBehaviour
{
    public PlayerMovement playerMovement;
    
    public bool dialoge_enabled;
    public string[] dialogueStrings;
    private int currentDialogue;

    public Text dialogueBox;
    
    public GameObject dialog;

    void StartDialogue()
    {
        playerMovement.canMove = false;
        playerMovement.anim.SetBool("Run", false);
        playerMovement.anim.SetFloat("moveX", 0);
        dialogueBox.text = dialogueStrings[currentDialogue];
        dialog.SetActive(true);
    }

    void EndDialogue()
    {
        playerMovement.canMove = true;
        // Turning off this object's CircleCollider2D stops the conversation from starting again.
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
        dialog.SetActive(false);
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        StartDialogue();
    }

    public void NextDialogue()
    {
        if(currentDialogue < dialogueStrings.Length - 1)
        {
            currentDialogue++;
            dialogueBox.text = dialogueStrings[currentDialogue];
        }
        else
        {
            // The press made while the last line is shown ends the conversation.
            EndDialogue();
        }
    }
}
