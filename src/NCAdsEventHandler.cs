/*
 * Receives ad-network callbacks and app lifecycle events on one persistent Unity object, and turns
 * them into calls on the shared Neocortex instance. A load reports HandleAdSuccess with a channel
 * and ad type. A load failure reports HandleAdFailedFallBack with the same pair plus
 * Neocortex.requestedAdPosition. Awake publishes the object as the static instance and keeps it
 * across scenes, and Start caches Neocortex.getInstance() in _mInstance, which every forwarding
 * handler reads, so those handlers depend on Start having run. Timer coroutines judge some
 * channels as failed by elapsed time, the pause and quit hooks end and restart the FlurryAgent
 * session, and many callbacks only log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GoogleMobileAds.Api;

public class NCAdsEventHandler : MonoBehaviour
{

    /// <summary>
    /// Holds whichever copy ran Awake last; a second copy of this component would overwrite it.
    /// </summary>
    public static NCAdsEventHandler instance;
    /// <summary>
    /// Null until Start runs, so a forwarding handler called before then fails when it dereferences
    /// it.
    /// </summary>
    public static NeocortexData.Neocortex _mInstance;

    // Use this for initialization
    void Awake()
    {
        instance = this;
        // Renames the GameObject to the runtime type name, here "NCAdsEventHandler", so the object
        // carries a fixed name however it was created.
        gameObject.name = this.GetType().ToString();
        // Keeps the object alive across scene loads, so callbacks that arrive after a scene change
        // still reach this handler.
        DontDestroyOnLoad(this);
    }

	void Start () {

        // Every handler below that reports success or failure goes through this cached reference.
        _mInstance = NeocortexData.Neocortex.getInstance();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnApplicationPause(bool pauseStatus)
    {
        
        // True when the app goes to the background; the session is ended only if a FlurryAgent
        // instance exists.
        if (pauseStatus)
        {
            if (FlurryAgent.Instance != null)
            {
                FlurryAgent.Instance.onEndSession();
            }
        }
        else
        {
            // On resume a session restarts only when Neocortex reports internet access. This
            // branch reads the static Neocortex.mInstance, not _mInstance, and calls init before
            // onStartSession with the same flurryID.
            if (NeocortexData.Neocortex.mInstance.isInternetAvailable)
            {
                FlurryAgent.Instance.init(NeocortexData.Neocortex.flurryID);
                FlurryAgent.Instance.onStartSession(NeocortexData.Neocortex.flurryID);
            }
        }
    }
    /// <summary>
    /// Ends the session on quit as well, so it is closed even when no pause comes before the quit.
    /// </summary>
    private void OnApplicationQuit()
    { 
        if (FlurryAgent.Instance != null)
        {
            FlurryAgent.Instance.onEndSession();
        }
    }

    public void startTimerApplovin(){


        // The coroutine is started by name, so this string must match the iterator's name exactly
        // or the timer will not start.
        StartCoroutine("ApplovinTimer");
    }


    /// <summary>
    /// Unlike the two timers below, this one checks no success or failure flag: 15 seconds after it
    /// starts, it requests the banner fallback for AdChannelAppLovin. In this class it is the only
    /// path that reports a failed banner for that channel, because the LOADBANNERFAILED event only
    /// logs.
    /// </summary>
    IEnumerator ApplovinTimer()
    {
        yield return new WaitForSeconds(15f);
        
      
        // requestedAdPosition is read when the 15 seconds end, so the position passed is the one
        // current then, not the one current at start.
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppLovin,NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner,NeocortexData.Neocortex.requestedAdPosition);


    }


    public void startTimerAppodealBanner()
    {
        StartCoroutine("AppodealBannerTimer");
    }

    /// <summary>
    /// Timeout guard for a banner request. After 15 seconds the fallback runs only if neither
    /// appodealBannerSuccess nor appodealBannerFailed has been set. If success is set at 10
    /// seconds, the check is false and nothing happens; if both are still false at 15 seconds, the
    /// banner fallback fires once.
    /// </summary>
    IEnumerator AppodealBannerTimer()
    {
        yield return new WaitForSeconds(15f);

        if (!NeocortexData.Neocortex.appodealBannerSuccess && !NeocortexData.Neocortex.appodealBannerFailed)
        {
            Debug.Log("AppodealBannerTimer timeout");
            _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppodeal, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner, NeocortexData.Neocortex.requestedAdPosition);
        }
    }
    public void startTimerAppodealFullscreen()
    {

        StartCoroutine("AppodealFullscreenTimer");
    }

    /// <summary>
    /// Same guard for full-screen ads, with a shorter 4-second window and the appodealFullscreen
    /// flags.
    /// </summary>
    IEnumerator AppodealFullscreenTimer()
    {
        yield return new WaitForSeconds(4f);

        if (!NeocortexData.Neocortex.appodealFullscreenSuccess && !NeocortexData.Neocortex.appodealFullscreenFailed)
        {
            Debug.Log("AppodealFullscreenTimer timeout");
            _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppodeal, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull, NeocortexData.Neocortex.requestedAdPosition);
        }
    }

    public void sendLog(string str)
    {

        Debug.Log(str);
    }


    private void onAdLoadedEvent()
    {
        Debug.Log("NordaroManager onAdLoadedEvent");
    }
    private void onAdFailedEvent()
    {
        Debug.Log("NordaroManager onAdFailedEvent");
    }

    private void onFullScreenAdFailedEvent()
    {

        Debug.Log("NordaroManager onFullScreenAdFailedEvent");
    }
    private void onFullScreenAdLoadedEvent()
    {
        Debug.Log("NordaroManager onFullScreenAdLoadedEvent");
    }

    /// <summary>
    /// Dispatches on the event text. The first test is a substring match, so any text containing
    /// LOADEDINTER counts as a full-screen success, while the other three must match exactly and
    /// case-sensitively. A null ev throws on Contains, and unmatched text only logs.
    /// </summary>
    private void onAppLovinEventReceived(string ev)
    {
        Debug.Log("AppLovin--" + ev);

        if (ev.Contains("LOADEDINTER"))
        {
            Debug.Log("Tomasfallback>>AppLovin Loaded ");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppLovin, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);

        }
        else if (string.Equals(ev, "LOADINTERFAILED"))
        {
            Debug.Log("AppLovin LOADINTERFAILED");
            _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppLovin, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull,NeocortexData.Neocortex.requestedAdPosition);
        }
        else if (string.Equals(ev, "LOADBANNERFAILED"))
        {
            // The banner failure only logs here; the fallback for this channel's banner comes from
            // ApplovinTimer.
            Debug.Log("AppLovin Banner Fail");


        }
        else if (string.Equals(ev, "LOADEDBANNER"))
        {

            Debug.Log("AppLovin Banner Success");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAppLovin, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);




        }
    }
    #region SCALABLEAD
    /// <summary>
    /// Handlers in this region log the channel name, and a few also compare it against the channel
    /// strings. The ones that only log accept null, because concatenating null gives just the
    /// prefix.
    /// </summary>
    public void onAdSessionStarted(string ofChannel)
    {
        Debug.Log("AdsEvent Session Started : " + ofChannel);
    }
    public void onAdSessionFailed(string ofChannel)
    {
        Debug.Log("AdsEvent Session Failed : " + ofChannel);
    }

    /// <summary>
    /// The channel name must match "MLSelf" or "Nordaro" exactly and case-sensitively. Any other
    /// name only logs. A null name throws on Equals.
    /// </summary>
    public void onBannerAdLoaded(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Loaded : " + ofChannel);

        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("Tomasfallback>> MLSelf onBannerAdLoaded");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelMLSelf, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("Tomasfallback>> Nordaro Banner Success");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelNordaro, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);
        }



    }
    /// <summary>
    /// Failure and no-fill for both banner channels only log; unlike the other networks below, no
    /// fallback is requested from here.
    /// </summary>
    public void onBannerAdFailed(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Failed : " + ofChannel);
        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("Tomasfallback>> MLSelf onBannerAdFailed");

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("Tomasfallback>> Nordaro Banner Fail");
        }


    }
    public void onBannerAdNoFill(string ofChannel)
    {
        Debug.Log("AdsEvent Banner NoFill : " + ofChannel);

        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("Tomasfallback>> MLSelf onBannerAdNoFill");

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("Tomasfallback>> Nordaro onBannerAdNoFill");

        }
    }
    public void onBannerScreenAdShown(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Shown : " + ofChannel);
    }
    public void onBannerAdClicked(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Clicked : " + ofChannel);
    }
    public void onBannerAdExpanded(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Expanded : " + ofChannel);
    }
    public void onBannerAdCollapsed(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Collapsed : " + ofChannel);
    }
    public void onBannerAdDismissed(string ofChannel)
    {
        Debug.Log("AdsEvent Banner Dismissed : " + ofChannel);
    }

    /// <summary>
    /// A full-screen load is reported as AdTypeFull success for both channels, while the failed,
    /// no-fill and shown events below only log. Matching and null handling work as in
    /// onBannerAdLoaded.
    /// </summary>
    public void onFullScreenAdLoaded(string ofChannel)
    {
        Debug.Log("AdsEvent Full Loaded : " + ofChannel);

        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("Tomasfallback>> MLSelf onFullScreenAdLoaded");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelMLSelf, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("Tomasfallback>> Nordaro onFullScreenAdLoaded");
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelNordaro, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);
        }
    }
    public void onFullScreenAdFailed(string ofChannel)
    {
        Debug.Log("AdsEvent Full Failed : " + ofChannel);

        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("tomasfallback>> MLSelf onFullScreenAdFailed");

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("tomasfallback>> Nordaro onBannerAdLoaded");

        }
    }
    public void onFullScreenAdNoFill(string ofChannel)
    {
        Debug.Log("AdsEvent Full NoFill : " + ofChannel);


        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("tomasfallback>> MLSelf onFullScreenAdNoFill");

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("tomasfallback>> Nordaro onBannerAdLoaded");

        }
    }
    public void onFullScreenAdShown(string ofChannel)
    {
        Debug.Log("AdsEvent Full Shown : " + ofChannel);

        if (ofChannel.Equals("MLSelf"))
        {

            Debug.Log("tomasfallback>> MLSelf onFullScreenAdShown");

        }
        else if (ofChannel.Equals("Nordaro"))
        {
            Debug.Log("tomasfallback>> Nordaro onBannerAdLoaded");

        }
    }
    public void onFullScreenAdClicked(string ofChannel)
    {
        Debug.Log("AdsEvent Full Clicked : " + ofChannel);
    }
    public void onFullScreenAdDismissed(string ofChannel)
    {
        Debug.Log("AdsEvent Full Dismissed : " + ofChannel);
    }
    public void onFullScreenAdClosed(string ofChannel)
    {
        Debug.Log("AdsEvent Full Closed : " + ofChannel);
    }
    public void onFullScreenAdCached(string ofChannel)
    {
        Debug.Log("AdsEvent Full Cached : " + ofChannel);
    }

    /// <summary>
    /// The more and video events only log and make no Neocortex call.
    /// </summary>
    public void onMoreAdLoaded(string ofChannel)
    {
        Debug.Log("AdsEvent More Loaded : " + ofChannel);
    }
    public void onMoreAdFailed(string ofChannel)
    {
        Debug.Log("AdsEvent More Failed : " + ofChannel);
    }
    public void onMoreAdNoFill(string ofChannel)
    {
        Debug.Log("AdsEvent More NoFill : " + ofChannel);
    }
    public void onMoreAdShown(string ofChannel)
    {
        Debug.Log("AdsEvent More Shown : " + ofChannel);
    }
    public void onMoreAdClicked(string ofChannel)
    {
        Debug.Log("AdsEvent More Clicked : " + ofChannel);
    }
    public void onMoreAdDismissed(string ofChannel)
    {
        Debug.Log("AdsEvent More Dismissed : " + ofChannel);
    }
    public void onMoreAdClosed(string ofChannel)
    {
        Debug.Log("AdsEvent More Closed : " + ofChannel);
    }
    public void onMoreAdCached(string ofChannel)
    {
        Debug.Log("AdsEvent More Cached : " + ofChannel);
    }

    public void onVideoAdView(string ofChannel)
    {
        Debug.Log("AdsEvent Video View : " + ofChannel);
    }
    public void onVideoAdCacheAvailable(string ofChannel)
    {
        Debug.Log("AdsEvent Video CacheAvailable : " + ofChannel);
    }
    public void onVideoAdUnavailable(string ofChannel)
    {
        Debug.Log("AdsEvent Video Unavailable : " + ofChannel);
    }
    public void onVideoAdStart(string ofChannel)
    {
        Debug.Log("AdsEvent Video Start : " + ofChannel);
    }
    public void onVideoAdEnd(string ofChannel)
    {
        Debug.Log("AdsEvent Video End : " + ofChannel);
    }

    #endregion


    #region VSERV

    /// <summary>
    /// Reports a banner failure for AdChannelVServ and requests the next fallback; the message is
    /// only logged.
    /// </summary>
    public void didFailedToLoadAd(string unusedMessage)
    {
        Debug.Log("Tomasfallback>> vserv didFailedToLoad banner Ad Loaded Successfully"+unusedMessage);


        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelVServ, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner, NeocortexData.Neocortex.requestedAdPosition);
    }

    public void AdStateChanged(string unusedMessage)
    {

        Debug.Log("vserv AdStateChanged Loaded Successfully");
    }
    /// <summary>
    /// Caching counts as a full-screen success, while adViewDidLoadAd below counts as a banner
    /// success. The two failure callbacks follow the same split between full-screen and banner.
    /// </summary>
    public void adViewDidCacheAd(string unusedMessage)
    {

        Debug.Log("Tomasfallback>> vserv Full adViewDidCacheAd Loaded Successfully"+unusedMessage);

        _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelVServ, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);
    }
    public void adViewDidLoadAd(string unusedMessage)
    {
        Debug.Log("Tomasfallback>> vserv adViewDidLoadAd Loaded Successfully"+unusedMessage);
        _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelVServ, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);
    }

    public void didFailedToCacheAd(string unusedMessage)
    {

        Debug.Log("Tomasfallback>> vserv Full ad cache failed");
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelVServ, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull,NeocortexData.Neocortex.requestedAdPosition);
    }


    public void didInteractWithAd(string unusedMessage)
    {

        Debug.Log("vserv didInteractWithAd Loaded Successfully");
    }
    public void willDismissOverlay(string unusedMessage)
    {

        Debug.Log("vserv willDismissOverlay Loaded Successfully");
    }
    public void willLeaveApp(string unusedMessage)
    {

        Debug.Log("vserv willLeaveApp Loaded Successfully");
    }
    public void onConnectionFailure(string unusedMessage)
    {
        Debug.Log("vserv onConnectionFailure Loaded Successfully");
    }

    public void onUpdateVirtualCurrency(string virtualCurrency)
    {
        Debug.Log("vserv onUpdateVirtualCurrency Called : " + virtualCurrency);
    }
    public void onUpdateFailedVirtualCurrency(string errormsg)
    {

        Debug.Log("vserv onUpdateFailedVirtualCurrency Called : " + errormsg);
    }



    #endregion





    #region ADMOB

    /// <summary>
    /// Records the full-screen success first, then shows the ad at once if admobFullView reports it
    /// loaded. admobFullView must already be set on Neocortex when this event fires.
    /// </summary>
    public void HandleAdMobFullAdLoaded(object sender, EventArgs args)
    {

       Debug.Log("Tomasfallback>> admob fullscreen ad loaded : ");


            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);
            if (_mInstance.admobFullView.IsLoaded())
                _mInstance.admobFullView.Show();
        
    }
    /// <summary>
    /// Reports the banner success only; unlike the full-screen handler, it shows nothing.
    /// </summary>
    public void HandleAdMobBannerAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("TomasFallback>> admob banner ad loaded : ");

       
            _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);


    }
    /// <summary>
    /// args.Message is only logged; the failure report carries just the channel, the type and the
    /// current requestedAdPosition.
    /// </summary>
    public void HandleAdMobFullAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("TomasFallback>> admob fullscreen ad failed : " + args.Message);

        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull,NeocortexData.Neocortex.requestedAdPosition);
    }
    public void HandleAdMobBannerAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

        Debug.Log("TomasFallback>> admob banner ad failed : " + args.Message);
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner, NeocortexData.Neocortex.requestedAdPosition);
    }

    #endregion




    #region INMOBI

    /// <summary>
    /// Success and failure for each ad type map one-to-one onto HandleAdSuccess and
    /// HandleAdFailedFallBack; the error text is only logged.
    /// </summary>
    public void HandleInMobiOnInterstitialLoadedEvent()
    {

       
        Debug.Log("Tomasfallback>> inMobi interstitial HandleInMobiOnInterstitialLoadedEvent");
        _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelInmobi, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);

    }


    public void HandleInMobiFullFailed(string error)
    {
        Debug.Log("Tomasfallback>> inmobi onInterstitialFailedEvent: " + error);
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelInmobi, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull,NeocortexData.Neocortex.requestedAdPosition);
    }

    public void HandleInMobiBannerFailed( string error)
    {
        Debug.Log("Tomasfallback>> inmobi onBannerRequestFailedEvent: " + error);
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelInmobi, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner,NeocortexData.Neocortex.requestedAdPosition);

    }

    public void HandleInMobiBannerSucceeded()
    {
        Debug.Log("Tomasfallback>> inMobi Banner Loaded HandleInMobiBannerSucceeded");
        _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelInmobi, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);

    }
    #endregion




    #region ADCOLONY
    /// <summary>
    /// These events only log; watched and length are printed as received.
    /// </summary>
    public void onAdStartedEvent()
    {
        Debug.Log("onAdStartedEvent");
    }

    public void onAdEndedEvent()
    {
        Debug.Log("onAdEndedEvent");
    }

    public void onAdViewedEvent(double watched, double length)
    {
        Debug.Log("onAdViewedEvent. watched: " + watched + ", length: " + length);
    }

    public void onCachedAdAvailableEvent()
    {
        Debug.Log("onCachedAdAvailableEvent");
    }
    #endregion



    #region CHARTBOOST
    /// <summary>
    /// Shows nothing itself: it reports a full-screen success for AdChannelChartboost and never
    /// reads the location argument.
    /// </summary>
    public void showInterstitial(ChartboostSDK.CBLocation obj)
    {
        Debug.Log("Tomasfallback>> chartboost showInterstitial");
        _mInstance.HandleAdSuccess(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelChartboost, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);

    }

    public void didFailToLoadInterstitial(ChartboostSDK.CBLocation arg)
    {
        Debug.Log("Tomasfallback>> chartboost didFailToLoadInterstitial");
        _mInstance.HandleAdFailedFallBack(NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelChartboost, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull,NeocortexData.Neocortex.requestedAdPosition);
    }

    #endregion



    #region VUNGLE

    public void OnVideoStarted()
    {

        Debug.Log("tomas Video start");
    }
    /// <summary>
    /// Only logs whether the video was watched to the end; neither case triggers a reward or a
    /// fallback.
    /// </summary>
    public void OnVideoFinished(bool ad_shown)
    {
        Debug.Log("tomas on video finished with " + ad_shown);
        if (ad_shown == true)
        {
            Debug.Log("Full ad viewed by user");

        }
        else // Full ad hasn't been viewed, this case a user gets skip the video
        {
            Debug.Log("skiped");
        }
    }
    #endregion
}
