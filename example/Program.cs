// The host: starts the game at the Menu scene, as the engine would, then reads commands from
// standard input, one a line: wait SECONDS, press KEY, hold KEY, release KEY,
// tap TYPE.METHOD [N]. It ends at the end of input or when the game quits.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	const float FRAME = 1f / 60;

	public static int Main ()
	{
		bool quit = false;
		Application.quitting += delegate { quit = true; };
		UnityHost.SceneBuilder = Scenes.Build;
		Application.LoadLevel ("Menu");
		UnityHost.Frame (0);
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2) {
				continue;
			}
			if (words [0] == "wait") {
				for (int i = (int)Math.Round (float.Parse (words [1]) / FRAME); i > 0 && !quit; i--) {
					UnityHost.Frame (FRAME);
				}
			} else if (words [0] == "press") {
				UnityHost.KeyDown (Key (words [1]));
				UnityHost.Frame (FRAME);
				UnityHost.KeyUp (Key (words [1]));
				UnityHost.Frame (FRAME);
			} else if (words [0] == "hold") {
				UnityHost.KeyDown (Key (words [1]));
			} else if (words [0] == "release") {
				UnityHost.KeyUp (Key (words [1]));
			} else if (words [0] == "tap") {
				Tap (words [1], words.Length > 2 ? int.Parse (words [2]) : 1);
			} else {
				Console.WriteLine ("Unknown command: " + line);
			}
		}
		if (quit) {
			Console.WriteLine ("Quit");
		}
		return 0;
	}

	static KeyCode Key (string name)
	{
		return (KeyCode)Enum.Parse (typeof(KeyCode), name);
	}

	/// <summary>
	/// Calls a public method on the Nth live object of a type, as a button's click does.
	/// </summary>
	public static void Tap (string target, int n)
	{
		string[] parts = target.Split ('.');
		Type type = typeof(ManagerGame).Assembly.GetType (parts [0]);
		List<Component> found = type == null ? new List<Component> () : UnityHost.LiveComponents (type);
		if (found.Count < n) {
			Console.WriteLine ("No live " + parts [0] + " number " + n);
			return;
		}
		Console.WriteLine ("Tap " + target);
		type.GetMethod (parts [1]).Invoke (found [n - 1], null);
	}
}
