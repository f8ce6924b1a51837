/*
 * Shows the three saved high scores through UI Text fields. Their font sizes are scaled once by
 * screen height over 300, and their text is refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewHighScores : MonoBehaviour {

    private int NormalHS;
	private int FastHS; 
	private int ReverseHS; 
	public const float baseheight = 300f;
	float bhInv;
	
	public Text NormalHSD;
	public Text FastHSD;
	public Text ReverseHSD;
	
	void Start()
	{	
		// Missing keys read as 0.
		NormalHS = PlayerPrefs.GetInt("MediumSpeedHS");
        FastHS = PlayerPrefs.GetInt("FastSpeedHS");
        ReverseHS = PlayerPrefs.GetInt("ReverseSpeedHS");
				
		bhInv = 1.0f/baseheight;
    	float ratio = Screen.height * bhInv;				
		
		// The three labels are rescaled alike from their Inspector font sizes.
		NormalHSD.fontSize = (int)(NormalHSD.fontSize * ratio);
		FastHSD.fontSize = (int)(FastHSD.fontSize * ratio);
		ReverseHSD.fontSize = (int)(ReverseHSD.fontSize * ratio);
		
	}
	
	void Update()
	{
		// Portrait is forced each frame, so a rotation is undone on the next Update.
		if(Screen.orientation != ScreenOrientation.Portrait)
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
		
		NormalHSD.text = NormalHS.ToString();
		FastHSD.text = FastHS.ToString();
		ReverseHSD.text = ReverseHS.ToString();
	}
}
