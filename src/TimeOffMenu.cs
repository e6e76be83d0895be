using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shown when a level runs out of time or moves; it offers a top-up for 20 coins or falls back to
/// the video offer.
/// </summary>
public class TimeOffMenu : MonoBehaviour
{
    // Pannel
    public GameObject pannel, watchVideoMenu;

    // Text
    public Text titleText, yourCoinsText;
    // Buy text and message text
    public Text buyTimeOrMoveText, messengerText;

    // Game Manager
    GameManager gm;

    // Start is called before the first frame update
    void Start()
    {
        // Get Game Manager
        gm = GameObject.Find("GameManagerPanel").GetComponent<GameManager>();

        // Call Title Menu
        TitleMenu();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Input is blocked here and is enabled again only by a successful purchase; declining leads to
    /// game over.
    /// </summary>
    private void TitleMenu()
    {
        // Check Mode Game
        if (gm.wc.isTimerGame)
        {
            titleText.text = "Time Up";
            buyTimeOrMoveText.text = "Buy 30s :";
            messengerText.text = "Last time, you want to buy extra time ?";

        }else
        {
            titleText.text = "Move Up";
            buyTimeOrMoveText.text = "Buy 5 Move :";
            messengerText.text = "End of move limit, do you want to buy more";
        }

        // Can't move
        gm.canMove = false;

        pannel.SetActive(true);

        // Get Cons in save
        yourCoinsText.text = PlayerPrefs.GetInt("TotalCoins").ToString();
    }

    // Button Yes
    public void Yes_Button()
    {
        // Check Money
        int getTotalCons = PlayerPrefs.GetInt("TotalCoins");
        int newCoins = getTotalCons;
        // Exactly 20 coins is enough. Below that nothing is spent and the video menu opens.
        if (getTotalCons >= 20)
        {
            // Subtract coins
            newCoins = getTotalCons - 20;
            PlayerPrefs.SetInt("TotalCoins", newCoins);

            // if Mode Game is Timer Set Time New
            if (gm.wc.isTimerGame)
            {
                gm.wc.TimeGiven += 30;
                // timeKeeper is reset together with the raised TimeGiven when time is bought.
                gm.wc.timeKeeper = 0;
            }
            else
            {
                gm.wc.allowedMoves += 5;
            }

            // Can Move
            gm.canMove = true;
        }
        else
        {
            // Show Watch Video Menu
            watchVideoMenu.SetActive(true);
        }

        Debug.Log(newCoins);
        
        // Both panels close in every case, whether the purchase went through or the video menu was
        // opened.
        gameObject.SetActive(false);
        pannel.SetActive(false);


    }
    
    // Button No
    public void No_Button()
    {
        pannel.SetActive(false);
        gameObject.SetActive(false);
        gm.ui.GameOverMenu();
    }
}
