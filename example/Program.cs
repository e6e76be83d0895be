// Plays the Unity engine's part for the scripts: builds the scenes, runs the frames and turns the
// lines of standard input into waits, keys and button clicks.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The example player: the scenes in build order, and the command loop.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each frame's simulated seconds: "wait 2" runs Math.Round(2 / 0.1) = 20 frames, while "wait
    /// 0.04" rounds to 0 frames and only reprints the scene.
    /// </summary>
    public const float step = 0.1f;

    /// <summary>
    /// Each recognised line runs its frames and then prints the scene; an unrecognised one prints
    /// only "Unknown:" and the line.
    /// </summary>
    public static void Main()
    {
        // Filled first, since LoadScene indexes the build list, and index 0 is the loading scene.
        FillBuildList();
        SceneManager.LoadScene(0);
        Print();
        string line;
        // Quit is seen before the next read, so the loop ends after that command's printout; a
        // null line means input has ended.
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            // The third word keeps the rest of the line, so "Shop Add_Button Rainbow Button"
            // passes "Rainbow Button" as one argument.
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait")
            {
                for (int frame = (int)Math.Round(float.Parse(words[1]) / step); frame > 0; frame--)
                {
                    PlayerLoop.RunFrame(step);
                }
            }
            else if (words.Length == 2 && words[0] == "key")
            {
                // A pressed key is down only in the next frame, so that frame runs right away.
                Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                PlayerLoop.RunFrame(step);
            }
            else if (words.Length >= 2 && Click(words))
            {
                PlayerLoop.RunFrame(step);
            }
            else
            {
                Console.WriteLine("Unknown: " + line);
                continue;
            }
            Print();
        }
    }

    /// <summary>
    /// Fills the build list: each scene built as its scene file would hold it.
    /// </summary>
    public static void FillBuildList()
    {
        // Cleared so that repeated calls rebuild the same order: 0 Loading, 1 Start Game, 2 to 7
        // Maps 1 to Maps 6.
        SceneManager.buildList.Clear();
        SceneManager.buildList.Add(("Loading", LoadingScene));
        SceneManager.buildList.Add(("Start Game", StartGameScene));
        for (int world = 1; world <= 6; world++)
        {
            SceneManager.buildList.Add(("Maps " + world, MapsScene));
        }
    }

    static void LoadingScene()
    {
        Loading loading = new GameObject("Loading").AddComponent<Loading>();
        loading.loadingText = loading.gameObject.AddComponent<Text>();
    }

    static void StartGameScene()
    {
        StartGame startGame = new GameObject("StartGame").AddComponent<StartGame>();
        startGame.startObject = new GameObject("StartView");
        GameObject select = startGame.selectMapsObject = new GameObject("WorldSelect");
        startGame.textMaps2 = select.AddComponent<Text>();
        startGame.textMaps3 = select.AddComponent<Text>();
        startGame.textMaps4 = select.AddComponent<Text>();
        startGame.textMaps5 = select.AddComponent<Text>();
        startGame.textMaps6 = select.AddComponent<Text>();
    }

    static void MapsScene()
    {
        GameObject managerPanel = new GameObject("GameManagerPanel");
        GameManager gm = managerPanel.AddComponent<GameManager>();
        // WinningConditions.Start finds its GameManager with GetComponent, so both must stay on
        // this one GameObject.
        WinningConditions wc = gm.wc = managerPanel.AddComponent<WinningConditions>();
        UIManager ui = gm.ui = managerPanel.AddComponent<UIManager>();
        wc.isTimerGame = true;
        wc.TimeGiven = 60;

        BuyItemMenu shop = new GameObject("Shop").AddComponent<BuyItemMenu>();
        shop.booster = new GameObject("BoosterBar");
        shop.pannel = Hidden("ShopPanel");
        shop.totalCoinsText = shop.pannel.AddComponent<Text>();
        for (int slot = 0; slot < 5; slot++)
        {
            shop.itemText[slot] = shop.pannel.AddComponent<Text>();
            shop.itemText2[slot] = shop.booster.AddComponent<TextMesh>();
        }
        // The player loop skips inactive objects, so the shop gets no Start or Update until it is
        // activated.
        shop.gameObject.SetActive(false);

        TimeOffMenu timeOff = new GameObject("TimeOffMenu").AddComponent<TimeOffMenu>();
        timeOff.pannel = Hidden("TimeOffPanel");
        timeOff.titleText = timeOff.pannel.AddComponent<Text>();
        timeOff.buyTimeOrMoveText = timeOff.pannel.AddComponent<Text>();
        timeOff.yourCoinsText = timeOff.pannel.AddComponent<Text>();
        timeOff.messengerText = timeOff.pannel.AddComponent<Text>();
        timeOff.watchVideoMenu = Hidden("WatchVideoMenu");
        timeOff.gameObject.SetActive(false);
        // A hidden template: WinningConditions opens an active copy, whose member-wise copied
        // fields still point at these panels and texts.
        wc.timeOffMenu = timeOff.gameObject;

        ui.gameOverMenu = Hidden("GameOverMenu");
    }

    /// <summary>
    /// The object is registered before it is hidden, so GameObject.Find skips it but Named's
    /// fallback still returns it.
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// The loaded scene's GameObject with this name, an active one first.
    /// </summary>
    public static GameObject Named(string name)
    {
        return GameObject.Find(name) ?? SceneManager.sceneObjects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>
    /// A button's click: calls the public method on the named GameObject or one of its components,
    /// with the rest of the line as its one argument where it takes one.
    /// </summary>
    static bool Click(string[] words)
    {
        // Receivers are the GameObject, then its components starting with Transform; the first
        // public method with the given name and as many parameters as extra words is invoked, so
        // "ShopPanel SetActive True" converts "True" to a bool. An unknown object or method gives
        // false.
        GameObject target = Named(words[0]);
        object[] arguments = words.Skip(2).ToArray();
        foreach (object receiver in target == null ? new object[0] : target.GetComponents<Component>().Prepend<object>(target))
        {
            MethodInfo method = receiver.GetType().GetMethods().FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length == arguments.Length);
            if (method != null)
            {
                method.Invoke(receiver, method.GetParameters().Select((p, i) => Convert.ChangeType(arguments[i], p.ParameterType)).ToArray());
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Lists the loaded scene's active objects, with Text labels before TextMesh ones; for example,
    /// "  ShopPanel: 100 | 2 | 0 | 7 | 0 | 0" appears once the shop shows its saves.
    /// </summary>
    static void Print()
    {
        Console.WriteLine("[" + SceneManager.buildList[Application.loadedLevel].name + "]");
        foreach (GameObject shown in SceneManager.sceneObjects.Where(o => o.activeSelf))
        {
            var texts = shown.GetComponents<Text>().Select(t => t.text).Concat(shown.GetComponents<TextMesh>().Select(t => t.text));
            Console.WriteLine("  " + shown.name + (texts.Any() ? ": " + string.Join(" | ", texts) : ""));
        }
    }
}
