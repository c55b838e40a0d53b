// Stand-in for the Flurry analytics agent: no analytics service can be reached from here, so a
// session is only printed when it starts and when it ends.
using UnityEngine;

public class FlurryAgent
{
    public static readonly FlurryAgent Instance = new FlurryAgent();

    public void init(string apiKey)
    {
    }

    public void onStartSession(string apiKey)
    {
        Debug.Log("Flurry: session started");
    }

    public void onEndSession()
    {
        Debug.Log("Flurry: session ended");
    }
}
