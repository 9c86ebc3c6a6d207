/*
 * Reads touches each frame, follows one finger at a time, and publishes the result through static
 * fields that other scripts poll. A touch is tracked only while SwipeID is -1. Once it moves more
 * than minMovement from StartPos, the larger axis of the delta picks zone, eventM holds the delta,
 * and tracking is released. A touch that ends or is cancelled first clears zone and both flags.
 * The fields are static, so every Swipe instance writes the same values.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
    //Declared direction enum with 4 directions and NULL
    public enum swipzone  { LEFT, RIGHT, UP, DOWN, NULL};
	public Vector2 StartPos;
	public int SwipeID=-1;
	public float minMovement=20f;
	
    public static bool isdown = false;
    public static Vector2 eventM = new Vector2(0, 0);
    public static swipzone zone = swipzone.NULL;

    public static bool temp_is_swipe = false;
	
	// Update is called once per frame
	void Update () 
	{
		// Touch input check
        foreach (Touch touch in Input.touches)
        {
    
            Vector2 pos = touch.position;
			// For first time touch initialize
	        if (touch.phase == TouchPhase.Began && SwipeID == -1) 
			{
                // While a finger is tracked, new touches from other fingers fail the id check
                // below and are ignored.
                zone = swipzone.NULL;
                isdown = true;
                temp_is_swipe = true;
                SwipeID = touch.fingerId;
				StartPos = pos;
                eventM = new Vector2(0, 0);
				
			}
			else if (touch.fingerId == SwipeID) 
			{
                Vector2 delta = pos - StartPos;
				
				//Touch is moved and we calculated distance
				if (touch.phase == TouchPhase.Moved && delta.magnitude > minMovement) 
				{
                    // With minMovement 20, a delta of (25, 5) has a magnitude of about 25.5, so it
                    // counts as a swipe and gives RIGHT.
                    eventM = delta;
						
                    isdown = false;
					SwipeID=-1;
                    // Check the direction 
                    if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
                    {
                        if (delta.x > 0)
                        {
                            zone = swipzone.RIGHT;
                        }
                        else
                        {
                            zone = swipzone.LEFT;
                        }

                    }
                    else
                    {
                        // This branch runs when |x| <= |y|, so a tie counts as vertical: a delta
                        // of (30, -30) gives DOWN.
                        if (delta.y > 0)
                        {
                            zone = swipzone.UP;
                        }
                        else
                        {
                            zone = swipzone.DOWN;
                    }
                }

                } 
				else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) //We did not move or long while
				{
					// This runs only for a touch that never passed minMovement, because a finished
					// swipe already reset SwipeID. As a result, temp_is_swipe stays true after a
					// successful swipe.
					SwipeID=-1;
                    zone = swipzone.NULL;
                    isdown = false;
                    temp_is_swipe = false;
				}
			}
		}
	}
}
