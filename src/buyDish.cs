/*
 * Runs a shop where each of five dishes can be bought once, for up to limiProducts purchases in
 * total. The balance is read from the PlayerPrefs key "Rub" on start. Each successful buy deducts
 * the price, updates the text, saves the balance back to "Rub", and hides that dish's button. It
 * then instantiates the dish's prefab and adds it to the inventory. FixedUpdate closes the list
 * and frees the player once no purchases remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyDish : MonoBehaviour
{
    /// <summary>
    /// In-memory copy of the "Rub" balance; each purchase writes it back.
    /// </summary>
    public int score;
    public Text scoreText;
    /// <summary>
    /// Remaining purchases across all dishes; each buy decrements it, and TakeOrder hides the order
    /// button when it reaches 0.
    /// </summary>
    public int limiProducts = 3;

    /// <summary>
    /// One flag per dish. It is set true after a purchase, and also when a purchase is refused for
    /// lack of money or purchases. Nothing clears it, so a refused dish stays blocked for the rest
    /// of this component's life.
    /// </summary>
    private bool limitS = false;
    private bool limitCS = false;
    private bool limitE = false;
    private bool limitT = false;
    private bool limitC = false;
    public GameObject BuySButton;
    public GameObject BuyCSButton;
    public GameObject BuyEButton;
    public GameObject BuyTButton;
    public GameObject BuyCButton;
    public GameObject buttonToOrder;
    public GameObject dishList;

    public PlayerMovement playerMovement;
    public Inventory inventory;

    public GameObject S;
    public GameObject CS;
    public GameObject E;
    public GameObject T;
    public GameObject C;

    /// <summary>
    /// Runs before Start, so GetInt in Start always finds the key, starting a new save at 0.
    /// </summary>
    private void Awake()
    {
        if (!PlayerPrefs.HasKey("Rub"))
        {
            PlayerPrefs.SetInt("Rub", 0);
        }
    }
    void Start()
    {
        score = PlayerPrefs.GetInt("Rub");
        scoreText.text = score.ToString();
    }

    /// <summary>
    /// While no purchases remain, this reapplies every physics step: the list and button stay
    /// hidden and movement stays enabled.
    /// </summary>
    private void FixedUpdate()
    {
        if (limiProducts == 0)
        {
            dishList.SetActive(false);
            buttonToOrder.SetActive(false);
            playerMovement.canMove = true;
        }
    }
    /// <summary>
    /// Costs 150. With score 200 and 3 purchases left, 200 - 150 = 50 is not negative, so score
    /// becomes 50, is saved, and limiProducts drops to 2. With score 100, 100 - 150 &lt; 0, so the
    /// dish is blocked and nothing else changes.
    /// </summary>
    public void BuyShawarma()
    {
        if (score - 150 < 0 || limiProducts == 0)
        {
            limitS = true;
        }
         
        if (limitS == false)
        {
            score = score - 150;
            scoreText.text = score.ToString();
            limitS = true;
            PlayerPrefs.SetInt("Rub", score);
            limiProducts--;
            BuySButton.SetActive(false);

            GameObject product = Instantiate(S);
            inventory.AddItem(product);
        }
    }
    /// <summary>
    /// Same flow as BuyShawarma at a price of 170.
    /// </summary>
    public void BuyCheeseShawarma()
    {
        
        if (score - 170 < 0 || limiProducts == 0)
        {
            limitCS = true;
        }

        if (limitCS == false)
        {
            score = score - 170;
            scoreText.text = score.ToString();
            limitCS = true;
            PlayerPrefs.SetInt("Rub", score);
            limiProducts--;
            BuyCSButton.SetActive(false);

            GameObject product = Instantiate(CS);
            inventory.AddItem(product);
        }
    }
    /// <summary>
    /// Same flow at a price of 100.
    /// </summary>
    public void BuyEchpochmak()
    {

        if (score - 100 < 0 || limiProducts == 0)
        {
            limitE = true;
        }

        if (limitE == false)
        {
            score = score - 100;
            scoreText.text = score.ToString();
            limitE = true;
            PlayerPrefs.SetInt("Rub", score);
            limiProducts--;
            BuyEButton.SetActive(false);

            GameObject product = Instantiate(E);
            inventory.AddItem(product);
        }
            
    }
    /// <summary>
    /// Same flow at a price of 50.
    /// </summary>
    public void BuyTea()
    {
        
        if (score - 50 < 0 || limiProducts == 0)
        {
            limitT = true;
        }

        if (limitT == false)
        {
            score = score - 50;
            scoreText.text = score.ToString();
            limitT = true;
            PlayerPrefs.SetInt("Rub", score);
            limiProducts--;
            BuyTButton.SetActive(false);

            GameObject product = Instantiate(T);
            inventory.AddItem(product);
        }
    }
    /// <summary>
    /// Same flow at a price of 50, using its own flag, button and prefab.
    /// </summary>
    public void BuyCoffee()
    {
        if (score - 50 < 0 || limiProducts == 0)
        {
            limitC= true;
        }

        if (limitC == false)
        {
            score = score - 50;
            scoreText.text = score.ToString();
            limitC = true;
            PlayerPrefs.SetInt("Rub", score);
            limiProducts--;
            BuyCButton.SetActive(false);

            GameObject product = Instantiate(C);
            inventory.AddItem(product);
        }
    }
}
