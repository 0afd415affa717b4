/*
 * Grows the currently clicked gem's UITexture height by 2 per frame while this control is held,
 * and stops once the height passes 300.
 */
using UnityEngine;


public class ApplyExpand : MonoBehaviour {
	bool gemPressed;
	bool afterPressed;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gemPressed)
		{
			Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height+= 2;
			if(Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height > 300)
			{
				gemPressed = false;
				afterPressed = true;
			}

			
			
		}
	}

	void OnPress(bool press)
	{
		// A press only clears afterPressed while the height is under 300, so after growth stops at
		// 301 or 302, presses do nothing until the height falls below 300 again.
		if(Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height < 300){
			Singleton<SoundManager>.Instance.PlayButton2Sound();
			afterPressed = false;
		}
		if(press && !afterPressed)
			gemPressed = true;
		else
			gemPressed = false;
	}
}
