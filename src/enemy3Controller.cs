using UnityEngine;

/// <summary>
/// Enemy that descends to the firing zone and then advances on the player while shooting.
/// </summary>
public class enemy3Controller : MonoBehaviour 
{
	//healtaddition prefab
	public GameObject healthAddition;
	//gameObject player
	private GameObject player;
	//yellow bullet so that it could shoot
	public GameObject yellowBullet;
	//a private time float variable
	private float timer;
	//the enemy health
	private int health;
	/// <summary>
	/// Lifetime of 4 seconds limits how long it can pursue.
	/// </summary>
	void Start() 
	{
		//destory the gameOject after 4 seconds in case it doesnt hit the collider
		Destroy(gameObject, 4f);
		//find the player
		player = GameObject.Find("Player");
		timer = 1f;
		health = 15;
	}//end of the start method
	void Update() 
	{
		//when the timer that i set to ref;oad every second passes then the ship shoots a bullet
		timer -= Time.deltaTime;
		// Below or at y = 7 it only drops; shooting and chasing happen only above 7.
		if(transform.position.y <= 7)
		{
			//moves the ship into the grid on the y axis
			transform.Translate(new Vector3(0f, -5f * Time.deltaTime,0f));
		}
		else
		{
			//makes the ship shoot a yellow 
			if(timer <= 0)
			{
				timer = 1f;
				Instantiate(yellowBullet, transform.position, Quaternion.identity);
			}
			//very slowly moves forward towards the player
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 3 * Time.deltaTime);
		}
	}//end of the update method
	void OnTriggerEnter(Collider other)
	{
		
		if(other.gameObject.name == "Player")
		{
			// A MonoBehaviour created with new has no GameObject; this only works if
			// healthbarRecieveDamge touches static state.
			healthBarController healthbar = new healthBarController();
			healthbar.healthbarRecieveDamge(0.05f);
			Destroy(gameObject);
		}
		if(other.gameObject.name == "Bollet(Clone)")
		{
			Destroy(other.gameObject);
			// 15 health at 5 per bullet needs three hits.
			health = health - 5;
			CheckForMyHealth();
		}
	}//end of the onTriggerEnter method
	private void CheckForMyHealth()
	{
		if(health <= 0)
		{
			Destroy(gameObject);
			CreateHealth(4);
			destroyedCounterAndExperience.allShips++;
			destroyedCounterAndExperience.experiencepoints++;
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
