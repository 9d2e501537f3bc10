// Stand-in for Unity (UnityEngine): the engine's services that the scripts call. Saves live in memory,
// the screen is 800x480, and sound, links and logs are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) => values.TryGetValue (key, out var value) ? value : 0;
		public static void SetInt (string key, int value) => values[key] = value;
		public static bool HasKey (string key) => values.ContainsKey (key);
	}

	public static class Input
	{
		internal static bool down, held, up;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) => down;
		public static bool GetMouseButton (int button) => held;
		public static bool GetMouseButtonUp (int button) => up;
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 480;
	}

	public static class Time
	{
		public static float deltaTime => EngineLoop.FrameTime;
	}

	public static class Application
	{
		public static void LoadLevel (string name) => EngineLoop.pending = name;
		public static void OpenURL (string url) => Console.WriteLine ("open url: " + url);
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
			if (AudioListener.volume > 0)
				Console.WriteLine ("sound: " + gameObject.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Resources
	{
		// The art is not part of this project: a blank texture named after the last part of the path.
		public static Object Load (string path) => new Texture2D { name = path.Substring (path.LastIndexOf ('/') + 1) };
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}
}
