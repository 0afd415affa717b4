using ChartboostSDK;
using UnityEngine;

public enum eAdsLoop
{
    GAMEOVER,
    INCENTIVIZED
}

/// <summary>
/// GAMEOVER shows an interstitial. INCENTIVIZED shows a rewarded video that unlocks
/// InAppPurchases.itemToUnlock when watched, or the try-later popup when no video is ready.
/// </summary>
public class AdvertisementManager : Singleton<AdvertisementManager>
{
    public void ShowAd(eAdsLoop adType)
    {
        if (adType == eAdsLoop.GAMEOVER)
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Chartboost.didCompleteRewardedVideo += OnRewardedVideoCompleted;
            Chartboost.showRewardedVideo(CBLocation.Default);
        }
        else
        {
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.TryLaterVideoPopUp);
        }
    }

    private void OnRewardedVideoCompleted(CBLocation location)
    {
        Chartboost.didCompleteRewardedVideo -= OnRewardedVideoCompleted;
        InAppPurchases.Instance.itemToUnlock.isLocked = false;
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.CongratzPopUp);
        NGUITools.Broadcast("UpdateUIChanges");
    }
}
