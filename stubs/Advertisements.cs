// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): no ad network here; a video is
// "shown" as a console line and always reported as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady() => isInitialized;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad: video");
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
