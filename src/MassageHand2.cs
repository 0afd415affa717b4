/*
 * Plays the massage loop while pressed and adds 0.03 to the time bar on each massagBarInc trigger
 * entry; a full bar is reset and hidden, the pressure stones are shown and this hand is hidden.
 */
using UnityEngine;

public class MassageHand2 : MonoBehaviour {

	public GameObject gesture;
	private bool timeBarDec;
	public GameObject timeBar;
	public GameObject massageHand2;
	public GameObject pressureStones;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			Singleton<SoundManager>.Instance.PlayMassageSound();
		}
		else
		{
			Singleton<SoundManager>.Instance.StopInGameLoop();
		}
	}
	
	public void OnFinishGesture()
	{
		gesture.SetActive(false);
		
		
	}
	void OnTriggerEnter(Collider other ) 
	{
		
		if(other.gameObject.tag == "massagBarInc"){
			
			//Increase the value from progress bar
			timeBar.GetComponent<UIProgressBar>().value+=0.03f;
			
			
			// 34 entries are needed, because 33 only reach 0.99.
			if(timeBar.GetComponent<UIProgressBar>().value > 0.999f){
				timeBar.GetComponent<UIProgressBar>().value = 0f;
				
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				
				timeBar.SetActive(false);
				pressureStones.SetActive(true);
				massageHand2.SetActive(false);
				
			}
		}
	}
}
