/*
 * Dries water drops in up to two passes counted by toweling: while pressed and resting on a
 * waterDrops collider, each physics step lowers the drops' alpha by 0.005. The first pass also
 * fills the progress bar and, when done, sets treamentSequence to 3, swaps the towel button for
 * the wax strip button and shows next1; the second disables the second towel button and shows
 * next3Buttons. Both passes put the towel at (-52, 142) and deactivate it.
 */
using UnityEngine;

public class Towel : MonoBehaviour {

	private bool isTowelCompleted;
	public GameObject next1;
	public GameObject towelButton;
	public GameObject waxStripButton;
	
	/// <summary>
	/// 0 is the first pass, 1 the second, 2 done; the value survives deactivation, so a reactivated
	/// towel goes on with the next pass.
	/// </summary>
	private int toweling;
	
	public GameObject towel2Button;
	public GameObject next3Buttons;
	
	public GameObject towelGesture;
	private bool pressedChecker;
	public GameObject progressBar;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool isPressed){
		if(isPressed){
			towelGesture.gameObject.SetActive(false);
			
			Singleton<SoundManager>.Instance.PlayTowelSound();
			pressedChecker =true;
			
			
		}
		else{
			pressedChecker =false;
			Singleton<SoundManager>.Instance.StopInGameLoop();
		}
	}
	
	void OnTriggerStay(Collider other){
		
		if(toweling == 0){
			
			
			if(other.gameObject.tag == "waterDrops" && pressedChecker == true){
				
				//Increase the progress bar value
				progressBar.GetComponent<UIProgressBar>().value+=0.005f;
				
				
				//Decrease the alpha value of the water drops texture
				other.gameObject.GetComponent<UITexture>().alpha-=0.005f;
				
				
				// From full alpha, 200 steps of 0.005 bring the drops to about zero; the cut-off
				// is under 0.0001.
				if(other.gameObject.GetComponent<UITexture>().alpha < 0.0001f ){
					
					progressBar.SetActive(false);
					
					isTowelCompleted = true;
					
					EmitShineParticles.Instance.EmitTheParticles();
					
				}
				
				
				
				if(isTowelCompleted){
					
					
					Singleton<SoundManager>.Instance.StopInGameLoop();
					towelButton.GetComponent<UIButton>().isEnabled = false;
					towelButton.GetComponent<TweenScale>().enabled = false;
					
					waxStripButton.GetComponent<UIButton>().isEnabled = true;
					waxStripButton.GetComponent<TweenScale>().enabled = true;
					
					Singleton<GameManager>.Instance.treamentSequence =3;
					
					
					isTowelCompleted = false;
					
					
					
					this.transform.localPosition = new Vector3(-52f,142f, 0f);
					
					
					
					next1.gameObject.SetActive(true);
					
					toweling = 1;
					this.gameObject.SetActive(false);
					
					
					
					
					
				}
				
			}
		}
		else if(toweling == 1){
			//Secound time towel
			if(other.gameObject.tag == "waterDrops" && pressedChecker == true){
				
				//Decrease the alpha value of the water drops texture
				other.gameObject.GetComponent<UITexture>().alpha-=0.005f;
				
				
				// The second pass does not update the progress bar and sets no treatment sequence.
				if(other.gameObject.GetComponent<UITexture>().alpha < 0.0001f ){
					
					isTowelCompleted = true;
					
					EmitShineParticles.Instance.EmitTheParticles();
					
				}
				
				if(isTowelCompleted){
					
					towel2Button.GetComponent<UIButton>().isEnabled = false;
					towel2Button.GetComponent<TweenScale>().enabled = false;
					
					Singleton<SoundManager>.Instance.StopInGameLoop();

					
					isTowelCompleted = false;
					
					this.transform.localPosition = new Vector3(-52f,142f, 0f);
					
					next3Buttons.gameObject.SetActive(true);
					next3Buttons.GetComponent<TweenScale>().enabled = true;
					
					toweling = 2;
					
					this.gameObject.SetActive(false);
					
					
				}
				
			}
			
		}
		
		
	}
}
