using UnityEngine;

/// <summary>
/// Full-screen overlay whose alpha moves by fadeDir each GUI pass; starts opaque and fades in.
/// </summary>
public class fading : MonoBehaviour {

	//a texture created 
	public Texture2D fadeOutTexture;
	//the speed of the the fading in and out
	public float fadeSpeed;
	//making the it on top of everything always
	private int drawDepth = -1000;
	//making the picture a whole screen picture so that its not small and then after that make the alpha
	//1 so it would be on top of everything and then it would fade with the speed i desire
	private float alpha = 1.0f;
	//a int where i store which way the fade goes
	private int fadeDir = -1;
	
	/// <summary>
	/// OnGUI runs several times a frame; only the repaint pass moves the fade, so it moves
	/// fadeSpeed per second.
	/// </summary>
	void OnGUI()
	{
		//a method where i make the action to apply after awaking
		if (Event.current.type == EventType.Repaint)
		{
			alpha += (fadeDir * fadeSpeed * Time.deltaTime);
		}
		//to clam the alpha one value to 0 and 1
		alpha = Mathf.Clamp01(alpha);
		//the color of it will be means i will get the color from unity gui and after doing the alpha to 1 its ll be on top of everything
		Color temp = GUI.color;
		// Only alpha changes; red, green and blue stay from the current GUI color.
		GUI.color = new Color(temp.r, temp.g, temp.b, alpha);
		//u need one or else the black or ther picture would be small
		GUI.depth = drawDepth;
		//draw the picture I SPECIFIED Using the alpha
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		
	}//end of the ongui method
	
	//sets the direction of the fade and returns the fade speed
	public float BeginFade(int Direction)
	{
		// -1 fades the overlay out to reveal the scene, 1 fades it back to opaque.
		fadeDir = Direction;
		return (fadeSpeed);
	}//end of void to begin fade
	
	//a void where i call the function that does the fading and the direction of it
	void OnLevelWasLoaded()
	{
		// Every newly loaded scene starts from the current alpha and fades in.
		BeginFade(-1);
	}//to tell it when to fade in or out

}//end of the class
