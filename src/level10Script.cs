/*
 * Drives a boss that loops through three points and fires yellow bullets. In Start it sets the
 * shared ghost health and the next level from whether gameBrain has a RedEnemy6Generator. With
 * one, health starts at 1 and the fight ends by loading scene 2 once health falls inside 0.68 to
 * 0.75. Without one, health starts at 0.65, below that window, and the fight runs until health
 * reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class level10Script : MonoBehaviour {
    Vector3[] paths = new Vector3[3];
    int i;
    float Firetimer;
    public GameObject YelloBullet;

    public bool isLevel10;
	// Use this for initialization
	void Start () {
        paths[0] = new Vector3(-12f, 8f, 0f);
        paths[1] = new Vector3(12f, 8f, 0f);
        paths[2] = new Vector3(0f, 6f, 0f);
        i = 0;
        Firetimer = 0.3f;
		GameObject parent = GameObject.FindGameObjectWithTag ("uuuppp");
		parent.GetComponent<ShowGhostHealthBar>().enabled = true;
		if (GameObject.Find("gameBrain").GetComponent<RedEnemy6Generator>() != null) {
			GameObject.Find("gameBrain").GetComponent<RedEnemy6Generator>().enabled = false;
            ghosthealthBar.healthPoints = 1f;
            level2Transfer.levelToload = 6;

        } else {
            ghosthealthBar.healthPoints = 0.65f;
            level2Transfer.levelToload = 12;
        }
		
	}
	
	// Update is called once per frame
	void Update () {
        Firetimer -= Time.deltaTime;
        transform.position = Vector3.MoveTowards (transform.position, paths [i], 3f * Time.deltaTime);
		// On reaching paths[2], i becomes 3 here and the next check resets it to 0 in the same
		// frame, so paths[3] is never read.
		if (transform.position == paths[i]) {
			i += 1;
		} if (transform.position == paths[2]) {
            i = 0;
        }
        // The first shot comes after 0.3 seconds, then one every 0.5.
        if (Firetimer <= 0) {
            Instantiate(YelloBullet, transform.position, Quaternion.identity);
            Firetimer = 0.5f;
        }
        // The bounds are exclusive, so a fight that starts at 0.65 can never enter this branch.
        if (ghosthealthBar.healthPoints < 0.75f && ghosthealthBar.healthPoints > 0.68f) {
            level2Transfer.levelToload = 6;
            transform.Translate(0, -20f * Time.deltaTime, 0);
            Application.LoadLevel(2);
        }
        if (ghosthealthBar.healthPoints <= 0f) {
            Application.LoadLevel(2);

        }
	}
    void OnTriggerEnter(Collider other) {
        if (other.name == "Bollet(Clone)") {
            Destroy(other.gameObject);
            ghosthealthBar ghostHealth = new ghosthealthBar();
            ghostHealth.GetDamge(0.005f);
            // This is checked on the hit itself, so the load does not wait for the next Update.
            if (ghosthealthBar.healthPoints <= 0f) {
                Application.LoadLevel(2);
            }
        } else if (other.name == "Player") {
            healthBarController healthBar = new healthBarController();
            healthBar.healthbarRecieveDamge(0.1f);
        }
    }
}
