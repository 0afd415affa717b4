// Stand-in for the Chartboost ad network plug-in (not the plug-in itself): only the calls the
// game makes. It prints what the real one would show. A rewarded video is ready and is watched
// to the end at once, unless a test's own call says that none is ready.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        internal static bool rewardedVideoReady = true;

        public static event Action<CBLocation> didCompleteRewardedVideo;

        public static bool hasMoreApps(CBLocation location)
        {
            return true;
        }

        public static void showMoreApps(CBLocation location)
        {
            Debug.Log("Chartboost: the more-apps page is shown at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost: an interstitial is shown at " + location);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return rewardedVideoReady;
        }

        public static void showRewardedVideo(CBLocation location)
        {
            Debug.Log("Chartboost: a rewarded video is shown at " + location);
            if (didCompleteRewardedVideo != null)
                didCompleteRewardedVideo(location);
        }
    }
}
