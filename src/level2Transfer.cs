/*
 * Scene-change handlers built on static progress counters. Continuing adds this level's experience
 * to the total and then loads levelToload. Restarting clears the counters first.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2Transfer : MonoBehaviour {
    public static int levelToload = 1;
    
    public void loadTheLevel() {
		destroyedCounterAndExperience.finalExperiencePoints += destroyedCounterAndExperience.experiencepoints;
		Application.LoadLevel(level2Transfer.levelToload);
    }
	public void RestartTheLevel() {
		destroyedCounterAndExperience.allShips = 0;
		destroyedCounterAndExperience.experiencepoints = 0;
		int level = destroyedCounterAndExperience.levelconterAdjust;
		// Level 1 loads scene 1, and any other value loads the scene one higher, so 4 loads scene
		// 5.
		if (level == 1) {
			Application.LoadLevel(level);
		} else {
			Application.LoadLevel(level + 1);
		}

	}
	public void MainMenu() {
		Application.LoadLevel(0);
	}
}
