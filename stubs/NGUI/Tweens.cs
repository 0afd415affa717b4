// Stand-in for the NGUI interface kit's tweens and helpers (not NGUI itself): only the members
// that the game's scripts call. Nothing animates: a tween is switched on, a position is set at once.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public void PlayForward()
    {
        enabled = true;
    }
}

public class TweenScale : UITweener
{
}

public class TweenAlpha : UITweener
{
}

public class TweenRotation : UITweener
{
}

public class TweenPosition : UITweener
{
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        if (worldSpace)
            go.transform.position = pos;
        else
            go.transform.localPosition = pos;
        tween.enabled = true;
        return tween;
    }
}

public static class NGUITools
{
    /// <summary>
    /// A copy of the template under the parent, at local position zero, with no rotation and
    /// scale one.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject child = Object.Instantiate(prefab);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        return child;
    }

    public static void DestroyChildren(Transform t)
    {
        while (t.childCount > 0)
            Object.DestroyImmediate(t.GetChild(0).gameObject);
    }

    /// <summary>
    /// Sends the message to every active object.
    /// </summary>
    public static void Broadcast(string funcName)
    {
        foreach (GameObject go in Engine.ActiveObjects())
            go.SendMessage(funcName);
    }
}
