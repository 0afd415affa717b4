/*
 * Popup with two exits: OK just closes it, while the unlock-everything button starts the purchase
 * of everything and then closes it. Both play the button sound first.
 */
using UnityEngine;

public class TryLaterVideoPopup : BasePanel {

	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    ///  PURCHASE..UNLOCK EVERYTHING BUTTON.
    /// </summary>
    public void OnUnlockEverythingClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        Singleton<InAppPurchases>.Instance.purchaseEverything();
        GameNavigationController.Instance.PopMenu();
    }

    public void OnOKButtonClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }
}
