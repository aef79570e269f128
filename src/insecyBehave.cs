/*
 * Moves an enemy down at 15 units per second and hurts the player's bar on contact. It dies to a
 * player bullet or after 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class insecyBehave : MonoBehaviour {
	
	float health;
	// Use this for initialization
	void Start () {
		Destroy(gameObject, 3);
		health = 5f;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (0, -15 * Time.deltaTime, 0);
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Player") {
			healthBarController healthBar = new healthBarController ();
			healthBar.healthbarRecieveDamge (0.02f);
			
		} else if (other.gameObject.name == "Bollet(Clone)") {
			Destroy(other.gameObject);
			// A bullet deals 5 against a health of 5, so one hit destroys it.
			CalculateHealth (5f);
			
		}
		
	}
	void CalculateHealth(float dmg) {
		health -= dmg;
		if (health <= 0) {
			Destroy(gameObject);
		}
	}
}
