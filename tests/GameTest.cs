using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the example's scene, freshly loaded, and plays it as the host does.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Chartboost.rewardedVideoReady = true;
        BillingStore.paid = false;
        Host.Load();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Host.Run(command);
    }

    protected static GameObject Find(string path)
    {
        return Host.Find(path);
    }

    protected static T Get<T>(string path)
    {
        return Host.Find(path).GetComponent<T>();
    }
}
