// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements), an ad service: no ad is fetched; a shown ad is printed and reported finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported { get; set; } = true;
        public static bool isInitialized { get; internal set; }
        public static bool zonesReady { get; set; } = true;

        public static void Initialize(string appId, bool testMode)
        {
            isInitialized = true;
            EngineHost.Print("[Ads] initialized");
        }

        public static bool isReady(string zone) { return isInitialized && zonesReady; }

        public static void Show(string zone, ShowOptions options)
        {
            EngineHost.Print("[Ads] showing " + (zone ?? "default zone"));
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
