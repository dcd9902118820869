/*
 * Checks the ad behaviour against the stub service: a rewarded ad asked for before Start pays
 * nothing, and after Start and an Update it adds 100 coins. Start also shows the banner, caught by
 * redirecting the console that Debug.Log writes to.
 */
using System;
using System.IO;
using NUnit.Framework;
using UnityEngine;

public class ADSTests : EngineTest
{
    [Test]
    public void RewardedAdWaitsUntilReadyThenPays()
    {
        PlayerPrefs.SetInt("Coin", 50);
        GameObject ads = new GameObject("ADS");
        ads.AddComponent<ADS>().ShowAdReward();
        ads.SendMessage("Update");
        Assert.AreEqual(50, PlayerPrefs.GetInt("Coin"));
        ads.SendMessage("Start");
        ads.SendMessage("Update");
        Assert.AreEqual(150, PlayerPrefs.GetInt("Coin"));
    }

    [Test]
    public void StartShowsTheBanner()
    {
        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(console);
        GameObject ads = new GameObject("ADS");
        ads.AddComponent<ADS>();
        ads.SendMessage("Start");
        Console.SetOut(before);
        StringAssert.Contains("Banner shown: bannerPlacement", console.ToString());
    }
}
