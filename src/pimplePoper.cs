/*
 * Counts pimples touched by the popper's trigger collider and hides each one as it is hit. On the
 * fifth one it advances the treatment to step 5, swaps the popper button for the next button,
 * emits shine particles and hides the parent object.
 */
using UnityEngine;

public class pimplePoper : MonoBehaviour {
   private int pimpleCount = 0;
    private bool finishPimple = false;
    public GameObject pimplepoper;
    public GameObject nextButton;
    public GameObject pimplePopperButton;
	public GameObject pimplePoperGesture;
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	
	}

    public void OnPress()
    {
		
		
		// Hides the gesture hint once the popper is pressed.
		pimplePoperGesture.gameObject.SetActive (false);
    }



	void OnTriggerEnter(Collider other)
	{
	    if(other.gameObject.tag == "pimple" ) {

            // Turning off the collider and the object keeps the same pimple from being counted
            // twice.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
	        other.gameObject.SetActive(false);

	        pimpleCount++;
	        Singleton<SoundManager>.Instance.PlaypopupSound();

	        // pimpleCount > 4 becomes true on the fifth pimple.
	        if (pimpleCount > 4 ) {

	            Singleton<GameManager>.Instance.treamentSequence = 5;

	            pimplePopperButton.GetComponent<UIButton>().isEnabled =false;
                pimplePopperButton.GetComponent<TweenScale>().enabled = false;

	            nextButton.SetActive(true);
	            nextButton.GetComponent<UIButton>().isEnabled =true;
                nextButton.GetComponent<TweenScale>().enabled = true;

                EmitShineParticles.Instance.EmitTheParticles();
                transform.parent.gameObject.SetActive(false);
	        }
	    }
	}
}
