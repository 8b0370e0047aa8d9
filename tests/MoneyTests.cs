/*
 * Checks the rub balance kept in PlayerPrefs under the key "Rub" and the shop that spends it.
 * PlusRub, Plus_rub, LoadRub and the two deletion components all read or write that one key, so a
 * value saved by one is what the next shows. The shop tests build a buyDish through the Shop
 * helper with a starting balance. They then call the buy methods and check the balance left, the
 * buttons still visible and the inventory count. The numbers fix the prices: shawarma 150, coffee
 * 50, tea 50, cheese shawarma above 160.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MoneyTests : EngineTest
{
    [Fact]
    public void MoneyPickUpsAddToTheSavedRub()
    {
        PlusRub money = Add<PlusRub>();
        money.scoreText = Add<Text>();
        Host.Frame();
        // A fresh PlusRub shows 0 after its first frame, then one pickup adds 100 to both the
        // label and the saved value.
        Assert.Equal("0", money.scoreText.text);
        money.AddRub();
        Assert.Equal("100", money.scoreText.text);
        Assert.Equal(100, PlayerPrefs.GetInt("Rub"));

        Plus_rub wallet = Add<Plus_rub>();
        // AdminRub sets this wallet's amount, so the saved 100 plus 50 gives 150.
        wallet.AdminRub = 50;
        wallet.scoreText = Add<Text>();
        wallet.wallet = Thing(true);
        wallet.dialog = Thing(false);
        Host.Frame();
        Assert.Equal("100", wallet.scoreText.text);
        wallet.AddRub();
        Assert.Equal("150", wallet.scoreText.text);
        Assert.Equal(150, PlayerPrefs.GetInt("Rub"));
        // The pickup hides the wallet and shows the dialog, which must be hidden again within 3.1
        // seconds.
        Assert.False(wallet.wallet.activeSelf);
        Assert.True(wallet.dialog.activeSelf);
        Host.Run(3.1f);
        Assert.False(wallet.dialog.activeSelf);
    }

    [Fact]
    public void SecondPickUpOfTheSameMoneyAddsNothing()
    {
        PlayerPrefs.SetInt("Rub", 200);
        PlusRub money = Add<PlusRub>();
        money.scoreText = Add<Text>();
        Host.Frame();

        money.AddRub();
        // The second call on the same pickup adds nothing: 200 + 100 = 300, not 400.
        money.AddRub();

        Assert.Equal(300, PlayerPrefs.GetInt("Rub"));
        Assert.Equal("300", money.scoreText.text);
    }

    [Fact]
    public void SavedRubIsShownAndCleared()
    {
        PlayerPrefs.SetInt("Rub", 300);
        LoadRub label = Add<LoadRub>();
        label.scoreText = Add<Text>();
        Host.Frame();
        Assert.Equal("300", label.scoreText.text);

        // The two deletion components are checked separately, so the key is saved again between
        // them.
        Add<DeleteDataRub>().DeleteDatarub();
        Assert.False(PlayerPrefs.HasKey("Rub"));
        PlayerPrefs.SetInt("Rub", 300);
        Add<DeleteDataWhileExit>().DeleteDataru1();
        Assert.False(PlayerPrefs.HasKey("Rub"));
    }

    [Fact]
    public void LoadRubLeavesTheLabelWithoutASavedEntry()
    {
        LoadRub label = Add<LoadRub>();
        label.scoreText = Add<Text>();
        // With no "Rub" entry, LoadRub must leave whatever text the label already had.
        label.scoreText.text = "label";

        Host.Frame();

        Assert.Equal("label", label.scoreText.text);
    }

    [Fact]
    public void ShopSellsThreeDishesFromTheSavedRub()
    {
        buyDish shop = Shop(500);
        TakeOrder counter = Add<TakeOrder>();
        counter.buydish = shop;
        counter.buttonToOrder = shop.buttonToOrder;
        counter.dishList = shop.dishList;
        counter.playerMovement = shop.playerMovement;
        Collider2D hero = shop.playerMovement.GetComponent<Collider2D>();
        // Trigger messages carry the hero's own collider; entering shows the order button and
        // leaving hides it.
        counter.gameObject.SendMessage("OnTriggerEnter2D", hero);
        Assert.True(shop.buttonToOrder.activeSelf);
        counter.gameObject.SendMessage("OnTriggerExit2D", hero);
        Assert.False(shop.buttonToOrder.activeSelf);
        counter.OpenDishList();
        Assert.True(shop.dishList.activeSelf);
        // Opening the list freezes the hero idle and closing it lets the hero move again; the list
        // is reopened before buying.
        AssertFrozenIdle(shop.playerMovement);
        counter.CloseDishList();
        Assert.False(shop.dishList.activeSelf);
        Assert.True(shop.playerMovement.canMove);
        counter.OpenDishList();

        // From 500, shawarma takes 150 and leaves 350; cheese shawarma and echpochmak together
        // then take 270, leaving 80.
        shop.BuyShawarma();
        Assert.Equal("350", shop.scoreText.text);
        Assert.Equal(350, PlayerPrefs.GetInt("Rub"));
        shop.BuyCheeseShawarma();
        shop.BuyEchpochmak();
        Assert.Equal("80", shop.scoreText.text);
        Assert.Equal(80, PlayerPrefs.GetInt("Rub"));
        Assert.False(shop.BuySButton.activeSelf || shop.BuyCSButton.activeSelf || shop.BuyEButton.activeSelf);
        Assert.Equal(3, shop.inventory.items.Count);
        // The inventory holds a new object rather than the shop's echpochmak, but that object
        // carries the same sprite.
        Assert.NotSame(shop.E, shop.inventory.items[2]);
        Assert.Same(shop.E.GetComponent<SpriteRenderer>().sprite, shop.inventory.items[2].GetComponent<SpriteRenderer>().sprite);

        // After three dishes, one frame closes both the list and the order button and frees the
        // hero.
        Host.Frame();
        Assert.False(shop.dishList.activeSelf || shop.buttonToOrder.activeSelf);
        Assert.True(shop.playerMovement.canMove);
    }

    [Fact]
    public void TooLittleMoneyRefusesThatDish()
    {
        buyDish shop = Shop(160);

        // Cheese shawarma costs more than 160, so it is refused with the balance and its button
        // unchanged; the 150 shawarma still sells, leaving 10.
        shop.BuyCheeseShawarma();
        Assert.Equal(160, PlayerPrefs.GetInt("Rub"));
        Assert.True(shop.BuyCSButton.activeSelf);
        shop.BuyShawarma();

        Assert.Equal(10, PlayerPrefs.GetInt("Rub"));
        Assert.Single(shop.inventory.items);
    }

    [Fact]
    public void NoFourthProductAfterThree()
    {
        buyDish shop = Shop(1000);
        shop.BuyTea();
        shop.BuyCoffee();
        shop.BuyShawarma();

        // Tea, coffee and shawarma cost 50 + 50 + 150 = 250 of the 1000, and a fourth dish is
        // refused even with 750 left, keeping its button.
        shop.BuyEchpochmak();

        Assert.Equal(750, PlayerPrefs.GetInt("Rub"));
        Assert.True(shop.BuyEButton.activeSelf);
        Assert.Equal(3, shop.inventory.items.Count);
    }

    [Fact]
    public void SameDishSellsOnce()
    {
        buyDish shop = Shop(100);

        shop.BuyCoffee();
        // The second coffee adds nothing: 100 - 50 = 50, with one item.
        shop.BuyCoffee();

        Assert.Equal("50", shop.scoreText.text);
        Assert.Single(shop.inventory.items);
    }

    /// <summary>
    /// Builds a shop from the given saved balance, a hero from RunningHero, an empty inventory,
    /// hidden panels, visible buy buttons and one Food object per dish.
    /// </summary>
    static buyDish Shop(int rub)
    {
        PlayerPrefs.SetInt("Rub", rub);
        buyDish shop = Add<buyDish>();
        shop.scoreText = Add<Text>();
        shop.playerMovement = RunningHero();
        shop.inventory = Add<Inventory>();
        shop.buttonToOrder = Thing(false);
        shop.dishList = Thing(false);
        shop.BuySButton = Thing(true);
        shop.BuyCSButton = Thing(true);
        shop.BuyEButton = Thing(true);
        shop.BuyTButton = Thing(true);
        shop.BuyCButton = Thing(true);
        shop.S = Food();
        shop.CS = Food();
        shop.E = Food();
        shop.T = Food();
        shop.C = Food();
        return shop;
    }
}
