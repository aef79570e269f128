/*
 * Backs one level button whose Text holds its number. Start sets the parent Image's alpha to 0.8
 * when that number is above the unlocked levelCounter. LoadMe opens level 1 as scene 1, and any
 * unlocked level n as scene n+1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadALevel : MonoBehaviour {
    public Text levels;
	// Use this for initialization
	void Start () {
        int value= int.Parse(levels.text);
        if(value> destroyedCounterAndExperience.levelCounter)
        {
            Color tempAlpha = gameObject.GetComponentInParent<Image>().color;
            tempAlpha.a = 0.8f;
            gameObject.GetComponentInParent<Image>().color = tempAlpha;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void LoadMe()
    {
        int value = int.Parse(levels.text);
        if (value == 1)
        {
            Application.LoadLevel(1);
        }
        else if (value <= destroyedCounterAndExperience.levelCounter)
        {
            // For example, level 3 opens scene 4, matching the scene-to-level table in
            // destroyedCounterAndExperience.Start.
            Application.LoadLevel(value + 1);
        }
    }
    public void MainMenu()
    {
        Application.LoadLevel(0);
    }
}
