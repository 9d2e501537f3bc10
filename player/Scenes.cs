// The builders of the scenes Menu, LevelComplete and LevelFail, as the Unity editor holds them: every object
// that the scene's script finds by name and the inspector fields. GUITextures have their size in reference
// pixels (1280x720) and start at a position (0..1 of the screen) that is off screen on the axis that the
// script's "In" animation moves, and on screen, clear of the other buttons of the same screen, on the other.
using UnityEngine;

static class Scenes
{
	public static void MenuScene ()
	{
		foreach (var background in new[] { "Title BG", "BlackBG", "Levels_BG", "ModeBG", "Upgrade_Car BG", "Store_BG", "About_Bg" })
			Texture (background, 0, 0, 1280, 720);
		// title
		Texture ("Reckless", 0.3f, 2, 500, 90);
		Texture ("Cars", 1, 0.6f, 400, 120);
		Texture ("Stunt", -1, 0.74f, 300, 120);
		Texture ("UpperStrip", 0, 2, 1280, 100);
		Texture ("BottomStrip", 0, -2, 1280, 110);
		Texture ("PlayBtn", 0.41f, -2, 300, 150);
		Texture ("StoreBtn", 0.8f, 2, 200, 70);
		Text ("MenuMoney", 0.87f, 2);
		Texture ("RemoveAdsBtn", 0.03f, -2, 200, 75);
		Texture ("SettingsBtn", 0.27f, -2, 200, 75);
		Texture ("MoreGamesBtn", 0.59f, -2, 200, 75);
		Texture ("RateUsBtn", 0.88f, -2, 140, 75);
		// mode selection
		Texture ("ModeSelect_Title", 0.3f, 2, 500, 70);
		Texture ("FreeModeButton", 1, 0.35f, 400, 200);
		Texture ("FreeModeLockedButton", 1, 0.08f, 400, 150);
		Texture ("CareerModeButton", -1, 0.2f, 400, 300);
		Texture ("Back_ModeSelection", 0.02f, 2, 150, 90);
		// level selection: the levels on a grid of ten by five, children of Levels
		Texture ("LevelSelect_Title", 0.3f, 2, 500, 70);
		Texture ("Back", 0.02f, 2, 150, 90);
		Texture ("Settings", 0.88f, 1, 140, 90);
		Texture ("Achievements", 0.03f, -1, 250, 80);
		Texture ("Leaderboards", 0.27f, -1, 250, 80);
		Texture ("Moregames", 0.51f, -1, 250, 80);
		Texture ("UnlockAllLevels", 0.75f, -1, 250, 80);
		var levels = new GameObject ("Levels");
		for (int i = 0; i < 50; i++)
			Texture ("Level" + (i + 1), 0.05f + i % 10 * 0.09f, 0.65f - i / 10 * 0.13f, 96, 80).transform.parent = levels.transform;
		levels.transform.position = new Vector3 (0, 1, 0);
		// vehicle selection
		Texture ("Upgrade_Title", 0.3f, 2, 500, 70);
		Texture ("Back_Upgrade", 0.02f, 2, 150, 90);
		Texture ("Store_Btn", 0.45f, 1, 150, 90);
		Texture ("Money_Strip", 0.7f, 1, 380, 90);
		Text ("Money", 0.8f, 2);
		Texture ("Prev", 0.02f, 1, 100, 100);
		Texture ("Next", 0.5f, 1, 100, 100);
		Texture ("Play_Upgrade", 0.4f, -1, 300, 90).texture.name = "play_upgrade";
		Texture ("Upgrade_moregames", 0.03f, -1, 250, 80);
		Texture ("UnlockAllVehicles", 0.72f, -1, 250, 80);
		for (int i = 1; i <= 10; i++)
			Texture ("Card" + i, 2, 0.2f, 320, 300);
		// settings
		Texture ("Settings_Bg", 0.25f, 1, 640, 520);
		Texture ("Settings_Close", 0.7f, 1, 90, 90);
		Texture[] soundButtons = { new Texture2D { name = "sound_on" }, new Texture2D { name = "sound_off" } };
		Texture ("Settings_Sound", 0.3f, -1, 200, 150).texture = soundButtons[0];
		Texture ("Settings_MoreGames", 0.55f, -1, 200, 150);
		// store
		Texture ("Store_Title", 0.3f, 2, 500, 70);
		Texture ("Back_Store", 0.02f, 2, 150, 90);
		string[] packs = { "noads", "boosterpack", "megapack", "propack" };
		for (int i = 0; i < packs.Length; i++) {
			Texture (packs[i], 0.03f + i * 0.24f, 1.3f, 256, 300);
			Texture (packs[i] + "_btn", 0.03f + i * 0.24f, -1, 256, 48);
		}
		Texture ("About_Close", 0.9f, 1, 90, 90);
		Sound ();
		// the 3D part: the orbiting camera and the ten vehicles in a row
		var camera = new GameObject ("Main Camera");
		camera.transform.position = new Vector3 (33.16565f, 3.92434f, -14.82293f);
		camera.AddComponent<RotateAroundCamera> ();
		var bikes = new GameObject ("Bikes");
		bikes.transform.position = new Vector3 (1.5f, 0, 0);
		var vehicles = new GameObject[10];
		for (int i = 0; i < vehicles.Length; i++) {
			vehicles[i] = new GameObject ("Vehicle" + (i + 1));
			vehicles[i].transform.parent = bikes.transform;
			vehicles[i].transform.localPosition = new Vector3 (17 * i, 0, 0);
			vehicles[i].AddComponent<rotateMe> ();
		}
		var menu = new GameObject ("Menu").AddComponent<Menu> ();
		menu.SoundBTNS = soundButtons;
		menu.vehicle = vehicles;
		menu.Bikes = bikes;
		menu.levels = levels;
	}

