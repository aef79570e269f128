using UnityEngine;

/// <summary>
/// Rocket that falls at 7 units per second for up to 4 seconds.
/// </summary>
public class RocketsBehavior : MonoBehaviour {
    private float speed;
    private float health;
    // Use this for initialization
    void Start () {
        health = 10;
        speed = 7;
        Destroy(gameObject, 4);
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(new Vector3(0, -speed * Time.deltaTime, 0));
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            Destroy(gameObject);
            healthBarController healthBar = new healthBarController();

            healthBar.healthbarRecieveDamge(0.02f);
        }
        else if (other.gameObject.name == "Bollet(Clone)")
        {
            Destroy(other.gameObject);
            // Each hit removes 5 of 10 health, so two hits destroy it.
            CalculateHealth(5);
        }
    }
    void CalculateHealth(float dmg)
    {
        health -= dmg;
        if (health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
