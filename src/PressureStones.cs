using UnityEngine;

/// <summary>
/// One instance sits on each stone; every instance also runs Update against the shared counter,
/// and stone1's alone fills the shared bar.
/// </summary>
public class PressureStones : MonoBehaviour {

	public GameObject gesture;
	
	public GameObject timeBar;
	public GameObject pressureStones;
	public GameObject tattoGrid;
	public GameObject[] redCircles;
	void Start () {
		
		// Every stone's Start resets the shared counter, so all stones must start before any is
		// placed.
		Singleton<GameManager>.Instance.stonesCounter = 0;

		
	}
	
	// Update is called once per frame
	void Update () {

		// The bar only starts filling once all five stones are placed (counter above 4), by one stone.
		if(Singleton<GameManager>.Instance.stonesCounter > 4 && this.tag == "stone1"){
			
			timeBar.SetActive(true);
			// At 0.0007 per frame the bar needs about 1429 frames, roughly 24 seconds at 60 fps.
			timeBar.GetComponent<UIProgressBar>().value+=0.0007f;
		}
		
		// Several stone instances may pass this check in the same frame; each emits particles and
		// disables the shared objects.
		if(timeBar.GetComponent<UIProgressBar>().value > 0.999f ){
			Singleton<GameManager>.Instance.stonesCounter = 0;
			EmitShineParticles.Instance.EmitTheParticles();
				
			tattoGrid.SetActive(true);
			timeBar.SetActive(false);
			pressureStones.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// A stone snaps only to the place whose number matches its own tag, e.g. stone3 to
	/// stonePlace3.
	/// </summary>
	void OnTriggerStay(Collider other){
		
		if(other.gameObject.tag == "stonePlace1" && this.gameObject.tag == "stone1"){
			TweenPosition.Begin(this.gameObject, 1.0f, other.transform.position, true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			//code to prevent it to be repeated
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Disabling both colliders and the drag stops OnTriggerStay firing again, so each
			// stone adds one to the counter exactly once.
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			
			Singleton<GameManager>.Instance.stonesCounter ++;
			
			
			
		}
		else if(other.gameObject.tag == "stonePlace2" && this.gameObject.tag == "stone2"){
			
			TweenPosition.Begin(this.gameObject, 1.0f, other.transform.position, true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			//code to prevent it to be repeated
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			
			Singleton<GameManager>.Instance.stonesCounter ++;
		}
		else if(other.gameObject.tag == "stonePlace3" && this.gameObject.tag == "stone3"){
			TweenPosition.Begin(this.gameObject, 1.0f, other.transform.position, true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			//code to prevent it to be repeated
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			
			Singleton<GameManager>.Instance.stonesCounter ++;
			
		}
		else if(other.gameObject.tag == "stonePlace4" && this.gameObject.tag == "stone4"){
			TweenPosition.Begin(this.gameObject, 1.0f, other.transform.position, true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			//code to prevent it to be repeated
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			
			Singleton<GameManager>.Instance.stonesCounter ++;
			
		}
		else if(other.gameObject.tag == "stonePlace5" && this.gameObject.tag == "stone5"){
			TweenPosition.Begin(this.gameObject, 1.0f, other.transform.position, true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			//code to prevent it to be repeated
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			
			Singleton<GameManager>.Instance.stonesCounter ++;
			
		}
		
	}
	
	
	/// <summary>
	/// Shows the red circle matching the pressed stone's tag; redCircles is indexed by stone number
	/// minus one.
	/// </summary>
	public void onStonePressed(){
		gesture.SetActive(false);
		if(this.tag == "stone1"){
			redCircles[0].SetActive(true);
		}
		if(this.tag == "stone2"){
			redCircles[1].SetActive(true);
		}
		if(this.tag == "stone3"){
			redCircles[2].SetActive(true);
		}
		
		if(this.tag == "stone4"){
			redCircles[3].SetActive(true);
		}
		if(this.tag == "stone5"){
			redCircles[4].SetActive(true);
		}
	}
	
	/// <summary>
	/// All five circles are hidden on release, whichever stone was held.
	/// </summary>
	public void onStoneReleased(){
		
		redCircles[0].SetActive(false);
		redCircles[1].SetActive(false);
		redCircles[2].SetActive(false);
		redCircles[3].SetActive(false);
		redCircles[4].SetActive(false);
		
	}
}
