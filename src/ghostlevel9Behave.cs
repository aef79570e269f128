/*
 * Drives a boss that loops through three points and fires yellow bullets every 1.5 seconds. It
 * drops a bat from the top at a random x after 6 seconds and then every 5. Once the shared
 * ghosthealthBar.healthPoints is 0.3 or lower, it also drops bombs just below itself. Player
 * bullets lower that shared value, and at zero the boss loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class ghostlevel9Behave : MonoBehaviour {

	public GameObject boomb;
	public GameObject bat;
	public GameObject yellowBullet;
	float timer;
	float yellowBulletFireUp;
	float boombTimer;
	int i;
	Vector3[] pathPoints = new Vector3[3];
	
	// Use this for initialization
	void Start () {
		level2Transfer.levelToload = 11;
		GameObject parent = GameObject.FindGameObjectWithTag("uuuppp");
		parent.GetComponent<ShowGhostHealthBar>().enabled = true;
       GameObject.Find("gameBrain").GetComponent<RedEnemy6Generator>().enabled = false;
		timer = 6f;
		pathPoints[0] = new Vector3(-8f, 8f, 0f);
		pathPoints[1] = new Vector3(8f, 8f, 0f);
		pathPoints[2] = new Vector3(0f, 6f, 0f);
		i = 0;
		boombTimer = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		yellowBulletFireUp -= Time.deltaTime;
		timer -= Time.deltaTime;
		boombTimer -= Time.deltaTime;
		// MoveTowards lands exactly on the target once it is within reach, so the equality checks
		// below do become true.
		transform.position = Vector3.MoveTowards(transform.position, pathPoints[i],  5f * Time.deltaTime);
		// Point 2 is checked first so the index wraps to 0 before it could reach 3, giving the
		// loop 0, 1, 2, 0.
		if (transform.position == pathPoints[2]) {
			i = 0;
		} else if (transform.position == pathPoints[i]) {
			i++;
		}
		if (timer <= 0) {
			instantiator (bat, new Vector3(getRandomX(), 11f, 0f));
			timer = 5f;
		}
		// yellowBulletFireUp starts at 0, so the first shot comes on the first frame.
		if (yellowBulletFireUp <= 0) {
			instantiator (yellowBullet, transform.position);
			yellowBulletFireUp = 1.5f;
		}
		// boombTimer runs down from 8 even while health is high, so a bomb can drop the moment
		// health reaches 0.3.
		if (ghosthealthBar.healthPoints <= 0.3f && boombTimer <= 0f) {
			boombgenerator();
			boombTimer = 7f;
		}
		if (ghosthealthBar.healthPoints <= 0) {
			Application.LoadLevel (2);
			DestroyObject (gameObject);
		}
        
	}
    void instantiator(GameObject ship, Vector3 positioning) {
        Instantiate(ship, positioning, Quaternion.identity);
    }
    float getRandomX() {
        // The int overload excludes the maximum, so results are whole numbers from -8 to 7.
        return Random.Range(-8, 8);
    }
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Bollet(Clone)") {
			ghosthealthBar ghostHealth = new ghosthealthBar();
			ghostHealth.GetDamge(0.005f);
			Destroy(other.gameObject);
		}
	}
	void boombgenerator() {
		instantiator (boomb, new Vector3(transform.position.x, transform.position.y - 1f, 0f));
	}
}
