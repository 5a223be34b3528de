// The host: starts the game at the Menu scene, as the engine would, then reads commands from
// standard input, one a line: wait SECONDS, press KEY, hold KEY, release KEY,
// tap TYPE.METHOD [N], stick X Y, drag X. It ends at the end of input or when the game quits.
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
			} else if (words [0] == "stick" && words.Length > 2) {
				Stick (float.Parse (words [1]), float.Parse (words [2]));
			} else if (words [0] == "drag") {
				Drag (float.Parse (words [1]));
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
		System.Reflection.MethodInfo method = parts.Length > 1 ? type.GetMethod (parts [1], Type.EmptyTypes) : null;
		if (method == null) {
			Console.WriteLine ("No method " + target);
			return;
		}
		Console.WriteLine ("Tap " + target);
		method.Invoke (found [n - 1], null);
	}

	/// <summary>
	/// Holds the joystick's Stick at an offset from its centre, as a finger does; 0 0 lets go.
	/// </summary>
	static void Stick (float x, float y)
	{
		GameObject stick = GameObject.Find ("Stick");
		if (stick == null) {
			Console.WriteLine ("No live Stick");
			return;
		}
		stick.transform.localPosition = new Vector3 (x, y, 0);
	}

	/// <summary>
	/// Drags the level list by x pixels, as a finger does.
	/// </summary>
	static void Drag (float x)
	{
		UIScrollView view = UnityEngine.Object.FindObjectOfType<UIScrollView> ();
		if (view == null) {
			Console.WriteLine ("No live UIScrollView");
			return;
		}
		view.Drag (new Vector3 (x, 0, 0));
	}
}
