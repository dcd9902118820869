/*
 * Checks the shop: buy buttons are interactable only when the coins suffice, a bought item swaps
 * its buy button for a use button, using it sets its PlayerPrefs flag and brings the buy button
 * back, and a negative coin count is reset to 0. Each step is followed by an Update before
 * checking, so changes made in either place show.
 */
using NUnit.Framework;
using UnityEngine;
using UnityEngine.UI;

public class ShopTests : EngineTest
{
    /// <summary>
    /// Wires the objects as Program builds the Shop scene, without its Transfers object; only the
    /// buy buttons carry a Button.
    /// </summary>
    Shop StartShop()
    {
        GameObject shopObject = new GameObject("Shop");
        Shop shop = shopObject.AddComponent<Shop>();
        shop.BuyButtonShield = new GameObject("BuyShield");
        shop.InterBuyShield = shop.BuyButtonShield.AddComponent<Button>();
        shop.UseButtonShield = new GameObject("UseShield");
        shop.BuyButtonJump = new GameObject("BuyJump");
        shop.InterBuyJump = shop.BuyButtonJump.AddComponent<Button>();
        shop.UseButtonJump = new GameObject("UseJump");
        shop.Coins = new GameObject("Coins").AddComponent<Text>();
        shopObject.SendMessage("Start");
        shopObject.SendMessage("Update");
        return shop;
    }

    [Test]
    public void BoughtItemsGiveWayToTheirUseButtons()
    {
        PlayerPrefs.SetInt("Coin", 1000);
        Shop shop = StartShop();
        Assert.AreEqual("1000", shop.Coins.text);
        Assert.IsTrue(shop.InterBuyShield.interactable);
        Assert.IsTrue(shop.BuyButtonShield.activeSelf);
        Assert.IsFalse(shop.UseButtonShield.activeSelf);
        shop.BuyShield();
        shop.gameObject.SendMessage("Update");
        shop.BuyJump();
        shop.gameObject.SendMessage("Update");
        // Two purchases starting from 1000 coins leave the text at 0.
        Assert.AreEqual("0", shop.Coins.text);
        Assert.IsFalse(shop.BuyButtonShield.activeSelf);
        Assert.IsTrue(shop.UseButtonShield.activeSelf);
        Assert.IsFalse(shop.BuyButtonJump.activeSelf);
        Assert.IsTrue(shop.UseButtonJump.activeSelf);
        shop.UseShield();
        shop.UseJump();
        shop.gameObject.SendMessage("Update");
        Assert.AreEqual(1, PlayerPrefs.GetInt("ShieldOn"));
        Assert.AreEqual(1, PlayerPrefs.GetInt("JumpOn"));
        Assert.IsTrue(shop.BuyButtonShield.activeSelf);
        Assert.IsTrue(shop.BuyButtonJump.activeSelf);
    }

    [Test]
    public void BelowPriceBuyButtonsAreNotInteractableAndDebtIsCleared()
    {
        // 499 is below the price of either item.
        PlayerPrefs.SetInt("Coin", 499);
        Shop shop = StartShop();
        Assert.IsFalse(shop.InterBuyShield.interactable);
        Assert.IsFalse(shop.InterBuyJump.interactable);
        // Set directly to check that the next Update clears a debt.
        PlayerPrefs.SetInt("Coin", -5);
        shop.gameObject.SendMessage("Update");
        Assert.AreEqual(0, PlayerPrefs.GetInt("Coin"));
    }
}
