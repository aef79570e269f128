using UnityEngine;

/// <summary>
/// Boss that loops over four waypoints, fires four bullets a second and ends the level when the
/// shared bar empties.
/// </summary>
public class ghostLevel3 : MonoBehaviour 
{
	//declaring a vector3 array of 4 elements
	//2d
	private Vector3[] pathPoints = new Vector3[4]; 
	//index of the current waypoint
	private int i;
	//makign it so it shouts every 1 second
	private float timer;
	//the yellow bulllet gameObject with the prefab
	public GameObject YellowBulllet;

	public bool islevel8;

	void Start() 
	{
		ghosthealthBar.healthPoints = 1f;
		//since this is the eight level saving it so if i exit and re enter the game i get back where i was
		gameBrain8 brain = new gameBrain8();
		if(!brain.islevel9 && !islevel8)
		{
			level2Transfer.levelToload = 5;
		}
		//determing the path
		pathPoints[0] = new Vector3(8f, 8f, 0);
		pathPoints[1] = new Vector3(-8f, 8f, 0);
		pathPoints[2] = new Vector3(-8f, 6, 0);
		pathPoints[3] = new Vector3(8f, 6, 0);
		//loop
		i = 0;
		//showing the invisible health bar
		ShowGhostHealthBar health = GameObject.FindGameObjectWithTag("uuuppp").GetComponent<ShowGhostHealthBar>();
		health.enabled = true;
		//the timer for bullet fire
		timer = 2f;
	}//end of the start method
	void Update()
	{
		//when the time and the iteration i takes some time off it generates four yellow and the timer is reset 
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			//instnatiating the game object in the four directions N, S, E and, W
			for (int b = 0; b < 4; b++)
			{
				// All four bullets spawn with the same rotation; any spreading depends on the
				// bullet prefab.
				Instantiate(YellowBulllet, transform.position, Quaternion.identity);
			}
			//timer resets
			timer = 1f;
		}
		//moving the ghost game obj towards the paths and in the paths position if it reaches the next one waypooint then i makes i++
		//which iterates it to next waypooint if its the last waypooint then it resets to the 0 waypooint
		transform.position = Vector3.MoveTowards(transform.position, pathPoints[i], 1.5f * Time.deltaTime);
		// Exact equality works because MoveTowards lands exactly on the target when in reach.
		if (transform.position == pathPoints[i])
		{
			i++;
		}
		// Reaching point 3 sends it back to 0, so i never reaches 4 and the array index stays in
		// range.
		if(transform.position == pathPoints[3])
		{
			i = 0;
		}
		//when the the health poits are below zero the ghost gets destroyed and the next scene loads
		if(ghosthealthBar.healthPoints <= 0)
		{
			Destroy(gameObject);
			Application.LoadLevel(2);
		}
	}//end of the update method
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bollet(Clone)") 
		{
			Destroy(other.gameObject);
			ghosthealthBar health = new ghosthealthBar();
			//125 hits to destry it = (1.0f / 0.008f) = 125;
			health.GetDamge(0.008f);
		}
	}//end of the trigger enter method
}//end of the class
