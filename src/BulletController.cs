using UnityEngine;

/// <summary>
/// Player shot that moves along local y at speed units per second and lives for one second.
/// </summary>
public class BulletController : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
        Destroy(gameObject, 1);
        // Mutes the shot's audio when sounds are off; requires an AudioSource on the object.
        destroyedCounterAndExperience.MuteAll(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
        transform.Translate(new Vector3(0, speed * Time.deltaTime,0));
	}
    public void SoundsController()
    {
        if (!destroyedCounterAndExperience.sounds)
        {
            gameObject.GetComponent<AudioSource>().volume = 0;
        }
    }
}
