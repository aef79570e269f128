using UnityEngine;

/// <summary>
/// Final level spawner: four wave phases, then the boss.
/// </summary>
public class gamebrain10 : MonoBehaviour 
{
	private float attackTimer;
	//variables
	private int attackCounter;
	//all the ships prefabes ot i could instantiate them
	public GameObject greenShip;
	public GameObject redShip;
	public GameObject speedShip;
	public GameObject tertleShip;
	public GameObject heavyTertleShip;
	public GameObject ghostLevel10;
	void Start()
	{
		attackTimer = 5;
		attackCounter = 0;
		//fill amount is calculated in the ghosthealthbar .cs and it will work but you have to see what it became so yoou know what amount to take
		ghosthealthBar health = new ghosthealthBar();
		health.GetDamge(0.36f);
	}//end of the start method
	void Update()
	{
		attackTimer -= Time.deltaTime;
		//wave attacks
		if(attackTimer <= 0 && attackCounter < 5  && attackCounter >= 0)
		{
			//instantiate ships
			instantiator(greenShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(greenShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(greenShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(greenShip, new Vector3(getRandomX(), 10.5f, 0f));
			//attack counter
			attackCounter++;
			//attack coooldown
			attackTimer = 4;
		}
		else if(attackTimer <= 0 && attackCounter >= 5  && attackCounter < 10)
		{
			//instantiate ships
			instantiator(redShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(tertleShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(redShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(redShip, new Vector3(getRandomX(), 10.5f, 0f));
			//attack counter
			attackCounter++;
			//attack cooldown
			attackTimer = 4;
		}
		else if(attackTimer <= 0 && attackCounter >= 10  && attackCounter < 30)
		{
			//instantiate ships
			instantiator(speedShip, new Vector3(-15f, getRandomY(), 0f));
			instantiator(heavyTertleShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(speedShip, new Vector3(-15f, getRandomY(), 0f));
			//attack counter
			attackCounter++;
			//attack cooldown
			attackTimer = 2;
		}
		else if(attackTimer <= 0 && attackCounter >= 30  && attackCounter < 37)
		{
			//instantiate ships
			instantiator(tertleShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(heavyTertleShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(redShip, new Vector3(getRandomX(), 10.5f, 0f));
			instantiator(heavyTertleShip, new Vector3(getRandomX(), 10.5f, 0f));
			//attack counter
			attackCounter++;
			//attack cooldown
			attackTimer = 4;
		}
		else if(attackCounter == 37)
		{
			//instaniatehte boss
			instantiator(ghostLevel10, new Vector3(0, 12f, 0));
			attackCounter++;
		}
	}//end of the update method
	void instantiator(GameObject ship, Vector3 positioning)
	{
		Instantiate(ship, positioning, Quaternion.identity);
	}//end of the instantiator method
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
