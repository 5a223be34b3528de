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

	/// <summary>
	/// Loads the scene on a fresh engine; setup runs first, as a saved game or a device would.
	/// </summary>
	public static void Start (string scene, Action setup = null)
	{
		UnityHost.Reset ();
		Screen.SetResolution (1280, 720, false);
		if (setup != null) {
			setup ();
		}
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

/// <summary>
/// Level helpers: start a level as a chosen item does, and aim the player's shell at a tank.
/// </summary>
public static class Level
{
	public static ManagerPlayer Start (int level)
	{
		ManagerGame.restart (level);
		Game.Start ("Level_" + level);
		return Game.Find<ManagerPlayer> ();
	}

	public static T[] All<T> () where T : Component
	{
		return UnityHost.LiveComponents (typeof(T)).ConvertAll (c => (T)c).ToArray ();
	}

	/// <summary>
	/// Puts the player (facing up) 1.5 below a frozen tank and fires.
	/// </summary>
	public static void Shoot (Transform tank, ManagerPlayer player)
	{
		player.transform.position = tank.position - new Vector3 (0, 1.5f, 0);
		player.Fire ();
		Game.Wait (0.3f);
	}

	public static Vector3 Heading (Transform transform)
	{
		double radians = transform.eulerAngles.z * Math.PI / 180;
		return new Vector3 (-(float)Math.Sin (radians), (float)Math.Cos (radians), 0);
	}
}
