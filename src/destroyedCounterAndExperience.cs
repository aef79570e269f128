/*
 * Holds the run-wide statics the other scripts share: kill counts, experience, the unlocked level
 * counter and the sound switch. It persists progress through PlayerPrefs. Start resets the per-run
 * counters. In gameplay scenes, where ControlPanl is false, it maps the loaded scene index to a
 * level number, raises levelCounter if that number is higher, and saves. The remaining methods
 * serve UI buttons for pause, menus, muting and quitting, plus helpers that roll pickup chances
 * and mute a new object's audio.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class destroyedCounterAndExperience : MonoBehaviour {
   public static  int greenEnemy;
   public static int allShips;
   public static int terrtleEnemy;
   public static int experiencepoints;
   private int experiencePoints;
   private bool checkMark;
   public bool ControlPanl;
   public static int levelCounter;
    /// <summary>
    /// Starts at 500 until GameStateScript overwrites it from PlayerPrefs.
    /// </summary>
    public static int finalExperiencePoints = 500;
    public static int levelconterAdjust;
    public static  bool sounds=true;
    private Animator pauseMenuAnimator;
  // Use this for initialization
  void Start () {
        // The pause menu is optional here; without an object tagged PauseMenu, pauseMenuAnimator
        // stays unassigned.
        if (GameObject.FindGameObjectWithTag("PauseMenu") != null) {
            pauseMenuAnimator = GameObject.FindGameObjectWithTag("PauseMenu").GetComponent<Animator>();
        }
        ghosthealthBar.healthPoints = 1;
        terrtleEnemy = 0;
        experiencepoints = 0;
        allShips = 0;
        checkMark = true;
        int index = Application.loadedLevel;
        Debug.Log("we are on the level of index of :" + index.ToString());
        Debug.Log("ur counter have the foolowing value of : " + levelCounter.ToString());
        if (!ControlPanl)
        {
            // Scenes 3 to 11 map to level n-1, for example scene 4 gives 3. Scene 1 and every
            // other index, including 2, give 1.
            switch (index)
            {
                case 1:
                    levelconterAdjust = 1;
                    break;
                case 3:
                    levelconterAdjust = 2;
                    break;
                case 4:
                    levelconterAdjust = 3;
                    break;
                case 5:
                    levelconterAdjust = 4;
                    break;
                case 6:
                    levelconterAdjust = 5;
                    break;
                case 7:
                    levelconterAdjust = 6;
                    break;
                case 8:
                    levelconterAdjust = 7;
                    break;
                case 9:
                    levelconterAdjust = 8;
                    break;
                case 10:
                    levelconterAdjust = 9;
                    break;
                case 11:
                    levelconterAdjust = 10;
                    break;
                default:
                    levelconterAdjust = 1;
                    break;
            }
            // levelCounter only rises, so replaying an earlier level keeps it: a counter of 5 in
            // scene 4 stays 5.
            if (levelconterAdjust >= levelCounter)
            {
                levelCounter = levelconterAdjust;
            }
            Debug.Log("the new value of the counter is : " + levelCounter.ToString());
            PlayerPrefs.SetInt("levelCounterVAriable", levelCounter);
            // This saves finalExperiencePoints before this run's experiencepoints are added by
            // ContsExperiencepoints.
            PlayerPrefs.SetInt("experiencePoints",finalExperiencePoints);
            PlayerPrefs.SetInt("levelCompleted",level2Transfer.levelToload);
            PlayerPrefs.Save();
        }
    }

    public void ContsExperiencepoints()
    {
         // Adds this run's points to the saved experience.
         finalExperiencePoints += experiencepoints;
        
    }
    public void MainMenu()
    {
        // timeScale persists across scene loads, so it is restored in case the pause froze it.
        Time.timeScale = 1f;
       
            Application.LoadLevel(0);
        
    }
    public static float healthPickUpsGenerator(float end)
    {
        // Unity's float Range includes both ends, so results span 0 to end inclusive.
        return Random.Range(0f, end);
    }
    public void PauseButton()
    {
        // checkMark true means unpaused. Setting timeScale to 0 makes Time.deltaTime 0, halting
        // every timer and movement above that uses it.
        if (checkMark)
        {
            pauseMenuAnimator.SetBool("IsPaused", true);
            checkMark = false;
            Time.timeScale = 0;
        }
        else
        {
            checkMark = true;
            pauseMenuAnimator.SetBool("IsPaused", false);
            Time.timeScale = 1f;
        }
    }
    public void ExiteButton()
    {
        // Writes the same three keys as Start and OnApplicationQuit before quitting.
        PlayerPrefs.SetInt("levelCounterVAriable", levelCounter);
        PlayerPrefs.SetInt("experiencePoints", finalExperiencePoints);
        PlayerPrefs.SetInt("levelCompleted", level2Transfer.levelToload);
        PlayerPrefs.Save();
        Debug.Log("final exop from script : " + finalExperiencePoints.ToString() + "from variable :" + PlayerPrefs.GetInt("experiencePoints").ToString());
        Debug.Log("final leveltoload from script : " + level2Transfer.levelToload + "from variable :" + PlayerPrefs.GetInt("levelCompleted").ToString());
        Debug.Log("final levelCounter from script : " + levelCounter.ToString() + "from variable :" + PlayerPrefs.GetInt("levelCounterVAriable").ToString());
        Application.Quit();
    }
    public void MissionMapLoad()
    {
        Time.timeScale = 1f;
        // Restores normal time before loading scene 13 so the new scene does not start frozen.
        Application.LoadLevel(13);
    }
    public void MuteAllSounds()
    {
        // Only objects that call MuteAll later see the new value; already-spawned sounds keep
        // their mute state.
        sounds = !sounds;
       
    }
    public static void MuteAll(GameObject audioObject)
    {
        // This only mutes and never unmutes, and it needs an AudioSource on the object.
        if (sounds == false)
        {
            audioObject.GetComponent<AudioSource>().mute = true;
        }
    }
    void OnApplicationQuit()
    {
        // Saves on quit as well, covering exits that bypass ExiteButton.
        PlayerPrefs.SetInt("levelCounterVAriable", levelCounter);
        PlayerPrefs.SetInt("experiencePoints", finalExperiencePoints);
        PlayerPrefs.SetInt("levelCompleted", level2Transfer.levelToload);
        PlayerPrefs.Save();
    }
}
