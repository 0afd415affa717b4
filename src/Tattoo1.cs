/*
 * Lets the player pick a leg-spa tattoo from a grid backed by GameManager's
 * legSpaTattooDictionary. Picking an unlocked item spawns a tattoo under tatooParent and hands it
 * to the TatooPanel as the current one. Picking a locked item stages it in InAppPurchases for the
 * WatchVideoPopUp panel.
 */
using UnityEngine;

public class Tattoo1 : MonoBehaviour {

    BaseItem itemToUnlock;
    public GameObject tatooPefab;
    public GameObject tatooParent;
    public UITexture tatooButtonTexture;
    public TatooPanel currenttatooPanel;
    public GameObject tatooPopup;
    private int prefabCounter;

    public GameObject[] tattosInGrid;

    // Use this for initialization
	void Start () {
        InitializeTattoo1Array();
	}

    public void InitializeTattoo1Array()
    {
        int i = 0;
        // Relies on the dictionary's key order matching tattosInGrid, one grid entry per key; an
        // unlocked item has its entry's first child hidden.
        foreach (string str in Singleton<GameManager>.Instance.legSpaTattooDictionary.Keys)
        {
            if(Singleton<GameManager>.Instance.legSpaTattooDictionary[str].isLocked == false)
            {
                tattosInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
        
    }

    public void OnClicktattoo(string itemName)
    {
        // itemName must be a dictionary key; it also names the texture loaded from Resources under
        // Tatto/.
        itemToUnlock = Singleton<GameManager>.Instance.legSpaTattooDictionary[itemName];

        if (Singleton<GameManager>.Instance.legSpaTattooDictionary[itemName].isLocked == false)
        {
            EmitShineParticles.Instance.EmitTheParticles();

            GameObject tatto = NGUITools.AddChild(tatooParent, tatooPefab);
            // New tattoos appear at (0, -75) in the parent's local space.
            tatto.transform.localPosition = new Vector2(0, -75);
            tatto.SetActive(true);
            tatto.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("Tatto/" + itemName);
            tatooButtonTexture.mainTexture = Resources.Load<Texture>("Tatto/" + itemName);
            currenttatooPanel.currentTatoo = tatto;
            Singleton<SoundManager>.Instance.PlayButton2Sound();
            tatooPopup.gameObject.SetActive(false);
        }
        else
        {
            // These fields are set before the push because WatchVideoPopup reads them in its
            // Start.
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Tattoo";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load<Texture2D>("Tatto/" + itemName);
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    private void UpdateUIChanges()
    {
        InitializeTattoo1Array();
    }
}
