/*
 * Keeps the player's health as a static fraction clamped to 0..1 and copies it onto the Image fill
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthBarController : MonoBehaviour {
	/// <summary>
	/// This is static, so every instance, including ones made with new, changes the same value.
	/// </summary>
	public static float editting;
	public Image healthbar;
	// Use this for initialization
	void Start () {
		editting = 1;
		healthbar.fillAmount = editting;
	}
	
	// Update is called once per frame
	void Update () {
		healthbar.fillAmount = editting;
	}
	public void healthbarRecieveDamge(float damage) {
		editting -= damage;
		if (editting < 0f) {
			editting = 0f;
		}
	}
	public void healthbarRecieveSupport(float support) {
		editting += support;
		if (editting > 1f) {
			editting = 1f;
		}
	}
}
