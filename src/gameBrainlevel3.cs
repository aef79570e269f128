using UnityEngine;

/// <summary>
/// Level spawner: greens every 2 seconds, speedy ships on multiples of 5 greens, ghost after 20
/// speedy ships.
/// </summary>
public class gameBrainlevel3 : MonoBehaviour 
{
	private int destroyedGreenShip;
	private int destroyedSpeedShip;
	//time for ships, so its not a sane (not the same afte each ship) instantiation time
	private float generatingGreenCounter;
	private float generatimgSpeedytimer;
	private float generatimgTerrtletimer;
	public GameObject greenShip;
	public GameObject speedShip;
	public GameObject laserShip;
	public GameObject ghostShip;
	//saving level
	private bool generatOneGost;
	public bool islevel3;
	void Start()
	{
		destroyedGreenShip = 0;
		destroyedSpeedShip = 0;
		//2 second till the next green ships are coming
		generatingGreenCounter = 0;
		generatimgSpeedytimer = 2f;
		generatimgTerrtletimer = 2f;
		generatOneGost = false;
		if(islevel3)
		{
			level2Transfer.levelToload = 5;
		}
	}//end of the start method
	void Update()
	{
		if(destroyedSpeedShip < 20)
		{
			//taking time off the timers
			generatingGreenCounter -= Time.deltaTime;
			generatimgSpeedytimer -= Time.deltaTime;
			generatimgTerrtletimer -= Time.deltaTime;
			//generating green ships constantly after 2 seconds after the counter gets off
			if(generatingGreenCounter <= 0)
			{
				//generating the greens in the upper x and a y a random x 10 time
				Instantiate(greenShip, new Vector3(getRandomX(), 10.5f, 0), Quaternion.identity);
				//everytime the green ships instantiate it adds one, it useful for counting the amout of kills youll need i can use to
				//apepear a turle ship or a speedy ship every xth attack
				destroyedGreenShip++;
				//resetting timer after 2 seconds so it genrate it offter going throug the loop for the counter
				generatingGreenCounter = 2f;
			}
			//generating the speedship at around 3-4 + seconds apart of each other
			if(destroyedGreenShip != 0)
			{
				// The count stays a multiple of 5 for two seconds, so up to two speedy ships can
				// come before it changes.
				if((destroyedGreenShip % 5 == 0) && generatimgSpeedytimer < 0)
				{
					Instantiate(speedShip, new Vector3(-15f, getRandomY(), 0f), Quaternion.identity);
					generatimgSpeedytimer = 1.5f;
					destroyedSpeedShip++;
				}
			}
			//a laser ship spawns every 4th speed ship and every 5 seconds with the counter but out of the greens counter so it
			//doesnt mess with the game loop
			if(destroyedSpeedShip % 4 == 0 && generatimgTerrtletimer < 0 && destroyedSpeedShip != 0)
			{
				Instantiate(laserShip, new Vector3(getRandomX(), 10.5f, 0), Quaternion.identity);
				generatimgTerrtletimer = 5f;
			}
		}
		else
		{
			if(!generatOneGost)
			{
				Instantiate(ghostShip, transform.position, Quaternion.identity);
			}
			generatOneGost = true;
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
