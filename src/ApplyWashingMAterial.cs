/*
 * Runs the washing-table steps with one script, and its GameObject tag picks the tool: while the
 * tool is pressed and overlaps a matching collider, each OnTriggerStay call moves a progress bar
 * forward and fades textures. OnPress keeps toolPress matched to the touch, and every branch needs
 * it true. Each finished step hides the bar, writes its number (1 soap, 2 shower, 3 towel, 4
 * cream) to washingTableSequence, sends EnableNextItem upward, plays shine particles, stops the
 * sound loop and deactivates the tool's parent.
 */
using UnityEngine;

public class ApplyWashingMAterial : MonoBehaviour {

	public UITexture soaptexture;
	public UITexture WaterDropsTexture;
	/// <summary>
	/// Cream phase: 0 while the cream fades in, 1 once it has passed full alpha and is fading out;
	/// only Start sets it back to 0.
	/// </summary>
	int check;
	bool toolPress;
	bool soapCheck;
	public UITexture DirtTexture;
	public GameObject progressBar;
	// Use this for initialization
	void Start () {
		
		soapCheck = false;
		check = 0;
		toolPress = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlaySoapSound()
	{
		Singleton<SoundManager>.Instance.PlaySoapSound ();
	}
	public void PlayShowerSound()
	{
		Singleton<SoundManager>.Instance.PlayShowerSound ();
	}
	public void PlayTowelSound()
	{
		Singleton<SoundManager>.Instance.PlayTowelSound ();
	}
	public void PlayCreamSound()
	{
		Singleton<SoundManager>.Instance.PlayCreamApplySound ();
	}
	public void StopSound()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop ();
	}
	
	void OnPress(bool isPressed)
	{
		
		toolPress = isPressed;
		
	}
	
	void OnTriggerStay(Collider other)
	{
		// Soap step: at 0.005 per call, lather that starts at alpha 0 needs about 200 overlapping
		// physics steps to pass 0.999.
		if(other.gameObject.tag == "Soap" && this.gameObject.tag == "SoapOnScreen" && toolPress){


			progressBar.GetComponent<UIProgressBar>().value+=0.005f;
			other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			DirtTexture.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			
			if( other.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
				progressBar.SetActive(false);
				Singleton<GameManager>.Instance.washingTableSequence = 1;
				SendMessageUpwards("EnableNextItem");
				EmitShineParticles.Instance.EmitTheParticles();
				
				Singleton<SoundManager>.Instance.StopInGameLoop();
				this.transform.parent.gameObject.SetActive(false);
			}

		}
		
		else if(other.gameObject.tag == "Soap" && this.gameObject.tag == "ShowerOnScreen" && toolPress){
			
			
			progressBar.GetComponent<UIProgressBar>().value+=0.005f;
			
			// The sign of the parent's local x picks the mirroring: positive x flips both textures
			// and sends the child emitter's spray toward -x, otherwise nothing is flipped and the
			// spray goes toward +x.
			if(this.transform.parent.transform.localPosition.x > 0){
				this.gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Horizontally;
				
				
				
				
				this.transform.parent.gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Horizontally;
				this.transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().localVelocity = new Vector3(-0.45f, 0, 0);
			}
			else{
				this.gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Nothing;
				this.transform.parent.gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Nothing;
				this.transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().localVelocity = new Vector3(0.45f, 0, 0);
			}
			
			// The shower step ends when the WaterDrops texture rises past 0.999, not when the soap
			// fades, and it is the only step that also broadcasts NextPage.
			other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			WaterDropsTexture.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			
			
			if( WaterDropsTexture.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
				progressBar.SetActive(false);
				Singleton<GameManager>.Instance.washingTableSequence = 2;
				SendMessageUpwards("EnableNextItem");
				EmitShineParticles.Instance.EmitTheParticles();
				
				Singleton<SoundManager>.Instance.StopInGameLoop();
				NGUITools.Broadcast("NextPage");
				this.transform.parent.gameObject.SetActive(false);
			}
		}
		else if(other.gameObject.tag == "WaterDrops" && this.gameObject.tag == "TowelOnScreen" && toolPress){
			
			progressBar.GetComponent<UIProgressBar>().value+=0.005f;
			other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			// The towel step counts down, so water drops at full alpha need about 200 calls to
			// fall under 0.001.
			if( other.gameObject.GetComponent<UITexture>().alpha <0.001f ){
				progressBar.SetActive(false);
				Singleton<GameManager>.Instance.washingTableSequence = 3;
				SendMessageUpwards("EnableNextItem");
				EmitShineParticles.Instance.EmitTheParticles();
				
				Singleton<SoundManager>.Instance.StopInGameLoop();
				this.transform.parent.gameObject.SetActive(false);
			}
		}
			else if(other.gameObject.tag == "Cream" && this.gameObject.tag == "CreamOnScreen" && toolPress){
			
			// The cream runs in two phases: rising by 0.007, it passes 0.999 after about 143
			// calls, then falls at the same rate for about 143 more, while the bar gains 0.0035
			// and then 0.0037 per call, about 0.50 plus 0.53.
			if(check==0){
				
				progressBar.GetComponent<UIProgressBar>().value+=0.0035f;
				other.gameObject.GetComponent<UITexture>().alpha += 0.007f;
				this.gameObject.GetComponent<UITexture>().alpha -= 0.001f;
				
			}
			
			if( other.gameObject.GetComponent<UITexture>().alpha > 0.999f ){
				check = 1;
			}
			
			
			// This is not an else, so the call that sets check to 1 also runs the first fade-out
			// step.
			if(check==1){
				
				progressBar.GetComponent<UIProgressBar>().value+=0.0037f;
				other.gameObject.GetComponent<UITexture>().alpha -= 0.007f;
				
				
				
				if( other.gameObject.GetComponent<UITexture>().alpha <0.001f ){
					
					progressBar.SetActive(false);
					Singleton<GameManager>.Instance.washingTableSequence = 4;
					SendMessageUpwards("EnableNextItem");
					EmitShineParticles.Instance.EmitTheParticles();
					
					Singleton<SoundManager>.Instance.StopInGameLoop();
					this.transform.parent.gameObject.SetActive(false);
				}
			}
		}
		
	}
	
}
