/*
 * Fills in a mud mask while the press flag from OnPress is set. Each physics step inside a trigger
 * tagged "mudmask" adds 0.005 to both the progress bar and that texture's alpha. After about 200
 * steps from zero the alpha passes 0.999. The handler then hides the bar, emits particles, sets
 * treamentSequence to 1, moves the enabled state from the scrub button to the sponge button,
 * resets x to 0.48 and deactivates itself.
 */
using UnityEngine;

public class ApplyScrub : MonoBehaviour
{
    bool isMaskCompleted = false;
    public GameObject scrubButton;
    public GameObject spongueButton;
    public GameObject scrubMaskGesture;
    bool pressedChecker;

    public GameObject progressBar;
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
            // Pressing also hides the gesture hint, and releasing stops the looping sound started
            // here.
            scrubMaskGesture.gameObject.SetActive(false);
            pressedChecker = true;
            Singleton<SoundManager>.Instance.PlayMaskSound();
        }
        else
        {
            pressedChecker = false;
            Singleton<SoundManager>.Instance.StopInGameLoop();
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "mudmask" && pressedChecker)
        {

            progressBar.GetComponent<UIProgressBar>().value += 0.005f;
            other.gameObject.GetComponent<UITexture>().alpha += 0.005f;

            if (other.gameObject.GetComponent<UITexture>().alpha > 0.999f)
            {
                progressBar.SetActive(false);
                isMaskCompleted = true;
                Singleton<SoundManager>.Instance.StopInGameLoop();
                EmitShineParticles.Instance.EmitTheParticles();
            }


            if (isMaskCompleted)
            {
                Singleton<GameManager>.Instance.treamentSequence = 1;
                scrubButton.GetComponent<UIButton>().isEnabled = false;
                scrubButton.GetComponent<TweenScale>().enabled = false;
                spongueButton.GetComponent<UIButton>().isEnabled = true;
                spongueButton.GetComponent<TweenScale>().enabled = true;
                Singleton<SoundManager>.Instance.StopInGameLoop();
                // Reset before deactivation so a later activation begins unfinished.
                isMaskCompleted = false;
                Vector3 previousPosition = transform.position;
                previousPosition.x = 0.48f;
                transform.position = previousPosition;
                gameObject.SetActive(false);
            }
        }

    }

}
