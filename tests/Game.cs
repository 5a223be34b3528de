using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts a scene through the example's builders on a fresh engine, runs game time, and keeps
/// the log.
/// </summary>
public static class Game
{
	public static StringWriter Log;

	public static void Start (string scene)
	{
		UnityHost.Reset ();
		UnityHost.SceneBuilder = Scenes.Build;
		UnityEngine.Random.InitState (1);
		Log = new StringWriter ();
		Console.SetOut (Log);
		Application.LoadLevel (scene);
		UnityHost.Frame (0);
	}

	public static void Wait (float seconds)
	{
		for (int i = (int)Math.Round (seconds * 60); i > 0; i--) {
			UnityHost.Frame (1f / 60);
		}
	}

	public static T Find<T> () where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T> ();
	}
}
