/*
 * Turns the currently clicked gem 8 degrees about its local z axis each frame while this control
 * is held; once z reads 360 or more, all its local angles are set back to zero, including x and y.
 */
using UnityEngine;

public class ApplyLeftRotation : MonoBehaviour {
	bool rotatePressed;
	bool afterPressed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(rotatePressed)
		{
			Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles += Vector3.forward * 8f;
			if(Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles.z >=360)
				Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles =Vector3.zero;
		}
	}
	
	void OnPress(bool press)
	{
		if(press && !afterPressed){
			Singleton<SoundManager>.Instance.PlayButton2Sound();
			rotatePressed = true;
			
		}
		else
			rotatePressed = false;
	}
}
