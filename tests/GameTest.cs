using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the example's scene, freshly loaded, and plays it with the host's
/// commands, as a player would.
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

    /// <summary>
    /// Runs the commands and gives what the game and the host printed.
    /// </summary>
    protected static string Output(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Run(commands);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static void Push(string state)
    {
        Run("click GameNavigationController GameNavigationController PushPanel " + state);
    }

    protected static GameObject Find(string path)
    {
        return Host.Find(path);
    }

    protected static T Get<T>(string path)
    {
        return Host.Find(path).GetComponent<T>();
    }

    protected static string TextureOf(string path)
    {
        Texture texture = Get<UITexture>(path).mainTexture;
        return texture ? texture.name : null;
    }

    /// <summary>
    /// Whether a grid item shows its lock (child 0), whether or not the grid is open.
    /// </summary>
    protected static bool Locked(string item)
    {
        return Find(item + "/Lock").activeSelf;
    }

    protected static bool Active(string path)
    {
        GameObject found = Host.Find(path);
        return found != null && found.activeInHierarchy;
    }
}
