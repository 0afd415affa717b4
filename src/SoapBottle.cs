using UnityEngine;

public class SoapBottle : MonoBehaviour {

    bool ispressed1; 

    public GameObject foam;
	// Use this for initialization
	void Start () {
        ispressed1 = false;
	}
	
	/// <summary>
	/// Foam particles from child 0 flow only while the bottle is held.
	/// </summary>
	void OnPress (bool isPressed) {
        if (isPressed == true)
        {
            transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().emit = true;
        }
        else
        {
            transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().emit = false;
        }

        // Only the first press tilts the bottle. Two seconds later the foam appears and the bottle
        // hides.
        if (ispressed1 == false)
        {
            transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward();
            ispressed1 = true;
            Invoke("ActiveFoam", 2.0f);
        }
	}

    void ActiveFoam()
    {
        foam.SetActive(true);
        this.gameObject.SetActive(false);
    }
    void Update()
    {
    }
}
