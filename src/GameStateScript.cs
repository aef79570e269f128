/*
 * Restores saved progress at scene start by reading experience, the level to load and the level
 * counter from PlayerPrefs into the static fields other scripts use. It then logs each one beside
 * the stored value. Missing keys read as 0.
 */
using UnityEngine;

public class GameStateScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
        destroyedCounterAndExperience.finalExperiencePoints = PlayerPrefs.GetInt("experiencePoints");
        level2Transfer.levelToload = PlayerPrefs.GetInt("levelCompleted");
        destroyedCounterAndExperience.levelCounter = PlayerPrefs.GetInt("levelCounterVAriable");
        Debug.Log("final exop from script : "+destroyedCounterAndExperience.finalExperiencePoints + "from variable :" + PlayerPrefs.GetInt("experiencePoints"));
        Debug.Log("final leveltoload from script : " + level2Transfer.levelToload +"from variable :" + PlayerPrefs.GetInt("levelCompleted"));
        Debug.Log("final levelCounter from script : " + destroyedCounterAndExperience.levelCounter + "from variable :" + PlayerPrefs.GetInt("levelCounterVAriable"));
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
