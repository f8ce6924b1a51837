/*
 * Shows the three saved high scores as centered labels. The scores are read once in Start, and
 * font sizes and vertical offsets are scaled by screen height relative to 300 pixels.
 */
using UnityEngine;

public class HighScores : MonoBehaviour {

    private int NormalHS, FastHS, ReverseHS;
    private int SW, SH;
    public const float baseheight = 300f; 
	private float bhInv, ratio; 
	void Start () 
	{
		// GetInt without a default returns 0 for a mode never saved.
		NormalHS = PlayerPrefs.GetInt("MediumSpeedHS");
        FastHS = PlayerPrefs.GetInt("FastSpeedHS");
        ReverseHS = PlayerPrefs.GetInt("ReverseSpeedHS");

		SW = Screen.width;
		SH = Screen.height;

		bhInv = 1.0f/baseheight;
    	// ratio is 1 at a screen height of 300; at 1200 it is 4, so the 25-point title becomes
    	// 100.
    	ratio = SH * bhInv;
	
	}

    void OnGUI()
    {
        // The font and both styles are rebuilt on every OnGUI call.
        Font MenuFont = (Font)Resources.Load("Fonts/GEARSOFPEACE", typeof(Font));
        
		GUIStyle gs = new GUIStyle();
        gs.fontSize = 25;
        gs.alignment = TextAnchor.UpperCenter;
        gs.font = MenuFont;
        gs.normal.textColor = new Color(0.1176f, 0.4156f, 0f);
        gs.fontSize = (int)(gs.fontSize * ratio);

		GUIStyle bs = new GUIStyle();
        bs.fontSize = 20;
        bs.alignment = TextAnchor.UpperCenter;
        bs.font = MenuFont;
        bs.normal.textColor = new Color(0.1176f, 0.4156f, 0f);
        bs.fontSize = (int)(bs.fontSize * ratio);
        GUI.depth = 1;
        GUI.Label(new Rect(0, 5 * ratio, SW, 20), "High Scores", gs);
        // Mode labels sit at quarter, half and three-quarter height, each score 25 scaled units
        // below its title.
        GUI.Label(new Rect(0, SH / 4 - 10 * ratio, SW, 20), "Normal Mode",  bs);
        GUI.Label(new Rect(0, SH / 4 + 15 * ratio, SW, 20), " " + NormalHS + " ",  bs);
        GUI.Label(new Rect(0, SH / 2 - 10 * ratio, SW, 20), "Fast Mode",  bs);
        GUI.Label(new Rect(0, SH / 2 + 15 * ratio, SW, 20), " " + FastHS + " ",  bs);
        GUI.Label(new Rect(0, SH / 4 * 3 - 10 * ratio, SW, 20), "Reverse Mode",  bs);
        GUI.Label(new Rect(0, SH / 4 * 3 + 15 * ratio, SW, 20), " " + ReverseHS + " ",  bs);
        GUI.Label(new Rect(0, SH - 30 * ratio, SW, 20), "Back",  bs);
    }
}
