using UnityEngine;

public class OnShowerPressed : MonoBehaviour {

	public ParticleEmitter showerParticles;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Spray emits only while the button is held.
	/// </summary>
	void OnPress(bool isPressed)
	{
		showerParticles.emit = isPressed;
	}
}
