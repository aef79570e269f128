/*
 * Runs a wave-spawning level: a laser ship drops from the top every four seconds while
 * supportGhost is true, and the count of those ships decides when speed ships and rock volleys
 * appear. Once destroyedCounterAndExperience.terrtleEnemy exceeds 30, ordinary spawning stops.
 * ghostLevel6 then spawns once at full ghost health, and a second time when that health falls to
 * 0.2, unless Islevel7 is set. Start resets the shared statics it reads before any of this runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameBrainLevel6 : MonoBehaviour {
    private float laserShipsTimer;
    private float speedGenerateTimer;
    private float rocksGenerateTimer;
    private int laserShipsCounter;
    public GameObject laserShip;
    public GameObject speedShip;
    public GameObject Rocks;
    public GameObject ghostLevel6;
    private bool stop;
    public bool Islevel7;
    /// <summary>
    /// Public and static; laser ships spawn only while it is true, and Start sets it to true.
    /// </summary>
    public static bool supportGhost;
    private bool stop2;

    // Use this for initialization
    void Start () {
        // Records 8 in level2Transfer.levelToload, which destroyedCounterAndExperience later saves
        // under the levelCompleted key.
        level2Transfer.levelToload = 8;
        this.laserShipsTimer = 4;
        speedGenerateTimer = 3;
        rocksGenerateTimer = 3;
        laserShipsCounter = 0;
        stop = false;
        supportGhost = true;
        // Ghost health starts at 1 here, and the first ghost below spawns only while it is exactly
        // 1.
        ghosthealthBar.healthPoints = 1;
        stop2 = true;
    }
	
	// Update is called once per frame
	void Update () {
        laserShipsTimer -= Time.deltaTime;
        if ((laserShipsTimer <= 0) && (laserShip != null) && (supportGhost == true))
        {
            Instantiate(laserShip, new Vector3(getRandomX(), 10.5f, 0f), Quaternion.identity);
            laserShipsTimer = 4;
            laserShipsCounter++;
        }
        if (destroyedCounterAndExperience.terrtleEnemy <= 30)
        {
            speedGenerateTimer -= Time.deltaTime;
            rocksGenerateTimer -= Time.deltaTime;
            // Speed ships come only when the laser-ship count is a nonzero multiple of four, for
            // example after ships 4, 8 and 12, and at most once per 3 seconds.
            if ((laserShipsCounter != 0) && (laserShipsCounter % 4 == 0) && (speedGenerateTimer <= 0))
            {
                Instantiate(speedShip, new Vector3(-15, getRandomY(), 0), Quaternion.identity);
                speedGenerateTimer = 3;
            }
            // After more than 15 laser ships, every 2 seconds adds two rocks and an extra laser
            // ship at random x positions.
            if ((laserShipsCounter > 15) && (Rocks != null) && (rocksGenerateTimer <= 0))
            {
                Instantiate(Rocks, new Vector3(getRandomX(), 10.5f, 0f), Quaternion.identity);
                Instantiate(Rocks, new Vector3(getRandomX(), 10.5f, 0f), Quaternion.identity);
                Instantiate(laserShip, new Vector3(getRandomX(), 10.5f, 0f), Quaternion.identity);
                rocksGenerateTimer = 2;

            }
        }
        else if((destroyedCounterAndExperience.terrtleEnemy > 29) &&(ghostLevel6 != null))
        {
            if ((stop == false) && (ghosthealthBar.healthPoints == 1))
            {
                Instantiate(ghostLevel6, new Vector3(getRandomX(), 11, 0f), Quaternion.identity);
                stop = true;
            }
            // stop2 limits this second ghostLevel6 spawn to one, triggered once ghost health is
            // 0.2 or lower.
            if ((stop2 == true) && (ghosthealthBar.healthPoints <= 0.2) && (Islevel7 == false))
            {
                Instantiate(ghostLevel6, new Vector3(getRandomX(), 11, 0f), Quaternion.identity);
                stop2 = false ;
            }

        }
    }
    private float getRandomX()
    {
        // The int overload of Random.Range excludes its upper bound, so x is a whole number from
        // -8 to 7.
        return Random.Range(-8, 8);
    }
    private float getRandomY()
    {
        return Random.Range(7f, 9.5f);
    }
}
