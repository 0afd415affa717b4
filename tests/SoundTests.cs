/*
 * Checks that effects share one source on SoundManager, each new effect replacing the clip before
 * it, while mute and unmute act only on the music source.
 */
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void EachEffectStopsTheOneBeforeAndMuteTouchesOnlyTheMusic()
    {
        SoundManager sound = SoundManager.Instance;
        AudioSource effects = sound.inGameLoopAudioSource, music = Get<AudioSource>("SoundManager");
        sound.PlaySoapSound();
        Assert.True(effects.isPlaying);
        sound.PlayMassageSound();
        Assert.Equal("massageApplySound", effects.clip.name);
        Assert.True(effects.isPlaying);
        // After the button sound the source holds that clip but reports not playing, and mask then
        // trash also leave it silent.
        sound.PlayButtonSound();
        Assert.False(effects.isPlaying);
        Assert.Equal("button1Sound", effects.clip.name);
        sound.PlayMaskSound();
        sound.PlayTrashSound();
        Assert.False(effects.isPlaying);

        sound.PlayMuteSound();
        Assert.True(music.mute);
        Assert.False(effects.mute);
        Assert.False(sound.isSound);
        sound.PlayUnMuteSound();
        Assert.False(music.mute);
        Assert.True(music.isPlaying);
    }
}
