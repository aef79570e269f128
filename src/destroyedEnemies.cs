/*
 * Fills the score text once at Start with the kill count from allShips and total experience, which
 * is this run's experiencepoints plus the saved finalExperiencePoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroyedEnemies : MonoBehaviour {
    public static string whatShoudIwriteOnText;
	// Use this for initialization
	void Start () {
        int final = destroyedCounterAndExperience.experiencepoints+destroyedCounterAndExperience.finalExperiencePoints;
        Text textNow = gameObject.GetComponent<Text>();
        textNow.text  = "DESTROYED ENEMIES : " + "\n" + destroyedCounterAndExperience.allShips + "\n" + "EXPERIENCE : " + "\n" + final.ToString();
    }
}
