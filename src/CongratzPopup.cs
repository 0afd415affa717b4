/*
 * Shows the item just unlocked through InAppPurchases, taking its label text and texture from that
 * singleton, then fades itself out and leaves the navigation stack.
 */
using UnityEngine;

public class CongratzPopup : BasePanel {
	
	public UITexture imageHolder;
	public UILabel imageName;
	// Use this for initialization
	void Start () {
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;

        imageHolder.MakePixelPerfect();

	    // Caps the longer side at 290 and lets the other side follow the aspect ratio. For
	    // example, a 400x600 texture gets height 290 and a 600x400 one gets width 290. A square
	    // one is checked by width.
	    if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height >
	        Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width)
	    {
	        if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 290)
	        {
	            imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
	            imageHolder.height = 290;
	        }
	    }
	    else
	    {
	        if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width > 290)
	        {
	            imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
	            imageHolder.width = 290;
	        }
	    }
	    
		// After 5 seconds HidePopup starts the fade, and PopPanel runs 1 second later so the
		// TweenAlpha can play before the panel is popped.
		Invoke("HidePopup",5f);
	
	}
	
	private void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha>().PlayForward();
		Invoke("PopPanel",1f);
	}
	
	private void PopPanel()
	{
		GameNavigationController.Instance.PopMenu();
	}
}
