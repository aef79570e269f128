using UnityEngine;

/// <summary>
/// Drops a red enemy from y=11 first after 5 seconds, then every 7.
/// </summary>
public class RedEnemy6Generator : MonoBehaviour {
    public GameObject redEnemy6;
    private float redTimer;

	// Use this for initialization
	void Start () {
        redTimer = 5;
	}
	
	// Update is called once per frame
	void Update () {
        redTimer -= Time.deltaTime;
        if (redTimer < 0)
        {
            Instantiate(redEnemy6, new Vector3(getRandomX(), 11f, 0f), Quaternion.identity);
            redTimer = 7;
        }
	}
    private float getRandomX()
    {
        return Random.Range(-8, 8);
    }
}
