// The start program: does the engine's part for the game's first scene.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Type main = Type.GetType("Main, Assembly-CSharp");
		Console.WriteLine(main == null ? "Main does not build yet" : "Main: " + main.FullName);
		return main == null ? 1 : 0;
	}
}
