/*
 * Closes its popup: the close handler plays the button sound and deactivates the popup's own
 * GameObject.
 */
using UnityEngine;

public class TattoGridPopup : MonoBehaviour {

    public GameObject tatooPefab;
    public GameObject tatooParent;
    public UITexture tatooButtonTexture;

    public TatooPanel currenttatooPanel; 

    private int prefabCounter;

	// Use this for initialization
	void Start () {
	
	}
	
	void update () {
	
	}

    public void OnCloseButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        this.gameObject.SetActive(false);
    }
}
