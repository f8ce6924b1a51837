/*
 * Runs a memory game: a coroutine grows a random sequence of swipe and tap prompts by one each
 * round, flashes each prompt as a growing centered texture, then enables the sibling
 * One_Finger_Gesture and compares its recorded inputs with the sequence. Chosen and Size are
 * shared between the coroutine, IDisplay, Scaler and OnGUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CR_Pattern : MonoBehaviour
{
	private One_Finger_Gesture OFG;
	
	public string PrefName;
	public Texture Up;
	public Texture Down;
	public Texture Left;
	public Texture Right;
	public Texture Tap;
	public Texture YT;
	public Texture TS;
	public Texture Ooops;
	public Texture GJ;
	public Texture N3;
	public Texture N2;
	public Texture N1;
	public Texture HS;
	private Texture Chosen;
	private bool GameRunning = true;
	
	private Vector2 Size = new Vector2(Screen.width/4*3, Screen.width/4*3);
	
	public float TimeBase;
	public float TimeExtension;
	
	void Start()
	{
		Chosen = N3;
		
		OFG = GetComponent<One_Finger_Gesture>();
		// Kept off until the player's turn so gestures made during the countdown and playback are
		// not recorded.
		OFG.enabled = false;
				
		Size = new Vector2(Screen.width/4*3, Screen.width/4*3);
		
		StartCoroutine("Game", GameRunning);
	}
	
	void IGen(List<string> newList, string[] oldList)
	{
		int x = Random.Range(0, oldList.Length);
		newList.Add(oldList[x]);
		
	}
	
	void IDisplay(string _input)
	{
		switch (_input)
		{
			case "Up":
				Chosen = Up;
				break;
			case "Down":
				Chosen = Down;
				break;
			case "Left":
				Chosen = Left;
				break;
			case "Right":
				Chosen = Right;
				break;
			case "Tap":
				Chosen = Tap;
				break;
        }
		
		Size.x = Screen.width/4;
		Size.y = Screen.width/4;
		
        // At a screen width of 800 the image starts at 200 and, growing 5% every 0.05 s, needs 23
        // ticks (about 1.1 s) to pass 600.
        InvokeRepeating("Scaler", 0f, 0.05f);
	}
	
	void Scaler()
	{
		if(Size.x < Screen.width/4*3)
		{
			Size.x = Size.x*1.05f;
			Size.y = Size.y*1.05f;
		}
		
		else
			CancelInvoke("Scaler");
	}
	
	void OnGUI()
	{		
		GUI.depth = 1;
		GUI.DrawTexture(new Rect(Screen.width/2 - Size.x/2 , Screen.height/2 - Size.y/2 , Size.x , Size.y), Chosen, ScaleMode.StretchToFill, true);
	}
	
	/// <summary>
	/// Only the first inputList.Count inputs are compared, so extra inputs are ignored.
	/// </summary>
	bool AnswerCheck(List<string> inputList)
	{
		int correctIn = 0;
		
        for (int i = 0; i < inputList.Count; i++)
        {
            if(OFG._inputs[i] == inputList[i])
                correctIn++;
        }
		if(correctIn == inputList.Count)
			return true;
		
		return false;
	}
	
	IEnumerator Game(bool isGameRunning)
	{	
		List<string> _pattern = new List<string>();
		int CurrentScore = 0;
		int Highscore = PlayerPrefs.GetInt(PrefName, 0);
		string[] choices = new string[]{"Up", "Down", "Left", "Right", "Tap"};
		
		if(GameRunning)
		{
			Chosen = N3;
			yield return new WaitForSeconds(1);
			
			Chosen = N2;
			yield return new WaitForSeconds(1);
			
			Chosen = N1;
			yield return new WaitForSeconds(1);
			
			while(true)
			{
				// Each round keeps the old sequence and appends one random choice.
				IGen(_pattern, choices);
				
				for(int x = 0; x < _pattern.Count; x++)
				{
					IDisplay(_pattern[x]);
					yield return new WaitForSeconds(1);
				}
				
				Chosen = YT;
				// Clearing first means only this round's gestures are judged.
				OFG._inputs.Clear();
				OFG.enabled = true;
				
				// For example, TimeBase 2 and TimeExtension 0.5 give 4 s for a four-item pattern.
				float WaitPeriod = TimeBase + _pattern.Count*TimeExtension;
				yield return new WaitForSeconds(WaitPeriod);
				
				
				OFG.enabled = false;
				
				// Runs before AnswerCheck, which would otherwise index past the end of _inputs.
				if(_pattern.Count > OFG._inputs.Count)
				{
					Chosen = TS;
					GameRunning = false;
					break;
				}
				
				if(AnswerCheck(_pattern))
				{
					Chosen = GJ;
					CurrentScore++;
				}
				
				else if(!AnswerCheck(_pattern))
				{
					Chosen = Ooops;
					GameRunning = false;
					break;
				}
				
				yield return new WaitForSeconds(1);
			}
		}
		
		yield return new WaitForSeconds(1);
		
		// The best score saved under PrefName is replaced only when it is beaten.
		if(Highscore < CurrentScore)
		{
			PlayerPrefs.SetInt(PrefName, CurrentScore);
			Chosen = HS;
			yield return new WaitForSeconds(1);
		}
		
		PlayerPrefs.Save();
		Application.LoadLevel("MenuScene");
		
	}
	
}
