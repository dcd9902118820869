/*
 * Checks the menu: it shows the coins and top score, its buttons ask for the Map, Shop and Menu
 * scenes or quit, and the mission line pays 100 coins once the last game's score reaches the
 * target.
 */
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TransfersTests : EngineTest
{
    Transfers StartMenu()
    {
        GameObject menu = new GameObject("Menu");
        Transfers transfers = menu.AddComponent<Transfers>();
        transfers.Gold = new GameObject("Coins").AddComponent<Text>();
        transfers.TopScoreText = new GameObject("TopScore").AddComponent<Text>();
        transfers.mission = new GameObject("Mission").AddComponent<Text>();
        menu.SendMessage("Start");
        menu.SendMessage("Update");
        return transfers;
    }

    [Test]
    public void MenuShowsProgressAndItsButtonsLoadScenes()
    {
        PlayerPrefs.SetInt("Coin", 250);
        PlayerPrefs.SetInt("TopScore", 90);
        Transfers transfers = StartMenu();
        Assert.AreEqual("250", transfers.Gold.text);
        Assert.AreEqual("Top Score: 90", transfers.TopScoreText.text);
        transfers.Map1();
        Assert.AreEqual("Map", SceneManager.loadedScene);
        transfers.Shop();
        Assert.AreEqual("Shop", SceneManager.loadedScene);
        transfers.Menu();
        Assert.AreEqual("Menu", SceneManager.loadedScene);
        bool quit = false;
        // Application.quitting is static, so the handler is removed again before other tests run;
        // in the stub Quit only raises that event.
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        transfers.Map1Exit();
        Application.quitting -= onQuit;
        Assert.IsTrue(quit);
    }

    [Test]
    public void ReachedMissionPaysAndShowsTheNext()
    {
        PlayerPrefs.SetInt("ScoreLastGame", 1500);
        Transfers transfers = StartMenu();
        // 1500 meets mission 1's target of 1000, so 100 coins are paid by the first Update; the
        // next Update shows mission 2 with a target of 1500 from a score of 0 and pays nothing
        // more.
        Assert.AreEqual("Mission 1 Score: 1500/1000", transfers.mission.text);
        Assert.AreEqual(100, PlayerPrefs.GetInt("Coin"));
        transfers.gameObject.SendMessage("Update");
        Assert.AreEqual("Mission 2 Score: 0/1500", transfers.mission.text);
        Assert.AreEqual(100, PlayerPrefs.GetInt("Coin"));
    }

    [Test]
    public void MissionBelowItsTargetIsNotPaid()
    {
        PlayerPrefs.SetInt("ScoreLastGame", 999);
        Transfers transfers = StartMenu();
        transfers.gameObject.SendMessage("Update");
        // 999 falls one short of 1000, so no coins are paid and mission 1 stays after a second
        // Update.
        Assert.AreEqual("Mission 1 Score: 999/1000", transfers.mission.text);
        Assert.AreEqual(0, PlayerPrefs.GetInt("Coin"));
    }
}
