/*
 * Drives the player behaviour one message at a time and checks its steering, bounces, scores,
 * coins, shield and end of game. Each test builds a player the way the Map scene does, sets
 * PlayerPrefs first when it needs a bought item, and sends trigger hits through Touch. Scores are
 * read from the text, which reads Score: followed by the number.
 */
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerTests : EngineTest
{
    GameObject playerObject;
    Player player;
    Rigidbody rig;

    /// <summary>
    /// Start is sent before the first Update, as Load does; tests that need ShieldOn or JumpOn set
    /// them before calling this.
    /// </summary>
    void StartPlayer()
    {
        playerObject = new GameObject("Player");
        rig = playerObject.AddComponent<Rigidbody>();
        player = playerObject.AddComponent<Player>();
        player.ShieldParticle = new GameObject("ShieldParticle");
        player.ScoreCount = new GameObject("Score").AddComponent<Text>();
        playerObject.SendMessage("Start");
        playerObject.SendMessage("Update");
    }

    /// <summary>
    /// One Update follows each hit, so effects applied in Update as well as in OnTriggerEnter are
    /// in place when the test checks.
    /// </summary>
    void Touch(string tag)
    {
        playerObject.SendMessage("OnTriggerEnter", Hit(tag));
        playerObject.SendMessage("Update");
    }

    [Test]
    public void KeysTouchesAndButtonsSteer()
    {
        // With a width of 800, a touch at x 100 lies in the left half and one at 700 in the right;
        // each step, by key, touch or button, is 0.33.
        Screen.width = 800;
        StartPlayer();
        Input.heldKeys.Add(KeyCode.A);
        playerObject.SendMessage("Update");
        Assert.AreEqual(-0.33f, playerObject.transform.position.x, 1e-4);
        Input.heldKeys.Clear();
        Input.heldKeys.Add(KeyCode.D);
        playerObject.SendMessage("Update");
        Assert.AreEqual(0, playerObject.transform.position.x, 1e-4);
        Input.heldKeys.Clear();
        Input.touches.Add(new Touch { position = new Vector2(100, 0) });
        playerObject.SendMessage("Update");
        Assert.AreEqual(-0.33f, playerObject.transform.position.x, 1e-4);
        Input.touches[0] = new Touch { position = new Vector2(700, 0) };
        playerObject.SendMessage("Update");
        Assert.AreEqual(0, playerObject.transform.position.x, 1e-4);
        player.Left();
        Assert.AreEqual(-0.33f, playerObject.transform.position.x, 1e-4);
        player.Right();
        Assert.AreEqual(0, playerObject.transform.position.x, 1e-4);
    }

    [Test]
    public void GroundBouncesAndScores()
    {
        StartPlayer();
        Touch("Ground");
        // One ground bounce gives upward speed 3 and 9 points.
        Assert.AreEqual(3, rig.velocity.y);
        Assert.AreEqual("Score: 9", player.ScoreCount.text);
    }

    [Test]
    public void BoughtJumpBouncesHigher()
    {
        PlayerPrefs.SetInt("JumpOn", 1);
        StartPlayer();
        Touch("Ground");
        // With JumpOn set to 1 the bounce speed is 4 instead of 3.
        Assert.AreEqual(4, rig.velocity.y);
    }

    [Test]
    public void BoosterLaunchesAndScores()
    {
        StartPlayer();
        Touch("Booster");
        Assert.AreEqual(20, rig.velocity.y);
        Assert.AreEqual("Score: 45", player.ScoreCount.text);
    }

    [TestCase("StartFly", "EndFly", 14, "Score: 400")]
    [TestCase("StartFly2", "EndFly2", 18, "Score: 600")]
    [TestCase("StartFly3", "EndFly3", 14, "Score: 1000")]
    public void FlyingHoldsSpeedUntilItsEnd(string start, string end, float speed, string score)
    {
        StartPlayer();
        Touch(start);
        Assert.AreEqual(score, player.ScoreCount.text);
        // Zeroing the speed before the Update shows that flying sets it again each frame; after
        // the end tag it stays 0.
        rig.velocity = new Vector3(0, 0, 0);
        playerObject.SendMessage("Update");
        Assert.AreEqual(speed, rig.velocity.y);
        Touch(end);
        rig.velocity = new Vector3(0, 0, 0);
        playerObject.SendMessage("Update");
        Assert.AreEqual(0, rig.velocity.y);
    }

    [Test]
    public void EachCoinTagAddsItsCoins()
    {
        StartPlayer();
        int coins = 0;
        foreach (int n in new[] { 30, 70, 100, 150, 200, 300, 500, 700 })
        {
            // Coins add up in the stored Coin count, e.g. Coin30 then Coin70 leaves 100.
            Touch("Coin" + n);
            coins += n;
            Assert.AreEqual(coins, PlayerPrefs.GetInt("Coin"), "Coin" + n);
        }
    }

    [Test]
    public void ShieldAbsorbsLoseThenLoseEndsTheGame()
    {
        PlayerPrefs.SetInt("ShieldOn", 1);
        PlayerPrefs.SetInt("JumpOn", 1);
        StartPlayer();
        Assert.IsTrue(player.ShieldParticle.activeSelf);
        Touch("Ground");
        // Kept so the test can check that the shielded hit deactivates the obstacle, which is what
        // Destroy does in the stub.
        Collider obstacle = Hit("Lose");
        playerObject.SendMessage("OnTriggerEnter", obstacle);
        playerObject.SendMessage("Update");
        Assert.IsFalse(obstacle.gameObject.activeSelf);
        Assert.AreEqual(0, PlayerPrefs.GetInt("ShieldOn"));
        Assert.IsFalse(player.ShieldParticle.activeSelf);
        // No scene is asked for: the shield absorbed the Lose hit.
        Assert.IsNull(SceneManager.loadedScene);
        Touch("Lose");
        // The score of 9 from the one bounce beats the TopScore of 0, and losing this way clears
        // the bought jump.
        Assert.AreEqual(9, PlayerPrefs.GetInt("ScoreLastGame"));
        Assert.AreEqual(9, PlayerPrefs.GetInt("TopScore"));
        Assert.AreEqual(0, PlayerPrefs.GetInt("JumpOn"));
        Assert.AreEqual("Menu", SceneManager.loadedScene);
    }

    [Test]
    public void Lose2EndsTheGameDespiteShieldAndKeepsUnbeatenTopScore()
    {
        PlayerPrefs.SetInt("ShieldOn", 1);
        PlayerPrefs.SetInt("JumpOn", 1);
        PlayerPrefs.SetInt("TopScore", 100);
        StartPlayer();
        Touch("Ground");
        Touch("Lose2");
        Assert.AreEqual(9, PlayerPrefs.GetInt("ScoreLastGame"));
        // 9 does not beat 100, so TopScore stays, and Lose2 leaves the jump bought.
        Assert.AreEqual(100, PlayerPrefs.GetInt("TopScore"));
        Assert.AreEqual(1, PlayerPrefs.GetInt("JumpOn"));
        Assert.AreEqual("Menu", SceneManager.loadedScene);
    }

    [Test]
    public void FinishSavesScoresAndLoadsFinished()
    {
        StartPlayer();
        Touch("Booster");
        Touch("GetFinish");
        // The booster's 45 points are saved as both last and top score.
        Assert.AreEqual(45, PlayerPrefs.GetInt("ScoreLastGame"));
        Assert.AreEqual(45, PlayerPrefs.GetInt("TopScore"));
        Assert.AreEqual("Finished", SceneManager.loadedScene);
    }
}
