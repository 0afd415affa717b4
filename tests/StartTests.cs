/*
 * Checks the catalogue GameManager builds at start: the size and keys of each item set, how many
 * leading items are unlocked, and how a BaseItem keeps its lock in PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TheSceneLoadsTheCatalogueAndMusicAndShowsTheMainMenu()
    {
        GameManager manager = GameManager.Instance;
        // Both arrays list, in order, massage tattoos, leg tattoos, nail shapes, rings, the two
        // nail colour sets and patterns.
        Assert.Equal(new[] { 12, 12, 6, 9, 32, 32, 24 }, new[] { manager.massageTattooDictionary.Count, manager.legSpaTattooDictionary.Count, manager.nailsDictionary.Count, manager.RingsDictionary.Count, manager.nailcolorDictionary.Count, manager.nailcolorTwoDictionary.Count, manager.pattrenDictionary.Count });
        AudioSource music = Get<AudioSource>("SoundManager");
        Assert.Equal("gameBGSound", music.clip.name);
        Assert.True(music.isPlaying);
        Assert.True(Active("MainMenu"));
    }

    [Fact]
    public void TheCatalogueKeysEachSetAsItsGridsReadItAndLocksItsLaterItems()
    {
        GameManager manager = GameManager.Instance;
        Assert.Equal(Enumerable.Range(1, 12).Select(k => k.ToString()), manager.massageTattooDictionary.Keys);
        Assert.Equal("LegTattoo5", manager.legSpaTattooDictionary["5"].itemName);
        Assert.Equal(Enumerable.Range(0, 32).Select(k => k.ToString()), manager.nailcolorDictionary.Keys);
        Assert.Equal("color31", manager.nailcolorTwoDictionary["31"].id);
        Assert.Equal("Ring9", manager.RingsDictionary.Keys.Last());
        Assert.Equal("Pattren24", manager.pattrenDictionary.Keys.Last());
        Assert.Equal(new[] { 4, 4, 2, 3, 9, 9, 6 }, new[] { manager.massageTattooDictionary, manager.legSpaTattooDictionary, manager.nailsDictionary, manager.RingsDictionary, manager.nailcolorDictionary, manager.nailcolorTwoDictionary, manager.pattrenDictionary }.Select(Unlocked));
        Assert.True(manager.nailsDictionary["NailShape3"].isLocked);
    }

    /// <summary>
    /// Counts items in enumeration order up to the first locked one, so an unlocked item that
    /// follows a locked one is not counted.
    /// </summary>
    static int Unlocked(Dictionary<string, BaseItem> items)
    {
        return items.Values.TakeWhile(item => !item.isLocked).Count();
    }

    [Fact]
    public void AnItemsLockIsKeptUnderItsIdAndNameAndUnlockingIsOneWay()
    {
        // Creating a locked item writes "True" under its two names joined by an underscore.
        // Clearing the lock writes "False", and setting it back to true has no effect.
        BaseItem item = new BaseItem("Ring4", "Ring4", BaseItem.CurrencyType.Default, 0f, true);
        Assert.Equal("True", PlayerPrefs.GetString("Ring4_Ring4"));
        item.isLocked = false;
        Assert.Equal("False", PlayerPrefs.GetString("Ring4_Ring4"));
        item.isLocked = true;
        Assert.False(item.isLocked);
        // A new item and the catalogue's Ring4 both read the stored key. A different name gives a
        // different key, which is still locked.
        Assert.False(new BaseItem("Ring4", "Ring4", BaseItem.CurrencyType.Default, 0f, true).isLocked);
        Assert.False(GameManager.Instance.RingsDictionary["Ring4"].isLocked);
        Assert.True(new BaseItem("Ring4", "Other", BaseItem.CurrencyType.Default, 0f, true).isLocked);
    }
}
