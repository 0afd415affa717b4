/*
 * Plays the game's music and sound effects through two sources. The AudioSource required on this
 * object carries the background track, UI one-shots and the mute setting, while
 * inGameLoopAudioSource carries treatment and tool effects. Each effect method first stops
 * inGameLoopAudioSource, so a new effect cuts off the previous one, and each skips playback when
 * its clip is unassigned. Background methods only choose the clip; Start applies isSound to mute,
 * picks the menu or game track by isMultipleSounds, and starts playback. The object persists
 * across scenes through DontDestroyOnLoad.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : Singleton<SoundManager>
{
    /// <summary>
    /// Read in Start to set mute; PlayMuteSound and PlayUnMuteSound keep it in step afterwards.
    /// </summary>
    public bool isSound = true;
    public AudioSource inGameLoopAudioSource;

    /// <summary>
    /// When true, Start opens with menuBGSound, otherwise with gameBGSound.
    /// </summary>
    public bool isMultipleSounds = false;
    public AudioClip buttonClickSound;
    public AudioClip levelFailedSound;
    public AudioClip levelSuccessSound;
    public AudioClip popUpSound;

    public AudioClip iapSuccessSound;
    public AudioClip dailyBonusSound;

    public AudioClip soapApplySound;
    public AudioClip showerApplySound;
    public AudioClip towelApplySound;
    public AudioClip creamApplySound;
    public AudioClip waxingApplySound;
    public AudioClip massageApplySound;

    public AudioClip button1Sound;
    public AudioClip button2Sound;
    public AudioClip maskSound;

    public AudioClip pimplePopperSound;
    public AudioClip cameraSound;
    public AudioClip trashSound;

    public AudioClip menuBGSound;
    public AudioClip gameBGSound;
    public AudioClip endGameBGSound;


    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {

        if (!isSound)
        {
            GetComponent<AudioSource>().mute = true;
        }
        else
        {
            GetComponent<AudioSource>().mute = false;
        }

        if (isMultipleSounds)
        {
            PlayMenuBackgroundSound();
        }
        else
        {
            PlayBackgroundSound();
        }

        // Play is called only if the source is not already playing, so a track that is already
        // running is not restarted.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }


    public void PlayTrashSound()
    {
        // Runs even when trashSound is unassigned, so calling this still silences the current
        // effect.
        StopInGameLoop();

        if (trashSound)
        {
            inGameLoopAudioSource.clip = trashSound;
            // Trash, button, pimple and camera sounds use PlayOneShot with the clip passed in,
            // while the treatment tools use Play, which plays the source's assigned clip.
            inGameLoopAudioSource.PlayOneShot(trashSound);
        }
    }

    public void PlayCreamApplySound()
    {
        StopInGameLoop();

        if ( creamApplySound)
        {
            inGameLoopAudioSource.clip = creamApplySound;
            // Play starts the clip just assigned; whether it repeats depends on the loop setting
            // of inGameLoopAudioSource.
            inGameLoopAudioSource.Play();
        }
    }
    public void PlaySoapSound()
    {
        StopInGameLoop();

        if (soapApplySound)
        {
            inGameLoopAudioSource.clip = soapApplySound;
            inGameLoopAudioSource.Play();
        }
    }
    public void PlayShowerSound()
    {
        StopInGameLoop();
        if (showerApplySound)
        {
            inGameLoopAudioSource.clip = showerApplySound;
            inGameLoopAudioSource.Play();
        }
    }
    public void PlayTowelSound()
    {
        StopInGameLoop();

        if (towelApplySound)
        {
            inGameLoopAudioSource.clip = towelApplySound;
            inGameLoopAudioSource.Play();
        }
    }
    public void PlayWaxingSound()
    {
        StopInGameLoop();

        if (waxingApplySound)
        {
            inGameLoopAudioSource.clip = waxingApplySound;
            inGameLoopAudioSource.Play();
        }
    }
    public void PlayMassageSound()
    {
        
        StopInGameLoop();

        if (massageApplySound)
        {
            inGameLoopAudioSource.clip = massageApplySound;
            inGameLoopAudioSource.Play();
        }
    }
    public void PlayButtonSound()
    {
        StopInGameLoop();

        if (button1Sound)
        {
            inGameLoopAudioSource.clip = button1Sound;
            inGameLoopAudioSource.PlayOneShot(button1Sound);
            
        }
    }
    public void PlayButton2Sound()
    {
        StopInGameLoop();

        if (button2Sound)
        {
            inGameLoopAudioSource.clip = button2Sound;
            inGameLoopAudioSource.PlayOneShot(button2Sound);
        }
    }
    public void PlayMaskSound()
    {

        StopInGameLoop();

        if (maskSound)
        {
            inGameLoopAudioSource.clip = maskSound;
            inGameLoopAudioSource.Play();
        }
    }
    /// <summary>
    /// Plays pimplePopperSound on the effect source; popUpSound is played by PlayPopUpSound on the
    /// main source instead.
    /// </summary>
    public void PlaypopupSound()
    {

        StopInGameLoop();

        if (pimplePopperSound)
        {
            inGameLoopAudioSource.clip = pimplePopperSound;
            inGameLoopAudioSource.PlayOneShot(pimplePopperSound);
        }
    }

    public void PlayCameraSound()
    {
        StopInGameLoop();

        if (cameraSound)
        {
            inGameLoopAudioSource.clip = cameraSound;
            inGameLoopAudioSource.PlayOneShot(cameraSound);
        }
    }

    /// <summary>
    /// Each effect method calls this before starting its own clip, so only one effect plays at a
    /// time on this source.
    /// </summary>
    public void StopInGameLoop()
    {
        inGameLoopAudioSource.Stop();
    }

    /// <summary>
    /// Only swaps the clip on the main source; playback is started in Start.
    /// </summary>
    public void PlayBackgroundSound()
    {
        if (gameBGSound)
            GetComponent<AudioSource>().clip = gameBGSound;
    }
    public void PlayEndGameSound()
    {

	   
        if (endGameBGSound)
            GetComponent<AudioSource>().clip = endGameBGSound;
    }
    public void PlayMenuBackgroundSound()
    {
        if (menuBGSound)
            GetComponent<AudioSource>().clip = menuBGSound;
    }

    /// <summary>
    /// UI sounds go to the main source with PlayOneShot, so they play over the background track and
    /// fall silent when that source is muted.
    /// </summary>
    public void PlayButtonClickSound()
    {
        if (buttonClickSound)
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound);
    }

    public void PlayLevelFailedSound()
    {
        if (levelFailedSound)
            GetComponent<AudioSource>().PlayOneShot(levelFailedSound);
    }
    public void PlayLevelCompleteSound()
    {
        if (levelSuccessSound)
            GetComponent<AudioSource>().PlayOneShot(levelSuccessSound);
    }

    public void PlayPopUpSound()
    {
        if (popUpSound)
            GetComponent<AudioSource>().PlayOneShot(popUpSound);
    }
    public void PlayIAPSucessSound()
    {
        if (iapSuccessSound)
            GetComponent<AudioSource>().PlayOneShot(iapSuccessSound);
    }
    public void PlayDailyBonusSound()
    {
        if (dailyBonusSound)
            GetComponent<AudioSource>().PlayOneShot(dailyBonusSound);
    }

    /// <summary>
    /// Mutes only the AudioSource on this object; inGameLoopAudioSource is not touched here.
    /// </summary>
    public void PlayMuteSound()
    {
        isSound = false;
        GetComponent<AudioSource>().mute = true;
    }

    public void PlayUnMuteSound()
    {
        isSound = true;
        GetComponent<AudioSource>().mute = false;
    }

    
    

}
