/*
 * Tests the booster shop of the "Maps 1" scene by calling its button methods directly and
 * comparing saved counts and coins with its labels. The constructor saves the values before
 * activating the shop and running one frame, so the shop's Start reads them. Each test begins from
 * a deleted saves file and a newly built scene.
 */
using System.Linq;
using EVSATIA.AddOns.Boosters;
using UnityEngine;
using Xunit;

/// <summary>
/// The booster shop of a level, opened with 100 coins, 2 rainbow and 7 V boosters saved.
/// </summary>
public class BuyItemMenuTests : Scene
{
    private readonly BuyItemMenu shop;

    public BuyItemMenuTests() : base(2)
    {
        shop = Get<BuyItemMenu>("Shop");
        PlayerPrefs.SetInt("TotalCoins", 100);
        PlayerPrefs.SetInt("Special5Boost", 2);
        PlayerPrefs.SetInt("VBoost", 7);
        // Activated only after saving, because the scene builds the shop hidden and the player
        // loop starts only active scripts.
        shop.gameObject.SetActive(true);
        Run(0.25f);
    }

    [Fact]
    public void StartShowsTheSavesAndThePanel()
    {
        Assert.Equal("100", shop.totalCoinsText.text);
        // The slots are Rainbow, H, V, Zpow and B, so the saved 2 rainbow and 7 V boosters land in
        // slots 0 and 2.
        Assert.Equal(new[] { "2", "0", "7", "0", "0" }, shop.itemText.Select(t => t.text));
        Assert.True(shop.pannel.activeSelf);
    }

    [Fact]
    public void EachButtonBuysOneOfItsBoosterAtItsPrice()
    {
        (string button, string key, int price)[] items =
        {
            ("Rainbow Button", "Special5Boost", 20), ("H Button", "HBoost", 5), ("V Button", "VBoost", 5),
            ("Zpow Button", "BombBoost", 10), ("B Button", "Special6Boost", 30)
        };
        int coins = 100;
        for (int slot = 0; slot < 5; slot++)
        {
            int count = PlayerPrefs.GetInt(items[slot].key) + 1;
            coins -= items[slot].price;
            shop.Add_Button(items[slot].button);
            Assert.Equal(count, PlayerPrefs.GetInt(items[slot].key));
            Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
            Assert.Equal(count.ToString(), shop.itemText[slot].text);
            Assert.Equal(count.ToString(), shop.itemText2[slot].text);
            Assert.Equal(coins.ToString(), shop.totalCoinsText.text);
        }
        // The prices are 20 + 5 + 5 + 10 + 30 = 70, so 100 - 70 = 30 coins remain.
        Assert.Equal(30, coins);
    }

    [Fact]
    public void ANameThatIsNoButtonsChangesNothing()
    {
        shop.Add_Button("Rainbow");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Special5Boost"));
        Assert.Equal("2", shop.itemText[0].text);
    }

    [Fact]
    public void CloseHidesTheShopAndABoosterLoadsItsSavedCount()
    {
        shop.Add_Button("Rainbow Button");
        shop.Close_Button();
        Assert.False(shop.gameObject.activeSelf);
        Assert.False(shop.pannel.activeSelf);
        Special5Boost booster = new Special5Boost();
        booster.LoadBooster();
        // A new booster reads the key "Special5Boost": 2 saved plus 1 bought.
        Assert.Equal(3, booster.count);
    }
}
