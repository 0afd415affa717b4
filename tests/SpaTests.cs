/*
 * Plays the spa screen through scripted input and checks the treatment order it enforces. Treat
 * and Rinse each run one step, from the button that shows the tool to its release. BodyWash chains
 * soap, shower and towel to reach sequence 3 before the leg steps. The tests walk the wash, scrub
 * and lotion, leg, massage and sticker phases, reading treamentSequence, button states, texture
 * alpha and active objects.
 */
using UnityEngine;
using Xunit;

public class SpaTests : GameTest
{
    const string Spa = "playPanel";

    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts with the spa screen pushed.
    /// </summary>
    public SpaTests()
    {
        Push(Spa);
    }

    static bool Enabled(string button)
    {
        return Get<UIButton>(Spa + "/Buttons/" + button).isEnabled;
    }

    /// <summary>
    /// Taps the step's button, which shows its tool, then holds the tool on the target.
    /// </summary>
    static void Treat(string button, string tool, string target, int steps)
    {
        // Release comes last so the next step starts with no tool held. Steps counts the contact
        // steps on the target, 200 in most steps here.
        Run("click " + Spa + "/Buttons/" + button + " " + Spa + "/" + tool + " SetActive true",
            "press " + Spa + "/" + tool,
            "touch " + Spa + "/" + tool + " " + Spa + "/" + target + " " + steps,
            "release " + Spa + "/" + tool);
    }

    static void Rinse(string button, string target)
    {
        // The shower is not pressed directly: clicks on ShowerHead call OnParentPressed and
        // OnParentRelease on its Shower child, and the 200 contact steps fall between them.
        Run("click " + Spa + "/Buttons/" + button + " " + Spa + "/ShowerHead SetActive true",
            "click " + Spa + "/ShowerHead " + Spa + "/ShowerHead/Shower OnParentPressed",
            "touch " + Spa + "/ShowerHead/Shower " + Spa + "/" + target + " 200",
            "click " + Spa + "/ShowerHead " + Spa + "/ShowerHead/Shower OnParentRelease");
    }

    static void BodyWash()
    {
        // Leaves treamentSequence at 3, the state the leg steps expect.
        Treat("SoapButton", "Soap", "Body/Foam", 200);
        Rinse("ShowerButton", "Body/WaterDrops");
        Treat("TowelButton", "Towel", "Body/WaterDrops", 200);
    }

    [Fact]
    public void SoapShowerAndTowelGoInOrderThenTheWaxStripButton()
    {
        // Before soap the shower button is disabled, so the click output reports it.
        Assert.Contains("disabled", Output("click " + Spa + "/Buttons/ShowerButton " + Spa + "/ShowerHead SetActive true"));
        Treat("SoapButton", "Soap", "Body/Foam", 200);
        Assert.Equal(1, GameManager.Instance.treamentSequence);
        Assert.False(Active(Spa + "/Soap"));
        Assert.False(Enabled("SoapButton"));
        Assert.True(Enabled("ShowerButton"));

        // Holding the shower head starts the spray, and releasing it stops the spray.
        Run("click " + Spa + "/Buttons/ShowerButton " + Spa + "/ShowerHead SetActive true", "press " + Spa + "/ShowerHead");
        Assert.True(Get<ParticleEmitter>(Spa + "/ShowerHead/Shower/Spray").emit);
        Run("release " + Spa + "/ShowerHead");
        Assert.False(Get<ParticleEmitter>(Spa + "/ShowerHead/Shower/Spray").emit);
        Rinse("ShowerButton", "Body/WaterDrops");
        Assert.Equal(2, GameManager.Instance.treamentSequence);
        // The rinse also sets showering to 1 and hides the shower head, and it opens only the
        // first towel button.
        Assert.Equal(1, GameManager.Instance.showering);
        Assert.False(Active(Spa + "/ShowerHead"));
        Assert.True(Enabled("TowelButton"));
        Assert.False(Enabled("Towel2Button"));

        Treat("TowelButton", "Towel", "Body/WaterDrops", 200);
        Assert.Equal(3, GameManager.Instance.treamentSequence);
        Assert.True(Enabled("WaxStripButton"));
        Assert.True(Active(Spa + "/Next1Button"));

        // Pressing the bottle starts its holder's rotation tween and the foam. Two seconds after
        // release the foam shows on the body and the bottle hides.
        Run("press " + Spa + "/SoapBottleHolder/SoapBottle");
        Assert.True(Get<TweenRotation>(Spa + "/SoapBottleHolder").enabled);
        Assert.True(Get<ParticleEmitter>(Spa + "/SoapBottleHolder/SoapBottle/Foam").emit);
        Run("release " + Spa + "/SoapBottleHolder/SoapBottle", "wait 2");
        Assert.True(Active(Spa + "/Body/BottleFoam"));
        Assert.False(Active(Spa + "/SoapBottleHolder/SoapBottle"));
    }

