/*
 * Offers ways to unlock the item staged in InAppPurchases: watch a rewarded ad, open the store,
 * buy everything, or cancel. Every button plays the button sound and pops this panel, and the ad,
 * store and purchase actions follow the pop.
 */
using UnityEngine;

public class WatchVideoPopup : BasePanel {

    public UITexture itemToUnlockTexture;
    public UILabel itemToUnloclText;

	// Use this for initialization
	void Start () {
        itemToUnlockTexture.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
        itemToUnloclText.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
        // MakePixelPerfect sizes the widget to the texture, then the longer side is capped at 90
        // and the other side follows the aspect ratio: a 120x60 texture becomes 90x45. Square
        // textures take the width branch.
        itemToUnlockTexture.MakePixelPerfect();
        if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width)
        {
            if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 90)
            {
                itemToUnlockTexture.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
                itemToUnlockTexture.height = 90;
            }
        }
        else
        {
            if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width > 90)
            {
                itemToUnlockTexture.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
                itemToUnlockTexture.width = 90;
            }
        }
	}

    public void OnWatchVideoButtonClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
    }

    public void OnStoreButtonClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
    }

    public void OnUnlockEverythingClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        Singleton<InAppPurchases>.Instance.purchaseEverything();
    }

    public void OnCancelButtonClicked() {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        // Notifies every object with a ToggleSurprizeBoxClicked handler before the panel closes.
        NGUITools.Broadcast("ToggleSurprizeBoxClicked");
        GameNavigationController.Instance.PopMenu();
    }
}
