/*
 * Drives a boss that moves at 2 units per second from the top centre to the right, then the left,
 * then back. It fires two yellow bullets every 3 seconds. Once player bullets bring the shared
 * ghost health to zero, it loads scene 2. Start shows the ghost health bar and sets the next level
 * to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class level1sScript : MonoBehaviour {
    Vector3[] pathPoints = new Vector3[3];
	float fireTimer;
	float coolDown;
    int currentposition;
	public GameObject yellowBullet;
	GameObject healthBarObject;
	// Use this for initialization
	void Start () {
		level2Transfer.levelToload = 3;
        fireTimer = 3f;
		coolDown = 0.5f;
        pathPoints[0] = new Vector3(0f, 11f, 0f);
        pathPoints[1] = new Vector3(8f, 7, 0f);
        pathPoints[2] = new Vector3(-8f, 7, 0f);
        currentposition = 0;
		healthBarObject = GameObject.FindGameObjectWithTag("uuuppp");
		healthBarObject.GetComponent<ShowGhostHealthBar>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		fireTimer -= Time.deltaTime;
		if (fireTimer < 0f) {
			// i takes the values 1 and 2, so each volley spawns two bullets at the same spot.
			for (int i = 1; i < 3; i++) {
				Instantiate(yellowBullet, transform.position, Quaternion.identity);
			}
			fireTimer = 3f;
			
		}
        transform.position = Vector3.MoveTowards(transform.position, pathPoints[currentposition], 2f * Time.deltaTime);
        // Each point hands over to the next index, cycling 0, 1, 2, 0.
        if (transform.position == pathPoints[0]) {
            currentposition = 1;
        }
        if (transform.position == pathPoints[1]) {
            currentposition = 2;
        }
        if (transform.position == pathPoints[2]) {
            currentposition = 0;
        }
		if (ghosthealthBar.healthPoints <= 0) {
			Application.LoadLevel (2);
			Destroy (gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Bollet(Clone)") {
			Destroy(other.gameObject);
			ghosthealthBar ghostHealth = new ghosthealthBar();
			ghostHealth.GetDamge(0.01f);
		}
	}
}
