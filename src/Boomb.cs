/*
 * Counts down four seconds after spawning, then spawns ghostLaserWeapon 1.5 units below itself.
 * The object destroys itself at eight seconds, so the 20-second reset never fires again.
 */
using UnityEngine;

public class Boomb : MonoBehaviour {
    private float timer;
    public GameObject ghostLaserWeapon;
    // Use this for initialization
    void Start () {
        timer = 4;
        Destroy(gameObject, 8);
	}
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        Vector3 towardsGhostPosition = new Vector3(transform.position.x, transform.position.y-1.5f, 0);
        if(timer <= 0)
        {
            Instantiate(ghostLaserWeapon,towardsGhostPosition, Quaternion.identity);
            timer = 20;
        }
	}
}
