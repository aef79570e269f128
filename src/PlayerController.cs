/*
 * Moves the player horizontally from the Horizontal axis, clamped to x between -9 and 9. It fires
 * a bullet every quarter second after a half-second start. Yellow bullets that touch it are
 * destroyed and passed to the health bar as damage. Once healthBarController.editting drops to 0
 * or below, the GameOver scene loads.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    public float speed;
    private float FireTimer;
    public GameObject bullet;
    healthBarController healthBar = new healthBarController();
    // Use this for initialization
    void Start () {
        FireTimer = 0.5f;
    }

    // Update is called once per frame
    void Update () {
        this.FireTimer -= Time.deltaTime;
        PlayerBarriers();
        transform.Translate(new Vector3(Input.GetAxis("Horizontal") * speed * Time.deltaTime, 0, 0));
        if (FireTimer <= 0)
        {
            Instantiate(bullet, transform.position, Quaternion.identity);
            FireTimer = 0.25f;
        }
        Destroyplayer();
    }
    private void PlayerBarriers()
    {
        if (transform.position.x>9)
        {
            // Clamping also resets y and z to 0, keeping the player on the x axis.
            transform.position = new Vector3(9, 0, 0);
        }else if(transform.position.x < -9)
        {
            transform.position = new Vector3(-9, 0, 0);
        }
    }
    private void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "YelloBullet(Clone)")
        {
            Destroy(other.gameObject);
            healthBar.healthbarRecieveDamge(0.05f);
        }

    }
    public void Destroyplayer()
    {
        if (healthBarController.editting <= 0)
        {
            Application.LoadLevel("GameOver");
        }
    }
}
