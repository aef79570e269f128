using UnityEngine;

public class ReleiferScript : MonoBehaviour {
    public GameObject redBullet;
    private float variableTimer;
    /// <summary>
    /// Static interval shared by every instance; instances read it at start and after each shot.
    /// </summary>
    public static float timer = 1.5f;
	// Use this for initialization
	void Start () {
        variableTimer = timer;
	}
	
	// Update is called once per frame
	void Update () {
        variableTimer -= Time.deltaTime;
        if (variableTimer <= 0)
        {
            Instantiate(redBullet, transform.position, Quaternion.identity);
            variableTimer = timer;
        }
    }
}
