/*
 * Runs the booster shop menu. On Start it reads the coin total and five booster counts from
 * PlayerPrefs, shows them and opens the panel. Add_Button takes the clicked button's name, charges
 * that booster's fixed price, adds one to its saved count, and writes both values back before
 * updating the labels. Close_Button hides the menu, then calls LoadBooster on a new instance of
 * each booster type, after any purchase writes.
 */
using UnityEngine;
using UnityEngine.UI;
using EVSATIA.AddOns.Boosters;


public class BuyItemMenu : MonoBehaviour
{
    public GameObject pannel, booster;
    public Text totalCoinsText;
    /// <summary>
    /// Slot order is shared by itemText and itemText2: 0 Special5Boost, 1 HBoost, 2 VBoost, 3
    /// BombBoost, 4 Special6Boost.
    /// </summary>
    public Text[] itemText = new Text[5];
    /// <summary>
    /// Unlike itemText, these are not filled by LoadData; they only change when Add_Button makes a
    /// purchase.
    /// </summary>
    public TextMesh[] itemText2 = new TextMesh[5];

    // Start is called before the first frame update
    void Start()
    {
        LoadData();
    }

    // Load Data
    private void LoadData()
    {
        // Get Data From Saved
        totalCoinsText.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        // PlayerPrefs.GetInt gives 0 for a key that was never saved, so a first run shows 0 for
        // every booster.
        int rainbowBGet = PlayerPrefs.GetInt("Special5Boost");
        int hBGet = PlayerPrefs.GetInt("HBoost");
        int vBGet = PlayerPrefs.GetInt("VBoost");
        int bombBGet = PlayerPrefs.GetInt("BombBoost");
        int fishBGet = PlayerPrefs.GetInt("Special6Boost");

        // Set Data For UI
        itemText[0].text = rainbowBGet.ToString();
        itemText[1].text = hBGet.ToString();
        itemText[2].text = vBGet.ToString();
        itemText[3].text = bombBGet.ToString();
        itemText[4].text = fishBGet.ToString();

        // The panel is made visible only after every label has its value.
        pannel.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

    // Add Button 
    public void Add_Button(string nameButton)
    {
        // The argument must match a button name exactly; any other string changes nothing, and the
        // names are all different, so at most one branch runs.
        if (nameButton == "Rainbow Button")
        {
            int totalCoinsGet = PlayerPrefs.GetInt("TotalCoins");
            int rainbowBGet = PlayerPrefs.GetInt("Special5Boost");

            rainbowBGet += 1;
            // Prices are 20 here, 5 for H and V, 10 for Zpow and 30 for B. For example, 100 coins
            // and 2 Special5Boost become 80 and 3.
            totalCoinsGet -= 20;

            // Both keys are saved before the labels change, and the labels take the local values
            // rather than reading them back.
            PlayerPrefs.SetInt("TotalCoins", totalCoinsGet);
            PlayerPrefs.SetInt("Special5Boost", rainbowBGet);

            itemText[0].text = rainbowBGet.ToString();
            itemText2[0].text = rainbowBGet.ToString();
            totalCoinsText.text = totalCoinsGet.ToString();
        }

        if (nameButton == "H Button")
        {
            int totalCoinsGet = PlayerPrefs.GetInt("TotalCoins");
            int hBGet = PlayerPrefs.GetInt("HBoost");

            hBGet += 1;
            totalCoinsGet -= 5;

            PlayerPrefs.SetInt("TotalCoins", totalCoinsGet);
            PlayerPrefs.SetInt("HBoost", hBGet);

            itemText[1].text = hBGet.ToString();
            itemText2[1].text = hBGet.ToString();
            totalCoinsText.text = totalCoinsGet.ToString();
        }

        if (nameButton == "V Button")
        {
            int totalCoinsGet = PlayerPrefs.GetInt("TotalCoins");
            int vBGet = PlayerPrefs.GetInt("VBoost");

            vBGet += 1;
            totalCoinsGet -= 5;

            PlayerPrefs.SetInt("TotalCoins", totalCoinsGet);
            PlayerPrefs.SetInt("VBoost", vBGet);

            itemText[2].text = vBGet.ToString();
            itemText2[2].text = vBGet.ToString();
            totalCoinsText.text = totalCoinsGet.ToString();
        }

        // The "Zpow Button" name maps to the BombBoost key and slot 3.
        if (nameButton == "Zpow Button")
        {
            int totalCoinsGet = PlayerPrefs.GetInt("TotalCoins");
            int bombBGet = PlayerPrefs.GetInt("BombBoost");

            bombBGet += 1;
            totalCoinsGet -= 10;

            PlayerPrefs.SetInt("TotalCoins", totalCoinsGet);
            PlayerPrefs.SetInt("BombBoost", bombBGet);

            itemText[3].text = bombBGet.ToString();
            itemText2[3].text = bombBGet.ToString();
            totalCoinsText.text = totalCoinsGet.ToString();
        }

        // The "B Button" name maps to the Special6Boost key and slot 4.
        if (nameButton == "B Button")
        {
            int totalCoinsGet = PlayerPrefs.GetInt("TotalCoins");
            int fishBGet = PlayerPrefs.GetInt("Special6Boost");

            fishBGet += 1;
            totalCoinsGet -= 30;

            PlayerPrefs.SetInt("TotalCoins", totalCoinsGet);
            PlayerPrefs.SetInt("Special6Boost", fishBGet);

            itemText[4].text = fishBGet.ToString();
            itemText2[4].text = fishBGet.ToString();
            totalCoinsText.text = totalCoinsGet.ToString();
        }

    }

    // Close Button
    public void Close_Button()
    {
        pannel.SetActive(false);
        // This deactivates the object this component is on, which hides the whole menu as well as
        // the panel.
        transform.gameObject.SetActive(false);

        BombBoost bb = new BombBoost();
        HBoost hb = new HBoost();
        Special5Boost sb = new Special5Boost();
        Special6Boost fb = new Special6Boost();
        VBoost vb = new VBoost();

        bb.LoadBooster();
        hb.LoadBooster();
        sb.LoadBooster();
        fb.LoadBooster();
        vb.LoadBooster();
    }

}
