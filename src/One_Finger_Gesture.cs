using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Records each one-finger gesture as "Up", "Down", "Left", "Right" or "Tap" in _inputs, which
/// CR_Pattern clears and reads.
/// </summary>
public class One_Finger_Gesture : MonoBehaviour {
    private GameObject Object_to_move;
    private Vector2 Vec2_Prev;
    private Vector2 Vec2_New;
    float Touch_Delta;
    public int Comfort_Zone;

	public Texture Registered;
	public Texture NRegistered;
	private Texture Chosen;
	private Vector2 Size = new Vector2(Screen.width/8, Screen.width/8);

	/// <summary>
	/// Recreated in Start; CR_Pattern calls Clear on it, so Start must have run before the first
	/// round, which the countdown allows.
	/// </summary>
	public List<string> _inputs;
	
	void Start()
	{
		Chosen = NRegistered;
		_inputs = new List<string>();
	}
   
    void Update()
    {

        // Touches with two or more fingers are ignored entirely, and a second finger can lose the
        // Began position of the first.
        if (Input.touchCount == 1)
        {
			// Shows the feedback icon while one finger is down, and reverts to NRegistered once it
			// is lifted.
			Chosen = Registered;
			
            //track position of u/r touch on the screen 
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vec2_Prev = Input.GetTouch(0).position;
            }

            // the user has lifted the finger from the screen
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Vec2_New = Input.GetTouch(0).position;
                // Direction is judged by the change in distance from the lower-left origin, so
                // swiping up or right makes it positive and down or left makes it negative.
                Touch_Delta = Vec2_New.magnitude - Vec2_Prev.magnitude;

                //This section registers input
                //if the swipe is longer than the comfort zone
                if (Mathf.Abs(Touch_Delta) > Comfort_Zone)
                {

                    if (Touch_Delta > 0)
                    {

                        // forward swipe recognized on either X/ Y axis

                        if (Mathf.Abs(Vec2_New.x - Vec2_Prev.x) > Mathf.Abs(Vec2_New.y - Vec2_Prev.y))
                        {
                            // forward swipe along X axis

							_inputs.Add("Right");
							

                        }

                        else
                        {
                            // forward swipe along Y axis
							
							_inputs.Add("Up");
							

                        }
                    }

                    else
                    {

                        //backward swipe 
                        if (Mathf.Abs(Vec2_New.x - Vec2_Prev.x) > Mathf.Abs(Vec2_New.y - Vec2_Prev.y))

                        // backward swipe along X axis

                        {
							_inputs.Add("Left");
							
                        }

                        else
                        {
                            // backward swipe along Y axis
							
							_inputs.Add("Down");
							

                        }
                    }

                }

                else
                {
                    // Tap
					
					_inputs.Add("Tap");
					

                }

            }

        }
		
		else
		{
			Chosen = NRegistered;
		}
    }
	
	void OnGUI()
	{		
		// Drawn at the top centre, half its size down from the top edge; Size is set at field
		// initialization only and never rescaled.
		GUI.DrawTexture(new Rect(Screen.width/2 - Size.x/2 , Size.y/2 , Size.x , Size.y), Chosen, ScaleMode.StretchToFill, true);
	}
	
	
}
