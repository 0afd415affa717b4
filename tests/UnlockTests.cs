/*
 * Checks the offer popup that a locked item opens and each way out of it: a rewarded video, the
 * try-later popup when no video is ready, cancel, the store and the unlock-everything purchase.
 * PickLockedRing opens the rings menu on the decoration screen and clicks Ring6, which the
 * catalogue leaves locked. Later tests cover popup image sizing, pausing, and the daily bonus
 * popup.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class UnlockTests : GameTest
{
    const string Panel = "HandDecorationPanel";
    const string Rings = Panel + "/CompletePanelThings/ItemGrid/Rings/";

    static void PickLockedRing()
    {
        Push(Panel);
        // TableItemListner 2 opens the rings menu, and clicking Ring6 with its set name raises the
        // offer popup.
        Run("click " + Panel + "/CompletePanelThings/Menu/RingsButton " + Panel + " TableItemListner 2",
            "click " + Rings + "Ring6 " + Panel + " OnItemClicked Ring6 Rings");
    }

    [Fact]
    public void WatchingTheVideoUnlocksTheItemCongratulatesAndTheGridDropsItsLock()
    {
        PickLockedRing();
        // A watched video unlocks only Ring6, stores "False" under its key, refreshes its grid
        // cell and shows the congratulations popup.
        Run("click WatchVideoPopUp/WatchVideoButton WatchVideoPopUp OnWatchVideoButtonClicked");
        Assert.Null(Find("WatchVideoPopUp"));
        Assert.False(GameManager.Instance.RingsDictionary["Ring6"].isLocked);
        Assert.Equal("False", PlayerPrefs.GetString("Ring6_Ring6"));
        Assert.False(Locked(Rings + "Ring6"));
        Assert.True(Locked(Rings + "Ring7"));
        Assert.Equal("Ring", Get<UILabel>("CongratzPopUp/Name").text);
        Assert.Equal("Ring6", TextureOf("CongratzPopUp/Image"));
        // The congratulations popup starts fading after 5 seconds and is gone by 6, leaving the
        // decoration screen.
        Run("wait 5");
        Assert.True(Get<TweenAlpha>("CongratzPopUp").enabled);
        Run("wait 1");
        Assert.Null(Find("CongratzPopUp"));
        Assert.True(Active(Panel));
    }

    [Fact]
    public void WithNoVideoReadyTheTryLaterPopupShowsAndNothingUnlocks()
    {
        Chartboost.rewardedVideoReady = false;
        PickLockedRing();
        Run("click WatchVideoPopUp/WatchVideoButton WatchVideoPopUp OnWatchVideoButtonClicked");
        Assert.True(Active("TryLaterVideoPopUp"));
        Assert.Null(Find("CongratzPopUp"));
        Assert.True(GameManager.Instance.RingsDictionary["Ring6"].isLocked);
        Run("click TryLaterVideoPopUp/OKButton TryLaterVideoPopUp OnOKButtonClicked");
        Assert.Null(Find("TryLaterVideoPopUp"));
    }

    [Fact]
    public void CancelClosesTheOfferAndStoreOpensTheStore()
    {
        PickLockedRing();
        Run("click WatchVideoPopUp/CancelButton WatchVideoPopUp OnCancelButtonClicked");
        Assert.Null(Find("WatchVideoPopUp"));
        Assert.True(GameManager.Instance.RingsDictionary["Ring6"].isLocked);
        // Ring6 is still locked after cancel, so clicking it again reopens the offer, and its
        // store button opens the store.
        Run("click " + Rings + "Ring6 " + Panel + " OnItemClicked Ring6 Rings",
            "click WatchVideoPopUp/StoreButton WatchVideoPopUp OnStoreButtonClicked");
        Assert.Null(Find("WatchVideoPopUp"));
        Assert.True(Active("Store"));
    }

    [Fact]
    public void UnlockEverythingUnpaidUnlocksNothingFromEitherPopup()
    {
        PickLockedRing();
        // Without payment, the unlock-everything button only closes its popup and the output
        // reports the purchase as not paid. The try-later popup behaves the same way.
        Assert.Contains("not paid", Output("click WatchVideoPopUp/UnlockEverythingButton WatchVideoPopUp OnUnlockEverythingClicked"));
        Assert.Null(Find("WatchVideoPopUp"));
        Push("TryLaterVideoPopUp");
        Run("click TryLaterVideoPopUp/UnlockEverythingButton TryLaterVideoPopUp OnUnlockEverythingClicked");
        Assert.Null(Find("TryLaterVideoPopUp"));
        Assert.True(GameManager.Instance.RingsDictionary["Ring6"].isLocked);
        Assert.True(GameManager.Instance.pattrenDictionary["Pattren24"].isLocked);
        Assert.True(Locked(Rings + "Ring6"));
    }

    [Fact]
    public void APaidPurchaseUnlocksEverySetAndRefreshesTheOpenGrids()
    {
        // With payment set, one click clears every lock in all seven sets and refreshes the grids
        // already built.
        BillingStore.paid = true;
        PickLockedRing();
        Run("click WatchVideoPopUp/UnlockEverythingButton WatchVideoPopUp OnUnlockEverythingClicked");
        GameManager manager = GameManager.Instance;
        foreach (var items in new[] { manager.massageTattooDictionary, manager.legSpaTattooDictionary, manager.nailsDictionary, manager.RingsDictionary, manager.nailcolorDictionary, manager.nailcolorTwoDictionary, manager.pattrenDictionary })
            foreach (BaseItem item in items.Values)
                Assert.False(item.isLocked);
        Assert.False(Locked(Rings + "Ring9"));
        Assert.False(Locked(Panel + "/CompletePanelThings/ItemGrid/NailShapes/NailShape6"));
    }

    [Fact]
    public void ThePopupsCapTheLongerSideKeepingTheAspect()
    {
        // Each row holds a texture's width and height, then the expected congratulations size,
        // then the offer size. The longer side is capped at 290 and at 90: 400 by 200 becomes 290
        // by 145 and 90 by 45, while 80 by 60 fits both and keeps its size.
        int[][] sizes = { new[] { 400, 200, 290, 145, 90, 45 }, new[] { 200, 400, 145, 290, 45, 90 }, new[] { 80, 60, 80, 60, 80, 60 } };
        foreach (int[] size in sizes)
        {
            InAppPurchases.Instance.itemToUnlockTexture = new Texture2D(size[0], size[1]);
            Push("CongratzPopUp");
            Push("WatchVideoPopUp");
            UITexture congratz = Get<UITexture>("CongratzPopUp/Image"), offer = Get<UITexture>("WatchVideoPopUp/Item");
            Assert.Equal(new[] { size[2], size[3], size[4], size[5] }, new[] { congratz.width, congratz.height, offer.width, offer.height });
            // Both popups are closed so the next row pushes fresh ones.
            Run("click WatchVideoPopUp/CancelButton WatchVideoPopUp OnCancelButtonClicked", "click CongratzPopUp GameNavigationController PopMenu");
        }
    }

    [Fact]
    public void APausedGameHoldsTheCongratulationsAndContactsUntilItResumes()
    {
        string soap = "HandWashPanel/Tools/Soap/Tool", contact = "touch " + soap + " HandWashPanel/Hand/Foam 200";
        InAppPurchases.Instance.itemToUnlockTexture = new Texture2D(64, 64);
        Push("HandWashPanel");
        // The tool is pressed before pausing, so the paused state is the only thing that stops the
        // contact.
        Run("click HandWashPanel/Table/Soap/Button HandWashPanel TableItemListner 0", "press " + soap);
        Push("CongratzPopUp");
        // Ten paused seconds exceed the five-second wait before the fade, yet the tween has not
        // started, and 200 contact steps change nothing.
        Run("click GameManager GameManager PauseGame", "wait 10", contact);
        Assert.True(GameManager.Instance.isPaused);
        Assert.False(Get<TweenAlpha>("CongratzPopUp").enabled);
        Assert.Equal(0, Get<UITexture>("HandWashPanel/Hand/Foam").alpha);
        Assert.Equal(0, GameManager.Instance.washingTableSequence);
        // After unpausing, six seconds close the popup and the same contact completes the soap
        // step.
        Run("click GameManager GameManager UnPauseGame", "wait 6");
        Assert.Null(Find("CongratzPopUp"));
        Run(contact);
        Assert.Equal(1, GameManager.Instance.washingTableSequence);
    }

    [Fact]
    public void TheDailyBonusPopupClosesWithItsButton()
    {
        Push("DailyBonusPopUp");
        Assert.True(Active("DailyBonusPopUp"));
        Run("click DailyBonusPopUp/CloseButton DailyBonusPopUp OnCloseButtonClicked");
        Assert.Null(Find("DailyBonusPopUp"));
        Assert.True(Active("MainMenu"));
    }
}
