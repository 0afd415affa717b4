// Stand-in for the phone's share sheet plug-in (not the plug-in itself): prints what it would share.
using UnityEngine;

public class NativeShare
{
    public static readonly NativeShare Instance = new NativeShare();

    public void ShareScreenshotWithText(string text)
    {
        Debug.Log("Share sheet: a screenshot with \"" + text + "\"");
    }
}
