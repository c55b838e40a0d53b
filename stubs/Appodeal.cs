// Stand-in for the Appodeal SDK: no ad network can be reached from here. An interstitial request
// is never answered, so NCAdsEventHandler's own 4-second timer reports the failure.
public static class Appodeal
{
    public static void showInterstitial()
    {
    }
}
