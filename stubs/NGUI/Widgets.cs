// Stand-in for the NGUI interface kit (not NGUI itself): only the members that the game's
// scripts call. Nothing is drawn; widgets, panels, buttons and bars keep their state.
using System;
using UnityEngine;

public class UIRect : MonoBehaviour
{
    /// <summary>
    /// The nearest UIRect above this object.
    /// </summary>
    public UIRect parent
    {
        get
        {
            UIRect rect = null;
            for (Transform t = transform.parent; t != null && rect == null; t = t.parent)
                rect = t.GetComponent<UIRect>();
            return rect;
        }
    }
}

public class UIWidget : UIRect
{
    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
        BasedOnHeight,
    }

    float mAlpha = 1f;
    protected int mWidth = 100;
    protected int mHeight = 100;
    AspectRatioSource mKeepAspectRatio;
    float aspectRatio = 1f;

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Math.Clamp(value, 0f, 1f); }
    }

    /// <summary>
    /// Once the aspect is kept, setting the width sets the height and the reverse.
    /// </summary>
    public int width
    {
        get { return mWidth; }
        set
        {
            mWidth = value;
            if (mKeepAspectRatio != AspectRatioSource.Free)
                mHeight = (int)Math.Round(value / aspectRatio);
        }
    }

    public int height
    {
        get { return mHeight; }
        set
        {
            mHeight = value;
            if (mKeepAspectRatio != AspectRatioSource.Free)
                mWidth = (int)Math.Round(value * aspectRatio);
        }
    }

    public AspectRatioSource keepAspectRatio
    {
        get { return mKeepAspectRatio; }
        set
        {
            mKeepAspectRatio = value;
            aspectRatio = (float)mWidth / mHeight;
        }
    }
}

public class UIBasicSprite : UIWidget
{
    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    public Flip flip;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;

    /// <summary>
    /// Takes the texture's own size.
    /// </summary>
    public void MakePixelPerfect()
    {
        if (mainTexture)
        {
            mWidth = mainTexture.width;
            mHeight = mainTexture.height;
        }
    }
}

public class UI2DSprite : UIBasicSprite
{
}

public class UILabel : UIWidget
{
    public string text;
}

public class UIPanel : UIRect
{
    public Texture2D clipTexture;
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UIProgressBar : MonoBehaviour
{
    float mValue;

    public float value
    {
        get { return mValue; }
        set { mValue = Math.Clamp(value, 0f, 1f); }
    }
}

public class UIDragObject : MonoBehaviour
{
}
