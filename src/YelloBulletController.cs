/*
 * Flies at 15 units per second to the spot the player held when it spawned, then destroys itself
 * on arrival, so it never homes in. Start mutes its AudioSource when sounds are off, as
 * SoundsController also does.
 */
using UnityEngine;

public class YelloBulletController : MonoBehaviour {
    public GameObject Player;
    private Vector3 playerPosition;
    private Vector3 prePosition;
    // Use this for initialization
    void Start () {
        destroyedCounterAndExperience.MuteAll(gameObject);
        Player = GameObject.Find("Player");
        playerPosition = Player.transform.position;
        prePosition = playerPosition;
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = Vector3.MoveTowards(transform.position, prePosition, Time.deltaTime * 15);
        if(transform.position == prePosition)
        {
            Destroy(gameObject);
        }
	}
    public void SoundsController()
    {
        if (!destroyedCounterAndExperience.sounds)
        {
            gameObject.GetComponent<AudioSource>().mute = true;
        }
    }
}