    [Fact]
    public void ScrubSpongeAndLotionInTwoPhasesThenTheTattooButton()
    {
        // Scrub runs straight after the screen opens, with no wash first.
        Treat("ScrubButton", "Scrub", "Body/Mask", 200);
        Assert.True(Enabled("SpongeButton"));
        Treat("SpongeButton", "Sponge", "Body/Mask", 200);
        Assert.True(Enabled("LotionButton"));
        Assert.Equal(0, Get<UITexture>(Spa + "/Body/DeadSkin").alpha, 0.01);
        Assert.False(Active(Spa + "/SpongeGrid"));

        // The press goes through LotionHolder's onParentPressed. A first touch of 201 steps fills
        // the lotion texture to alpha 1 but does not finish the step.
        Run("click " + Spa + "/Buttons/LotionButton " + Spa + "/LotionHolder SetActive true",
            "click " + Spa + "/LotionHolder " + Spa + "/LotionHolder/Lotion onParentPressed",
            "touch " + Spa + "/LotionHolder/Lotion " + Spa + "/Body/Lotion 201");
        Assert.Equal(1, Get<UITexture>(Spa + "/Body/Lotion").alpha, 0.01);
        Assert.False(Get<UIButton>(Spa + "/Tattoo/TattooButton").isEnabled);
        // A second phase of 200 steps on the already full lotion enables the tattoo button and
        // closes the lotion step.
        Run("touch " + Spa + "/LotionHolder/Lotion " + Spa + "/Body/Lotion 200");
        Assert.True(Get<UIButton>(Spa + "/Tattoo/TattooButton").isEnabled);
        Assert.False(Enabled("LotionButton"));
        Assert.False(Active(Spa + "/LotionHolder"));
    }

    [Fact]
    public void LotionEraserAndFivePimplesThenTheSecondRinseAndTowel()
    {
        BodyWash();
        // Each finished leg step enables the next button: hair remover lotion, then eraser, then
        // pimples.
        Treat("HairRemoverLotionButton", "HairRemover", "Legs/HairRemoverLotion", 200);
        Assert.True(Enabled("EraserButton"));
        Treat("EraserButton", "Eraser", "Legs/Hair", 200);
        Assert.True(Enabled("PimplePopperButton"));
        Run("click " + Spa + "/Buttons/PimplePopperButton " + Spa + "/PimplePopperHolder SetActive true");
        for (int k = 1; k <= 4; k++)
            Run("touch " + Spa + "/PimplePopperHolder/PimplePopper " + Spa + "/Legs/Pimple" + k);
        // A second touch on Pimple4 is not counted, so with four popped Shower2Button stays
        // hidden. The fifth distinct pimple sets the sequence to 5.
        Run("touch " + Spa + "/PimplePopperHolder/PimplePopper " + Spa + "/Legs/Pimple4");
        Assert.False(Active(Spa + "/Buttons/Shower2Button"));
        Run("touch " + Spa + "/PimplePopperHolder/PimplePopper " + Spa + "/Legs/Pimple5");
        Assert.Equal(5, GameManager.Instance.treamentSequence);
        Assert.True(Enabled("Shower2Button") && Active(Spa + "/Buttons/Shower2Button"));
        Assert.False(Active(Spa + "/PimplePopperHolder"));

        // The second rinse clears the hair remover lotion and hands the turn to Towel2Button.
        Rinse("Shower2Button", "Legs/WaterDrops");
        Assert.True(Enabled("Towel2Button"));
        Assert.False(Enabled("Shower2Button"));
        Assert.Equal(0, Get<UITexture>(Spa + "/Legs/HairRemoverLotion").alpha, 0.01);
        Treat("Towel2Button", "Towel", "Legs/WaterDrops", 200);
        Assert.False(Enabled("Towel2Button"));
        Assert.True(Active(Spa + "/Next3Buttons"));
    }

