// The start program: does the engine's part for the game's first scene. It makes the scene's object, adds
// the game's Main component to it and runs frames until Application.Quit, or for `--frames N` frames; with
// lines on standard input, it runs each (PlayerInput) until `quit` or the input's end instead.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int frames = 0;
		for (int i = 0; i < args.Length - 1; i++)
			if (args[i] == "--frames")
				frames = int.Parse(args[i + 1]);
		Type main = Type.GetType("Main, Assembly-CSharp");
		if (main == null)
		{
			Console.Error.WriteLine("The Main component is not in the build.");
			return 1;
		}
		Install();
		ChannelLogin.Run();
		GameObject scene = new GameObject("Main");
		scene.AddComponent(main);
		string line = Console.IsInputRedirected ? Console.ReadLine() : null;
		if (line != null)
		{
			do
			{
				string shown = PlayerInput.Run(line);
				if (shown.Length > 0)
					Console.WriteLine(shown);
			}
			while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null);
			return 0;
		}
		int ran = EngineLoop.Run(frames);
		Console.WriteLine("Ran " + ran + " frames" + (EngineLoop.QuitRequested ? ", until Application.Quit." : "."));
		return 0;
	}

	// The game's install: the local records that it ships (res/record beside the data folder, where
	// DataSysLocalAccount reads them), on a device that has none of them yet.
	public static void Install()
	{
		string records = Path.Combine(Application.dataPath, "..", "res", "record");
		Directory.CreateDirectory(records);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "res", "record")))
			if (!File.Exists(Path.Combine(records, Path.GetFileName(file))))
				File.Copy(file, Path.Combine(records, Path.GetFileName(file)));
	}
}
