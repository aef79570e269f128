using UnityEngine;

/// <summary>
/// Enemy that slides along y = 7 tracking the player's x and fires once a second; above 7 it heads
/// straight for the player.
/// </summary>
public class eenemy6PreBehave : MonoBehaviour 
{
	//gameObject player
	private GameObject player;
	//a yellow bullet so that i could kill the player
	public GameObject yellowBullet;
	//a private variable where i store time
	private float timer;
	//a vector3 storing the distance i wanted from the player in the y axis in a float
	private Vector3 distanceAbove;
	//the enemy health
	private float health;
	// a health adition if the the chance add one, gets destroyed
	//the farther the game goes the chance goes down
	public GameObject healthAddition;
	void Start()
	{
		// Found by the exact object name "Player"; Update assumes it exists.
		player = GameObject.Find("Player");
		timer = 1f;
		distanceAbove = new Vector3(transform.position.x, transform.position.y + 4f, 0);
		health = 10;
	}//end of the start method
	void Update()
	{
		//when the timer is below zero the enemy shoots a yellow forward but before that it resests the timer
		timer -= Time.deltaTime; 
		//if above then at 7 on the y axis the enemy moevs x toward the player x
		if(transform.position.y <= 7)
		{
			//we move the enemy in the x axis
			float x = Mathf.MoveTowards(transform.position.x, player.transform.position.x, Time.deltaTime);
			// Snaps y to exactly 7, so once at or below 7 the ship stays on that line.
			transform.position = new Vector3(x, 7f, 0);
		}
		//when the enemy is above that it moves towards the player to destroy him
		else if (transform.position.y > 7f)
		{
			// Above 7 it closes on the player at 1.5 units per second in all axes.
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 1.5f * Time.deltaTime);
		}
		// Fires one bullet per second; the timer is reset before spawning so the rate is fixed.
		if(timer < 0)
		{
			timer = 1f;
			Instantiate(yellowBullet, transform.position, Quaternion.identity);
		}
	}//end of update method
	/// <summary>
	/// Public so other scripts can apply damage; 10 health at 2.5 per bullet takes four hits.
	/// </summary>
	public void RecieveDamge(float dmg)
	{
		health = health - dmg;
		//when the health is below zero the code does the experience and the generation of health points
		//scripts and deseroys the enemy too
		
		if (health <= 0)
		{
				//taking one from the allowed ships varibale to spawn new ones
			SimpleGameBrain.allowedShips--;
			//ships equals the other variable just in case i need the allowed ships one
			gameBrain2Script.DestroyCount();
			// Destroy is deferred to the end of the frame, so the pickup below still spawns at
			// this ship's position.
			Destroy(gameObject);
			// Pickup chance argument 5; a result below 1 spawns one.
			CreateHealth(5);
			//experience
			destroyedCounterAndExperience.allShips++;
			destroyedCounterAndExperience.experiencepoints += 3;
		}
	}//end of the recieve damge method
	private void CreateHealth(float end)
	{
		float roll = destroyedCounterAndExperience.healthPickUpsGenerator(end);
		if (roll < 1)
		{
			Instantiate(healthAddition, transform.position, Quaternion.identity);
		}
	}
	/// <summary>
	/// Only clones of the prefab named "Bollet" count as player bullets; renaming that prefab stops
	/// all damage.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Bollet(Clone)")
		{
			Destroy(other.gameObject);
			RecieveDamge(2.5f);
		}
	}//end of the trigger enter method
}//end of the class
