// The start program: does the engine's part for the game's first scene. It makes the scene's object, adds
// the game's Main component to it and runs frames until Application.Quit, or for `--frames N` frames; with
// lines on standard input, it runs each (PlayerInput) until `quit` or the input's end instead.
using System;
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
}
