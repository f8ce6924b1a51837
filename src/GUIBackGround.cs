/*
 * Stretches BG over the full screen at depth 2, behind depth-1 GUI, and forces portrait
 * orientation on each OnGUI call.
 */
using UnityEngine;

public class GUIBackGround : MonoBehaviour {

    public Texture BG;

    void OnGUI()
    {
		if(Screen.orientation != ScreenOrientation.Portrait)
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
		
		GUI.depth = 2;
        GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height), BG, ScaleMode.StretchToFill, true);
    }
}
