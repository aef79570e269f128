using UnityEngine;

/// <summary>
/// Level spawner: up to 70 green ships at most two alive at once, with speedy ships between, then
/// the ghost.
/// </summary>
public class gameBrain2Script : MonoBehaviour 
{
	//this int is used to control the loop to control the enemy attacks
	private int generatedGreen;
	private float timer;
	private float speedyShipTimer;
	//green prefab
	public GameObject greenship;
	public GameObject speedyShip;
	//int to control the loop also but its different because it increases when the turle stops giving new caues
	//and around 15 but less greenship stays
	public static int destroyedGreanShips;
	public static int speedyDown;
	public GameObject ghostLevel;
	private bool stop;
	public bool islevel2;
	void Start() 
	{
		generatedGreen = 0;
		timer = 1f;
		speedyShipTimer = 3f;
		// Static, so it must be reset here or counts from an earlier scene would block spawning.
		destroyedGreanShips = 0;
		//making some back rounnd enmey attacks in between and random time so its not the same every time
		speedyDown = 0;
		stop = false;
		if(islevel2)
		{
			//save the level 2
			level2Transfer.levelToload = 4;
		}
	}//end of the start method
	void Update()
	{
		destroyedCounterAndExperience.greenEnemy = generatedGreen;
		timer -= Time.deltaTime;
		speedyShipTimer -= Time.deltaTime;
		//if the game loop is below 70 then the game spawms the enemy me desires
		if(generatedGreen < 70)
		{
			//if the timer is done then the ship spawns at random x 10.5y and 0z
			//enemy in the x axis so it looks random
			if(timer <= 0 && destroyedGreanShips < 2)
			{
				Vector3 position1 = new Vector3(getRandomX(), 10.5f, 0);
				Instantiate(greenship, position1, Quaternion.identity);
				generatedGreen++;
				destroyedGreanShips++;
				timer = 1;
			}
		}
		//random enemy attack, which goes on after the 70th green so the ghost's 15 still come
		if(generatedGreen % 5 == 0)
		{
			if(speedyShipTimer <= 0)
			{
				Vector3 position2 = new Vector3(-15f, getRandomY(), 0);
				Instantiate(speedyShip, position2, Quaternion.identity);
				speedyDown++;
				speedyShipTimer = 3;
			}
		}
		// Boss appears once both 55 green and 15 speedy spawns are reached; stop keeps it to one.
		if(generatedGreen >= 55 && speedyDown >= 15)
		{
			if(!stop)
			{
				Instantiate(ghostLevel, transform.position, Quaternion.identity);
				stop = true;
			}
		}
	}//end of update method
	float getRandomX()
	{
		// Integer overload: returns -8 to 7, never 8.
		return Random.Range(-8, 8);
	}
	float getRandomY()
	{
		// Integer overload: returns 7, 8 or 9.
		return Random.Range(7, 10);
	}
	public static void DestroyCount()
	{
		destroyedGreanShips--;
	}
}//end of the class