    [Fact]
    public void BothHandsFillTheBarThenFiveStonesEachOnItsOwnPlaceThenTheTattooGrid()
    {
        const string Massage = Spa + "/Massage";
        // Hand1 stays active through 33 touches on the bar trigger. The 34th hides it and resets
        // the bar to 0 for Hand2, which also needs 34.
        for (int k = 0; k < 33; k++)
            Run("touch " + Massage + "/Hand1 " + Massage + "/BarTrigger");
        Assert.True(Active(Massage + "/Hand1"));
        Run("touch " + Massage + "/Hand1 " + Massage + "/BarTrigger");
        Assert.False(Active(Massage + "/Hand1"));
        Assert.Equal(0f, Get<UIProgressBar>(Massage + "/Bar").value);
        for (int k = 0; k < 34; k++)
            Run("touch " + Massage + "/Hand2 " + Massage + "/BarTrigger");
        Assert.False(Active(Massage + "/Hand2"));
        Assert.False(Active(Massage + "/Bar"));
        Assert.True(Active(Massage + "/Stones"));

        // A stone dropped on another stone's place is not counted and keeps its collider, so it
        // can be dragged again.
        Run("touch " + Massage + "/Stones/Stone1/Stone " + Massage + "/Stones/Place2 5");
        Assert.Equal(0, GameManager.Instance.stonesCounter);
        Assert.True(Get<BoxCollider>(Massage + "/Stones/Stone1/Stone").enabled);
        for (int k = 1; k <= 5; k++)
            Run("touch " + Massage + "/Stones/Stone" + k + "/Stone " + Massage + "/Stones/Place" + k + " 5");
        Assert.Equal(5, GameManager.Instance.stonesCounter);
        // A stone on its own place snaps to that place's x, loses its drag script and counts. The
        // fifth stone shows the bar again.
        Assert.Equal(Find(Massage + "/Stones/Place3").transform.position.x, Find(Massage + "/Stones/Stone3/Stone").transform.position.x);
        Assert.False(Get<UIDragObject>(Massage + "/Stones/Stone3").enabled);
        Assert.True(Active(Massage + "/Bar"));
        Assert.False(Active(Spa + "/Tattoo/MassageGrid"));
        // The tattoo grid appears only after more than 20 and at most 25 seconds.
        Run("wait 20");
        Assert.False(Active(Spa + "/Tattoo/MassageGrid"));
        Run("wait 5");
        Assert.True(Active(Spa + "/Tattoo/MassageGrid"));
        Assert.False(Active(Massage + "/Stones"));
    }

