/*
 * Controls a ghost enemy that alternates between tracking the player and diving at them. For ten
 * seconds it drifts toward the player's x and up to y = 7, firing yellowBullet each second once at
 * that height and remembering where the player is. After a half-second pause it moves at 4.5 units
 * per second to that remembered point, and on arrival the cycle restarts. Hits from player bullets
 * go through ghosthealthBar, and zero health loads scene 2.
 */
using UnityEngine;

public class Level2script : MonoBehaviour {
    private float followTimer;
    private float diveDelay;
    private float fireTimer;
    public float PlayerBulletDmg;

    private Vector3 shipsPosition;
    private GameObject player;
    private Vector3 ghostShipPosition;
    public GameObject yellowBullet;
    private GameObject healthBarObject;
	// Use this for initialization
	void Start () {
        // Resets the shared static ghost health to full whenever this ghost's Start runs.
        ghosthealthBar.healthPoints = 1;
        player = GameObject.Find("Player");
        followTimer = 10;
        diveDelay = 0.5f;
        fireTimer = 1f;
        healthBarObject = GameObject.FindGameObjectWithTag("uuuppp");
        // Turns on ShowGhostHealthBar on the object tagged uuuppp, which then slides that bar
        // toward the top middle of the screen.
        healthBarObject.GetComponent<ShowGhostHealthBar>().enabled = true;
    }
	
	// Update is called once per frame
	void Update () {
        this.followTimer -= Time.deltaTime;
        if(followTimer <= 0)
        {
            diveDelay -= Time.deltaTime;
            // The dive waits diveDelay, 0.5 s, after tracking ends, then closes on the saved
            // player position at 4.5 units per second.
            if(diveDelay < 0)
            {
                transform.position = Vector3.MoveTowards(transform.position, shipsPosition,Time.deltaTime*4.5f);
            }
            // MoveTowards lands exactly on its target when within one step, so this equality
            // becomes true and re-arms the cycle.
            if(transform.position == shipsPosition)
            {
                diveDelay = 0.5f;
                followTimer = 10;
            }
        }
        if(followTimer > 0)
        {
            // The dive target is refreshed every tracking frame, so the dive aims where the player
            // stood when tracking ended.
            shipsPosition = GameObject.Find("Player").transform.position;
            ghostShipPosition = transform.position;
            // Steps are 1/40 unit per frame, not per second, so at 60 fps the ghost tracks at 1.5
            // units per second.
            float offsetX = Mathf.MoveTowards(transform.position.x, player.transform.position.x, 1 / 40f);
            float offsetY = Mathf.MoveTowards(transform.position.y, 7, 1 / 40f);
            transform.position=new Vector3(offsetX,offsetY,0);
            // Fires only after climbing to y = 7, one yellowBullet per second.
            if(transform.position.y >= 7)
            {
                fireTimer -= Time.deltaTime;
                if (fireTimer <= 0)
                {
                    Instantiate(yellowBullet, transform.position, Quaternion.identity);
                    fireTimer = 1;
                }
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // Matched by the clone's name, so only instantiated objects named Bollet count as player
        // bullets.
        if(other.name == "Bollet(Clone)")
        {
            ghosthealthBar ghostHealth = new ghosthealthBar();
            ghostHealth.GetDamge(PlayerBulletDmg);
            if(ghosthealthBar.healthPoints <= 0)
            {
                Application.LoadLevel(2);
                Destroy(gameObject);
            }
        }

        else if (other.gameObject.name == "Player")
        {
            // Touching the player passes 0.06 to healthbarRecieveDamge on each trigger entry.
            healthBarController healthBar = new healthBarController();
            healthBar.healthbarRecieveDamge(0.06f);
        }
    }
}
