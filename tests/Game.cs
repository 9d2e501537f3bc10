using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

// Starts the built player as its own process, as a user does, types the commands and reads what it prints.
static class Game
{
	public static string Play (params string[] commands) => Launch ("", commands);

	public static string Launch (string scene, params string[] commands)
	{
		var start = new ProcessStartInfo ("dotnet", ("\"" + Path.Combine (AppContext.BaseDirectory, "Player.dll") + "\" " + scene).Trim ()) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		using var player = Process.Start (start);
		player.StandardInput.Write (string.Join ("\n", commands) + "\n");
		player.StandardInput.Close ();
		var errors = player.StandardError.ReadToEndAsync ();
		var output = player.StandardOutput.ReadToEnd ();
		player.WaitForExit ();
		Assert.True (player.ExitCode == 0, errors.Result);
		return output.Replace ("\r\n", "\n");
	}

	// The output cut after each "show" (whose lines end with the prefs): part i holds what was printed
	// before the (i+1)-th show, and its lines.
	public static string[] Parts (string output)
	{
		var parts = new List<string> ();
		var part = new StringBuilder ();
		var lines = output.TrimEnd ('\n').Split ('\n');
		for (int i = 0; i < lines.Length; i++) {
			part.Append (lines[i]).Append ('\n');
			bool last = i + 1 == lines.Length || !Shown (lines[i + 1]) || lines[i].StartsWith ("pref ") && !lines[i + 1].StartsWith ("pref ");
			if (Shown (lines[i]) && last) {
				parts.Add (part.ToString ());
				part.Clear ();
			}
		}
		parts.Add (part.ToString ());
		return parts.ToArray ();
	}

	static bool Shown (string line) => line.StartsWith ("on screen ") || line.StartsWith ("text ") || line.StartsWith ("pref ");

	// How many lines of this text are exactly that one.
	public static int Count (string text, string line) => Array.FindAll (text.Split ('\n'), l => l == line).Length;
}