    [Fact]
    public void StickersFromEitherGridAreAddedSelectedAndDeletedAndALockedOneOpensTheOffer()
    {
        const string Tattoo = Spa + "/Tattoo";
        // Cell 4 is open, matching the four leading massage tattoos the catalogue leaves unlocked.
        Run("click " + Spa + " " + Tattoo + "/MassageGrid SetActive true");
        Assert.False(Locked(Tattoo + "/MassageGrid/4"));
        // Picking a cell closes the grid and adds a Sticker(Clone) with that cell's texture at a
        // local y of -75.
        Run("click " + Tattoo + "/MassageGrid/3 " + Tattoo + "/MassageGrid OnClicktattoo 3");
        Assert.False(Active(Tattoo + "/MassageGrid"));
        Assert.Equal("3", TextureOf(Tattoo + "/Stickers/Sticker(Clone)"));
        Assert.Equal(-75f, Find(Tattoo + "/Stickers/Sticker(Clone)").transform.localPosition.y);

        // The tattoo button opens the leg grid and stops its own scale tween.
        Run("click " + Spa + " " + Tattoo + " OnTattoButtonClicked");
        Assert.True(Active(Tattoo + "/LegGrid"));
        Assert.False(Get<TweenScale>(Tattoo + "/TattooButton").enabled);
        Run("click " + Tattoo + "/LegGrid/2 " + Tattoo + "/LegGrid OnClicktattoo 2");
        Transform stickers = Find(Tattoo + "/Stickers").transform;
        Assert.Equal(2, stickers.childCount);
        Assert.Equal("2", TextureOf(Tattoo + "/Current"));

        // Clicking a sticker makes it current and shows its texture in Current.
        Run("click " + Tattoo + "/Stickers/Sticker(Clone) " + Tattoo + " OnClickTatoo " + Tattoo + "/Stickers/Sticker(Clone)");
        Assert.Equal("3", TextureOf(Tattoo + "/Current"));
        // Deleting removes the current sticker and makes the remaining one current. A further
        // delete with none left keeps currentTatoo null.
        Run("click " + Tattoo + "/DeleteButton " + Tattoo + " OnDeleteButtonClicked");
        Assert.Equal(1, stickers.childCount);
        Assert.Same(stickers.GetChild(0).gameObject, Get<TatooPanel>(Tattoo).currentTatoo);
        Assert.Equal("2", TextureOf(Tattoo + "/Current"));
        Run("click " + Tattoo + "/DeleteButton " + Tattoo + " OnDeleteButtonClicked", "click " + Tattoo + "/DeleteButton " + Tattoo + " OnDeleteButtonClicked");
        Assert.Equal(0, stickers.childCount);
        Assert.True(Get<TatooPanel>(Tattoo).currentTatoo == null);

        Run("click " + Spa + " " + Tattoo + " OnTattoButtonClicked");
        Assert.True(Locked(Tattoo + "/LegGrid/5"));
        // Leg tattoo 5 is locked, so no sticker is added and the offer popup names the type and
        // the item to unlock.
        Run("click " + Tattoo + "/LegGrid/5 " + Tattoo + "/LegGrid OnClicktattoo 5");
        Assert.Equal(0, stickers.childCount);
        Assert.Equal("Tattoo", Get<UILabel>("WatchVideoPopUp/Name").text);
        Assert.Equal("LegTattoo5", InAppPurchases.Instance.itemToUnlock.itemName);
        Run("click " + Tattoo + "/LegGrid/CloseButton " + Tattoo + "/LegGrid OnCloseButtonClicked");
        Assert.False(Active(Tattoo + "/LegGrid"));
    }

    [Fact]
    public void AStickerGrowsAndShrinksWithinItsBoundsAndTurnsThreeDegreesAClick()
    {
        const string Tattoo = Spa + "/Tattoo";
        Run("click " + Spa + " " + Tattoo + "/MassageGrid SetActive true", "click " + Tattoo + "/MassageGrid/1 " + Tattoo + "/MassageGrid OnClicktattoo 1");
        Transform sticker = Get<TatooPanel>(Tattoo).currentTatoo.transform;
        // Nine size-ups stop at an x scale of 2.04, and twenty size-downs stop at 0.09.
        for (int k = 0; k < 9; k++)
            Run("click " + Tattoo + "/SizeUpButton " + Tattoo + " OnSizeUpButton");
        Assert.Equal(2.04f, sticker.localScale.x, 0.001f);
        for (int k = 0; k < 20; k++)
            Run("click " + Tattoo + "/SizeDownButton " + Tattoo + " OnSizeDownButton");
        Assert.Equal(0.09f, sticker.localScale.y, 0.001f);
        // Each turn is 3 degrees and the angle wraps: one right turn from 0 reads 357, and two
        // left turns give 357 + 6 = 363, read back as 3.
        Run("click " + Tattoo + "/TurnRightButton " + Tattoo + " OnTurnRightClicked");
        Assert.Equal(357f, sticker.localEulerAngles.z);
        Run("click " + Tattoo + "/TurnLeftButton " + Tattoo + " OnTurnLeftClicked", "click " + Tattoo + "/TurnLeftButton " + Tattoo + " OnTurnLeftClicked");
        Assert.Equal(3f, sticker.localEulerAngles.z, 0.001f);
    }
}
