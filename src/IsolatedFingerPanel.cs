/*
 * Edits one nail on its own. Two colour tabs set the MobilePaint colour and brush through
 * GameManager, a gems tab adds gem sprites under a container, and a patterns tab sets an overlay.
 * HandDecorationPanel sends ChangeGemContainerParent and ApplyPattren in when the scene opens.
 * ApplyDecoration and ApplyOnOne publish the nail texture, the pattern widget and the gem
 * container on GameManager, then send PlaceDecoratedNails back with false or true. The selected
 * gem is shared through GameManager.currentlyClickedGem.
 */
using UnityEngine;

public class IsolatedFingerPanel : BasePanel
{
    //Items unlocking
    private BaseItem itemsToUnlock;
    public GameObject[] nailsColorInGrid;    
    public GameObject[] nailsColorInGridReversed;    
    public GameObject[] patternsInGrid;
    public GameObject[] gemsInGrid;
    public GameObject[] SubScrollViews;
    public UITexture fingerTexture;
    public UITexture[] screenTextures;
    private int selectedTab;
    public GameObject gem;
    private GameObject gemCreated;
    public UITexture preview;
    public GameObject panningObject;
    public UITexture nailPanelTexture;
    public UITexture Pattren;
    public GameObject mobilepaint;
    public GameObject nailPanel;
    public GameObject gemContainerParent;
    public GameObject NextButton;
    public GameObject currentPanel;
    public GameObject handDecorationPanel;
    public GameObject itemGridPanel;
    public GameObject itemGrid;
    public Texture[] colors;

    // Use this for initialization
    void Start()
    {

        InitializeNailsColorArray();
        InitializePattrensArray();
        InitializeNailsColorTwoArray();
        fingerTexture.mainTexture = Resources.Load<Texture>("Fingers/" + GameManager.Instance.handimagename);
        // Invoke waits 0.3 seconds before deactivating the paint object, so it stays active for
        // its first frames. Painting is turned on again only when a colour or gem is picked.
        Invoke("DisableMobilePaint", 0.3f);
        
    }
    private void DisableMobilePaint()
    {
        mobilepaint.SetActive(false);
    }

