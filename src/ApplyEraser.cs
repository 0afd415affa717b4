/*
 * While the press flag is set, every physics step this object spends inside a trigger tagged
 * "hair1" lowers that texture's alpha by 0.005 and the lotion texture's alpha by 0.0001. When the
 * hair alpha drops below 0.001, about 200 steps from full, it emits particles and sets
 * treamentSequence to 1. It then disables the eraser button, enables the pimple popper button,
 * hides both grids, resets its position and deactivates itself.
 */
using UnityEngine;

public class ApplyEraser : MonoBehaviour
{
    bool isEraserCompleted = false;
    public GameObject EraserButton;
    public GameObject pimplePopperButton;

    public GameObject hairRemovingLotion;

    public GameObject EraserGesture;
    /// <summary>
    /// Set by OnPress, so fading only happens while the press is held.
    /// </summary>
    bool pressedChecker;

    public GameObject eraserGrid;
    public GameObject gridbg;
    void Start()
    {

    }
    void Update()
    {

    }

    void OnPress(bool isPressed)
    {
        if (isPressed == true)
        {
            EraserGesture.gameObject.SetActive(false);
            pressedChecker = true;
            Singleton<SoundManager>.Instance.PlayWaxingSound();
        }
        else
        {
            pressedChecker = false;
            Singleton<SoundManager>.Instance.StopInGameLoop();
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "hair1" && pressedChecker)
        {
            other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
            hairRemovingLotion.gameObject.GetComponent<UITexture>().alpha -= 0.0001f;

            if (other.gameObject.GetComponent<UITexture>().alpha < 0.001f)
            {
                isEraserCompleted = true;
                EmitShineParticles.Instance.EmitTheParticles();
            }

            if (isEraserCompleted)
            {
                Singleton<GameManager>.Instance.treamentSequence = 1;
                EraserButton.GetComponent<UIButton>().isEnabled = false;
                EraserButton.GetComponent<TweenScale>().enabled = false;
                pimplePopperButton.GetComponent<UIButton>().isEnabled = true;
                pimplePopperButton.GetComponent<TweenScale>().enabled = true;
                gridbg.SetActive(false);
                eraserGrid.SetActive(false);
                Singleton<SoundManager>.Instance.StopInGameLoop();
                // Cleared before deactivation so the object starts unfinished when it is shown
                // again.
                isEraserCompleted = false;
                transform.localPosition = new Vector3(29f, 232f, 0f);
                gameObject.SetActive(false);

            }

        }

    }

}
