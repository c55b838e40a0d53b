// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network can be reached from here, so every
// interstitial and more-apps request answers through its event that no ad could be loaded.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static event Action<CBLocation> didDisplayInterstitial;
        public static event Action<CBLocation> didFailToLoadInterstitial;
        public static event Action<CBLocation> didFailToLoadMoreApps;

        public static void showInterstitial(CBLocation location)
        {
            if (didFailToLoadInterstitial != null)
                didFailToLoadInterstitial(location);
        }

        public static void showMoreApps(CBLocation location)
        {
            if (didFailToLoadMoreApps != null)
                didFailToLoadMoreApps(location);
        }
    }
}
