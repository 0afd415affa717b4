/*
 * Spreads hair remover lotion while the press flag from OnPress is held. Each physics step inside
 * a trigger tagged "HairRemoverLotion" adds 0.005 to the progress bar and to that texture's alpha.
 * Once the alpha passes 0.999, about 200 steps from zero, it hides the bar, emits particles, sets
 * treamentSequence to 1 and enables the eraser button in place of its own.
 */
using UnityEngine;

public class HairRemoverLotion : MonoBehaviour
{

  bool isHairRemoverLotionCompleted = false;

  public GameObject hairRemoverLotionButton;
  public GameObject EraserButton;

  public GameObject HairRemoverLotionGesture;
  bool pressedChecker;

  public GameObject HairRemoverobject;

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
      // Pressing hides HairRemoverobject and the gesture hint for the rest of the task.
      HairRemoverobject.SetActive(false);
      HairRemoverLotionGesture.gameObject.SetActive(false);
      Singleton<SoundManager>.Instance.PlayMaskSound();
      pressedChecker = true;
    }
    else
    {
      Singleton<SoundManager>.Instance.StopInGameLoop();
      pressedChecker = false;
    }
  }

  void OnTriggerStay(Collider other)
  {
    if (other.gameObject.tag == "HairRemoverLotion" && pressedChecker)
    {
      progressBar.GetComponent<UIProgressBar>().value += 0.005f;
      other.gameObject.GetComponent<UITexture>().alpha += 0.005f;

      if (other.gameObject.GetComponent<UITexture>().alpha > 0.999f)
      {
        progressBar.SetActive(false);
        isHairRemoverLotionCompleted = true;
        Singleton<SoundManager>.Instance.StopInGameLoop();
        EmitShineParticles.Instance.EmitTheParticles();
      }

      if (isHairRemoverLotionCompleted)
      {
        Singleton<GameManager>.Instance.treamentSequence = 1;
        hairRemoverLotionButton.GetComponent<UIButton>().isEnabled = false;
        hairRemoverLotionButton.GetComponent<TweenScale>().enabled = false;
        EraserButton.GetComponent<UIButton>().isEnabled = true;
        EraserButton.GetComponent<TweenScale>().enabled = true;
        Singleton<SoundManager>.Instance.StopInGameLoop();
        // Deactivating does not end this call, so the flag reset and the local position of (-29,
        // 210, 0) below still apply.
        gameObject.SetActive(false);
        isHairRemoverLotionCompleted = false;
        transform.localPosition = new Vector3(-29f, 210f, 0f);
      }

    }

  }

}
