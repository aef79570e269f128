using UnityEngine;

/// <summary>
/// Same behaviour as eenemy6PreBehave but tracks x at 1.5 units per second and takes 5 per bullet.
/// </summary>
public class enemy4Controller : MonoBehaviour 
{
	//gameObject player
	private GameObject player;
	//game obect bullet yellow that i used to fire 
	public GameObject yellowBullet;
	public GameObject healthAddition;
	//a private variable where i store time
	private float timer;
	//a vector3 storing the distance i wanted from the player in the y axis in a float
	private Vector3 distanceAbove;
	//the enemy health
	private float health;
	/// <summary>
	/// Health 10 at 5 per bullet takes two hits.
	/// </summary>
	void Start()
	{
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
			float x = Mathf.MoveTowards(transform.position.x, player.transform.position.x, 1.5f * Time.deltaTime);
			// Holding y at 7 keeps the ship on the line once it reaches it.
			transform.position = new Vector3(x, 7f, 0);
		}
		//when the enemy is above that it moves towards the player to destroy him
		else if (transform.position.y > 7f)
		{
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 1.5f * Time.deltaTime);
		}
		// The strict < 0 means the first shot comes just after one second.
		if(timer < 0)
		{
			timer = 1f;
			//instantiate a yellow bullet
			Instantiate(yellowBullet, transform.position, Quaternion.identity);
		}
	}//end of update method
	/// <summary>
	/// Decrements SimpleGameBrain and gameBrain2Script counters so their spawners may release more
	/// ships.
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
			Destroy(gameObject);
			// Pickup chance argument 10 here against 5 in eenemy6PreBehave.
			CreateHealth(10);
			//experience
			destroyedCounterAndExperience.allShips++;
			destroyedCounterAndExperience.experiencepoints++;
		}
	}//end of the recieve damge method
	void OnTriggerEnter(Collider other)
	{
		//if a player bullet hits the enemy prefab then the bullet gets destroyed
		//and the enemy receives damage 
		if(other.gameObject.name == "Bollet(Clone)")
		{
			Destroy(other.gameObject);
			RecieveDamge(5f);
		}
	}//end of the trigger enter method
	private void CreateHealth(float end)
	{
		float roll = destroyedCounterAndExperience.healthPickUpsGenerator(end);
		if (roll < 1)
		{
			Instantiate(healthAddition, transform.position, Quaternion.identity);
		}
	}
}//end of the class
