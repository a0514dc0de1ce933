// The host does the engine's part: it sets the data folders from its argument, creates the
// GameObject Main with the Main behaviour, and runs frames until Ctrl+C or Application.Quit.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

var data = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
Application.dataPath = data;
Application.persistentDataPath = Path.Combine(data, "Persistent");
Application.streamingAssetsPath = Path.Combine(data, "StreamingAssets");
Application.temporaryCachePath = Path.Combine(data, "Cache");

bool stop = false;
Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop = true; };

new GameObject("Main").AddComponent<Assets.Game.Scripts.Main>();

var clock = Stopwatch.StartNew();
double last = 0;
while (!stop && !PlayerLoop.quitRequested)
{
	double now = clock.Elapsed.TotalSeconds;
	PlayerLoop.Step((float)(now - last));
	last = now;
	Thread.Sleep(16);
}
PlayerLoop.Quit();
