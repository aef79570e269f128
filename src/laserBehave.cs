using UnityEngine;
using UnityEngine.UI;

public class laserBehave : MonoBehaviour {
	public float desapear;
	// Use this for initialization
	void Start () {
		destroyedCounterAndExperience.MuteAll(gameObject);
		Destroy (gameObject, desapear);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Damage scales with frame time, so standing in the laser costs 0.15 of the bar per second.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.name == "Player") {
			healthBarController healthBar = new healthBarController();
			healthBar.healthbarRecieveDamge(0.15f * Time.deltaTime);
		}
	}
}
