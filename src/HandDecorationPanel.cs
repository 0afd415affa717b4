/*
 * Runs the hand-decoration screen. It picks the hand skin, hides the lock overlays on unlocked
 * nail-shape and ring cells, and applies the chosen shapes, rings and backgrounds by loading
 * textures from Resources. Tapping a nail passes that nail's pattern, gems and texture to the
 * isolated finger scene and hides the main panel. PlaceDecoratedNails then copies the finished
 * result back onto one nail or onto all five. State is shared through GameManager.Instance
 * (previousTappedNail, unDecoratedPattren, decoratedNail, decoratedPattren, decoratedGems), and
 * placing a ring takes two taps: OnItemClicked, then FingerListner.
 */
using System;
using UnityEngine;
using unitycoder_MobilePaint;

public class HandDecorationPanel : BasePanel
{
    //Items unlocking
    private BaseItem itemsToUnlock;

    public GameObject[] nailsInGrid;
    public GameObject[] skinsInGrid;
    public GameObject[] ringsInGrid;
    public GameObject[] backgroundsInGrid;
    public GameObject[] SubScrollViews;
    //Reference to image on the screen
    public UITexture backGround;
    public UITexture[] screenTextures;
    public UITexture[] nailContainer;
    public UITexture[] shadowContainer;
    public UITexture[] highlightsContainer;
    public UITexture[] fingerContainer;
    public GameObject guid;
    private int fingerNumber;
    private int selectedTab;
    private string tempitemName;
    private string tempParentName;
    public GameObject nailsGuid;
    public GameObject isolatedFingerScene;
    public GameObject CompletePanelThings;
    public UITexture[] NailTexture;
    public MobilePaint nailPainter;
    public SetRenderQueue nailTextureRenderQueue;
    public UITexture[] PattrenTexture;
    private GameObject placedGems;
    public GameObject[] gemParent;
    public UIPanel paintNailPanel;
    public GameObject[] itemsToTurnOff;
    public GameObject photoPanel;
    private string currentGirl;
    public UITexture hand;
    public GameObject skinSelection;

    // Use this for initialization
    void Start()
    {

        GoogleAnalytics.LogScreenView("Hand Decoration Screen");
        InitializeNailsArray();
        InitializeRingsArray();
        // The skin name must be a number, because it is parsed on the next line. Skins run from 1
        // to 4, and the selector button always previews the skin after the current one. For
        // example, "4" becomes 5 and wraps back to 1.
        hand.mainTexture = Resources.Load<Texture>("PedicureHands/" + GameManager.Instance.handimagename);
        int nextSkin = int.Parse(GameManager.Instance.handimagename);
        nextSkin++;
        if (nextSkin > 4)
        {
            nextSkin = 1;
        }
        skinSelection.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("PedicureSelectHandSkins/" + nextSkin);
    }
    
    /// <summary>
    /// The button's texture name is the skin to apply. After the skin is applied, the button moves
    /// on to the next skin. For example, a button showing "2" puts skin 2 on the hand and then
    /// shows "3".
    /// </summary>
    public void characterSelection(GameObject button)
    {
         SoundManager.Instance.PlayButton2Sound();
        int nextSkin = int.Parse(button.GetComponent<UITexture>().mainTexture.name);
        nextSkin++;
        if (nextSkin > 4)
        {
            nextSkin = 1;
        }
        hand.mainTexture = Resources.Load<Texture>("PedicureHands/" + button.GetComponent<UITexture>().mainTexture.name);
       
       button.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("PedicureSelectHandSkins/" + nextSkin);

        // The isolated finger scene loads "Fingers/" plus this name, so storing it here keeps the
        // finger picture matched to the chosen hand.
        GameManager.Instance.handimagename= hand.mainTexture.name;
        
        
    }
	
