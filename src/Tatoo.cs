/*
 * Shows the massage tattoo choices and applies the one picked: an unlocked entry gets a new tattoo
 * child with its texture loaded from Resources, while a locked one hands the item to
 * InAppPurchases and pushes the watch-video popup.
 */
using UnityEngine;

public class Tatoo : MonoBehaviour {

	BaseItem itemsToUnlock;
	public GameObject tatooPefab;//Tattoo to be applied
	public GameObject tatooParent;
	public UITexture tatooButtonTexture;
	public TatooPanel currenttatooPanel;
	public GameObject tatooPopup;
	private int prefabCounter;
	public GameObject[] tattooInGrid;
	void Start () {
		InitializeTattooArray();
	}
	public void InitializeTattooArray(){
		// The grid is matched to the dictionary by enumeration order, so tattooInGrid must list
		// its items in that order and hold at least as many as there are keys; only unlocked items
		// have their first child hidden.
		int i=0;
		foreach (string key in Singleton<GameManager>.Instance.massageTattooDictionary.Keys) 
		{
			if (Singleton<GameManager>.Instance.massageTattooDictionary [key].isLocked == false) {
				tattooInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			i++;
		}
	}
	public void OnClicktattoo(string itemName){
		
		itemsToUnlock = Singleton<GameManager>.Instance.massageTattooDictionary[itemName];
		if(Singleton<GameManager>.Instance.massageTattooDictionary[itemName].isLocked == false ){
			EmitShineParticles.Instance.EmitTheParticles();
			GameObject newTatoo=NGUITools.AddChild(tatooParent, tatooPefab);
			newTatoo.transform.localPosition = new Vector2(0,-75f);
			newTatoo.SetActive(true);
			newTatoo.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("Tatto/"+itemName);
			tatooButtonTexture.mainTexture = Resources.Load<Texture>("Tatto/"+itemName);
			currenttatooPanel.currentTatoo=newTatoo;
			Singleton<SoundManager>.Instance.PlayButton2Sound();
			tatooPopup.gameObject.SetActive(false);
		}
		else{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Tattoo";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load<Texture2D> ("Tatto/"+itemName);
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
		}
	}
		
	/// <summary>
	/// Runs the grid pass again so first children follow the current lock states; it never shows a
	/// hidden child again.
	/// </summary>
	void UpdateUIChanges(){
		
		InitializeTattooArray ();
	}
}
