/*
 * Holds game-wide state that survives scene loads: the chosen character, treatment progress
 * counters, references used for painting and nail decoration, and the item catalogs loaded from
 * DataProvider. Awake keeps only one object tagged GameManager alive, and other scripts read and
 * write its public fields through Singleton<GameManager>.Instance. Pausing works through
 * Time.timeScale. The brush and polish setters pass their values on to the MobilePaint component.
 */
using UnityEngine;
using System.Collections.Generic;
using Spa;
using unitycoder_MobilePaint;
using ChartboostSDK;

public class GameManager : Singleton<GameManager>
{ 
	public Player player;
    public int SpaNumber;

    public Color[] waxStripsColors;
    public UI2DSprite[] waxStrips;
	
	public UITexture bgSelection;
	public UITexture tattoObject;
    public UITexture tattoButtonTatto;

    public UITexture bgSheets;

    public int selectedCharacterIndex;
    public int treamentSequence;
    public int countWaxStrip;
    public int stonesCounter = 0;

    public GameObject waxStripsOnScreen;
    public bool isPaused;
    public bool zoeCharacter;
    public bool mirandaCharacter;
    public bool scarletCharacter;
    public bool ericaCharacter;
    public int showering;
    public MobilePaint mobilePaint;
    public string handimagename;
    public Color[] nailPolishColor;
    public bool isSoundPaused = false;
    public GameObject currentlyClickedGem;
    public bool panningObject = false;
    public int washingTableSequence;
    public int previousTappedNail;
    public UITexture decoratedNail;
    public UITexture undecoratedNail;
    public UITexture decoratedPattren;
    public Texture unDecoratedPattren;
    public Transform decoratedGems;
    /// <summary>
    /// Item catalogs keyed by string and filled from DataProvider in Awake; each BaseItem reads its
    /// lock state from PlayerPrefs when asked.
    /// </summary>
    public Dictionary<string, BaseItem> massageTattooDictionary;
    public Dictionary<string, BaseItem> legSpaTattooDictionary;
    public Dictionary<string, BaseItem> nailsDictionary;
    public Dictionary<string, BaseItem> RingsDictionary;
    public Dictionary<string, BaseItem> nailcolorDictionary;
    public Dictionary<string, BaseItem> nailcolorTwoDictionary;
    public Dictionary<string, BaseItem> pattrenDictionary;

    public void PauseGame()
    {
        isPaused = true;
        // A timeScale of 0 freezes anything driven by scaled time, such as Time.deltaTime-based
        // motion and physics; unscaled time keeps running.
        Time.timeScale = 0.0f;
    }
 

    public void UnPauseGame()
    {
        isPaused = false;
        Time.timeScale = 1.0f;
    }


    void Awake()
    {
        // A second GameManager that arrives with a reloaded scene is destroyed. Destroy takes
        // effect at the end of the frame, so the rest of Awake still runs on that duplicate.
        if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }

        Singleton<GameManager>.Instance.isSoundPaused = false;

        massageTattooDictionary = DataProvider.GetMassageTattooDictionary();
        legSpaTattooDictionary = DataProvider.GetLegSpaTattooDictionary();
        nailsDictionary = DataProvider.GetNailsDictionary();
        RingsDictionary = DataProvider.GetRingsDictionary();
        nailcolorDictionary = DataProvider.GetNaiColorDictionary();
        nailcolorTwoDictionary = DataProvider.GetNaiColorTwoDictionary();
        pattrenDictionary = DataProvider.GetPattrenDictionary();

    }

    void Start()
    {
        handimagename = "1";
        washingTableSequence = 0;
    }
    public void OnDestroy()
    {
        // Sets the quitting flag only when the tag search finds no GameManager left.
        if (GameObject.FindGameObjectsWithTag ("GameManager").Length < 1) {
            Singleton<GameManager>.applicationIsQuitting = true;
        }
    }
 

    public void SetNailPolishColor(int index)
    {
        // index must lie within the bounds of nailPolishColor.
        mobilePaint.paintColor = nailPolishColor[index];
    }

    public void SetBrushSize(int brushsize)
    {
        mobilePaint.brushSize = brushsize;
    }

    public void ShowMoreApps()
    {
        // Shows the Chartboost more-apps page only when the SDK reports one available for the
        // default location.
        if (Chartboost.hasMoreApps(CBLocation.Default))
        {
            Chartboost.showMoreApps(CBLocation.Default); 
        }
    }
}
