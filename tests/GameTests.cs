/*
 * Drives the example's scenes one frame at a time, 0.125 seconds of game time per frame, and reads
 * each frame back as a list of drawn entries that end in a size. Step takes the entry above the
 * background and records every change of name in shown, so tests can check the order of displays.
 * Pattern, Verdict and ToMenu are loops over Step that stop on a given display or scene.
 * PlayerPrefs carries over between tests, so each test sets the keys it checks.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes through the stand-in's frame loop, stepping game time.</summary>
public class GameTests
{
	static readonly string[] Arrows = { "Up", "Down", "Left", "Right", "Tap" };
	static readonly Dictionary<string, string> Opposite = new Dictionary<string, string>
		{ ["Up"] = "Down", ["Down"] = "Up", ["Left"] = "Right", ["Right"] = "Left", ["Tap"] = "Tap" };
	/// <summary>What the game piece draws, one entry each time that changes.</summary>
	readonly List<string> shown = new List<string>();

	/// <summary>
	/// xUnit builds a new instance for each test, so shown starts empty and the screen and scene
	/// table are set again each time.
	/// </summary>
	public GameTests()
	{
		Screen.width = 1080;
		Screen.height = 1920;
		Screen.orientation = ScreenOrientation.Portrait;
		Scenes.Register();
	}

	static List<string> Load(string scene)
	{
		Application.LoadLevel(scene);
		return Player.Frame(0.125f);
	}

	/// <summary>Swipes 500 pixels from the centre in the direction named, or taps there.</summary>
	static void Swipe(string direction)
	{
		float dx = direction == "Right" ? 500 : direction == "Left" ? -500 : 0;
		float dy = direction == "Up" ? 500 : direction == "Down" ? -500 : 0;
		// The centre of the 1080 by 1920 screen is 540, 960; a Tap has dx and dy of 0, so it
		// starts and ends there.
		Input.Swipe(540, 960, 540 + dx, 960 + dy);
		while (Input.queued > 0)
			Player.Frame(0.125f);
	}

	/// <summary>One frame; returns what the game piece draws above the background (or the background
	/// alone, once the game has gone) as name and size.</summary>
	(string name, int size) Step()
	{
		var picture = Player.Frame(0.125f);
		// With only the background drawn, entry 0 is used, so the background's name comes back
		// once the game piece has gone.
		string drawn = picture[picture.Count > 1 ? 1 : 0];
		// The size is the text after the last space, up to any x: an entry ending in 120x90 gives
		// 120.
		int cut = drawn.LastIndexOf(' ');
		string name = drawn.Substring(0, cut);
		if (shown.LastOrDefault() != name)
			shown.Add(name);
		return (name, int.Parse(drawn.Substring(cut + 1).Split('x')[0]));
	}

	/// <summary>Runs until Your Turn shows; returns the arrows shown before, each display starting small.
	/// With a direction given, swipes it while the first arrow shows.</summary>
	List<string> Pattern(string during = null)
	{
		var pattern = new List<string>();
		// Starting at int.MaxValue makes the first arrow count. After that an arrow counts only
		// when its size falls below the last frame's, which marks a new display, so two equal
		// arrows in a row are both caught.
		int last = int.MaxValue;
		for (var (name, size) = Step(); name != "Your Turn"; (name, size) = Step())
		{
			if (Arrows.Contains(name) && size < last)
			{
				pattern.Add(name);
				if (during != null && pattern.Count == 1)
					Swipe(during);
			}
			last = size;
		}
		return pattern;
	}

	/// <summary>Answers the pattern with its first entry wrong.</summary>
	static void Miss(List<string> pattern)
	{
		// Up replaces a Tap and Tap replaces anything else, so only the first answer is wrong.
		Swipe(pattern[0] == "Tap" ? "Up" : "Tap");
		pattern.Skip(1).ToList().ForEach(Swipe);
	}

	/// <summary>Runs until Your Turn goes; returns what shows next.</summary>
	string Verdict()
	{
		string name;
		while ((name = Step().name) == "Your Turn") { }
		return name;
	}

	void ToMenu()
	{
		// Bounded at 100 frames, 12.5 seconds of game time, so a game that never returns fails the
		// assertion instead of looping forever.
		for (int i = 0; i < 100 && Player.scene != "MenuScene"; i++)
			Step();
		Assert.Equal("MenuScene", Player.scene);
	}

	[Fact]
	public void NormalGameRightTwiceThenWrongStoresTheNewBest()
	{
		// A stored best of 1 is beaten by the 2 rounds won below.
		PlayerPrefs.SetInt("MediumSpeedHS", 1);
		Load("NormalMode");
		for (int round = 1; round <= 2; round++)
		{
			var pattern = Pattern();
			Assert.Equal(round, pattern.Count);
			pattern.ForEach(Swipe);
			Assert.Equal("Good Job", Verdict());
		}
		var three = Pattern();
		Assert.Equal(3, three.Count);
		Miss(three);
		Assert.Equal("Ooops", Verdict());
		ToMenu();
		Assert.Equal(2, PlayerPrefs.GetInt("MediumSpeedHS"));
		Assert.Equal(new[] { "3", "2", "1" }, shown.Take(3));
		Assert.Equal(new[] { "Your Turn", "Good Job" }, shown.SkipWhile(s => s != "Your Turn").Take(2));
		Assert.Equal(new[] { "Ooops", "New High Score" }, shown.SkipWhile(s => s != "Ooops").Take(2));
	}

	[Fact]
	public void NoAnswerIsTooSlow()
	{
		Load("FastMode");
		Pattern();
		Assert.Equal("Too Slow", Verdict());
	}

	[Fact]
	public void TyingTheBestShowsNoNewHighScore()
	{
		PlayerPrefs.SetInt("MediumSpeedHS", 1);
		Load("NormalMode");
		// One round won scores 1, the same as the stored best.
		Pattern().ForEach(Swipe);
		Assert.Equal("Good Job", Verdict());
		Miss(Pattern());
		Assert.Equal("Ooops", Verdict());
		ToMenu();
		Assert.DoesNotContain("New High Score", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("MediumSpeedHS"));
	}

	[Fact]
	public void ReverseIsPassedBySwipingAgainstTheArrow()
	{
		Load("ReverseMode");
		Pattern().ForEach(arrow => Swipe(Opposite[arrow]));
		Assert.Equal("Good Job", Verdict());
	}

	[Fact]
	public void GesturesWhileThePatternShowsDoNotCount()
	{
		Load("NormalMode");
		var pattern = Pattern(during: "Up");
		// Answering only the real arrow passes, so the Up swiped while the pattern showed was not
		// counted.
		Swipe(pattern[0]);
		Assert.Equal("Good Job", Verdict());
	}

	[Fact]
	public void GesturesAreReadFromTheCentre()
	{
		One_Finger_Gesture gesture = null;
		Player.Scenes["Gestures"] = () =>
		{
			gesture = new GameObject("Gestures").AddComponent<One_Finger_Gesture>();
			gesture.Comfort_Zone = 50;
		};
		Load("Gestures");
		Arrows.ToList().ForEach(Swipe);
		// A 20 by 20 pixel move, about 28 pixels, is less than the Comfort_Zone of 50, and the
		// test expects it to register as one more Tap.
		Input.Swipe(540, 960, 560, 980);
		Player.Frame(0.125f);
		Player.Frame(0.125f);
		Assert.Equal(Arrows.Append("Tap"), gesture._inputs);
	}

	[Theory]
	[InlineData("MenuScene", "Up", "NormalMode")]
	[InlineData("MenuScene", "Left", "FastMode")]
	[InlineData("MenuScene", "Down", "HighScores")]
	[InlineData("MenuScene", "Right", "ReverseMode")]
	[InlineData("MenuScene", "Tap", "MenuScene")]
	[InlineData("HighScores", "Up", "Instructions")]
	[InlineData("HighScores", "Right", "NewHighScores")]
	[InlineData("HighScores", "Left", "HighScores")]
	[InlineData("Instructions", "Down", "MenuScene")]
	public void MenuSwipesLoadTheirLevels(string scene, string direction, string loaded)
	{
		Load(scene);
		Swipe(direction);
		// A further frame lets the level load take effect. Tap on the menu and Left on HighScores
		// are expected to leave the scene as it was.
		Player.Frame(0.125f);
		Assert.Equal(loaded, Player.scene);
	}

	[Fact]
	public void HighScoresShowsTheStoredScores()
	{
		PlayerPrefs.SetInt("MediumSpeedHS", 3);
		PlayerPrefs.SetInt("FastSpeedHS", 5);
		PlayerPrefs.SetInt("ReverseSpeedHS", 0);
		var picture = Load("HighScores");
		Assert.Equal(new[] { "\"High Scores\" 160", "\" 3 \" 128", "\" 5 \" 128", "\" 0 \" 128" },
			picture.Where(p => p.StartsWith("\"High") || p.StartsWith("\" ")));
	}

	[Fact]
	public void NewHighScoresShowsTheStoredScoresAtOneScaledSize()
	{
		PlayerPrefs.SetInt("MediumSpeedHS", 3);
		PlayerPrefs.SetInt("FastSpeedHS", 5);
		PlayerPrefs.SetInt("ReverseSpeedHS", 0);
		Assert.Equal(new[] { "\"3\" 64", "\"5\" 64", "\"0\" 64" }, Load("NewHighScores").Take(3));
	}

	[Fact]
	public void InstructionsShowHowToPlay()
	{
		var picture = Load("Instructions");
		Assert.Contains("\"How to Play\" 160", picture);
		Assert.Contains("\"If you're playing 'Reverse' mode then swipe the opposite direction\" 96", picture);
	}

	[Fact]
	public void ALandscapeScreenIsTurnedBackToPortrait()
	{
		Load("MenuScene");
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Player.Frame(0.125f);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
	}
}
