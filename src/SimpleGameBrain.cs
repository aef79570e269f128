/*
 * Spawns the early level: a green enemy every three seconds while allowedShips is at most 1 and
 * fewer than 26 have spawned, or every three seconds regardless when isLevel5 is set. After 20
 * spawns it adds ten volleys of three rocks, and after 25 it spawns Level1Ghost once. It loads
 * scene 2 when ghost health reaches zero or after more than 30 spawns.
 */
using UnityEngine;

public class SimpleGameBrain : MonoBehaviour {

    private float generateEnemyTimer;
    public GameObject enemy4;
    public GameObject Level1Ghost;
    public GameObject Rocks;
    public static int allowedShips;
    private int generatedGreen;
    private bool stop;
    private bool stopGeneratingRocks;
    public bool isLevel5;
    private int rocksNumber;
    // Use this for initialization
    void Start () {
        generatedGreen = 0;
        generateEnemyTimer = 2;
        // Static count of live ships; green and red ships decrement it when destroyed.
        allowedShips = 0;
        stop = false;
        stopGeneratingRocks = false;
        rocksNumber = 1;
        if (isLevel5 == false)
        {
            // Outside level 5, the next level to load is set to 1.
            level2Transfer.levelToload = 1;
            Debug.Log(level2Transfer.levelToload.ToString());
        }
    }
	
	// Update is called once per frame
	void Update () {
        generateEnemyTimer -= Time.deltaTime;

        // && binds tighter than ||, so this reads as (timer, ship cap and green count) or
        // (isLevel5 and timer), and level 5 ignores both caps.
        if(((generateEnemyTimer < 0) && (allowedShips <= 1)&&(generatedGreen <26))||(isLevel5) && (generateEnemyTimer<0))
        {
            generateEnemyTimer = 3;
            allowedShips++;
            Instantiate(enemy4, new Vector3(getRandom(), 10.5f, 0f), Quaternion.identity);
            generatedGreen++;
        }
        // rocksNumber runs from 1 to 10, giving ten volleys. Each sets the shared timer to 0.5 s,
        // which also delays the next green spawn.
        if ((generatedGreen > 20) && (rocksNumber <= 10) && (generateEnemyTimer < 0))
        {
            Instantiate(Rocks, new Vector3(getRandom(), 11f, 0f), Quaternion.identity);
            Instantiate(Rocks, new Vector3(getRandom(), 11f, 0f), Quaternion.identity);
            Instantiate(Rocks, new Vector3(getRandom(), 11f, 0f), Quaternion.identity);
            rocksNumber++;
            generateEnemyTimer = 0.5f;
        }
        if ((generatedGreen >= 25) && (stop == false) && (Level1Ghost != null))
        {
            stop = true;
            Instantiate(Level1Ghost, new Vector3(0, 11, 0), Quaternion.identity);
        }
        if(ghosthealthBar.healthPoints <= 0)
        {
            Application.LoadLevel(2);
        }
        // Passing 30 needs isLevel5, since the other branch stops at 26. It then sets levelToload
        // to 7 before loading scene 2.
        if(generatedGreen > 30)
        {
            level2Transfer.levelToload = 7;
            Application.LoadLevel(2);
        }
	}
    private float getRandom()
    {
        return Random.Range(-8, 8);
    }
}
