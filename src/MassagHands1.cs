/*
 * Swaps the hand sprite according to how low the hand is dragged, and fills a time bar each time
 * it enters a massagBarInc trigger; a full bar resets the bar and hands over to the second massage
 * hand.
 */
using UnityEngine;

public class MassagHands1 : MonoBehaviour {

	public Texture[] handTextures;
	public UITexture handTexture;
	public GameObject gesture;
	public GameObject gesture1;
	
	public GameObject timeBar;
	private bool timeBarDec;
	public GameObject massageHand2;
	public GameObject massageHand1;
	void Start () {
		handTexture.mainTexture = handTextures[2];
	}
	
	// Update is called once per frame
	void Update () {
		// Local y falls into three bands: above -50 uses index 2, -200 to -50 uses index 1, below
		// -200 uses index 0; exactly -50 or -200 keeps the last texture, and handTextures needs at
		// least three entries.
		if(this.transform.localPosition.y>-50){
			handTexture.mainTexture = handTextures[2];
		}
		else if(this.transform.localPosition.y < -50 && this.transform.localPosition.y  > -200){
			handTexture.mainTexture = handTextures[1];
		}

		else if(this.transform.localPosition.y < -200){
			handTexture.mainTexture = handTextures[0];
		}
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
		
		gesture1.SetActive(false);
	}
	void OnTriggerEnter(Collider other ) 
	{

		if(other.gameObject.tag == "massagBarInc"){
			
			//Increase the value of the progress bar
			timeBar.GetComponent<UIProgressBar>().value+=0.03f;
			
			
			// At 0.03 per entry, the 34th entry completes the bar: 33 entries give 0.99, 34 give
			// 1.02.
			if(timeBar.GetComponent<UIProgressBar>().value > 0.999f){
				timeBar.GetComponent<UIProgressBar>().value = 0f;
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				
				massageHand2.SetActive(true);
				massageHand1.SetActive(false);
			}
		}
	}
}