    /// <summary>
    /// Pairs the nth dictionary key with the nth grid cell, so the grid order must match the order
    /// in which the keys are enumerated, and the grid needs at least as many cells as there are
    /// keys. Child 0 of each cell is the lock overlay. This pass only hides overlays and never
    /// shows them again, which is why UpdateUIChanges can rerun it after an unlock.
    /// </summary>
    public void InitializeNailsArray()
    {
        int index = 0;
        foreach (string itemName in GameManager.Instance.nailsDictionary.Keys)
        {
            if (GameManager.Instance.nailsDictionary[itemName].isLocked == false)
            {
                nailsInGrid[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }
	
    /// <summary>
    /// Does the same overlay pass for rings, so the rings grid must follow the key order of
    /// RingsDictionary.
    /// </summary>
    public void InitializeRingsArray()
    {
        int index = 0;
        foreach (string itemName in GameManager.Instance.RingsDictionary.Keys)
        {
            if (GameManager.Instance.RingsDictionary[itemName].isLocked == false)
            {
                ringsInGrid[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }
 

    /// <summary>
    /// Shows the item grid and the sub-scroll view whose index is the tab number. It then hides the
    /// other views among 0 to 3, but always leaves view 1 alone.
    /// </summary>
    public void TableItemListner(string name)
    {
        SoundManager.Instance.PlayButton2Sound();
        itemsToTurnOff[1].SetActive(true);
        selectedTab = int.Parse(name);
        SubScrollViews[selectedTab].SetActive(true);
            for(int j=0; j<4; j++)
            {
                if (j != selectedTab  && j != 1)
                {
                    SubScrollViews[j].SetActive(false);
                   
                }
            }
    }

    public void OnItemClicked(string itemName, string parentName)
    {
        SoundManager.Instance.PlayButton2Sound();
        // Tab 0 is nail shapes, tab 2 is rings and tab 3 is backgrounds. The tab was set by
        // TableItemListner.
        if (selectedTab == 0)
        {
            itemsToUnlock = GameManager.Instance.nailsDictionary[itemName];
            Debug.Log("nailtime");
            if (GameManager.Instance.nailsDictionary[itemName].isLocked == false)
            {
                EmitShineParticles.Instance.EmitTheParticles();
                // The shape texture becomes the clip mask for the paint panel and for each of the
                // five nail panels. The matching shadow and highlight art is found by name suffix,
                // so shape X needs "NailShapes/XShadow" and "NailShapes/XHighLights".
                Texture2D shapeTexture = Resources.Load<Texture2D>("NailShapes/" + itemName);
                paintNailPanel.clipTexture = shapeTexture;
                for(int j=0; j<5;j++)
                {
                    nailContainer[j].parent.GetComponent<UIPanel>().clipTexture = shapeTexture;
                    shadowContainer[j].mainTexture = Resources.Load<Texture>("NailShapes/" + itemName + "Shadow");
                    highlightsContainer[j].mainTexture = Resources.Load<Texture>("NailShapes/" + itemName + "HighLights");
                }
                itemsToTurnOff[1].SetActive(false);
                
            }
            else
            {
                // A locked item is not applied. Instead, the item, its label and its picture are
                // handed to InAppPurchases before the watch-video popup is pushed, so the popup
                // knows what to unlock.
                InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
                InAppPurchases.Instance.itemToUnlockText = "Nail Shape";
                InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture2D>("NailShapes/" + itemName);
                GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
            }
        }
        else if(selectedTab== 2)
        {
            itemsToUnlock = GameManager.Instance.RingsDictionary[itemName];

            if (GameManager.Instance.RingsDictionary[itemName].isLocked == false)
            {
                EmitShineParticles.Instance.EmitTheParticles();
                // The ring is not applied yet. Its name is stored and the finger guide is shown,
                // and FingerListner puts the ring on whichever finger the player taps next.
                guid.SetActive(true);
                tempitemName = itemName;
                tempParentName = "Rings";
                itemsToTurnOff[1].SetActive(false);
            
            }
            else
            {


                InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
                InAppPurchases.Instance.itemToUnlockText = "Ring";
                InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture2D>("Rings/" + itemName);
                GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
            }

        }
        else if (selectedTab == 3)
        {
            // Backgrounds have no lock check. The texture path is built from the grid's parent
            // name.
            screenTextures[0].mainTexture = Resources.Load<Texture>(parentName + "/" + itemName);
        }
    }
	
    /// <summary>
    /// Finishes ring placement by using the name stored by the last unlocked ring tap in
    /// OnItemClicked. The finger index is parsed from the button name.
    /// </summary>
    public void FingerListner(string fingerName)
    {
        SoundManager.Instance.PlayButton2Sound();
        guid.SetActive(false);
          fingerNumber = int.Parse(fingerName);
        fingerContainer[fingerNumber].mainTexture = Resources.Load<Texture>(tempParentName + "/" + tempitemName);
        
    }



    /// <summary>
    /// Records which nail (0 to 4) is being edited, so that PlaceDecoratedNails knows which nail a
    /// single-nail result belongs to.
    /// </summary>
    public void SetNailNumber(string nailNumber)
    {
        GameManager.Instance.previousTappedNail = int.Parse(nailNumber);
        nailsGuid.SetActive(false);
    }

    /// <summary>
    /// The order matters here. unDecoratedPattren is set before "ApplyPattren" is sent, so the
    /// finger scene shows this nail's current pattern. Gems already on this nail are moved into the
    /// finger scene rather than copied, so they can be edited there and come back through
    /// decoratedGems.
    /// </summary>
    public void NailListner(string nailObject, UITexture nailTex)
    {
        SoundManager.Instance.PlayButton2Sound();
        int nailNumber = int.Parse(nailObject);
        GameManager.Instance.unDecoratedPattren = PattrenTexture[nailNumber].mainTexture;
        isolatedFingerScene.SetActive(true);
        CompletePanelThings.SetActive(false);
        if (gemParent[nailNumber].transform.childCount>0 )
        {
            isolatedFingerScene.SendMessage("ChangeGemContainerParent", gemParent[nailNumber].transform.GetChild(0));
        }
        nailPainter.AssignNailTexture(nailTex.mainTexture);
        SetNailNumber(nailObject);
        isolatedFingerScene.SendMessage("ApplyPattren");
        
    }

    /// <summary>
    /// paintOne true updates only previousTappedNail. false updates all five nails and replaces
    /// their gems.
    /// </summary>
    public void PlaceDecoratedNails(bool paintOne)
    {
        isolatedFingerScene.SetActive(false);
        CompletePanelThings.SetActive(true);

        if (paintOne)
        {
                NailTexture[GameManager.Instance.previousTappedNail].mainTexture = null;
                // Instantiate makes a separate texture copy. Without it, clearing decoratedNail on
                // the next line would leave the nail sharing the editor's texture.
                NailTexture[GameManager.Instance.previousTappedNail].mainTexture = Instantiate(GameManager.Instance.decoratedNail.mainTexture);

                GameManager.Instance.decoratedNail.mainTexture = null;

                System.GC.Collect();
                Resources.UnloadUnusedAssets();

            // The pattern is assigned without a copy. It is only assigned when one was set, so
            // otherwise the nail keeps its old pattern.
            if (GameManager.Instance.decoratedPattren.mainTexture != null)
            {
                PattrenTexture[GameManager.Instance.previousTappedNail].mainTexture = null;
                PattrenTexture[GameManager.Instance.previousTappedNail].mainTexture = GameManager.Instance.decoratedPattren.mainTexture;

                GameManager.Instance.decoratedPattren.mainTexture = null;

                System.GC.Collect();
                Resources.UnloadUnusedAssets();
            }
            if(GameManager.Instance.decoratedGems!=null)
            {
                // In single-nail mode the edited gem container itself is moved onto this nail. It
                // is shrunk to 0.15 to fit the hand view, the reverse of the scale reset in
                // ChangeGemContainerParent.
                GameManager.Instance.decoratedGems.parent = gemParent[GameManager.Instance.previousTappedNail].transform;
                GameManager.Instance.decoratedGems.localScale = Vector3.one * 0.15f;
                GameManager.Instance.decoratedGems.localPosition = Vector3.zero;
                GameManager.Instance.decoratedGems.localRotation = Quaternion.identity;

            }

        }
        else
        {
            // Each of the five nails gets its own copy of the painted texture.
            for (int i = 0; i < 5; i++)
            {
                NailTexture[i].mainTexture = null;
                System.GC.Collect();
                NailTexture[i].mainTexture = Instantiate(GameManager.Instance.decoratedNail.mainTexture);
                if (GameManager.Instance.decoratedPattren.mainTexture != null)
                {
                    PattrenTexture[i].mainTexture = null;
                    System.GC.Collect();
                    PattrenTexture[i].mainTexture = GameManager.Instance.decoratedPattren.mainTexture;
                }
                if(GameManager.Instance.decoratedGems!=null)
                {
                    // Old gems are cleared first, so the nails end up with one clone each instead
                    // of stacking clones.
                    NGUITools.DestroyChildren(gemParent[i].transform);
                    GameObject gemInstance= NGUITools.AddChild(gemParent[i], GameManager.Instance.decoratedGems.gameObject);
                    gemInstance.name = "GemContainer";
                    gemInstance.transform.localScale = Vector3.one * 0.15f;
                    gemInstance.transform.localPosition = Vector3.zero;
                    gemInstance.transform.localRotation = Quaternion.identity;
                }
            }
            // Each nail now holds its own clone, so the edited source container is destroyed and
            // the decorated references are cleared.
            DestroyImmediate(GameManager.Instance.decoratedGems.gameObject);
            GameManager.Instance.decoratedNail.mainTexture = null;
            GameManager.Instance.decoratedPattren.mainTexture = null;
        }

    }
   
    /// <summary>
    /// Clears the ring textures on finger containers 0 to 3 and closes the item grid.
    /// </summary>
    public void RemoveRings()
    {

        SoundManager.Instance.PlayTrashSound();
        itemsToTurnOff[1].SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            fingerContainer[i].mainTexture = null;
        }
    }

    public void OnClickHomeButton()
    {
        SoundManager.Instance.PlayButtonSound();
        Resources.UnloadUnusedAssets();
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);

    }

    /// <summary>
    /// Hides every object in itemsToTurnOff, plays the celebration particles, opens the photo panel
    /// and then shows the game-over ad.
    /// </summary>
    public void OnNextButtonClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        for (int i = 0; i < itemsToTurnOff.Length; i++)
        {
            itemsToTurnOff[i].SetActive(false);
        }
        EmitCelebrationParticle.Instance.EmitTheParticles();
        photoPanel.SetActive(true);
        GoogleAnalytics.LogScreenView("Final Screen");

        ShowAd();
    }
    private void ShowAd()
    {
        AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);
    }

    public void OnShareButtonClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        NativeShare.Instance.ShareScreenshotWithText("Hey, Checkout this awesome game, its just amazing.");
    }

    public void OnMoreGamesClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameManager.Instance.ShowMoreApps();
    }
    public void NextBtnClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.playPanel);
        
    }
    public void OnNextPanelClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
    }
    public void CloseButtonItemGrid()
    {
        itemsToTurnOff[1].SetActive(false);
    }

    /// <summary>
    /// Reruns the lock-overlay passes, for example after an item has been unlocked while this
    /// screen is open.
    /// </summary>
    public void UpdateUIChanges()
    {
        InitializeNailsArray();
        InitializeRingsArray();
    }
}
