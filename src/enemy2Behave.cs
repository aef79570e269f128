using UnityEngine;

/// <summary>
/// Laser enemy: drops fast until it is between 6 and 7 units above the player, then crawls and
/// holds a laser.
/// </summary>
public class enemy2Behave : MonoBehaviour 
{
	// a gamobject named player
	private GameObject player;
	//a laser gameobject fired from this ship
	public GameObject laserWeapon;
	//vector3 position of the player
	private Vector3 playerposition;
	//bool to know if its ok to fire the laser
	private bool canFireLaser;
	//the object of the laser instantiated so it could be destroyed 
	private GameObject laserGameObj;
	//the ship health
	public float health;
	//a health addition pickup created when this ship  is destroyed
	public GameObject healthAddition;
	/// <summary>
	/// Removed after 11 seconds whether or not it was killed.
	/// </summary>
	void Start() 
	{
		//destroy the object after 11 seconds to not take up space when i dont need that ship
		Destroy(gameObject, 11f);
		//find the player so i dont have to bring him in the inspector from the hierarchy
		player = GameObject.Find("Player");
		//set the player position when i spawn the ship
		playerposition = player.transform.position;
		// Guards the laser so only one is created during the whole pass through the firing band.
		canFireLaser = true;
	}//end of the start method
	void Update()
	{
		//make a float to store the distance between the enemy and the player in the y axis
		float dis = transform.position.y - player.transform.position.y;
		//if the position of the enemy in the y axis is between 7 and 6 then the enemy fires the laser
		if((dis < 7f) && (dis > 6f))
		{
			//if canFireLaser is true then fire the laser  the laser is a child of the ship so it moves along with it but the it gets destroyed when the ship is out of the screen
			if(canFireLaser) 
			{
				//instantiate game object of the laser gameobj so i could destroy it
				laserGameObj = Instantiate(laserWeapon, transform.position, Quaternion.identity);

			}
			// Cleared after the first firing frame, so leaving and re-entering the band never
			// refires.
			canFireLaser = false;
			// Crawls at 0.2 units per second while firing versus 5 outside the band.
			transform.Translate(0f, -0.2f * Time.deltaTime, 0f);
		}
		else
		{
			//else the laser gets destroyed
			Destroy(laserGameObj);
			// Destroying a null laser before it fires is harmless, so this runs every frame
			// outside the band.
			transform.Translate(0, -5f * Time.deltaTime,0);
		}
	}//end of update method
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Bollet(Clone)")
		{
			Destroy(other.gameObject);
			CalculateHealth(5f);
		}
	}
	/// <summary>
	/// Two 5-point hits kill a ship with 10 health.
	/// </summary>
	void CalculateHealth(float dmg)
	{
		//twp hits to destory the ship
		health = health - dmg;
		if(health <= 0)
		{
			destroyedCounterAndExperience.terrtleEnemy++;
			// The laser is removed with the ship so it does not float on by itself.
			Destroy(laserGameObj);
			Destroy(gameObject);
			destroyedCounterAndExperience.allShips++;
			destroyedCounterAndExperience.experiencepoints += 2;
			CreateHealth(6f);
		}
	}
	private void CreateHealth(float end)
	{
		float roll = destroyedCounterAndExperience.healthPickUpsGenerator(end);
		if (roll < 1)
		{
			Instantiate(healthAddition, transform.position, Quaternion.identity);
		}
	}
}//end of the class
