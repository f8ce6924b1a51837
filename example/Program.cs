// Plays Unity's part for the game: a 1080x1920 portrait screen, frames in real time, touches read
// from standard input one a line as "x0 y0 x1 y1" in pixels (origin at the lower left), each scene
// load and each new picture printed with the game time; it ends at the end of input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

Screen.width = 1080;
Screen.height = 1920;
Screen.orientation = ScreenOrientation.Portrait;
Scenes.Register();
Application.LoadLevel("MenuScene");

var lines = new BlockingCollection<string>();
new Thread(() =>
{
	for (string line; (line = Console.ReadLine()) != null;)
		lines.Add(line);
	lines.CompleteAdding();
}) { IsBackground = true }.Start();

Console.WriteLine("Touch with a line \"x0 y0 x1 y1\": from (x0,y0) to (x1,y1) in pixels, origin at the lower left; end input to quit.");
var clock = Stopwatch.StartNew();
double last = 0;
string scene = null, shown = null;
while (!lines.IsCompleted || Input.queued > 0)
{
	while (lines.TryTake(out string line))
	{
		var n = line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
			.Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : (float?)null).ToArray();
		if (n.Length == 4 && n.All(f => f != null))
			Input.Swipe(n[0].Value, n[1].Value, n[2].Value, n[3].Value);
		else
			Console.WriteLine("usage: x0 y0 x1 y1 (pixels, origin at the lower left)");
	}
	double now = clock.Elapsed.TotalSeconds;
	string picture = string.Join(" | ", Player.Frame((float)(now - last)));
	last = now;
	if (Player.scene != scene)
		Console.WriteLine($"{Player.time,7:0.00}s scene {scene = Player.scene}");
	if (picture != shown)
		Console.WriteLine($"{Player.time,7:0.00}s {shown = picture}");
	Thread.Sleep(100);
}
