/*
 * Exercises the isolated finger editor that opens from one nail of the decoration panel: colouring
 * through MobilePaint, patterns, placing gems and sizing and turning them, and applying the result
 * back to one nail or to all five. The constructor pushes the panel, and xUnit builds a new
 * instance for each test, so every test starts with the panel shown. Open enters the editor for a
 * nail, Pick chooses an editor item, and Gems reads the gems now placed on the editor's nail in
 * child order.
 */
using System.Linq;
using UnityEngine;
using unitycoder_MobilePaint;
using Xunit;

public class EditorTests : GameTest
{
    const string Panel = "HandDecorationPanel";
    const string Main = Panel + "/CompletePanelThings";
    const string Editor = Panel + "/IsolatedFingerScene";

    public EditorTests()
    {
        Push(Panel);
    }

    /// <summary>
    /// Clicks a main-panel nail and hands NailListner both the nail's index and the path of that
    /// nail's Polish object.
    /// </summary>
    static void Open(int nail)
    {
        Run("click " + Main + "/Nails/Nail" + nail + " " + Panel + " NailListner " + nail + " " + Main + "/Nails/Nail" + nail + "/Polish");
    }

    /// <summary>
    /// Unlike the Pick in the decoration tests, this one passes the item's full path to
    /// OnItemClicked, not just its name.
    /// </summary>
    static void Pick(string tab, string view, string item)
    {
        string path = Editor + "/ItemGrid/" + view + "/" + item;
        Run("click " + Editor + "/Menu/ColorsButton " + Editor + " TableItemListner " + tab,
            "click " + path + " " + Editor + " OnItemClicked " + path + " " + view);
    }

    static GameObject[] Gems()
    {
        // The gems hang under the first child of the editor nail's Gems object, which the later
        // paths call GemContainer, not under Gems itself.
        Transform container = Find(Editor + "/Nail/Gems").transform.GetChild(0);
        return Enumerable.Range(0, container.childCount).Select(k => container.GetChild(k).gameObject).ToArray();
    }

    [Fact]
    public void PolishComesFromEitherPaletteWithItsBrushAndALockedColourOpensTheOffer()
    {
        Open(2);
        Assert.True(Active(Editor));
        Assert.False(Active(Main));
        Assert.Equal("Nail", TextureOf("MobilePaint"));
        MobilePaint paint = Get<MobilePaint>("MobilePaint");
        Pick("0", "Colors", "5");
        Assert.Equal(GameManager.Instance.nailPolishColor[5], paint.paintColor);
        Assert.Equal(300, paint.brushSize);
        Assert.False(Active(Editor + "/ItemGrid"));
        // The reversed palette maps its items to other colour slots: item 3 gives slot 28, with a
        // brush of 150 instead of 300.
        Pick("1", "ColorsReversed", "3");
        Assert.Equal(GameManager.Instance.nailPolishColor[28], paint.paintColor);
        Assert.Equal(150, paint.brushSize);

        // Item 12 is locked, but its colour, slot 31, is set all the same. The offer shows picture
        // 19 and the unlock id color12.
        Pick("1", "ColorsReversed", "12");
        Assert.Equal(GameManager.Instance.nailPolishColor[31], paint.paintColor);
        Assert.Equal("Nail Color", Get<UILabel>("WatchVideoPopUp/Name").text);
        Assert.Equal("19", TextureOf("WatchVideoPopUp/Item"));
        Assert.Equal("color12", InAppPurchases.Instance.itemToUnlock.id);
    }

    [Fact]
    public void APatternIsAppliedAndRemovedAndALockedOneOpensTheOffer()
    {
        Open(0);
        Pick("3", "Pattrens", "Pattren6");
        Assert.Equal("Pattren6", TextureOf(Editor + "/Nail/Pattern"));
        Run("click " + Editor + "/Menu/RemovePatternButton " + Editor + " RemoveNailPattern");
        Assert.Null(TextureOf(Editor + "/Nail/Pattern"));
        Assert.False(Locked(Editor + "/ItemGrid/Pattrens/Pattren6"));
        Assert.True(Locked(Editor + "/ItemGrid/Pattrens/Pattren7"));
        // Pattren7 is locked, so the pattern stays removed and only the offer opens.
        Pick("3", "Pattrens", "Pattren7");
        Assert.Null(TextureOf(Editor + "/Nail/Pattern"));
        Assert.Equal("Pattern", Get<UILabel>("WatchVideoPopUp/Name").text);
        Assert.Equal("Pattren7", TextureOf("WatchVideoPopUp/Item"));
    }

