/*
 * Drives the main menu, which has two screens: the start screen, and the world selection screen
 * opened by Play_Button. isStartGame tracks which screen Back_Button or Escape treats as current.
 * Pressed on the selection screen, Back returns to the start screen; pressed again, it quits.
 * CheckOnMaps labels worlds 2 to 6 from saved PlayerPrefs string flags, and each Maps button loads
 * its scene only when that same flag is set. World 1 always loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartGame : MonoBehaviour
{
    // Obejct
    public GameObject startObject, selectMapsObject;
    /// <summary>
    /// These are the labels for worlds 2 to 6, written by CheckOnMaps each time the selection
    /// screen opens.
    /// </summary>
    public Text textMaps2, textMaps3, textMaps4, textMaps5, textMaps6;

    /// <summary>
    /// The flag starts false, so the first Back only shows the start screen and sets it true. For
    /// example, pressing Escape twice right after launch quits the game.
    /// </summary>
    private bool isStartGame = false;

    // Start is called before the first frame update
    void Start()
    {
        startObject.SetActive(true);
        selectMapsObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity also reports the Android back button as Escape, so both follow Back_Button's
        // two-step rule.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back_Button();
        }
    }

    // Check World is Unlock
    private void CheckOnMaps()
    {
        // A key that was never saved won't equal its expected flag, so that world shows Lock.
        string m2Open = PlayerPrefs.GetString("map2mo");
        string m3Open = PlayerPrefs.GetString("map3mo");
        string m4Open = PlayerPrefs.GetString("map4mo");
        string m5Open = PlayerPrefs.GetString("map5mo");
        string m6Open = PlayerPrefs.GetString("map6mo");

        // Set Text of World
        if (m2Open == "maps2open")
        {
            textMaps2.text = "World 2";
        }
        else
        {
            textMaps2.text = "Lock";
        }
        if (m3Open == "maps3open")
        {
            textMaps3.text = "World 3";
        }
        else
        {
            textMaps3.text = "Lock";
        }
        if (m4Open == "maps4open")
        {
            textMaps4.text = "World 4";
        }
        else
        {
            textMaps4.text = "Lock";
        }
        if (m5Open == "maps5open")
        {
            textMaps5.text = "World 5";
        }
        else
        {
            textMaps5.text = "Lock";
        }
        if (m6Open == "maps6open")
        {
            textMaps6.text = "World 6";
        }
        else
        {
            textMaps6.text = "Lock";
        }
    }

    // Button Play
    public void Play_Button()
    {
        // Set Menu
        startObject.SetActive(false);
        // Labels are refreshed in the same call that shows the screen, so the player never sees
        // stale lock states.
        selectMapsObject.SetActive(true);

        // Change Button Back
        isStartGame = false;

        // Check Maps is Open
        CheckOnMaps();
    }
    
    // Back Button
    public void Back_Button()
    {
        // True only after a Back from the selection screen with no Play since, so this quits from
        // the start screen.
        if (isStartGame)
        {
            // Quit Game
            Application.Quit();
        }
        else
        {
            // Set Menu
            startObject.SetActive(true);
            selectMapsObject.SetActive(false);

            // Change Button Back
            isStartGame = true;
        }
    }

    // More Game, Maker Game
    public void More_Game()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
    }

    // Rate Game
    public void Rate_Game()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExampleGames.Oceanking");
    }
    
    // Maps 1
    public void Maps1_Button()
    {
        // World 1 needs no saved flag.
        Application.LoadLevel("Maps 1");
    }
    // Maps 2
    public void Maps2_Button()
    {
        string m2Open = PlayerPrefs.GetString("map2mo");

        // This is the same check CheckOnMaps uses, so a world labelled Lock ignores the press and
        // stays on this screen.
        if(m2Open == "maps2open")
        {
            Application.LoadLevel("Maps 2");
        }
    }
    // Maps 3
    public void Maps3_Button()
    {
        string m3Open = PlayerPrefs.GetString("map3mo");

        if (m3Open == "maps3open")
        {
            Application.LoadLevel("Maps 3");
        }
    }
    // Maps 4
    public void Maps4_Button()
    {
        string m4Open = PlayerPrefs.GetString("map4mo");

        if (m4Open == "maps4open")
        {
           Application.LoadLevel("Maps 4");
        }
    }
    // Maps 5
    public void Maps5_Button()
    {
        string m5Open = PlayerPrefs.GetString("map5mo");

        if (m5Open == "maps5open")
        {
            // Loading Maps
            Application.LoadLevel("Maps 5");
        }
    }
    // Maps 6
    public void Maps6_Button()
    {
        string m6Open = PlayerPrefs.GetString("map6mo");

        if (m6Open == "maps6open")
        {
            // Loading Maps
            Application.LoadLevel("Maps 6");
        }
    }
}
