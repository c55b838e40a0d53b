// Stand-in for the UniRate rating prompt: there is no store page to open here, so the prompt is
// printed, with its arguments, when a network is up.
using UnityEngine;

public class UniRate
{
    public static readonly UniRate Instance = new UniRate();

    public void PromptIfNetworkAvailable(string eventName, int count)
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            Debug.Log("UniRate: rate this game? (" + eventName + ", " + count + ")");
    }
}
