// A stand-in for Unity Ads: no ad service is reached. In test mode every placement is ready once
// Initialize was called, and a shown ad plays to its end.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId)
        {
            Show(placementId, new ShowOptions());
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad shown: " + placementId);
            // Calls back inside Show. Unity Ads calls back once the ad closes.
            options.resultCallback?.Invoke(isInitialized ? ShowResult.Finished : ShowResult.Failed);
        }

        public static class Banner
        {
            public static void Show(string placementId)
            {
                Debug.Log("Banner shown: " + placementId);
            }
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
