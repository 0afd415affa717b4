/*
 * Drives the hand-wash screen through scripted input commands and checks the state each step
 * leaves behind. Step performs one wash step, from table button to tool release, and the first
 * test chains all four in the required order while reading washingTableSequence. The other tests
 * check a tool's turn and hold rules, and how the skin button cycles textures shared with the
 * decoration screen.
 */
using Xunit;

public class HandWashTests : GameTest
{
    const string Wash = "HandWashPanel";

    static void Step(int item, string tool, string target, int steps)
    {
        string[] names = { "Soap", "Shower", "Towel", "Cream" };
        Run("click " + Wash + "/Table/" + names[item] + "/Button " + Wash + " TableItemListner " + item,
            "press " + Wash + "/Tools/" + tool + "/Tool",
            "touch " + Wash + "/Tools/" + tool + "/Tool " + Wash + "/Hand/" + target + " " + steps,
            "release " + Wash + "/Tools/" + tool + "/Tool");
    }

    [Fact]
    public void SoapShowerTowelAndCreamEachFillTheBarThenNextOpensTheDecorationScreen()
    {
        Run("click MainMenu/PlayButton GameNavigationController PushPanel SelectionScene",
            "click SelectionScene/HandSpaButton GameNavigationController PushPanel HandWashPanel");
        Step(0, "Soap", "Foam", 200);
        Assert.Equal(1, GameManager.Instance.washingTableSequence);
        Assert.Equal(1, Get<UIProgressBar>(Wash + "/ProgressBar").value, 0.01);
        Assert.Equal(0, Get<UITexture>(Wash + "/Hand/Dirt").alpha, 0.01);
        Step(1, "Shower", "Foam", 200);
        Assert.Equal(2, GameManager.Instance.washingTableSequence);
        Assert.Equal(1, Get<UITexture>(Wash + "/Hand/WaterDrops").alpha, 0.01);
        Step(2, "Towel", "WaterDrops", 200);
        Assert.Equal(3, GameManager.Instance.washingTableSequence);
        // After the towel the sequence reads 3, but the Next button stays hidden until the cream
        // step ends.
        Assert.False(Active(Wash + "/NextButton"));
        Step(3, "Cream", "Cream", 290);
        Assert.Equal(4, GameManager.Instance.washingTableSequence);
        Assert.False(Get<UIButton>(Wash + "/Table/Cream/Button").isEnabled);
        Assert.False(Active(Wash + "/Tools/Cream"));
        Run("click " + Wash + "/NextButton " + Wash + " NextButton");
        Assert.True(Active("HandDecorationPanel"));
    }

    [Fact]
    public void AWashToolIsTakenOnlyInItsTurnAndWorksOnlyWhileHeld()
    {
        Push("HandWashPanel");
        // Shower is item 1, so clicking it while the sequence is 0 is refused and its tool never
        // appears.
        Assert.Contains("disabled", Output("click " + Wash + "/Table/Shower/Button " + Wash + " TableItemListner 1"));
        Assert.False(Active(Wash + "/Tools/Shower"));
        Assert.False(Get<UIButton>(Wash + "/Table/Cream/Button").isEnabled);
        Run("click " + Wash + "/Table/Soap/Button " + Wash + " TableItemListner 0",
            "touch " + Wash + "/Tools/Soap/Tool " + Wash + "/Hand/Foam 200");
        Assert.Equal(0f, Get<UITexture>(Wash + "/Hand/Foam").alpha);
        // Contact steps add up across touches: 199 leave the sequence at 0, and one more, 200 in
        // all, completes the soap step.
        Run("press " + Wash + "/Tools/Soap/Tool", "touch " + Wash + "/Tools/Soap/Tool " + Wash + "/Hand/Foam 199");
        Assert.Equal(0, GameManager.Instance.washingTableSequence);
        Run("touch " + Wash + "/Tools/Soap/Tool " + Wash + "/Hand/Foam 1");
        Assert.Equal(1, GameManager.Instance.washingTableSequence);
        Assert.True(Get<UIButton>(Wash + "/Table/Shower/Button").isEnabled);
        Assert.False(Get<UIButton>(Wash + "/Table/Soap/Button").isEnabled);
    }

    [Fact]
    public void TheSkinButtonPicksTheNextSkinOnBothScreensWrappingFourToOne()
    {
        Push("HandWashPanel");
        // Each click puts the button's skin on the hand and shows the next one on the button. From
        // hand 4 and button 1, three clicks give hand 3 and button 4, and a fourth gives hand 4
        // and button 1 again.
        Assert.Equal("4", TextureOf(Wash + "/Hand"));
        for (int k = 0; k < 3; k++)
            Run("click " + Wash + "/SkinButton " + Wash + " characterSelection " + Wash + "/SkinButton");
        Assert.Equal("3", TextureOf(Wash + "/Hand"));
        Assert.Equal("4", TextureOf(Wash + "/SkinButton"));
        Run("click " + Wash + "/SkinButton " + Wash + " characterSelection " + Wash + "/SkinButton");
        Assert.Equal("4", TextureOf(Wash + "/Hand"));
        Assert.Equal("1", TextureOf(Wash + "/SkinButton"));

        // The decoration screen opens with the same hand and button skins, and its click stores
        // the picked skin in handimagename.
        Push("HandDecorationPanel");
        const string Skin = "HandDecorationPanel/CompletePanelThings/SkinButton";
        Assert.Equal("4", TextureOf("HandDecorationPanel/CompletePanelThings/Hand"));
        Assert.Equal("1", TextureOf(Skin));
        Run("click " + Skin + " HandDecorationPanel characterSelection " + Skin);
        Assert.Equal("1", GameManager.Instance.handimagename);
        Assert.Equal("2", TextureOf(Skin));
    }
}
