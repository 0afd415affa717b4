/*
 * Applies and then wipes off a lotion in two phases while the press flag is held; onParentPressed
 * sets the flag and OnParentrelease clears it. During contact with a "lotion" trigger, the first
 * phase raises that texture's alpha by 0.005 per physics step until it passes 0.999. The second
 * phase lowers it by 0.005 until it falls below 0.001. Completion moves the enabled state from the
 * lotion button to the tattoo button, deactivates the parent object, and resets both flags and the
 * x position.
 */
using UnityEngine;

public class ApplyLotion : MonoBehaviour
{

    bool isLotionCompleted = false;
    public GameObject LotionButton;
    public GameObject TattooButton;
    public GameObject LotionObject;
    /// <summary>
    /// Marks the end of the second, wiping phase and is only set once isLotionCompleted is true.
    /// </summary>
    bool isagainCompleted = false;

    public GameObject LotionGesture;
    bool pressedChecker;

    public GameObject progressBar;
    void Start()
    {
    }
    void Update()
    {

    }
    public void onParentPressed()
    {
        LotionObject.SetActive(false);
        LotionGesture.gameObject.SetActive(false);
        Singleton<SoundManager>.Instance.PlayMaskSound();
        pressedChecker = true;
    }
    public void OnParentrelease()
    {
        Singleton<SoundManager>.Instance.StopInGameLoop();
        pressedChecker = false;
    }
    void OnTriggerStay(Collider other)
    {
        if (!isLotionCompleted)
        {
            if (other.gameObject.tag == "lotion" && pressedChecker)
            {
                other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
                // Both phases add 0.0025. About 200 steps in each phase move the bar 0.5 apiece,
                // so roughly 1.0 over the whole task.
                progressBar.GetComponent<UIProgressBar>().value += 0.0025f;

                if (other.gameObject.GetComponent<UITexture>().alpha > 0.999f)
                {
                    Singleton<SoundManager>.Instance.StopInGameLoop();
                    isLotionCompleted = true;
                }

            }
        }
        else if (isLotionCompleted)
        {
            if (other.gameObject.tag == "lotion" && pressedChecker)
            {
                other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
                progressBar.GetComponent<UIProgressBar>().value += 0.0025f;
                if (other.gameObject.GetComponent<UITexture>().alpha < 0.001)
                {
                    progressBar.SetActive(false);
                    isagainCompleted = true;
                    Singleton<SoundManager>.Instance.StopInGameLoop();
                    EmitShineParticles.Instance.EmitTheParticles();
                }
            }

            if (isagainCompleted)
            {
                Singleton<GameManager>.Instance.treamentSequence = 1;
                LotionButton.GetComponent<UIButton>().isEnabled = false;
                LotionButton.GetComponent<TweenScale>().enabled = false;
                TattooButton.GetComponent<UIButton>().isEnabled = true;
                TattooButton.GetComponent<TweenScale>().enabled = true;
                Singleton<SoundManager>.Instance.StopInGameLoop();
                // The parent is hidden, not this object, and the lines below still run in this
                // call.
                transform.parent.gameObject.SetActive(false);
                isLotionCompleted = false;
                isagainCompleted = false;
                Vector3 previousPosition = transform.position;
                previousPosition.x = 0.48f;
                transform.position = previousPosition;

            }

        }

    }

}
