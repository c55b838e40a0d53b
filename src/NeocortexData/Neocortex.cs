/*
 * Runs full-screen and more-apps ad requests through a per-type index into a fixed network order,
 * kept in neocortexFallBack. A request sets that index to -1 and asks the network after it. Each
 * failure report moves it on by one and asks again, so the order arrays decide both which network
 * is asked and how many tries a request gets. The last placement and the Appodeal outcome flags
 * are static, and all requests share them.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

namespace NeocortexData
{
    /// <summary>
    /// The ad mediator. A request asks the networks of its ad type one at a time, in fallback order.
    /// NCAdsEventHandler reports each network's answer back here: a failure asks the next network,
    /// and when none is left the ad type is marked failed in NeocortexFallBack.
    /// </summary>
    public class Neocortex
    {
        /// <summary>
        /// This is the only placement, and requestAd records it in requestedAdPosition.
        /// </summary>
        public enum AdPlacement
        {
            INTERSTIAL
        }

        /// <summary>
        /// There from the class's first use: NCAdsEventHandler reads it in OnApplicationPause, which
        /// comes right after its Awake, before any Start.
        /// </summary>
        public static Neocortex mInstance = new Neocortex();
        public static string flurryID = "";
        /// <summary>
        /// The placement of the latest request; showMoreAppsG and the Chartboost more-apps failure
        /// handler reuse it instead of taking their own.
        /// </summary>
        public static AdPlacement requestedAdPosition;

        /// <summary>
        /// Outcome flags for Appodeal, set by the success and failure handlers; the fullscreen pair
        /// is cleared each time Appodeal is asked.
        /// </summary>
        public static bool appodealBannerSuccess = false;
        public static bool appodealBannerFailed = false;
        public static bool appodealFullscreenSuccess = false;
        public static bool appodealFullscreenFailed = false;

        /// <summary>
        /// Index 0 is asked first: a full-screen request tries AdMob, then Chartboost, then
        /// Appodeal.
        /// </summary>
        private static readonly NeocortexFallBack.AdChannelEnum[] fullFallBackOrder =
        {
            NeocortexFallBack.AdChannelEnum.AdChannelAdMob,
            NeocortexFallBack.AdChannelEnum.AdChannelChartboost,
            NeocortexFallBack.AdChannelEnum.AdChannelAppodeal
        };
        /// <summary>
        /// More-apps has one network, so its first failure ends the request as failed.
        /// </summary>
        private static readonly NeocortexFallBack.AdChannelEnum[] moreFallBackOrder =
        {
            NeocortexFallBack.AdChannelEnum.AdChannelChartboost
        };

        /// <summary>
        /// The game's AdMob interstitial unit, set for a release build.
        /// </summary>
        private static string admobFullUnitId = "";

        public InterstitialAd admobFullView;
        public NeocortexFallBack neocortexFallBack = new NeocortexFallBack();
        /// <summary>
        /// Wires the Chartboost events once for this instance; adding the handlers on every request
        /// would make one answer run them several times.
        /// </summary>
        private bool isChartboostWired = false;

        public bool isInternetAvailable
        {
            get { return Application.internetReachability != NetworkReachability.NotReachable; }
        }

        public static Neocortex getInstance()
        {
            return mInstance;
        }

        /// <summary>
        /// The three screen hooks make the same full-screen request and differ only in the
        /// placement they pass.
        /// </summary>
        public static void onMainMenuG(AdPlacement position)
        {
            mInstance.requestAd(NeocortexFallBack.AdTypeEnum.AdTypeFull, position);
        }

        public static void onPlayingG(AdPlacement position)
        {
            mInstance.requestAd(NeocortexFallBack.AdTypeEnum.AdTypeFull, position);
        }

        public static void onGameoverG(AdPlacement position)
        {
            mInstance.requestAd(NeocortexFallBack.AdTypeEnum.AdTypeFull, position);
        }

        /// <summary>
        /// Passes the placement left by the previous request, since this hook takes none.
        /// </summary>
        public static void showMoreAppsG()
        {
            mInstance.requestAd(NeocortexFallBack.AdTypeEnum.AdTypeMore, requestedAdPosition);
        }

        /// <summary>
        /// Only logs and records Appodeal success, with any type but banner counted as fullscreen;
        /// the fallback index is left as it is.
        /// </summary>
        public void HandleAdSuccess(NeocortexFallBack.AdChannelEnum channel, NeocortexFallBack.AdTypeEnum type)
        {
            Debug.Log("Neocortex: " + channel + " has an ad of " + type);

            if (channel == NeocortexFallBack.AdChannelEnum.AdChannelAppodeal)
            {
                if (type == NeocortexFallBack.AdTypeEnum.AdTypeBanner)
                    appodealBannerSuccess = true;
                else
                    appodealFullscreenSuccess = true;
            }
        }

        /// <summary>
        /// Records an Appodeal failure the same way HandleAdSuccess records success, then moves
        /// this type's index on by one.
        /// </summary>
        public void HandleAdFailedFallBack(NeocortexFallBack.AdChannelEnum channel, NeocortexFallBack.AdTypeEnum type, AdPlacement position)
        {
            if (channel == NeocortexFallBack.AdChannelEnum.AdChannelAppodeal)
            {
                if (type == NeocortexFallBack.AdTypeEnum.AdTypeBanner)
                    appodealBannerFailed = true;
                else
                    appodealFullscreenFailed = true;
            }

            askNextNetwork(type);
        }

        /// <summary>
        /// Starting at -1 makes index 0 the next network. An earlier request of the same type that
        /// is still waiting is forgotten, and its late failure would move this new request on.
        /// </summary>
        private void requestAd(NeocortexFallBack.AdTypeEnum type, AdPlacement position)
        {
            requestedAdPosition = position;
            setFallBackState(type, -1, false);
            askNextNetwork(type);
        }

        /// <summary>
        /// The order is noted before the network is asked, since a network may answer at once.
        /// </summary>
        private void askNextNetwork(NeocortexFallBack.AdTypeEnum type)
        {
            NeocortexFallBack.AdChannelEnum[] order = getFallBackOrder(type);
            int next = getLastFallBackOrder(type) + 1;

            // Example: a full-screen request whose Appodeal try at index 2 failed gets next = 3,
            // past the three entries, so the state becomes index 2, failed.
            if (next >= order.Length)
            {
                Debug.Log("Neocortex: no network left for " + type);
                setFallBackState(type, next - 1, true);
                return;
            }

            setFallBackState(type, next, false);
            Debug.Log("Neocortex: asking " + order[next] + " for " + type);

            switch (order[next])
            {
                // Each try gets a fresh ad object, with its handlers attached before LoadAd so
                // that an answer given during the load is caught.
                case NeocortexFallBack.AdChannelEnum.AdChannelAdMob:
                    admobFullView = new InterstitialAd(admobFullUnitId);
                    admobFullView.OnAdLoaded += NCAdsEventHandler.instance.HandleAdMobFullAdLoaded;
                    admobFullView.OnAdFailedToLoad += NCAdsEventHandler.instance.HandleAdMobFullAdFailedToLoad;
                    admobFullView.LoadAd();
                    break;

                case NeocortexFallBack.AdChannelEnum.AdChannelChartboost:
                    if (!isChartboostWired)
                    {
                        // These handlers outlive the request; the more-apps one reads
                        // requestedAdPosition when it fires, not when it is wired.
                        Chartboost.didDisplayInterstitial += NCAdsEventHandler.instance.showInterstitial;
                        Chartboost.didFailToLoadInterstitial += NCAdsEventHandler.instance.didFailToLoadInterstitial;
                        // NCAdsEventHandler has no handler for a more-apps failure.
                        Chartboost.didFailToLoadMoreApps += location => HandleAdFailedFallBack(NeocortexFallBack.AdChannelEnum.AdChannelChartboost, NeocortexFallBack.AdTypeEnum.AdTypeMore, requestedAdPosition);
                        isChartboostWired = true;
                    }

                    // Chartboost serves both types, and only this call depends on the type.
                    if (type == NeocortexFallBack.AdTypeEnum.AdTypeMore)
                        Chartboost.showMoreApps(CBLocation.Default);
                    else
                        Chartboost.showInterstitial(CBLocation.Default);
                    break;

                case NeocortexFallBack.AdChannelEnum.AdChannelAppodeal:
                    // The previous try's flags are cleared before the timer starts and the show is
                    // asked for.
                    appodealFullscreenSuccess = false;
                    appodealFullscreenFailed = false;
                    NCAdsEventHandler.instance.startTimerAppodealFullscreen();
                    Appodeal.showInterstitial();
                    break;
            }
        }

        /// <summary>
        /// Types other than full and more get an empty order.
        /// </summary>
        private static NeocortexFallBack.AdChannelEnum[] getFallBackOrder(NeocortexFallBack.AdTypeEnum type)
        {
            switch (type)
            {
                case NeocortexFallBack.AdTypeEnum.AdTypeFull:
                    return fullFallBackOrder;
                case NeocortexFallBack.AdTypeEnum.AdTypeMore:
                    return moreFallBackOrder;
                default:
                    return new NeocortexFallBack.AdChannelEnum[0];
            }
        }

        /// <summary>
        /// Any type not listed uses the video slot, matching setFallBackState.
        /// </summary>
        private int getLastFallBackOrder(NeocortexFallBack.AdTypeEnum type)
        {
            switch (type)
            {
                case NeocortexFallBack.AdTypeEnum.AdTypeBanner:
                    return neocortexFallBack.getLastBannerFallBackOrder();
                case NeocortexFallBack.AdTypeEnum.AdTypeFull:
                    return neocortexFallBack.getLastFullFallBackOrder();
                case NeocortexFallBack.AdTypeEnum.AdTypeMore:
                    return neocortexFallBack.getLastMoreFallBackOrder();
                default:
                    return neocortexFallBack.getLastVideoFallBackOrder();
            }
        }

        /// <summary>
        /// The index and the failed flag are written as a pair; -1 with false means nothing has
        /// been asked yet.
        /// </summary>
        private void setFallBackState(NeocortexFallBack.AdTypeEnum type, int lastOrder, bool failed)
        {
            switch (type)
            {
                case NeocortexFallBack.AdTypeEnum.AdTypeBanner:
                    neocortexFallBack.setLastBannerFallBackOrder(lastOrder);
                    neocortexFallBack.setIsBannerFallBackFailed(failed);
                    break;
                case NeocortexFallBack.AdTypeEnum.AdTypeFull:
                    neocortexFallBack.setLastFullFallBackOrder(lastOrder);
                    neocortexFallBack.setIsFullFallBackFailed(failed);
                    break;
                case NeocortexFallBack.AdTypeEnum.AdTypeMore:
                    neocortexFallBack.setLastMoreFallBackOrder(lastOrder);
                    neocortexFallBack.setIsMoreFallBackFailed(failed);
                    break;
                default:
                    neocortexFallBack.setLastVideoFallBackOrder(lastOrder);
                    neocortexFallBack.setIsVideoFallBackFailed(failed);
                    break;
            }
        }
    }
}
