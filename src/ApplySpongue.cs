/*
 * Wipes away the mud mask that ApplyScrub fills in, using the same "mudmask" tag. While the press
 * flag from OnPress is set, each physics step in contact lowers that texture's alpha and the
 * deadSkin texture's alpha by 0.005. Once the mask alpha is below 0.0001, about 200 steps from
 * full, it emits particles and sets treamentSequence to 1. It then passes the enabled state from
 * the sponge button to the lotion button, hides both grids, resets x to 0.48 and deactivates
 * itself.
 */
using UnityEngine;


public class ApplySpongue : MonoBehaviour
{
    bool isSpongueCompleted = false;
    public GameObject spongueButton;
    public GameObject lotionButton;
    public GameObject deadSkin;

    public GameObject spongueGrid;
    public GameObject gridbg;

    public GameObject LotionGesture;
    bool pressedChecker;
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
            LotionGesture.gameObject.SetActive(false);
            Singleton<SoundManager>.Instance.PlayTowelSound();
            pressedChecker = true;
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

            other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
            // deadSkin fades in step with the mask, but its own alpha is never checked, so it does
            // not decide completion.
            deadSkin.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
            if (other.gameObject.GetComponent<UITexture>().alpha < 0.0001f)
            {
                isSpongueCompleted = true;

                Singleton<SoundManager>.Instance.StopInGameLoop();
                EmitShineParticles.Instance.EmitTheParticles();
            }

            if (isSpongueCompleted)
            {
                Singleton<GameManager>.Instance.treamentSequence = 1;
                spongueButton.GetComponent<UIButton>().isEnabled = false;
                spongueButton.GetComponent<TweenScale>().enabled = false;
                lotionButton.GetComponent<UIButton>().isEnabled = true;
                lotionButton.GetComponent<TweenScale>().enabled = true;
                gridbg.SetActive(false);
                spongueGrid.SetActive(false);
                Singleton<SoundManager>.Instance.StopInGameLoop();
                isSpongueCompleted = false;
                Vector3 previousPosition = transform.position;
                previousPosition.x = 0.48f;
                transform.position = previousPosition;
                gameObject.SetActive(false);
            }

        }

    }


}
