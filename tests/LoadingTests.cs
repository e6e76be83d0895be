/*
 * Tests the loading scene: its label gains a dot each second, scene 0 stays through 8 s (32
 * frames), and by 15.25 s scene 1 has replaced it and destroyed the label.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The loading screen.
/// </summary>
public class LoadingTests : Scene
{
    public LoadingTests() : base(0)
    {
    }

    [Fact]
    public void DotsCycleASecondApartAndTheNextSceneLoadsAfter8To15Seconds()
    {
        Text text = Get<Text>("Loading");
        Run(1.5f);
        Assert.Equal("Loading", text.text);
        Run(1f);
        Assert.Equal("Loading .", text.text);
        Run(1f);
        Assert.Equal("Loading ..", text.text);
        Run(1f);
        Assert.Equal("Loading ...", text.text);
        Run(3.5f);
        Assert.Equal(0, Application.loadedLevel);
        Run(7.25f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(text);
    }
}
