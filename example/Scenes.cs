/*
 * Register fills Player.Scenes with one builder per scene name; each builder creates GameObjects,
 * adds components and sets their fields, as a saved scene would. Background, Menu and Score are
 * shared building steps. Every texture is a fresh Texture whose name alone tells which picture it
 * is. The three game modes share Game and differ only in their high-score key, their timings and
 * which art goes with each direction.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the Unity scenes would hold them; textures are blank
/// placeholders named for what they show.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Player.Scenes["MenuScene"] = () =>
		{
			Background("Menu");
			// Arguments run up, left, down, right, so swiping Up loads NormalMode, Left FastMode,
			// Down HighScores and Right ReverseMode.
			Menu("NormalMode", "FastMode", "HighScores", "ReverseMode");
		};
		Player.Scenes["NormalMode"] = () => Game("MediumSpeedHS", 2f, 0.5f, "Up", "Down", "Left", "Right");
		Player.Scenes["FastMode"] = () => Game("FastSpeedHS", 1.5f, 0.25f, "Up", "Down", "Left", "Right");
		// Reverse shows each arrow opposite to the swipe asked for.
		Player.Scenes["ReverseMode"] = () => Game("ReverseSpeedHS", 2f, 0.5f, "Down", "Up", "Right", "Left");
		Player.Scenes["HighScores"] = () =>
		{
			Background("High Scores");
			new GameObject("HighScores").AddComponent<HighScores>();
			Menu("Instructions", "NoScene", "MenuScene", "NewHighScores");
		};
		Player.Scenes["NewHighScores"] = () =>
		{
			Background("High Scores");
			var scores = new GameObject("NewHighScores").AddComponent<NewHighScores>();
			scores.NormalHSD = Score("Normal");
			scores.FastHSD = Score("Fast");
			scores.ReverseHSD = Score("Reverse");
			Menu("NoScene", "NoScene", "MenuScene", "NoScene");
		};
		Player.Scenes["Instructions"] = () =>
		{
			Background("How to Play");
			new GameObject("Instructions").AddComponent<Instructions>();
			Menu("NoScene", "NoScene", "MenuScene", "NoScene");
		};
	}

	/// <summary>
	/// Only the name is set, so names are all that tell these textures apart.
	/// </summary>
	static Texture Art(string name) => new Texture { name = name };

	static void Background(string name) => new GameObject("Background").AddComponent<GUIBackGround>().BG = Art(name);

	/// <summary>
	/// Parameter order is up, left, down, right, into Level_1 to Level_4; Game below takes up,
	/// down, left, right instead.
	/// </summary>
	static void Menu(string up, string left, string down, string right)
	{
		var menu = new GameObject("Menu").AddComponent<MenuSwipe>();
		menu.Comfort_Zone = 50;
		menu.Level_1 = up;
		menu.Level_2 = left;
		menu.Level_3 = down;
		menu.Level_4 = right;
	}

	static Text Score(string name)
	{
		var text = new GameObject(name).AddComponent<Text>();
		text.fontSize = 10;
		return text;
	}

	static void Game(string prefName, float timeBase, float timeExtension, string up, string down, string left, string right)
	{
		Background("Game");
		var game = new GameObject("Pattern");
		// Added first: its Start makes the list that CR_Pattern clears.
		var gesture = game.AddComponent<One_Finger_Gesture>();
		gesture.Comfort_Zone = 50;
		gesture.Registered = Art("Touch On");
		gesture.NRegistered = Art("Touch Off");
		var pattern = game.AddComponent<CR_Pattern>();
		pattern.PrefName = prefName;
		pattern.TimeBase = timeBase;
		pattern.TimeExtension = timeExtension;
		// These four follow the swipe asked for, so ReverseMode passes Down art for Up and the
		// like.
		pattern.Up = Art(up);
		pattern.Down = Art(down);
		pattern.Left = Art(left);
		pattern.Right = Art(right);
		pattern.Tap = Art("Tap");
		pattern.YT = Art("Your Turn");
		pattern.TS = Art("Too Slow");
		pattern.Ooops = Art("Ooops");
		pattern.GJ = Art("Good Job");
		pattern.N3 = Art("3");
		pattern.N2 = Art("2");
		pattern.N1 = Art("1");
		pattern.HS = Art("New High Score");
	}
}
