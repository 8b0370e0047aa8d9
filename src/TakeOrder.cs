/*
 * Manages the order prompt and the dish list at a counter. Entering the trigger shows the order
 * button only while buydish still allows purchases. OpenDishList freezes the player and shows the
 * list. CloseDishList hides the list, restores movement and shows the button again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TakeOrder : MonoBehaviour
{
    public buyDish buydish;
    public GameObject buttonToOrder;
    public GameObject dishList;
    public PlayerMovement playerMovement;

    private bool isDishListOpen = false;
    public void OnTriggerEnter2D(Collider2D other)
    {
        // Uses buyDish's remaining purchase count, so the button stays hidden once three dishes
        // have been bought.
        if (buydish.limiProducts > 0)
        {
            buttonToOrder.SetActive(true);
        }

        else
        {
            buttonToOrder.SetActive(false);
        }

    }

    public void OnTriggerExit2D(Collider2D other)
    {
        buttonToOrder.SetActive(false);
    }

    public void OpenDishList()
    {
        // Sets movement and the run animation parameters to idle so the character doesn't keep its
        // running pose behind the list.
        playerMovement.canMove = false;
        playerMovement.anim.SetBool("Run", false);
        playerMovement.anim.SetFloat("moveX", 0);
        dishList.SetActive(true);
        isDishListOpen = true;
        if (isDishListOpen)
        {
            buttonToOrder.SetActive(false);
        }
    }

    public void CloseDishList()
    {
        playerMovement.canMove = true;
        dishList.SetActive(false);
        isDishListOpen = false;
        if (!isDishListOpen)
        {
            // Shows the button without rechecking limiProducts, while a player standing outside
            // the trigger could also see it.
            buttonToOrder.SetActive(true);
        }
    }

}
