/*
 * Shows the saved coin total and top score, advances a chain of score missions, and loads scenes
 * or quits from public handlers. Mission progress lives in the PlayerPrefs flags Mission0Complete
 * to Mission10Complete and is checked against ScoreLastGame, the last run's score that Player
 * saves. Each frame the flags are reread and the active mission's text is written. When a target
 * is met, the code pays coins, moves the flag forward one step and zeroes ScoreLastGame, so the
 * next mission counts from a later run.
 */
using UnityEngine;
using UnityEngine.UI;

public class Transfers : MonoBehaviour
{
    public Text Gold;
    public Text TopScoreText;
    /// <summary>
    /// Read once in Start, so the label shows the value from when the scene loaded.
    /// </summary>
    int TopScore;
    int GoldCount;
    public int missionCount;
    public Text mission;
    /// <summary>
    /// M[i] holds the stored MissioniComplete flag. Index 0 becomes 1 once the first mission is
    /// paid, and indexes 1 to 9 mark which later mission is active.
    /// </summary>
    public int[] M = new int[10];
    string MC;
    void Start()
    {
        GoldCount = PlayerPrefs.GetInt("Coin");
        TopScore = PlayerPrefs.GetInt("TopScore");
        missionCount = PlayerPrefs.GetInt("ScoreLastGame");
        M[0] = PlayerPrefs.GetInt("Mission0Complete");
        M[1] = PlayerPrefs.GetInt("Mission1Complete");
        M[2] = PlayerPrefs.GetInt("Mission2Complete");
        M[3] = PlayerPrefs.GetInt("Mission3Complete");
        M[4] = PlayerPrefs.GetInt("Mission4Complete");
        M[5] = PlayerPrefs.GetInt("Mission5Complete");
        M[6] = PlayerPrefs.GetInt("Mission6Complete");
        M[7] = PlayerPrefs.GetInt("Mission7Complete");
        M[8] = PlayerPrefs.GetInt("Mission8Complete");
        M[9] = PlayerPrefs.GetInt("Mission9Complete");
    }

    // Update is called once per frame
    void Update()
    {
        GoldCount = PlayerPrefs.GetInt("Coin");
        missionCount = PlayerPrefs.GetInt("ScoreLastGame");
        Gold.text = "" + GoldCount;
        TopScoreText.text = "Top Score: " + TopScore;
        M[0] = PlayerPrefs.GetInt("Mission0Complete");
        M[1] = PlayerPrefs.GetInt("Mission1Complete");
        M[2] = PlayerPrefs.GetInt("Mission2Complete");
        M[3] = PlayerPrefs.GetInt("Mission3Complete");
        M[4] = PlayerPrefs.GetInt("Mission4Complete");
        M[5] = PlayerPrefs.GetInt("Mission5Complete");
        M[6] = PlayerPrefs.GetInt("Mission6Complete");
        M[7] = PlayerPrefs.GetInt("Mission7Complete");
        M[8] = PlayerPrefs.GetInt("Mission8Complete");
        M[9] = PlayerPrefs.GetInt("Mission9Complete");
        // While M[0] is 0, the first mission is open. Reaching 1000 points pays 100 coins and sets
        // Mission0Complete, so this block stops running. It also sets Mission1Complete, which
        // activates the chain below from the next frame.
        if (M[0] == 0)
        {
            mission.text = "Mission 1 Score: " + missionCount + "/1000";
            if (missionCount >= 1000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 100);
                PlayerPrefs.SetInt("Mission1Complete", 1);
                PlayerPrefs.SetInt("Mission0Complete", 1);
                // Zeroing ScoreLastGame stops this reward from paying again on the next frame,
                // since Update would otherwise see the same stored score.
                PlayerPrefs.SetInt("ScoreLastGame", 0);
            }
        }
        // Each block clears its own flag and sets the next one on success, and the else-if chain
        // takes the lowest set index. For example, with M[3] set, a last score of 2500 shows
        // 2500/2400, pays 250 coins and moves on to Mission4Complete.
        if (M[1] == 1)
        {
            mission.text = "Mission 2 Score: " + missionCount + "/1500";
            if (missionCount >= 1500)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 150);
                PlayerPrefs.SetInt("Mission1Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission2Complete", 1);
            }
        }
        else if (M[2] == 1)
        {
            mission.text = "Mission 3 Score: " + missionCount + "/2200";
            if (missionCount >= 2200)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 200);
                PlayerPrefs.SetInt("Mission2Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission3Complete", 1);
            }
        }
        else if (M[3] == 1)
        {
            mission.text = "Mission 4 Score: " + missionCount + "/2400";
            if (missionCount >= 2400)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 250);
                PlayerPrefs.SetInt("Mission3Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission4Complete", 1);
            }
        }
        else if (M[4] == 1)
        {
            mission.text = "Mission 5 Score: " + missionCount + "/2800";
            if (missionCount >= 2800)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 280);
                PlayerPrefs.SetInt("Mission4Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission5Complete", 1);
            }
        }
        else if (M[5] == 1)
        {
            mission.text = "Mission 6 Score: " + missionCount + "/4000";
            if (missionCount >= 4000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 500);
                PlayerPrefs.SetInt("Mission5Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission6Complete", 1);
            }
        }
        else if (M[6] == 1)
        {
            mission.text = "Mission 7 Score: " + missionCount + "/6000";
            if (missionCount >= 6000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 800);
                PlayerPrefs.SetInt("Mission6Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission7Complete", 1);
            }
        }
        else if (M[7] == 1)
        {
            mission.text = "Mission 8 Score: " + missionCount + "/7000";
            if (missionCount >= 7000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 1000);
                PlayerPrefs.SetInt("Mission7Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission8Complete", 1);
            }
        }
        else if (M[8] == 1)
        {
            mission.text = "Mission 9 Score: " + missionCount + "/9000";
            if (missionCount >= 9000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 1500);
                PlayerPrefs.SetInt("Mission8Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission9Complete", 1);
            }
        }
        else if (M[9] == 1)
        {
            // After this pays, M[1] to M[9] are all 0 and M[0] is 1, so no block runs and the
            // mission label keeps its last text.
            mission.text = "Mission 10 Score: " + missionCount + "/11000";
            if (missionCount >= 11000)
            {
                PlayerPrefs.SetInt("Coin", GoldCount + 2220);
                PlayerPrefs.SetInt("Mission9Complete", 0);
                PlayerPrefs.SetInt("ScoreLastGame", 0);
                PlayerPrefs.SetInt("Mission10Complete", 1);
            }
        }
    }

    /// <summary>
    /// Handlers that load the Map, Shop or Menu scene by name, or quit the application.
    /// </summary>
    public void Map1()
    {
        Application.LoadLevel("Map");
    }

    public void Map1Exit()
    {
        Application.Quit();
    }

    public void Shop()
    {
        Application.LoadLevel("Shop");
    }

    public void Menu()
    {
        Application.LoadLevel("Menu");
    }
}
