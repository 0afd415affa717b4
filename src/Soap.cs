/*
 * Applies soap by touch: a press hides the body soap object, starts the soap particles and sound,
 * and sets pressedChecker, so OnTriggerStay fills the bar and the lather texture while on a soap
 * collider. Once the lather passes 0.999 alpha, it sets treamentSequence to 1, disables the soap
 * button, enables the shower button and deactivates itself.
 */
using UnityEngine;

public class Soap : MonoBehaviour {

	private bool isSoapCompleted;
	public GameObject soapButton;
	public GameObject showerButton;
	public ParticleEmitter soapParticles;
	public GameObject soapGesture;
	
	private bool pressedChecker = false;
	
	
	//bodysoap Object
	public GameObject bodysoapObject;
	public GameObject progressBar;
	void Start () {
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool isPressed){
		
		
		if(isPressed)
		{
			
			bodysoapObject.SetActive(false);
			soapParticles.emit = true;
			Singleton<SoundManager>.Instance.PlaySoapSound();
			soapGesture.gameObject.SetActive(false);
			
			
			pressedChecker =true;
		}
		else
		{
			soapParticles.emit = false;
			Singleton<SoundManager>.Instance.StopInGameLoop();
			pressedChecker =false;
			
		}
	}
	
	
	void OnTriggerStay(Collider other){
		if(other.gameObject.tag == "soap" && pressedChecker == true){
			
			//Increase the progress bar value
			progressBar.GetComponent<UIProgressBar>().value+=0.005f;
			
			
			//Increase the alpha value of soap bubble texture
			other.gameObject.GetComponent<UITexture>().alpha+=0.005f;
			
			
			// Lather that starts at alpha 0 needs about 200 steps at 0.005 each.
			if(other.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
				progressBar.SetActive(false);
				isSoapCompleted = true;
				EmitShineParticles.Instance.EmitTheParticles();
				
			}
			
			if(isSoapCompleted){
				
				
				Singleton<GameManager>.Instance.treamentSequence = 1;
				Singleton<SoundManager>.Instance.StopInGameLoop();
				
				
				soapButton.GetComponent<UIButton>().isEnabled = false;
				soapButton.GetComponent<TweenScale>().enabled = false;
				
				
				showerButton.GetComponent<UIButton>().isEnabled = true;
				showerButton.GetComponent<TweenScale>().enabled = true;
				
				
				this.gameObject.SetActive(false);
				
				isSoapCompleted = false;
				
				
				
				// After deactivating, the object is moved to world x 0.48 with y and z kept, so a
				// later activation starts there.
				Vector3 soapPosition = this.transform.position;
				soapPosition.x =0.48f;
				this.transform.position = soapPosition;
				
				
				
				
			}
			
		}
		
	}
	
}
