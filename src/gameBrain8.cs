/*
 * Runs the level as a timed script: ship waves on a five-second timer, then rocks every half
 * second, then a BatShip every seven seconds, with the boss ghosts added once when that last phase
 * starts.
 */
using UnityEngine;

public class gameBrain8 : MonoBehaviour 
{
	//prefabs
	public GameObject BatShip;
	public GameObject redShip;
	public GameObject laserShip;
	public GameObject Rocks;
	public GameObject ghostlevel6;
	public GameObject ghostlevel3;
	//timer
	private float timer;
	//comonent
	private int AttacksCounter;
	private int rocksCounter;
	private bool isghostAppeared;
	//saveing 
	public GameObject ghostLevel9;
	public bool islevel9;

	void Start()
	{
		// healthPoints is static and outlives a scene, so it is reset to full before any ghost
		// here damages it.
		ghosthealthBar.healthPoints = 1f;
		level2Transfer.levelToload = 10;
		timer = 2;
		AttacksCounter = 0;
		rocksCounter = 0;
		isghostAppeared = false;
	}//end of the start method
	void Update()
	{
		timer -= Time.deltaTime;
		// The counter goes from 0 to 25, so 26 waves come before rocks, and laser ships join waves
		// 4, 8 through 24, six in all.
		if(AttacksCounter <= 25)
		{
			if (timer <= 0)
			{
				Instantiator(BatShip, new Vector3(getRandomX(), 11, 0));
				Instantiator(BatShip, new Vector3(getRandomX(), 11, 0));
				Instantiator(BatShip, new Vector3(getRandomX(), 11, 0));
				Instantiator(redShip, new Vector3(getRandomX(), 11, 0));
				AttacksCounter++;
				if(AttacksCounter % 4 == 0 && AttacksCounter != 0)
				{
					Instantiator(laserShip, new Vector3(getRandomX(), 11, 0));
				}
				timer = 5;
			}
		}
		else if(AttacksCounter > 25 && timer < 0 && rocksCounter <= 50)
		{
			// rocksCounter runs 0 to 50, giving 51 rocks.
			Instantiator(Rocks, new Vector3(getRandomX(), 11, 0));
			timer = 0.5f;
			rocksCounter++;
		}
		else if(timer < 0 && rocksCounter > 50)
		{
			// isghostAppeared spawns the ghosts only once; islevel9 picks ghostLevel9 instead of
			// the level 6 and level 3 pair.
			if(!isghostAppeared && !islevel9)
			{
				Instantiator(ghostlevel6, new Vector3(getRandomX(), 11, 0));
				Instantiator(ghostlevel3, new Vector3(getRandomX(), 11, 0));
				isghostAppeared = true;
			}
			else if(!isghostAppeared && islevel9)
			{
				Instantiator(ghostLevel9, new Vector3(getRandomX(), 11, 0));
				isghostAppeared = true;
			}
			Instantiator(BatShip, new Vector3(getRandomX(), 11, 0));
			timer = 7;
		}
	}//end of update method
	void Instantiator(GameObject ship, Vector3 positioning)
	{
		Instantiate(ship, positioning, Quaternion.identity);
	}//end of the instantieterz method
	float getRandomX()
	{
		// Integer overload, so x is a whole number from -8 to 7.
		return Random.Range(-8, 8);
	}
	float getRandomY()
	{
		return Random.Range(7f, 9.5f);
	}
}//end of the class
