/*
 * Drives a soap bottle that sprays while held: each press or release switches the particle emitter
 * on its first child. The first press also plays the parent's rotation tween and, two seconds
 * later, swaps the bottle for the foam object.
 */
using UnityEngine;

public class SoapBottle : MonoBehaviour {

    /// <summary>
    /// Set on the first press so the tween and the foam swap happen only once.
    /// </summary>
    bool wasPressed; 

    public GameObject foam;
	// Use this for initialization
	void Start () {
        wasPressed = false;
	}
	
	void OnPress (bool isPressed) {
        if (isPressed == true)
        {
            transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().emit = true;
        }
        else
        {
            transform.GetChild(0).gameObject.GetComponent<EllipsoidParticleEmitter>().emit = false;
        }

        if (wasPressed == false)
        {
            transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward();
            wasPressed = true;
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
