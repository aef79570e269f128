using UnityEngine;

/// <summary>
/// Boss that patrols between two points, fires every 1.5 seconds and drops a bomb every 6 to 9
/// seconds.
/// </summary>
public class ghostLevel7Behave : MonoBehaviour 
{
	//boomb gameObject
	public GameObject Boomb;
	//timer
	private float boombTimer;
	private float fireBollets;
	private int i;
	//yellow gameObject
	public GameObject yelloBullet;
	//vector 2 holding the paths he goes
	private Vector3[] paths = new Vector3[2];
	void Start() 
	{
		level2Transfer.levelToload = 9;
		// Clears the level 6 spawner's support ghost flag.
		GameBrainLevel6.supportGhost = false;
		//showing the health bar
		ShowGhostHealthBar showHealthBar = GameObject.FindGameObjectWithTag("uuuppp").GetComponent<ShowGhostHealthBar>();
		showHealthBar.enabled = true;
		i = 0;
		fireBollets = 4;
		boombTimer = 10;
		paths[0] = new Vector3(8f, 6.5f, 0);
		paths[1] = new Vector3(-8f, 6.5f, 0);
	}//end of the start method
	void Update()
	{
		//reseets two different timeSs
		fireBollets -= Time.deltaTime;
		boombTimer -= Time.deltaTime;
		// At 4 units per second one 16-unit leg takes 4 seconds.
		transform.position = Vector3.MoveTowards(transform.position, paths[i], 4f * Time.deltaTime);
		//using iteration to substitute two values and toggle between two waypoints
		if(transform.position == paths[0])
		{
			i = 1;
		}
		if(transform.position == paths[1])
		{
			i = 0;
		}
		//if the timers are 0 than it creates bullets and toggles another timer in this case a boomb for a different attack
		if(fireBollets <= 0)
		{
			Instantiate(yelloBullet, transform.position, Quaternion.identity);
			fireBollets = 1.5f;
		}
		if(boombTimer < 0)
		{
			Instantiate(Boomb, transform.position, Quaternion.identity);
			boombTimer = randomTimer();
		}
	}//end of the update method
	float randomTimer()
	{
		// Integer overload: 6 to 9 seconds, never 10.
		return Random.Range(6, 10);
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Bollet(Clone)")
		{
			//hitting it 200 hits to destroy it with the same bullet time
			ghosthealthBar ghostHealth = new ghosthealthBar();
			ghostHealth.GetDamge(0.005f);
			Destroy(other.gameObject);
		}
		// Checked only on trigger entry, so the level ends on the next collision after health
		// empties.
		if(ghosthealthBar.healthPoints <= 0f)
		{
			//when hes gone loading the next level
			Application.LoadLevel(2);
			Destroy(gameObject);
		}
	}//end of the trigger enter method
}//end of the class
