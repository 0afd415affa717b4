/*
 * Turns the currently clicked gem 8 degrees the opposite way about its local z axis each frame
 * while this control is held; a release press clears the flag, and the turning stops on the next
 * frame.
 */
using UnityEngine;

public class ApplyRightRotation : MonoBehaviour {
	bool rotatePressed;
	bool afterPressed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(rotatePressed)
		{
			Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles += Vector3.forward * -8f;
			if(Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles.z <=-360)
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
