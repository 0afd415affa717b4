/*
 * Edits the tattoos placed under tatooParent: the selected one, currentTatoo, can be scaled in
 * 0.13 steps, rotated 3 degrees per click or deleted, and tatooButton shows its texture. The
 * selection comes from OnClickTatoo or is set from outside. Every handler plays the button sound
 * first, and the transform handlers do nothing while no tattoo is selected.
 */
using UnityEngine;

public class TatooPanel : MonoBehaviour {

    public GameObject currentTatoo;
    public GameObject tatooParent;

    public UITexture tatooButton;

    public GameObject tatooPopup;
    public TweenScale onScreenTatooButton;
    public TweenScale tattooBtn;
  
	// Use this for initialization
	void Start () {

	}
	
	void update () {
	
	}

    public void OnTattoButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        tattooBtn.enabled = false;
        tatooPopup.gameObject.SetActive(true);

    }

    public void OnSizeUpButton()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        if (currentTatoo != null)
        {
            // Growth stops only once x or y reaches 2, so the last step can pass it: 1.95 becomes
            // 2.08.
            if (currentTatoo.transform.localScale.x < 2f)
            {
                if (currentTatoo.transform.localScale.y < 2f)
                {
                    Vector2 scale = currentTatoo.transform.localScale;
                    scale.x += 0.13f;
                    scale.y += 0.13f;
                    currentTatoo.transform.localScale = scale;
                }
            }
        }
    }

    public void OnSizeDownButton()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        if (currentTatoo != null)
        {
            // Shrinking is allowed while both axes exceed 0.1; from 1.0, one click gives 0.87.
            if (currentTatoo.transform.localScale.x > 0.1f)
            {
                if (currentTatoo.transform.localScale.y > 0.1f)
                {
                    Vector2 scale = currentTatoo.transform.localScale;
                    scale.x -= 0.13f;
                    scale.y -= 0.13f;
                    currentTatoo.transform.localScale = scale;
                }
            }
        }
    }

    public void OnTurnRightClicked()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        if (currentTatoo != null)
        {
            // Rotates 3 degrees about z per click; the left handler uses +3.
            currentTatoo.transform.Rotate(0, 0, -3f);
        }
    }

    public void OnTurnLeftClicked()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        if (currentTatoo != null)
        {
            currentTatoo.transform.Rotate(0, 0, 3f);
        }
    }

    public void OnDeleteButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        if (tatooParent.transform.childCount > 0)
        {
            if (currentTatoo != null)
            {
                // With one child left, the tattoo is destroyed without choosing another, so
                // currentTatoo then compares equal to null and tatooButton keeps the old texture.
                if (tatooParent.transform.childCount == 1)
                {
                    DestroyImmediate(currentTatoo);
                }
                else
                {
                    // DestroyImmediate removes the child at once, so the count read next already
                    // excludes it: from 3 children, 2 remain and the last one, at index 1, becomes
                    // selected.
                    DestroyImmediate(currentTatoo);
                    int newIndex = tatooParent.transform.childCount - 1;
                    currentTatoo = tatooParent.transform.GetChild(newIndex).gameObject;
                    tatooButton.mainTexture = currentTatoo.GetComponent<UITexture>().mainTexture;
                }
            }
        }
    }

    public void OnClickTatoo(GameObject tatooObject)
    {
        Singleton<SoundManager>.Instance.PlayButton2Sound();
        currentTatoo = tatooObject;
        tatooButton.mainTexture = currentTatoo.GetComponent<UITexture>().mainTexture;
    }
}
