using UnityEngine;

/// <summary>
/// Level spawner: greens every 2 seconds, speedy ships on multiples of 5 greens, ghost after 20
/// speedy ships.
/// </summary>
public class gameBrainlevel3 : MonoBehaviour 
{
	private int generatedGreenShips;
	private int generatedSpeedShips;
	//time for ships, so its not a sane (not the same afte each ship) instantiation time
	private float generatingGreenTimer;
	private float generatingSpeedyTimer;
	private float generatingTerrtleTimer;
	public GameObject greenShip;
	public GameObject speedShip;
	public GameObject laserShip;
	public GameObject ghostShip;
	//saving level
	private bool generatedOneGhost;
	public bool islevel3;
	void Start()
	{
		generatedGreenShips = 0;
		generatedSpeedShips = 0;
		//2 second till the next green ships are coming
		generatingGreenTimer = 0;
		generatingSpeedyTimer = 2f;
		generatingTerrtleTimer = 2f;
		generatedOneGhost = false;
		if(islevel3)
		{
			level2Transfer.levelToload = 5;
		}
	}//end of the start method
	void Update()
	{
		if(generatedSpeedShips < 20)
		{
			//taking time off the timers
			generatingGreenTimer -= Time.deltaTime;
			generatingSpeedyTimer -= Time.deltaTime;
			generatingTerrtleTimer -= Time.deltaTime;
			//generating green ships constantly after 2 seconds after the counter gets off
			if(generatingGreenTimer <= 0)
			{
				//generating the greens in the upper x and a y a random x 10 time
				Instantiate(greenShip, new Vector3(getRandomX(), 10.5f, 0), Quaternion.identity);
				//everytime the green ships instantiate it adds one, it useful for counting the amout of kills youll need i can use to
				//apepear a turle ship or a speedy ship every xth attack
				generatedGreenShips++;
				//resetting timer after 2 seconds so it genrate it offter going throug the loop for the counter
				generatingGreenTimer = 2f;
			}
			//generating the speedship at around 3-4 + seconds apart of each other
			if(generatedGreenShips != 0)
			{
				// The count stays a multiple of 5 for two seconds, so up to two speedy ships can
				// come before it changes.
				if((generatedGreenShips % 5 == 0) && generatingSpeedyTimer < 0)
				{
					Instantiate(speedShip, new Vector3(-15f, getRandomY(), 0f), Quaternion.identity);
					generatingSpeedyTimer = 1.5f;
					generatedSpeedShips++;
				}
			}
			//a laser ship spawns every 4th speed ship and every 5 seconds with the counter but out of the greens counter so it
			//doesnt mess with the game loop
			if(generatedSpeedShips % 4 == 0 && generatingTerrtleTimer < 0 && generatedSpeedShips != 0)
			{
				Instantiate(laserShip, new Vector3(getRandomX(), 10.5f, 0), Quaternion.identity);
				generatingTerrtleTimer = 5f;
			}
		}
		else
		{
			if(!generatedOneGhost)
			{
				Instantiate(ghostShip, transform.position, Quaternion.identity);
			}
			generatedOneGhost = true;
		}
	}//end of update method
	float getRandomX()
	{
		return Random.Range(-8, 8);
	}
	float getRandomY()
	{
		// Float overload: y between 7 and 9.5.
		return Random.Range(7f, 9.5f);
	}
}//end of the class
