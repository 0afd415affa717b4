/*
 * Runs two rinse passes chosen by GameManager.showering: while the parent reports a press and this
 * collider stays on water drops, each physics step fills the progress bar, fades dirt or lotion
 * out and fades drops in. OnParentPressed and OnParentRelease must bracket the touch, since
 * pressedChecker gates every rinse step. The first pass ends by setting treamentSequence to 2,
 * swapping the shower button for the towel button and setting showering to 1; the second swaps the
 * second shower and towel buttons. Both passes end by putting the parent at (-30, 198) and
 * deactivating it.
 */
using UnityEngine;

public class Shower : MonoBehaviour {

	/// <summary>
	/// Set and read within the same OnTriggerStay call and then cleared, so it never carries over
	/// between calls.
	/// </summary>
	private bool isShowerCompleted;
	public GameObject dirt;
	
	public GameObject towelButton;
	public GameObject showerButton;
	public GameObject towel2Button;
	public GameObject shower2Button;
	
	public GameObject waterDrops;
	
	public ParticleEmitter showerParticles;
	
	public GameObject showerGesture;
	private bool pressedChecker;

	public GameObject hairRemovingLotion;
	
	public GameObject progressBar;

	void Start () {
		
		isShowerCompleted = false;
				
		showerParticles.emit = false;
		
		
		Singleton<GameManager>.Instance.showering = 0;

	}
	
	// Update is called once per frame
	void Update(){

	}
	
	public void OnParentPressed(){
		showerParticles.emit = true;
		Singleton<SoundManager>.Instance.PlayShowerSound();
		showerGesture.SetActive(false);
		
		pressedChecker = true;
	}
	
	public void OnParentRelease(){
		
		showerParticles.emit = false;
		Singleton<SoundManager>.Instance.StopInGameLoop();
		pressedChecker = false;
	}
	
	void OnTriggerStay(Collider other){
		
		// showering is set to 1 when the first rinse finishes, so the next rinse is the second.
		if(Singleton<GameManager>.Instance.showering == 0){
			
			if(other.gameObject.tag == "waterDrops" && pressedChecker == true){
				
				
				//Increase the progress bar value
				progressBar.GetComponent<UIProgressBar>().value+=0.005f;
				
				
				//Add the waterdrops texture
				other.gameObject.GetComponent<UITexture>().alpha+=0.005f;
				
				//Decrease the dirt texture
				dirt.gameObject.GetComponent<UITexture>().alpha-=0.005f;
				
				// Starting from alpha 0 at 0.005 per step, the drops pass 0.999 after about 200
				// overlapping steps.
				if(other.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
					
					progressBar.SetActive(false);
					isShowerCompleted = true;
					
					
					showerParticles.emit = false;
					
					
					
					
					EmitShineParticles.Instance.EmitTheParticles();
					
					
					
					
				}
				
				if(isShowerCompleted){
					
					Singleton<GameManager>.Instance.treamentSequence = 2;
					
					Singleton<SoundManager>.Instance.StopInGameLoop();
					
					towelButton.GetComponent<UIButton>().isEnabled = true;
					towelButton.GetComponent<TweenScale>().enabled = true;
					
					showerButton.GetComponent<UIButton>().isEnabled = false;
					showerButton.GetComponent<TweenScale>().enabled = false;;
					
					showerParticles.emit = false;
					
					isShowerCompleted = false;
					
					this.transform.parent.localPosition = new Vector3(-30f,198, 0f);
					
					showerParticles.emit = false;
					
					Singleton<GameManager>.Instance.showering = 1;
					this.transform.parent.gameObject.SetActive(false);
					
					
					

				}
			}
			
			//Checking for soap
			if(other.gameObject.tag == "soap"){
				// Soap fades here even without a press, at 0.005 per step, while dirt drops faster
				// at 0.007.
				other.gameObject.GetComponent<UITexture>().alpha-=0.005f;
				dirt.gameObject.GetComponent<UITexture>().alpha-=0.007f;
			}
			
		}
		//==========================Complete the 2nd water drops===============================
		if(Singleton<GameManager>.Instance.showering == 1){

			
			// The second pass is not an else of the first, so the call that sets showering to 1
			// also runs one step of it. It reads the waterDrops field instead of the touched
			// collider, and leaves showering at 1.
			if(other.gameObject.tag == "waterDrops" && pressedChecker == true){
				
				
				//Increase the progress bar value
				progressBar.GetComponent<UIProgressBar>().value+=0.005f;
				
				
				//Add the waterdrops texture
				waterDrops.gameObject.GetComponent<UITexture>().alpha+=0.005f;
				
				//Decrease the lotion texture
				hairRemovingLotion.GetComponent<UITexture>().alpha-=0.007f;
				
				if(waterDrops.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
					
					progressBar.SetActive(false);
					isShowerCompleted = true;
					
					EmitShineParticles.Instance.EmitTheParticles();
					
					showerParticles.emit = false;
					
					
				}
				
				if(isShowerCompleted){
					

					Singleton<SoundManager>.Instance.StopInGameLoop();
					towel2Button.GetComponent<UIButton>().isEnabled = true;
					towel2Button.GetComponent<TweenScale>().enabled = true;
					
					shower2Button.GetComponent<UIButton>().isEnabled = false;
					shower2Button.GetComponent<TweenScale>().enabled = false;;
					
					isShowerCompleted = false;
					
					showerParticles.emit = false;
					
					
					this.transform.parent.localPosition = new Vector3(-30f,198f, 0f);
					
					this.transform.parent.gameObject.SetActive(false);
					
				}
			}
			
			
		}
		
	}
	
}
