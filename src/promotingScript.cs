using UnityEngine;
using UnityEngine.UI;

public class promotingScript : MonoBehaviour {
	public GameObject reliefer1;
	int experiencePoints;
	Transform playerPosition;
	// Use this for initialization
	void Start () {
		// Helper appears only past 250 experience; from 450 it gets a 1 s timer instead of 3 s.
		experiencePoints = destroyedCounterAndExperience.finalExperiencePoints;
		if (experiencePoints > 250 && experiencePoints < 450) {
			GameObject helper = Instantiate(reliefer1, transform.position, Quaternion.identity);
			// true keeps its world position, so it sits at this object and moves with it.
			helper.transform.SetParent(gameObject.transform, true);
			ReleiferScript.timer = 3f;
		} 
		if (experiencePoints >= 450) {
			GameObject helper = Instantiate(reliefer1, transform.position, Quaternion.identity);
			helper.transform.SetParent(gameObject.transform, true);
			ReleiferScript.timer = 1f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
