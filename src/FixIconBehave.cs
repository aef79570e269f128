/*
 * A pickup that mutes itself when sounds are off and vanishes after two seconds. If it touches the
 * object named Player first, it passes 0.05 to healthbarRecieveSupport and destroys itself.
 */
using UnityEngine;

public class FixIconBehave : MonoBehaviour {
	// Use this for initialization
	void Start () {
        destroyedCounterAndExperience.MuteAll(gameObject);
        Destroy(gameObject, 2);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            healthBarController healthBar = new healthBarController();
            healthBar.healthbarRecieveSupport(0.05f);
            Destroy(gameObject);
        }
    }
}
