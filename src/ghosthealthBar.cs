using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health bar for the boss fights; health is static so every script and instance shares one value.
/// </summary>
public class ghosthealthBar : MonoBehaviour 
{
	public Image healthline;
	public static float healthPoints = 1f;
	void Start() 
	{
		healthline.fillAmount = healthPoints;
	}//end of the start method
	void Update() 
	{
		healthline.fillAmount = healthPoints;
	}//end of the update method
	public void GetDamge(float dmg)
	{
		// Nothing clamps it, so healthPoints can go below zero; fillAmount clamps the bar at 0.
		healthPoints = healthPoints - dmg;
	}
}//end of the class