	public static void LevelCompleteScene ()
	{
		Popup ("LevelCompleteTitle", "Continue_Btn", "Share_Btn");
		string[] results = { "Time", "Score", "TimeBonus", "LevelScore", "TotalScore" };
		for (int i = 0; i < results.Length; i++)
			Text (results[i], 2, 0.6f - i * 0.06f);
		Texture ("BG_RateMe", 0.2f, 1, 768, 480);
		Texture ("rateMe_Yes_Btn", 0.25f, 1, 300, 90);
		Texture ("rateMe_No_Btn", 0.72f, -1, 90, 90);
		Texture ("Fade_RateMe", 0, 0, 1280, 720);
		new GameObject ("LevelComplete").AddComponent<LevelComplete> ();
	}

	public static void LevelFailScene ()
	{
		Popup ("LevelFailedTitle", "Retry_Btn", "Mainmenu_Btn");
		Texture ("TimeOut", 0.32f, 1, 400, 100);
		Texture ("Crashed", 0.345f, 1, 400, 100);
		new GameObject ("LevelFail").AddComponent<LevelFail> ();
	}

	// What the two end-of-level popups share: the backgrounds, the popup, its title and three buttons.
	static void Popup (string title, string middleButton, string leftButton)
	{
		Texture ("BG", 0, 0, 1280, 720);
		Texture ("BG1", 0, 0, 1280, 720);
		Texture ("LevelPopUp", 0.2f, 1, 768, 520);
		Texture (title, 0.3f, 1, 512, 100);
		Texture (middleButton, 0.4f, -1, 256, 80);
		Texture (leftButton, 0.22f, -1, 256, 80);
		Texture ("Moregames_Btn", 0.58f, -1, 256, 80);
		Sound ();
	}

	// A GUITexture with a blank texture named after it (the art is not part of this project).
	static GUITexture Texture (string name, float x, float y, float width, float height)
	{
		var texture = new GameObject (name).AddComponent<GUITexture> ();
		texture.transform.position = new Vector3 (x, y, 0);
		texture.pixelInset = new Rect (0, 0, width, height);
		texture.texture = new Texture2D { name = name };
		return texture;
	}

	static void Text (string name, float x, float y) => new GameObject (name).AddComponent<GUIText> ().transform.position = new Vector3 (x, y, 0);

	static void Sound () => new GameObject ("ButtonClickSound").AddComponent<AudioSource> ();
}
