/*
 * Flies right at 10 units per second for its four-second life. It fires a YellowBullet every half
 * second while it is 4 to 10 units right of the player. A player bullet kills it, adds to the
 * shared kill and experience counters, and may drop a health pickup.
 */
using UnityEngine;

public class blueEnemyBehave : MonoBehaviour {
    private float offset;
    private GameObject Player;
    public GameObject YellowBullet;
    public GameObject healthAddition;
    float timer;
    // Use this for initialization
    void Start () {
        destroyedCounterAndExperience.MuteAll(gameObject);
        Player = GameObject.Find("Player");
        Destroy(gameObject, 4);
        timer = 0.5f;
    }
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        transform.Translate(10 * Time.deltaTime,0 , 0);
        offset = transform.position.x - Player.transform.position.x;
        // offset is its x minus the player's x. For example, a ship at 6 with the player at 0
        // gives 6, which is inside the firing window.
        if (offset <= 10 && offset >= 4 && timer < 0)
        {
            Instantiate(YellowBullet, transform.position, Quaternion.identity);
            timer = 0.5f;
        }
    }
    private void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "Bollet(Clone)")
        {
            // Destroy takes effect at frame end, so the rewards below still run.
            Destroy(gameObject);
            CreateHealth(9);
            gameBrain2Script.speedyDown += 1;
            destroyedCounterAndExperience.allShips += 1;
            destroyedCounterAndExperience.experiencepoints += 2;
        }
    }
    void CreateHealth(float end)
    {
        // roll is uniform from 0 to 9, so roll < 1 drops healthAddition about one kill in nine.
        float roll=destroyedCounterAndExperience.healthPickUpsGenerator(end);
        if (roll < 1)
        {
            Instantiate(healthAddition, transform.position, Quaternion.identity);
        }
    }
}
