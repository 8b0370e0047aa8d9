/*
 * Drives a wallpaper viewer triggered by proximity. Entering or leaving the trigger sets the
 * "Eopen" prompt animation. WatchWallPaper shows the wallpaper and freezes the player with idle
 * animation values. CloseWallPaper hides it, reactivates the EButton object, and restores
 * movement. The wallpaper's text panel is opened and closed separately.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WallpaperOpen : MonoBehaviour
{
    public GameObject wallPaper;
    public Animator Ebuttonanim;
    public Animator WallPaperanim;
    private bool WallPaperOpen;
    public GameObject EButton;
    public PlayerMovement playerMovement;
    public GameObject textOfWallPaper;
    public void OnTriggerEnter2D(Collider2D other)
    {
        Ebuttonanim.SetBool("Eopen", true);
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        Ebuttonanim.SetBool("Eopen", false);
    }

    public void WatchWallPaper()
    {
        // canMove is cleared and the run parameters are zeroed together so the character stands
        // still while viewing.
        wallPaper.SetActive(true);
        WallPaperOpen = true;
        playerMovement.canMove = false;
        playerMovement.anim.SetBool("Run", false);
        playerMovement.anim.SetFloat("moveX", 0);
    }

    public void CloseWallPaper()
    {
        wallPaper.SetActive(false);
        WallPaperOpen = false;
        if (!WallPaperOpen)
        {
            // WallPaperOpen was just set false, so EButton is always reactivated here.
            EButton.SetActive(true);
        }
        playerMovement.canMove = true;
    }
    public void OpenTextOfWallPaper()
    {
        textOfWallPaper.SetActive(true);
    }

    public void CloseTextOfWallPaper()
    {
        textOfWallPaper.SetActive(false);
    }
}
