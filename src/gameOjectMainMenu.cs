using UnityEngine;

/// <summary>
/// Main menu: loads saved progress and writes it back on exit.
/// </summary>
public class gameOjectMainMenu : MonoBehaviour 
{
	//animators
	Animator CreditPanel;
	Animator optionsPanel;
	void Start()
	{
		// GetInt returns 0 when no key is saved yet.
		destroyedCounterAndExperience.finalExperiencePoints = PlayerPrefs.GetInt("experiencePoints");
		//save game
		level2Transfer.levelToload = PlayerPrefs.GetInt("levelCompleted");
		// Both tagged objects must exist with Animators or Start throws.
		CreditPanel = GameObject.FindGameObjectWithTag("Credits").GetComponent<Animator>();
		optionsPanel = GameObject.FindGameObjectWithTag("Options").GetComponent<Animator>();
	}//end of the start method
	void Update()
	{
		
	}//end of the  update method
	public void newGameIsUp()
	{
		//next scene
		Application.LoadLevel(1);
	}//end of the new game is up method
	public void ExitGame()
	{
		// Progress is written only through this button, so closing the game another way keeps the
		// old save.
		PlayerPrefs.SetInt("experiencePoints", destroyedCounterAndExperience.finalExperiencePoints);
		//saving the game inside unity
		PlayerPrefs.SetInt("levelCompleted", level2Transfer.levelToload);
		PlayerPrefs.Save();//exit the game
		Application.Quit();
	}//end of the exit game button commands
	public void CreditsShowing()
	{
		optionsPanel.SetBool("ShowOptions", false);
		CreditPanel.SetBool("ShowCredits", true);
	}//end of the show credits method
	public void OptionsShowing()
	{
		CreditPanel.SetBool("ShowCredits", false);
		optionsPanel.SetBool("ShowOptions", true);
	}//method for showing the options panel
	public void BackButton()
	{
		optionsPanel.SetBool("ShowOptions", false);
		CreditPanel.SetBool("ShowCredits", false);
	}//end of the back button method
	public void RestAllGame()
	{
		// Clears stored keys; the statics below are reset too so the running session matches.
		PlayerPrefs.DeleteAll();
		level2Transfer.levelToload = 1;
		destroyedCounterAndExperience.levelCounter = 1;
		destroyedCounterAndExperience.finalExperiencePoints = 0;
		destroyedCounterAndExperience.allShips = 0;

	}//end of the reset btn
}//end of the class
