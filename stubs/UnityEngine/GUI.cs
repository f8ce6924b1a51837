// Stand-in for the Unity engine, not Unity itself: immediate GUI, UI Text, saved preferences and
// resources, as far as the scripts in src/ use them. Draws are kept as text for the frame's picture.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }
	public enum TextAnchor { UpperCenter }

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public bool wordWrap;
	}

	public static class GUI
	{
		/// <summary>Read after each behaviour's OnGUI: higher depths are drawn behind lower ones.</summary>
		public static int depth;
		internal static readonly List<string> draws = new List<string>();

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) =>
			draws.Add($"{image?.name} {position.width:0}x{position.height:0}");

		public static void Label(Rect position, string text, GUIStyle style) => draws.Add($"\"{text}\" {style.fontSize}");
	}

	/// <summary>Kept in a file beside the program: Save writes it, the first use reads it back.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void Save() => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public static class Resources
	{
		/// <summary>The asset at Resources/path beside the program, whatever its extension, else null.</summary>
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			string dir = Path.Combine(System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length == 0)
				return null;
			var asset = (Object)System.Activator.CreateInstance(systemTypeInstance);
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
		public int fontSize;
	}
}
