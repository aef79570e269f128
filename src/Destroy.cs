using UnityEngine;

/// <summary>
/// Removes its object 3 seconds after any trigger contact.
/// </summary>
public class Destroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter()
    {
        Destroy(gameObject, 3);
    }
}
