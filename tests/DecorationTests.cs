/*
 * Drives the hand decoration panel with scripted clicks and checks the scene after each step.
 * Every test pushes the panel first. It then chooses items through Pick, taps fingers or presses
 * the final-screen buttons through Run, and asserts on textures, active flags, locked marks,
 * particle counts, the video offer popup and logged output. A locked item is expected to leave the
 * scene as it was and to fill WatchVideoPopUp with the item's label and picture instead.
 */
using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
    const string Panel = "HandDecorationPanel";
    const string Main = Panel + "/CompletePanelThings";

    /// <summary>
    /// Opens a menu tab and then clicks one grid item, both in one Run call. The tab number goes to
    /// TableItemListner, and the item and view names go to OnItemClicked. In these tests tab 0 goes
    /// with NailShapes, 2 with Rings and 3 with Backgrounds.
    /// </summary>
    static void Pick(string tab, string view, string item)
    {
        Run("click " + Main + "/Menu/NailsButton " + Panel + " TableItemListner " + tab,
            "click " + Main + "/ItemGrid/" + view + "/" + item + " " + Panel + " OnItemClicked " + item + " " + view);
    }

    [Fact]
    public void AnUnlockedShapeClipsThePaintPanelAndEveryNailWhileALockedOneOpensTheVideoOffer()
    {
        Push(Panel);
        Pick("0", "NailShapes", "NailShape2");
        Assert.Equal("NailShape2", Get<UIPanel>(Panel + "/IsolatedFingerScene/Nail").clipTexture.name);
        for (int n = 0; n < 5; n++)
        {
            Assert.Equal("NailShape2", Get<UIPanel>(Main + "/Nails/Nail" + n).clipTexture.name);
            Assert.Equal("NailShape2Shadow", TextureOf(Main + "/Nails/Nail" + n + "/Shadow"));
            Assert.Equal("NailShape2HighLights", TextureOf(Main + "/Nails/Nail" + n + "/HighLights"));
        }
        Assert.False(Active(Main + "/ItemGrid"));
        Assert.Equal(1, Get<ParticleEmitter>("EmitShineParticles").particleCount);

        // NailShape4 is locked, so the nails keep shape 2. The offer holds the very dictionary
        // entry for NailShape4, which is checked by reference, not by value.
        Pick("0", "NailShapes", "NailShape4");
        Assert.Equal("NailShape2", Get<UIPanel>(Main + "/Nails/Nail0").clipTexture.name);
        Assert.Same(GameManager.Instance.nailsDictionary["NailShape4"], InAppPurchases.Instance.itemToUnlock);
        Assert.Equal("Nail Shape", Get<UILabel>("WatchVideoPopUp/Name").text);
        Assert.Equal("NailShape4", TextureOf("WatchVideoPopUp/Item"));
    }

    [Fact]
    public void APickedRingGoesOnTheTappedFingerUntilAllRingsAreRemoved()
    {
        Push(Panel);
        // Ring2 is open and Ring5 is locked, and that lock decides later whether a pick shows the
        // finger guide or the offer.
        Assert.False(Locked(Main + "/ItemGrid/Rings/Ring2"));
        Assert.True(Locked(Main + "/ItemGrid/Rings/Ring5"));
        Pick("2", "Rings", "Ring2");
        Assert.True(Active(Main + "/FingerGuide"));
        Run("click " + Main + "/Fingers/Finger1 " + Panel + " FingerListner 1");
        Assert.Equal("Ring2", TextureOf(Main + "/Fingers/Finger1"));
        Assert.False(Active(Main + "/FingerGuide"));
        // A second ring goes on finger 3 before RemoveRings, so the check covers clearing more
        // than one finger.
        Pick("2", "Rings", "Ring3");
        Run("click " + Main + "/Fingers/Finger3 " + Panel + " FingerListner 3",
            "click " + Main + "/Menu/RemoveRingsButton " + Panel + " RemoveRings");
        Assert.Null(TextureOf(Main + "/Fingers/Finger1"));
        Assert.Null(TextureOf(Main + "/Fingers/Finger3"));

        Pick("2", "Rings", "Ring5");
        Assert.False(Active(Main + "/FingerGuide"));
        Assert.Equal("Ring", Get<UILabel>("WatchVideoPopUp/Name").text);
        Assert.Equal("Ring5", TextureOf("WatchVideoPopUp/Item"));
    }

    [Fact]
    public void AChosenBackgroundFillsTheScreen()
    {
        Push(Panel);
        Pick("3", "Backgrounds", "Background4");
        Assert.Equal("Background4", TextureOf(Main + "/Background"));
        Assert.True(Active(Main + "/ItemGrid/Backgrounds"));
        Assert.False(Active(Main + "/ItemGrid/NailShapes"));
    }

    [Fact]
    public void NextHidesTheControlsCelebratesAndTheFinalButtonsShareHomeAndMoveOn()
    {
        // SelectionScene sits under the panel so the test can see what each final button leaves
        // behind: NextPanel returns to it, and Home removes it as well.
        Push("SelectionScene");
        Push(Panel);
        string output = Output("click " + Main + "/NextButton " + Panel + " OnNextButtonClicked");
        Assert.Contains("Analytics: screen Final Screen", output);
        Assert.Contains("interstitial", output);
        Assert.False(Active(Main + "/Menu") || Active(Main + "/SkinButton") || Active(Main + "/NextButton"));
        Assert.True(Active(Main + "/PhotoPanel"));
        Assert.Equal(1, Get<ParticleEmitter>("EmitCelebrationParticle").particleCount);

        string photo = "click " + Main + "/PhotoPanel/";
        Assert.Contains("Share sheet", Output(photo + "ShareButton " + Panel + " OnShareButtonClicked"));
        Assert.Contains("more-apps page", Output(photo + "MoreGamesButton " + Panel + " OnMoreGamesClicked"));
        Run(photo + "PlayButton " + Panel + " NextBtnClicked");
        Assert.True(Active("playPanel"));
        Run(photo + "NextPanelButton " + Panel + " OnNextPanelClicked");
        // NextPanel closes both the play panel and the decoration panel in one step.
        Assert.Null(Find("playPanel"));
        Assert.Null(Find(Panel));
        Assert.True(Active("SelectionScene"));

        // A second round sends Next and then Home in one Run.
        Push(Panel);
        Run("click " + Main + "/NextButton " + Panel + " OnNextButtonClicked", photo + "HomeButton " + Panel + " OnClickHomeButton");
        Assert.Null(Find("SelectionScene"));
        Assert.True(Active("MainMenu"));
    }
}
