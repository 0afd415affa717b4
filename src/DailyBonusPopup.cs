/*
 * Popup panel whose close button plays the button sound and pops the popup off the navigation
 * stack.
 */
using UnityEngine;

public class DailyBonusPopup : BasePanel {

    // Use this for initialization
    void Start () {
	
	}
	
    public void OnCloseButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }
}
