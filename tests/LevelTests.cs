/*
 * Tests the timer and moves limits of the "Maps 1" scene and the time-off menu they open, with 20
 * coins saved. The menu is looked up by name among active objects only, so the hidden template is
 * not found.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A level's limits and the time-off menu, with 20 coins saved.
/// </summary>
public class LevelTests : Scene
{
    private readonly GameManager gm;

    public LevelTests() : base(2)
    {
        gm = Get<GameManager>("GameManagerPanel");
        PlayerPrefs.SetInt("TotalCoins", 20);
    }

    private static TimeOffMenu Menu()
    {
        return GameObject.Find("TimeOffMenu")?.GetComponent<TimeOffMenu>();
    }

    [Fact]
    public void TimeUpAfter60SecondsAndYesBuys30SecondsFor20Coins()
    {
        Run(59.75f);
        Assert.Null(Menu());
        Assert.True(gm.canMove);
        // 59.75 s is 239 frames of 0.25 s, leaving TimeGiven at 1; the 240th frame brings it to 0
        // and opens the menu.
        Run(0.5f);
        TimeOffMenu menu = Menu();
        Assert.Equal("Time Up", menu.titleText.text);
        Assert.Equal("Buy 30s :", menu.buyTimeOrMoveText.text);
        Assert.Equal("20", menu.yourCoinsText.text);
        Assert.False(gm.canMove);
        menu.Yes_Button();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(30, gm.wc.TimeGiven);
        Assert.True(gm.canMove);
        Assert.Null(Menu());
        Run(29.75f);
        Assert.Null(Menu());
        // With 19 coins, Yes keeps the coins and opens the video menu, which the new copy shares
        // with the first one.
        PlayerPrefs.SetInt("TotalCoins", 19);
        Run(0.5f);
        Menu().Yes_Button();
        Assert.Equal(19, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(menu.watchVideoMenu.activeSelf);
        Assert.False(gm.canMove);
    }

    [Fact]
    public void MoveUpAtNoMovesYesGivesFiveAndNoEndsTheGame()
    {
        // allowedMoves starts at 0, so the first frame opens "Move Up".
        gm.wc.isTimerGame = false;
        Run(0.5f);
        TimeOffMenu menu = Menu();
        Assert.Equal("Move Up", menu.titleText.text);
        menu.Yes_Button();
        Assert.Equal(5, gm.wc.allowedMoves);
        gm.wc.allowedMoves = 0;
        Run(0.5f);
        Menu().No_Button();
        Assert.True(gm.ui.gameOverMenu.activeSelf);
        Assert.Null(Menu());
        Assert.False(gm.canMove);
    }
}
