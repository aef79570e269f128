using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves along its local y axis at speedy units per second; negative values move down.
/// </summary>
public class launch : MonoBehaviour {
    public float speedy;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.Translate(new Vector3(0, speedy * Time.deltaTime, 0));
	}
}
