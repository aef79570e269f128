using UnityEngine;

/// <summary>
/// Drops a rock from y=11 every 2 seconds while a prefab is assigned.
/// </summary>
public class Rocksgenerat : MonoBehaviour {
    public GameObject rock;
    private float timer =2;
    // Use this for initialization
    void Start () {
        timer = 2;
	}
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if ((timer <= 0) &&(rock!=null))
        {
            Instantiate(rock, new Vector3(getRandomX(), 11f, 0f), Quaternion.identity);
            timer = 2;
        }
    }
    private float getRandomX()
    {
        return Random.Range(-8, 8);
    }
}
