using UnityEngine;

/// <summary>
/// Slides the ghost health bar to top centre, 10 pixels below the screen top, at 20 pixels per
/// second.
/// </summary>
public class ShowGhostHealthBar : MonoBehaviour {
    RectTransform myTransform;
	// Use this for initialization
	void Start () {
        myTransform = GetComponent<RectTransform>();
		
	}
	
	// Update is called once per frame
	void Update () {

        myTransform.position= Vector3.MoveTowards(myTransform.position, new Vector3(Screen.width/2,Screen.height-10,0),20*Time.deltaTime) ;
	}
}
