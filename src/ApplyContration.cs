/*
 * Shrinks the currently clicked gem's UITexture height by 2 per frame while this control is held,
 * and stops once the height drops below 50.
 */
using UnityEngine;

public class ApplyContration : MonoBehaviour {

	bool contractPressed;
	bool afterPressed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(contractPressed)
		{
			Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height-= 2;
			if(Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height < 50)
			{
				contractPressed = false;
				afterPressed = true;
			}

			

		}
	}

	void OnPress(bool press)
	{
		// Stopping sets afterPressed, which blocks new presses until one arrives with the height
		// above 50; e.g. 51 shrinks to 49 in one frame, and then shrinking stops.
		if(Singleton<GameManager>.Instance.currentlyClickedGem.GetComponent<UITexture>().height > 50){
			
			Singleton<SoundManager>.Instance.PlayButton2Sound();
			afterPressed = false;

			
		}
		if(press && !afterPressed)
			contractPressed = true;
		else
			contractPressed = false;
	}

}
