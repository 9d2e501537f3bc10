// The player: does Unity's part for the game's scripts. It registers the scenes, creates the ad object and
// keeps it across loads, as the game's first scene would, loads the scene named on the command line (Menu
// when none is given), then plays the commands typed on standard input until EOF or "quit".
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main (string[] args)
	{
		EngineLoop.scenes["Menu"] = Scenes.MenuScene;
		EngineLoop.scenes["LevelComplete"] = Scenes.LevelCompleteScene;
		EngineLoop.scenes["LevelFail"] = Scenes.LevelFailScene;
		EngineLoop.scenes["Loading"] = () => { }; // the gameplay, not part of this project
		var ads = new GameObject ("gameConfigs");
		ads.AddComponent<gameConfigs> ();
		UnityEngine.Object.DontDestroyOnLoad (ads);
		EngineLoop.Load (args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Run (line.Trim ());
	}

	static void Run (string line)
	{
		var words = line.Split (' ', 2);
		var rest = words.Length > 1 ? words[1].Trim () : "";
		switch (words[0]) {
		case "":
			break;
		case "tap":
			Tap (rest);
			break;
		case "wait":
			for (int i = (int)Math.Round (double.Parse (rest, CultureInfo.InvariantCulture) / EngineLoop.FrameTime); i > 0; i--)
				EngineLoop.Frame ();
			break;
		case "yes":
		case "no":
			MobileNativeDialog.Answer (words[0] == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
			break;
		case "set":
			Set (rest);
			break;
		case "pref":
			var pref = rest.Split (' ', 2);
			PlayerPrefs.SetInt (pref[0], int.Parse (pref[1], CultureInfo.InvariantCulture));
			break;
		case "load":
			Application.LoadLevel (rest);
			EngineLoop.Frame ();
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static void Tap (string name)
	{
		var button = GameObject.Find (name)?.guiTexture;
		if (button == null || !OnScreen (Centre (button))) {
			Console.WriteLine ("tap " + name + ": not on screen");
			return;
		}
		EngineLoop.Tap (Centre (button));
	}

	// Sets a static field of a game class, as the absent gameplay scene would leave it.
	static void Set (string rest)
	{
		var words = rest.Split (' ', 2);
		int dot = words[0].LastIndexOf ('.');
		var field = dot < 0 ? null : typeof (Menu).Assembly.GetType (words[0].Substring (0, dot))
			?.GetField (words[0].Substring (dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
		if (field == null) {
			Console.WriteLine ("no static field " + words[0]);
			return;
		}
		field.SetValue (null, Convert.ChangeType (words.Length > 1 ? words[1] : "", field.FieldType, CultureInfo.InvariantCulture));
	}

	static void Show ()
	{
		foreach (var shown in EngineLoop.objects.Where (o => o.activeInHierarchy).ToList ()) {
			var at = shown.transform.position;
			if (shown.guiText != null && OnScreen (new Vector3 (at.x * Screen.width, at.y * Screen.height, 0)))
				Console.WriteLine ("text " + shown.name + ": " + shown.guiText.text);
			if (shown.guiTexture != null && OnScreen (Centre (shown.guiTexture)))
				Console.WriteLine ("on screen " + shown.name + ": " + shown.guiTexture.texture?.name);
		}
		foreach (var pref in PlayerPrefs.values)
			Console.WriteLine ("pref " + pref.Key + " = " + pref.Value);
	}

	static Vector3 Centre (GUITexture texture)
	{
		var rect = texture.GetScreenRect ();
		return new Vector3 (rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
	}

	static bool OnScreen (Vector3 point) => point.x >= 0 && point.x < Screen.width && point.y >= 0 && point.y < Screen.height;
}
