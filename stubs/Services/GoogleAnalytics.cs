// Stand-in for the Google Analytics plug-in (not the plug-in itself): prints the screen it would log.
using UnityEngine;

public static class GoogleAnalytics
{
    public static void LogScreenView(string screenName)
    {
        Debug.Log("Analytics: screen " + screenName);
    }
}
