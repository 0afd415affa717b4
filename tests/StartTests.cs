using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TheSceneLoadsTheCatalogueAndMusicAndShowsTheMainMenu()
    {
        GameManager manager = GameManager.Instance;
        Assert.Equal(new[] { 12, 12, 6, 9, 32, 32, 24 }, new[] { manager.massageTattooDictionary.Count, manager.legSpaTattooDictionary.Count, manager.nailsDictionary.Count, manager.RingsDictionary.Count, manager.nailcolorDictionary.Count, manager.nailcolorTwoDictionary.Count, manager.pattrenDictionary.Count });
        AudioSource music = Get<AudioSource>("SoundManager");
        Assert.Equal("gameBGSound", music.clip.name);
        Assert.True(music.isPlaying);
        Assert.True(Find("MainMenu").activeInHierarchy);
    }
}
