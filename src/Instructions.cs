/*
 * Shows a title, two word-wrapped rules and a Back label, with font sizes scaled by screen height
 * over 300 pixels.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {

    private int NormalHS;
    private int SW, SH;
    public const float baseheight = 300f; 
	private float bhInv, ratio; 
	void Start () 

	{

		SW = Screen.width;
		SH = Screen.height;

		bhInv = 1.0f/baseheight;
    	ratio = SH * bhInv;
	
	
	}

    void OnGUI()
    {
        Font MenuFont = (Font)Resources.Load("Fonts/GEARSOFPEACE", typeof(Font));
        
		GUIStyle gs = new GUIStyle();
        gs.fontSize = 25;
        gs.alignment = TextAnchor.UpperCenter;
        gs.font = MenuFont;
        gs.normal.textColor = new Color(0.1176f, 0.4156f, 0f);
        gs.fontSize = (int)(gs.fontSize * ratio);

		GUIStyle bs = new GUIStyle();
        bs.fontSize = 15;
        bs.alignment = TextAnchor.UpperCenter;
        bs.font = MenuFont;
        bs.normal.textColor = new Color(0.1176f, 0.4156f, 0f);
        bs.fontSize = (int)(bs.fontSize * ratio);
		// Word wrap lets each rule break inside its 100-pixel-high box, which is not scaled.
		bs.wordWrap = true;
		
		GUI.depth = 1;
		// The title uses a fixed 10-pixel offset, while Back is placed 30 scaled units above the
		// bottom.
		GUI.Label(new Rect(0, 10, SW, 20), "How to Play", gs);
        GUI.Label(new Rect(0, (SH / 4), SW, 100), "Remember the pattern and repeat it when you see 'Your Turn'", bs);
		GUI.Label(new Rect(0, (SH / 2), SW, 100), "If you're playing 'Reverse' mode then swipe the opposite direction", bs);
        GUI.Label(new Rect(0, SH - 30 * ratio, SW, 20), "Back",  bs);
    }
}
