/*
 * Tests the title scene (index 1) by calling StartGame's button methods: which view shows, how
 * saved keys set the world labels, which world scenes load, quitting on Escape, and the addresses
 * printed. After the constructor's one frame the world select is already hidden, although it is
 * built visible.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The title screen and its world select.
/// </summary>
public class StartGameTests : Scene
{
    private readonly StartGame startGame;

    public StartGameTests() : base(1)
    {
        startGame = Get<StartGame>("StartGame");
        Run(0.25f);
    }

    private string[] Labels()
    {
        return new[] { startGame.textMaps2, startGame.textMaps3, startGame.textMaps4, startGame.textMaps5, startGame.textMaps6 }.Select(t => t.text).ToArray();
    }

    [Fact]
    public void StartShowsTheStartViewAndPlayShowsEachWorldFromItsKey()
    {
        Assert.True(startGame.startObject.activeSelf);
        Assert.False(startGame.selectMapsObject.activeSelf);
        // A world shows its name only when its key holds its own value, so map3mo holding
        // "maps2open" and the unsaved map4mo both read Lock.
        PlayerPrefs.SetString("map2mo", "maps2open");
        PlayerPrefs.SetString("map3mo", "maps2open");
        PlayerPrefs.SetString("map5mo", "maps5open");
        PlayerPrefs.SetString("map6mo", "maps5open");
        startGame.Play_Button();
        Assert.False(startGame.startObject.activeSelf);
        Assert.True(startGame.selectMapsObject.activeSelf);
        Assert.Equal(new[] { "World 2", "Lock", "Lock", "World 5", "Lock" }, Labels());
        // Play reads the saves again on each call, so the labels follow the change.
        PlayerPrefs.SetString("map5mo", "");
        PlayerPrefs.SetString("map6mo", "maps6open");
        startGame.Play_Button();
        Assert.Equal(new[] { "World 2", "Lock", "Lock", "Lock", "World 6" }, Labels());
    }

    [Fact]
    public void BackReturnsFromWorldSelectAndTheNextEscapeQuits()
    {
        startGame.Play_Button();
        startGame.Back_Button();
        Assert.True(startGame.startObject.activeSelf);
        Assert.False(startGame.selectMapsObject.activeSelf);
        Assert.False(Application.isQuitting);
        // The key is down only during the next frame, which is the one that Run(0.25f) runs.
        Input.PressKey(KeyCode.Escape);
        Run(0.25f);
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void WorldButtonsLoadOnlyUnlockedWorlds()
    {
        // Locked worlds load nothing and leave scene 1 loaded, while world 1 loads with no key
        // saved.
        startGame.Maps2_Button();
        startGame.Maps6_Button();
        Assert.Equal(1, Application.loadedLevel);
        startGame.Maps1_Button();
        Assert.Equal("Maps 1", SceneManager.buildList[Application.loadedLevel].name);
        PlayerPrefs.SetString("map6mo", "maps6open");
        startGame.Maps6_Button();
        Assert.Equal("Maps 6", SceneManager.buildList[Application.loadedLevel].name);
    }

    [Fact]
    public void MoreAndRateOpenTheStoreAddresses()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // OpenURL prints "OpenURL " and the address, so the output is captured to read both lines.
        Console.SetOut(output);
        startGame.More_Game();
        startGame.Rate_Game();
        Console.SetOut(console);
        string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("OpenURL https://play.google.com/store/apps/developer?id=", lines[0]);
        Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", lines[1]);
    }
}
