/*
 * Initializes the ads service at start, polls every half second until the banner placement is
 * ready and then shows it, and on request shows the rewarded placement the same way. Update copies
 * the saved coin total into CoinPrev every frame. When a rewarded ad reports Finished, the
 * callback writes CoinPrev plus 100 back under the same "Coin" key. Skipped or failed ads change
 * nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class ADS : MonoBehaviour
{
    string gameId = "YOUR_GAME_ID";
    bool testMode = true;
    public string placementId = "bannerPlacement";
    string myPlacementId = "rewardedVideo";
    int NumberAd;
    int CoinPrev;
    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
        StartCoroutine(ShowBannerWhenReady());
    }

    // Update is called once per frame
    void Update()
    {
        CoinPrev = PlayerPrefs.GetInt("Coin");
    }

    public void ShowAdReward()
    {
        StartCoroutine(ShowAdWhenReady(myPlacementId));
    }
    IEnumerator ShowBannerWhenReady()
    {
        while (!Advertisement.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.Show(placementId);
    }

    /// <summary>
    /// The parameter hides the banner field of the same name, so this waits on whichever placement
    /// the caller passes; ShowAdReward passes the rewarded one.
    /// </summary>
    IEnumerator ShowAdWhenReady(string placementId)
    {
        while (!Advertisement.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Show(placementId, new ShowOptions
        {
            resultCallback = HandleShowResult
        });
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                PlayerPrefs.SetInt("Coin", CoinPrev + 100);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void OnUnityAdsDidError(string message)
    {
    }

    public void OnUnityAdsDidStart(string placementId)
    {
    }
}
