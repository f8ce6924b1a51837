// Stand-in for the Unity engine, not Unity itself: the value types, screen and touch input that the
// scripts in src/ use.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3 }

	public static class Screen
	{
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static readonly Queue<Touch?> frames = new Queue<Touch?>();
		static Touch? touch;

		public static int touchCount => touch == null ? 0 : 1;
		public static Touch GetTouch(int index) => touch.Value;
		/// <summary>Frames that touches given to Swipe still fill.</summary>
		public static int queued => frames.Count;

		/// <summary>In pixels, origin at the lower left: a frame with a Began touch at the first point, the next
		/// with an Ended touch at the second, then a frame with no touch.</summary>
		public static void Swipe(float x0, float y0, float x1, float y1)
		{
			frames.Enqueue(new Touch { phase = TouchPhase.Began, position = new Vector2(x0, y0) });
			frames.Enqueue(new Touch { phase = TouchPhase.Ended, position = new Vector2(x1, y1) });
			frames.Enqueue(null);
		}

		internal static void Next() => touch = frames.Count > 0 ? frames.Dequeue() : null;
	}
}
