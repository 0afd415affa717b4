using UnityEngine;

public class ApplyLeftRotation : MonoBehaviour {
	bool contractPressed;
	bool afterPressed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(contractPressed)
		{
			// Turns the gem 8 degrees per frame while held.
			Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles += Vector3.forward * 8f;
			// Resets to 0 once the angle reaches 360.
			if(Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles.z >=360)
				Singleton<GameManager>.Instance.currentlyClickedGem.transform.localEulerAngles =Vector3.forward*0f;
		}
	}
	
	void OnPress(bool press)
	{
		if(press && !afterPressed){
			Singleton<SoundManager>.Instance.PlayButton2Sound();
			contractPressed = true;
			
		}
		else
			contractPressed = false;
	}
}