    //initialize the array of the nailcolor for intialization.
    public void InitializeNailsColorArray()
    {
        int index = 0;
        foreach (string itemName in GameManager.Instance.nailcolorDictionary.Keys)
        {
            if (GameManager.Instance.nailcolorDictionary[itemName].isLocked == false)
            {             
                nailsColorInGrid[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }


    /// <summary>
    /// Uses the same overlay pass as the first colour grid, but for the second list, whose cells
    /// map to colours in reverse order. See OnItemClicked tab 1.
    /// </summary>
    public void InitializeNailsColorTwoArray()
    {
        int index = 0;
        foreach (string itemName in GameManager.Instance.nailcolorTwoDictionary.Keys)
        {
            if (GameManager.Instance.nailcolorTwoDictionary[itemName].isLocked == false)
            {               
                nailsColorInGridReversed[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }



    /// <summary>
    /// Pairs the nth pattern key with the nth cell. Child 0 of each cell is the lock overlay, and
    /// it is only ever hidden here.
    /// </summary>
    public void InitializePattrensArray()
    {
        int index = 0;
        foreach (string itemName in GameManager.Instance.pattrenDictionary.Keys)
        {
            if (GameManager.Instance.pattrenDictionary[itemName].isLocked == false)
            {               
                patternsInGrid[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }

    /// <summary>
    /// Each tab shows exactly one sub-view: tab 0 shows view 0, tab 1 shows view 3, tab 2 shows
    /// view 1 and tab 3 shows view 2. Painting is switched off whenever a tab opens, and panning is
    /// left on only for the gems tab.
    /// </summary>
    public void TableItemListner(string name)
    {
        SoundManager.Instance.PlayButton2Sound();
        itemGridPanel.SetActive(true);
        selectedTab = int.Parse(name);
        if ((selectedTab == 0) || (selectedTab == 1))
        {
            mobilepaint.SetActive(false);
            panningObject.SetActive(false);
            if (selectedTab == 0)
            {
                // Tab 0 starts at colour 0 with a 300 brush, and tab 1 starts at colour 31 with a
                // 150 brush.
                GameManager.Instance.SetNailPolishColor(0);
                SubScrollViews[0].SetActive(true);
                SubScrollViews[1].SetActive(false);
                SubScrollViews[2].SetActive(false);
                SubScrollViews[3].SetActive(false);
                GameManager.Instance.SetBrushSize(300);
            }
            else if (selectedTab == 1)
            {
                GameManager.Instance.SetNailPolishColor(31);
                SubScrollViews[0].SetActive(false);
                SubScrollViews[1].SetActive(false);
                SubScrollViews[2].SetActive(false);
                SubScrollViews[3].SetActive(true);
                GameManager.Instance.SetBrushSize(150);
            }
        }
        else if(selectedTab==2)
        {
            mobilepaint.SetActive(false);
            panningObject.SetActive(true);
            SubScrollViews[0].SetActive(false);
            SubScrollViews[1].SetActive(true);
            SubScrollViews[2].SetActive(false);
            SubScrollViews[3].SetActive(false);
        }
        else if(selectedTab==3)
        {
            mobilepaint.SetActive(false);
            panningObject.SetActive(false);
            SubScrollViews[0].SetActive(false);
            SubScrollViews[1].SetActive(false);
            SubScrollViews[2].SetActive(true);
            SubScrollViews[3].SetActive(false);
        }
    }

    public void OnItemClicked(GameObject itemName, string parentName)
    {
        SoundManager.Instance.PlayButton2Sound();
        if (selectedTab == 0)
        {
            // The grid object's name is both the dictionary key and the colour index, so it must
            // be numeric.
            itemsToUnlock = GameManager.Instance.nailcolorDictionary[itemName.name];
            if (GameManager.Instance.nailcolorDictionary[itemName.name].isLocked == false)
            {
                EmitShineParticles.Instance.EmitTheParticles();
                mobilepaint.SetActive(true);
                panningObject.SetActive(false);
                int index = int.Parse(itemName.name);
                GameManager.Instance.SetNailPolishColor(index);
                itemGridPanel.SetActive(false);
            }
            else
            {
                InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
                InAppPurchases.Instance.itemToUnlockText = "Nail Color";
                InAppPurchases.Instance.itemToUnlockTexture = colors[int.Parse(itemName.name)];
                GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
            }
        }
        else if (selectedTab == 1)
        {
            itemsToUnlock = GameManager.Instance.nailcolorTwoDictionary[itemName.name];
            if (GameManager.Instance.nailcolorTwoDictionary[itemName.name].isLocked == false)
            {
                EmitShineParticles.Instance.EmitTheParticles();
                mobilepaint.SetActive(true);
                panningObject.SetActive(false);
                int index = int.Parse(itemName.name);
                // The second colour grid is reversed. For example, item "0" paints colour 31 and
                // item "31" paints colour 0. The same 31 - n rule picks the unlock preview below.
                GameManager.Instance.SetNailPolishColor(31 - index);
                itemGridPanel.SetActive(false);
            }
            else
            {
                InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
                InAppPurchases.Instance.itemToUnlockText = "Nail Color";
                InAppPurchases.Instance.itemToUnlockTexture = colors[31-int.Parse(itemName.name)];
                GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
            }
        }
        else if (selectedTab == 2)
        {
                mobilepaint.SetActive(true);
                panningObject.SetActive(true);
                // Gems can only be added once a container is present under gemContainerParent. The
                // new gem goes under that container's first child and becomes the selected gem.
                if(gemContainerParent.transform.childCount>0)
                {
                    gemCreated = NGUITools.AddChild(gemContainerParent.transform.GetChild(0).gameObject, gem);
                    gemCreated.SetActive(true);
                    gemCreated.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>(parentName + "/" + itemName.name);
                    GameManager.Instance.currentlyClickedGem = gemCreated;
                    // The preview reloads art from "Gems/" by the gem's texture name, so every gem
                    // image must also exist under Gems with the same name.
                    preview.mainTexture = Resources.Load<Texture>("Gems/" + GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>().mainTexture.name);

                }
        }
        else if (selectedTab == 3)
        {
           // Patterns are locked per item. An unlocked pattern is drawn on screenTextures[0] and
           // closes the grid.
           itemsToUnlock = GameManager.Instance.pattrenDictionary[itemName.name];
           if (GameManager.Instance.pattrenDictionary[itemName.name].isLocked == false)
           {
               EmitShineParticles.Instance.EmitTheParticles();
               panningObject.SetActive(false);
               screenTextures[0].mainTexture = Resources.Load<Texture>("Pattrens/" + itemName.name);
               itemGridPanel.SetActive(false);
           }
           else
           {
               InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
               InAppPurchases.Instance.itemToUnlockText = "Pattern";
               InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture2D>("Pattrens/" + itemName.name);
               GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
           }
        }
    }

    /// <summary>
    /// Selects an existing gem for moving and turns on panning. The preview follows the gem's
    /// texture name.
    /// </summary>
    public void OngemClicked(GameObject clickedGem)
    {
        panningObject.SetActive(true);
        GameManager.Instance.currentlyClickedGem = clickedGem;
        preview.mainTexture = Resources.Load<Texture>("Gems/" + GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>().mainTexture.name);
            
    }

   
   
    /// <summary>
    /// Runs only when the container holds at least one gem. DestroyImmediate removes the gem at
    /// once, so the childCount read next already excludes it and the last remaining gem becomes
    /// selected.
    /// </summary>
    public void OnDeleteclicked()
    {
        if(gemContainerParent.transform.childCount>0 && gemContainerParent.transform.GetChild(0).childCount>=1)
        {
            Debug.Log("gemsdelete function");
            DestroyImmediate(GameManager.Instance.currentlyClickedGem);
            if (gemContainerParent.transform.GetChild(0).childCount - 1 > -1)
            {
                int indexTobeSelected = gemContainerParent.transform.GetChild(0).childCount - 1;
                GameManager.Instance.currentlyClickedGem = gemContainerParent.transform.GetChild(0).GetChild(indexTobeSelected).gameObject;
                preview.mainTexture = Resources.Load<Texture>("Gems/" + GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>().mainTexture.name);
            }else
            {
                preview.mainTexture = Resources.Load<Texture>("Gems/");
            }
        }
    }
    //this pattren texture needs to be applied on the nails befor perforiing decoration on them,
    //mainly when a nail is already having a pattren and oer this pattren you want to have a new one
    public void ApplyPattren()
    {
        // GameManager.unDecoratedPattren is set by NailListner just before this message arrives.
        Pattren.mainTexture = GameManager.Instance.unDecoratedPattren;
    }

    /// <summary>
    /// References to the live widgets are stored here, not copies. PlaceDecoratedNails(false)
    /// copies the nail texture onto each of the five nails and clones the gems. The decoration
    /// panel is activated before the message is sent, and this panel is hidden last.
    /// </summary>
    public void ApplyDecoration()
    {
        GameManager.Instance.decoratedNail = nailPanelTexture;
        GameManager.Instance.decoratedPattren = Pattren;
        GameManager.Instance.decoratedGems = gemContainerParent.transform.GetChild(0);
        NextButton.SetActive(true);
        handDecorationPanel.SetActive(true);
        
        handDecorationPanel.transform.parent.SendMessage("PlaceDecoratedNails",false);
        currentPanel.SetActive(false);
    }

    /// <summary>
    /// Does the same as ApplyDecoration but sends true, so only the nail stored in
    /// previousTappedNail gets the result and the gem container is moved rather than cloned.
    /// </summary>
    public void ApplyOnOne()
    {
        GameManager.Instance.decoratedNail = nailPanelTexture;
        GameManager.Instance.decoratedPattren = Pattren;
        GameManager.Instance.decoratedGems = gemContainerParent.transform.GetChild(0);
        NextButton.SetActive(true);
        handDecorationPanel.SetActive(true);

        handDecorationPanel.transform.parent.SendMessage("PlaceDecoratedNails", true);
        currentPanel.SetActive(false);
    }

    /// <summary>
    /// Takes an existing nail's gem container into the editing area. It resets the container to
    /// full scale (it was 0.15 on the hand) and to zero position and rotation, then selects its
    /// last gem so delete and preview work straight away.
    /// </summary>
    public void ChangeGemContainerParent(Transform gemContainer)
    {
        gemContainer.parent = gemContainerParent.transform;
        gemContainer.localScale = Vector3.one;
        gemContainer.localPosition = Vector3.zero;
        gemContainer.localEulerAngles = Vector3.zero;
        if (gemContainerParent.transform.childCount > 0 && gemContainerParent.transform.GetChild(0).childCount >= 1)
        {
            int indexTobeSelected = gemContainerParent.transform.GetChild(0).childCount - 1;
            GameManager.Instance.currentlyClickedGem = gemContainerParent.transform.GetChild(0).GetChild(indexTobeSelected).gameObject;
            preview.mainTexture = Resources.Load<Texture>("Gems/" + GameManager.Instance.currentlyClickedGem.GetComponent<UITexture>().mainTexture.name);
        }
    }

    /// <summary>
    /// Clears only the pattern overlay. Painted colour and gems stay.
    /// </summary>
    public void RemoveNailPattern()
    {
        SoundManager.Instance.PlayTrashSound();
        screenTextures[0].mainTexture = null;
    }

    /// <summary>
    /// Hides itemGrid, which is a separate object from the itemGridPanel that the tab and item
    /// handlers toggle.
    /// </summary>
    public void CloseButtonItemGrid()
    {
        itemGrid.SetActive(false);
    }

    /// <summary>
    /// Reruns all three lock-overlay passes so grids reflect any newly unlocked items.
    /// </summary>
    public void UpdateUIChanges()
    {
        InitializeNailsColorArray();
        InitializePattrensArray();
        InitializeNailsColorTwoArray();
    }

}
