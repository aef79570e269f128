/*
 * Moves the object sideways at speed units per second while a direction flag is set. The public
 * toggle methods flip those flags.
 */
using UnityEngine;

public class playerToutchButtons : MonoBehaviour {
    public bool moveRight;
    public bool moveLeft;
    public float speed = 5f;
 	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (moveRight) {
            MoveToRight();
            
        }
        if (moveLeft) {
            MoveToLeft();
           
        }
      
        
	}
    /// <summary>
    /// This toggles rather than sets, so one call starts movement and the next stops it. If both
    /// flags are on, the two moves cancel out.
    /// </summary>
    public void MoveRight() {
        moveRight = !moveRight; 
        
    }
    public void MoveLeft() {
        moveLeft = !moveLeft;
       
     }
    public void MoveToRight() {
         transform.Translate(speed * Time.deltaTime, 0, 0);
        
    }
    public void MoveToLeft() {
        transform.Translate(-speed * Time.deltaTime, 0, 0);
       
    }
}