    [Fact]
    public void GemsAreAddedSelectedDeletedGrownShrunkAndTurned()
    {
        Open(1);
        Pick("2", "Gems", "Gem1");
        Pick("2", "Gems", "Gem3");
        Assert.Equal(new[] { "Gem1", "Gem3" }, Gems().Select(gem => gem.GetComponent<UITexture>().mainTexture.name));
        Assert.Equal("Gem3", TextureOf(Editor + "/Preview"));
        Assert.True(Active(Editor + "/PanningControls"));

        // Both gems are named Gem(Clone), and the click by path lands on the first one, as the
        // Same check shows. The preview follows the selection.
        GameObject first = Gems()[0];
        Run("click " + Editor + "/Nail/Gems/GemContainer/Gem(Clone) " + Editor + " OngemClicked " + Editor + "/Nail/Gems/GemContainer/Gem(Clone)");
        Assert.Same(first, GameManager.Instance.currentlyClickedGem);
        Assert.Equal("Gem1", TextureOf(Editor + "/Preview"));
        // Deleting the selected gem moves the selection and the preview to the gem that remains.
        Run("click " + Editor + "/PanningControls/DeleteButton " + Editor + " OnDeleteclicked");
        Assert.Equal(new[] { "Gem3" }, Gems().Select(gem => gem.GetComponent<UITexture>().mainTexture.name));
        Assert.Same(Gems()[0], GameManager.Instance.currentlyClickedGem);
        Assert.Equal("Gem3", TextureOf(Editor + "/Preview"));

        UITexture gem = GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>();
        // A held control acts for as long as the wait lasts: 0.5 s of Expand takes the height to
        // 162, then 0.25 s of Contract takes off 32, leaving 130.
        Run("press " + Editor + "/PanningControls/Expand", "wait 0.5", "release " + Editor + "/PanningControls/Expand");
        Assert.Equal(162, gem.height);
        Run("press " + Editor + "/PanningControls/Contract", "wait 0.25", "release " + Editor + "/PanningControls/Contract");
        Assert.Equal(130, gem.height);
        Run("press " + Editor + "/PanningControls/TurnLeft", "wait 0.1", "release " + Editor + "/PanningControls/TurnLeft");
        Assert.Equal(56f, gem.transform.localEulerAngles.z);
        // TurnRight for 0.2 s takes 104 degrees off 56, giving -48, which Transform stores as 312
        // because it keeps angles in 0..360.
        Run("press " + Editor + "/PanningControls/TurnRight", "wait 0.2", "release " + Editor + "/PanningControls/TurnRight");
        Assert.Equal(312f, gem.transform.localEulerAngles.z);
        // Deleting the last gem leaves nothing selected and nothing to preview.
        Run("click " + Editor + "/PanningControls/DeleteButton " + Editor + " OnDeleteclicked");
        Assert.Empty(Gems());
        Assert.Null(TextureOf(Editor + "/Preview"));
    }

    [Fact]
    public void AGemGrowsNoFurtherThan300AndShrinksNoFurtherThan50()
    {
        Open(1);
        Pick("2", "Gems", "Gem2");
        UITexture gem = GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>();
        // Held for 3 s, Expand stops at 302, and a fresh press after release adds nothing, so the
        // limit holds across presses.
        Run("press " + Editor + "/PanningControls/Expand", "wait 3");
        Assert.Equal(302, gem.height);
        Run("release " + Editor + "/PanningControls/Expand", "press " + Editor + "/PanningControls/Expand", "wait 1");
        Assert.Equal(302, gem.height);
        // Contract stops at 48 in the same way, whether held long or pressed again.
        Run("press " + Editor + "/PanningControls/Contract", "wait 5");
        Assert.Equal(48, gem.height);
        Run("release " + Editor + "/PanningControls/Contract", "press " + Editor + "/PanningControls/Contract", "wait 1");
        Assert.Equal(48, gem.height);
        // From the lower limit a 0.5 s press adds 62, reaching 110, so the limit does not block
        // growing back.
        Run("press " + Editor + "/PanningControls/Expand", "wait 0.5");
        Assert.Equal(110, gem.height);
    }

    [Fact]
    public void TheDecorationGoesToTheOpenNailOrToAllFive()
    {
        Open(3);
        Pick("3", "Pattrens", "Pattren2");
        Pick("2", "Gems", "Gem4");
        // ApplyOnOne writes only to nail 3: its polish becomes a copy of the painted texture,
        // named Nail(Clone), while nail 2 keeps the plain Nail texture and no pattern.
        Run("click " + Editor + "/Menu/ApplyOneButton " + Editor + " ApplyOnOne");
        Assert.False(Active(Editor));
        Assert.True(Active(Main));
        Assert.Equal("Nail(Clone)", TextureOf(Main + "/Nails/Nail3/Polish"));
        Assert.Equal("Nail", TextureOf(Main + "/Nails/Nail2/Polish"));
        Assert.Equal("Pattren2", TextureOf(Main + "/Nails/Nail3/Pattern"));
        Assert.Null(TextureOf(Main + "/Nails/Nail2/Pattern"));
        Transform container = Find(Main + "/Nails/Nail3/Gems/GemContainer").transform;
        Assert.Equal(1, container.childCount);
        // The copied gem container sits at 0.15 scale on the hand's nail.
        Assert.Equal(0.15f, container.localScale.x);

        // Reopening nail 3 brings its one gem back into the editor.
        Open(3);
        Assert.Equal(1, Gems().Length);
        // ApplyDecoration copies to all five nails. The doubled (Clone) in each polish name shows
        // that each one copies nail 3's Nail(Clone).
        Run("click " + Editor + "/Menu/ApplyAllButton " + Editor + " ApplyDecoration");
        for (int n = 0; n < 5; n++)
        {
            Assert.Equal("Nail(Clone)(Clone)", TextureOf(Main + "/Nails/Nail" + n + "/Polish"));
            Assert.Equal(1, Find(Main + "/Nails/Nail" + n + "/Gems").transform.childCount);
            Assert.Equal("Gem4", TextureOf(Main + "/Nails/Nail" + n + "/Gems/GemContainer/Gem(Clone)"));
        }
        // After applying to all, the editor's nail holds no gems and MobilePaint has no texture
        // left.
        Assert.Equal(0, Find(Editor + "/Nail/Gems").transform.childCount);
        Assert.Null(TextureOf("MobilePaint"));
    }
}
