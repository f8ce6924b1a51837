using UnityEngine;

/// <summary>
/// Turns a single-finger swipe into a scene load; a level set to "NoScene" disables that direction.
/// </summary>
public class MenuSwipe : MonoBehaviour {


    private Vector2 Vec2_Prev;
    private Vector2 Vec2_New;
    public int Comfort_Zone;
    public string Level_1, Level_2, Level_3, Level_4;
    float Touch_Delta;

    void Update()
    {

        if (Input.touchCount == 1)
        {
            //track position of u/r touch on the screen 
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vec2_Prev = Input.GetTouch(0).position;
            }

            // the user has lifted the finger from the screen
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Vec2_New = Input.GetTouch(0).position;
                // Compares distances from the screen origin at the lower left, so a swipe counts
                // as forward when it ends farther from that corner and backward when nearer, not
                // by its own length.
                Touch_Delta = Vec2_New.magnitude - Vec2_Prev.magnitude;

                //This section registers input
                //if the swipe is longer than the comfort zone
                if (Mathf.Abs(Touch_Delta) > Comfort_Zone)
                {

                    // Among forward swipes, right-going ones load Level_4 and up-going ones
                    // Level_1; backward swipes load Level_2 along X and Level_3 along Y.
                    if (Touch_Delta > 0)
                    {
                
                        // forward swipe recognized on either X/ Y axis

                        if (Mathf.Abs(Vec2_New.x - Vec2_Prev.x) > Mathf.Abs(Vec2_New.y - Vec2_Prev.y))
                        {
                                                // forward swipe along X axis
							if(Level_4 != "NoScene")
								Application.LoadLevel(Level_4);
							
                        }

                        else
                        {
                                                // forward swipe along Y axis
                           	if(Level_1 != "NoScene")
								Application.LoadLevel(Level_1);
							
                        }
                    }

                    else
                    {

                        //backward swipe 
                        if (Mathf.Abs(Vec2_New.x - Vec2_Prev.x) > Mathf.Abs(Vec2_New.y - Vec2_Prev.y))

                        // backward swipe along X axis
                        {
							// Backward along X usually means a left swipe, although a short
							// diagonal can classify differently.
							if(Level_2 != "NoScene")
								Application.LoadLevel(Level_2);
                        }
							
                        else
                        {
                            // backward swipe along Y axis

							if(Level_3 != "NoScene")
								Application.LoadLevel(Level_3);
							
                        }
                    }

                }

                else
                {
                    // Tap - do nutthin in this instance 

                }

            }

        }
    }
}
