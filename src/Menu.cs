/*
 * Runs the main menu scene's screens (title, mode selection, level selection, vehicle selection,
 * settings and store) by sliding and fading GUITexture elements with iTween, and by testing each
 * mouse-up position against the elements' screen rects. Start looks up every element by name, then
 * either plays the title intro on the first entry or goes straight back to vehicle selection,
 * moving the static Level_Selected on to the next level after a completed career level. Money,
 * level progress, owned cars and the sound setting live in PlayerPrefs, which CheckForPlayerPrefs
 * seeds once. Static fields carry the chosen level and car across scene loads, and the play button
 * on vehicle selection stores them and loads the "Loading" scene. backValue and modeclicked record
 * which screen a back or close button should return to.
 */
using UnityEngine;

public class Menu: MonoBehaviour
{
	public enum GUI_State
	{
		Title_Page = 0,
		Level_Selection_Page,
		Upgrade_Car_Page,
		In_Game,
		Pause_Screen,
		Level_Complete,
		Level_Fail,
		Setting_Page,
		Store_Page,
	};
	/// <summary>
	/// Gates the title-page buttons (play, settings, store, rate us, more games): AbleToClick sets
	/// it to 1 when TitleIn's last tween finishes, and TitleOut sets it back to 0.
	/// </summary>
	private int click = 0;
	/// <summary>
	/// Return target for the overlays: 1 is settings opened from the title, 2 is settings from
	/// level selection, 3 is the store from vehicle selection, 4 is the store from the title.
	/// setting_close and back_store read it and then reset it to 0.
	/// </summary>
	private int backValue = 0;
	/// <summary>
	/// Index 1 is shown while sound is muted and index 0 while it is on.
	/// </summary>
	public Texture[] SoundBTNS;
	/// <summary>
	/// Holds "Level" plus a number: 1 to 50 in career mode, "Level51" for free mode. Start parses
	/// the digits after the five-character prefix, so the prefix must stay exactly "Level".
	/// </summary>
	public static string Level_Selected = "";
	public static int FailValue = 0;
	public int level_selection_counter = 0;
	public int vehicle_selection_counter = 0;
	/// <summary>
	/// When it is 1 on a return to the menu in career mode, Start moves Level_Selected on by one
	/// and clears it back to 0.
	/// </summary>
	public static int levelcomplete = 0;
	private float increment;
	/// <summary>
	/// Horizontal spacing between vehicles along Bikes' x axis. Selecting index 3 moves Bikes to 3
	/// * -17 = -51.
	/// </summary>
	private int increase = 17;

	/// <summary>
	/// Parent of the vehicle models. Moving it on x brings the selected vehicle in front of the
	/// camera.
	/// </summary>
	public GameObject Bikes;
	/// <summary>
	/// 1 for career mode and 2 for free mode. back_upgrade uses it to return to level selection or
	/// mode selection.
	/// </summary>
	private int modeclicked = 0;

	public GUITexture title_bg,
		Reckless,
		Cars,
		Stunt,
		play_btn,
		menu_settings_btn,
		menu_rateus_btn,
		menu_store_btn,
		menu_moregames_btn,
		removeAds_btn,
		UnlockAllLevelsBTN,
		UnlockAllVehiclesBTN,
		BottomStrip,
		UpperStrip,
		level_selection_bg,
		mode_selection_bg,
		BlackBg,
		VehicleSelectTitle,
		Mode_Title,
		Level_Title,
		Store_Title,
		Achievement,
		moregames,
		leaderboard,
		back,
		settings,
		Arrow;
	/// <summary>
	/// Start replaces the Inspector array with 50 empty slots, and SetGUITexture fills them from
	/// the objects "Level1" to "Level50".
	/// </summary>
	public GUITexture[] level;
	public GUITexture upgrade_bg,
		Store_Btn,
		FreeMode_BTN,
		CareerMode_BTN,
		FreeMode_Locked_BTN,
		Store_Bg,
		back_upgrade,
		back_ModeSelection,
		back_store,
		next,
		prev;
	/// <summary>
	/// All entries are active on vehicle selection. Outside it only index 2 stays active, so the
	/// array needs at least three elements.
	/// </summary>
	public GameObject[] vehicle;
	/// <summary>
	/// Holds ten info cards from "Card1" to "Card10". The card at counter slides in to x 0.7, and
	/// the cards it replaces slide out to x 2.
	/// </summary>
	public GUITexture[] card;
	public Texture2D[] unlock,
		locked;
	/// <summary>
	/// Zero-based index of the vehicle shown on vehicle selection, kept between 0 and 9 by the next
	/// and prev checks. The matching PlayerPrefs key is "car" + (counter + 1).
	/// </summary>
	public int counter = 0;
	public GUITexture play_upgrade;
	public GUITexture setting_bg,
		setting_close,
		setting_moregames,
		Upgrade_moregames,
		setting_sound,
		about_bg,
		about_close,
		moneystrip,
		noads,
		boosterpack,
		propack,
		megapack,
		noads_btn,
		boosterpack_btn,
		propack_btn,
		megapack_btn;
	public GUIText money,
		Menumoney;
	/// <summary>
	/// One-based car number written just before the "Loading" scene is loaded.
	/// </summary>
	public static int car_selected = 0;
	/// <summary>
	/// Static, so it survives scene reloads. Only the first Start in a run plays the title intro,
	/// and every later Start opens vehicle selection.
	/// </summary>
	public static bool onlyonce = false;
	public AudioSource ButtonClickSound;
	string levelnumber_text;
	int levelnumber;


	void Start ()
	{
		// Looked up by name. Every later Play call is wrapped in a null check, so a missing
		// component only silences the click.
		ButtonClickSound = GameObject.Find ("ButtonClickSound").GetComponent<AudioSource> ();
		// Runs the menu-page actions only when gameConfigs.mee is set.
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.MENU_page);
		}
		// Both arrays must be allocated here, before SetGUITexture writes indices 0 to 49 and 0 to
		// 9 into them.
		level = new GUITexture[50];
		card = new GUITexture[10];
		SetGUITexture (); 
		// Hides every vehicle and stops its rotateMe, then shows only index 2 as the title-screen
		// display. UpgradeOut restores the same state.
		for (int i = 0; i < vehicle.Length; i++) {
				vehicle [i].SetActive (false);
				vehicle [i].GetComponent<rotateMe> ().enabled = false;
		}
		vehicle [2].SetActive (true);
		if (onlyonce == false) {
			TitleIn ();
			onlyonce = true;
		} else {

			// Any level other than "Level51" counts as career mode, so returning from "Level12"
			// sets modeclicked to 1.
			if (Level_Selected != "Level51") {
				modeclicked = 1;
			} else {
				modeclicked = 2;
			}
			// Moves career players on to the next level. For example "Level7" gives Substring(5)
			// "7", which parses to 7, so Level_Selected becomes "Level8". "Level50" wraps round to
			// "Level1".
			if (levelcomplete == 1 && modeclicked == 1) {

				if (Level_Selected != "Level50") {
					levelnumber_text = Level_Selected.Substring (5, Level_Selected.Length - 5);
					levelnumber = int.Parse (levelnumber_text);
					Level_Selected = "Level" + (levelnumber + 1);
					levelcomplete = 0;
				} else {
					Level_Selected = "Level1";
					levelcomplete = 0;
				}
			}
			// A return from gameplay skips the title and mode screens and reopens vehicle
			// selection.
			UpgradeIn ();
		}
		// Seeding runs before the money labels are filled, so on a first launch they show the
		// seeded $ 100.
		CheckForPlayerPrefs ();
		money.text = "$ " + PlayerPrefs.GetInt ("Money");
		Menumoney.text = "$ " + PlayerPrefs.GetInt ("Money");
	}

	/// <summary>
	/// The "db" key marks a finished seeding and is written last, so the defaults are set once per
	/// install. After seeding only car1 is owned, money is 100, sound is on (SoundKey 0), and
	/// levels_unlock 0 leaves only Level1 open, because a level index i is open when i &lt;=
	/// levels_unlock.
	/// </summary>
	void CheckForPlayerPrefs ()
	{

		if (!PlayerPrefs.HasKey ("db")) {
			PlayerPrefs.SetInt ("levels_unlock", 0);

			PlayerPrefs.SetInt ("car1", 1);
			PlayerPrefs.SetInt ("car2", 0);
			PlayerPrefs.SetInt ("car3", 0);
			PlayerPrefs.SetInt ("car4", 0);
			PlayerPrefs.SetInt ("car5", 0);
			PlayerPrefs.SetInt ("car6", 0);
			PlayerPrefs.SetInt ("car7", 0);
			PlayerPrefs.SetInt ("car8", 0);
			PlayerPrefs.SetInt ("car9", 0);
			PlayerPrefs.SetInt ("car10", 0);
			PlayerPrefs.SetInt ("Freemode_Unlocked", 0);
			
			PlayerPrefs.SetInt ("Money", 100);
			
			PlayerPrefs.SetInt ("SoundKey", 0);

			PlayerPrefs.SetInt ("db", 1);
			
		}
	}
	/// <summary>
	/// Rebuilds the element's pixel inset at origin 0,0 through ScaleController.scaledRect, keeping
	/// its current width and height as the inputs.
	/// </summary>
	private void SetToScaleController (GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect (0f, 0f, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
	/// <summary>
	/// Full-screen backgrounds are found directly and passed through SetToScaleController. Buttons
	/// and titles go through GUIUtils.FindAndFit. Each name must match an object in the scene.
	/// </summary>
	public void SetGUITexture ()
	{
		title_bg = GameObject.Find ("Title BG").guiTexture;
		SetToScaleController (title_bg);
		BlackBg = GameObject.Find ("BlackBG").guiTexture;
		SetToScaleController (BlackBg);
		Reckless = GUIUtils.FindAndFit ("Reckless");
		Cars = GUIUtils.FindAndFit ("Cars");
		Stunt = GUIUtils.FindAndFit ("Stunt");
		play_btn = GUIUtils.FindAndFit ("PlayBtn");
		menu_settings_btn = GUIUtils.FindAndFit ("SettingsBtn");

		menu_moregames_btn = GUIUtils.FindAndFit ("MoreGamesBtn");
		menu_rateus_btn = GUIUtils.FindAndFit ("RateUsBtn");
		menu_store_btn = GUIUtils.FindAndFit ("StoreBtn");
		removeAds_btn = GUIUtils.FindAndFit ("RemoveAdsBtn");
		BottomStrip = GUIUtils.FindAndFit ("BottomStrip");
		UpperStrip = GUIUtils.FindAndFit ("UpperStrip");
		VehicleSelectTitle = GUIUtils.FindAndFit ("Upgrade_Title");
		Mode_Title = GUIUtils.FindAndFit ("ModeSelect_Title");
		Level_Title = GUIUtils.FindAndFit ("LevelSelect_Title");
		Store_Title = GUIUtils.FindAndFit ("Store_Title");


		Achievement = GUIUtils.FindAndFit ("Achievements");
		leaderboard = GUIUtils.FindAndFit ("Leaderboards");
		moregames = GUIUtils.FindAndFit ("Moregames");
		back = GUIUtils.FindAndFit ("Back");
		settings = GUIUtils.FindAndFit ("Settings");


		level_selection_bg = GameObject.Find ("Levels_BG").guiTexture;
		SetToScaleController (level_selection_bg);
		mode_selection_bg = GameObject.Find ("ModeBG").guiTexture;
		SetToScaleController (mode_selection_bg);
		FreeMode_BTN = GUIUtils.FindAndFit ("FreeModeButton");
		FreeMode_Locked_BTN = GUIUtils.FindAndFit ("FreeModeLockedButton");
		CareerMode_BTN = GUIUtils.FindAndFit ("CareerModeButton");

		back_ModeSelection = GUIUtils.FindAndFit ("Back_ModeSelection");
		upgrade_bg = GameObject.Find ("Upgrade_Car BG").guiTexture;
		SetToScaleController (upgrade_bg);
		Store_Btn = GUIUtils.FindAndFit ("Store_Btn");
		UnlockAllLevelsBTN = GUIUtils.FindAndFit ("UnlockAllLevels");
		UnlockAllVehiclesBTN = GUIUtils.FindAndFit ("UnlockAllVehicles");
		back_upgrade = GUIUtils.FindAndFit ("Back_Upgrade");
		next = GUIUtils.FindAndFit ("Next");
		prev = GUIUtils.FindAndFit ("Prev");
		play_upgrade = GUIUtils.FindAndFit ("Play_Upgrade");

		moneystrip = GUIUtils.FindAndFit ("Money_Strip");
		money = GameObject.Find ("Money").guiText;
		// Font sizes follow the screen width with integer division. On a 1280-pixel-wide screen
		// the money label gets 1280 / 35 = 36 and the menu label gets 1280 / 40 = 32.
		money.fontSize = Screen.width / 35;
		Menumoney = GameObject.Find ("MenuMoney").guiText;
		Menumoney.fontSize = Screen.width / 40;

		Upgrade_moregames = GUIUtils.FindAndFit ("Upgrade_moregames");

		setting_bg = GameObject.Find ("Settings_Bg").guiTexture;
		SetToScaleController (setting_bg); 
		setting_close = GameObject.Find ("Settings_Close").guiTexture;
		SetToScaleController (setting_close);
		setting_moregames = GUIUtils.FindAndFit ("Settings_MoreGames");
		setting_sound = GUIUtils.FindAndFit ("Settings_Sound");

		Store_Bg = GameObject.Find ("Store_BG").guiTexture;
		SetToScaleController (Store_Bg);
		back_store = GUIUtils.FindAndFit ("Back_Store");
		noads = GUIUtils.FindAndFit ("noads");
		noads_btn = GUIUtils.FindAndFit ("noads_btn");
		boosterpack = GUIUtils.FindAndFit ("boosterpack");
		boosterpack_btn = GUIUtils.FindAndFit ("boosterpack_btn");
		megapack = GUIUtils.FindAndFit ("megapack");
		megapack_btn = GUIUtils.FindAndFit ("megapack_btn");
		propack = GUIUtils.FindAndFit ("propack");
		propack_btn = GUIUtils.FindAndFit ("propack_btn");
		about_bg = GUIUtils.FindAndFit ("About_Bg");
		about_close = GUIUtils.FindAndFit ("About_Close");
		// Expects the scene to contain exactly the objects "Level1" to "Level50" and "Card1" to
		// "Card10" in these counts.
		for (int i = 0; i < 50; i++) {
			level [i] = GUIUtils.FindAndFit ("Level" + (i + 1));
		}

		for (int i = 0; i < 10; i++) {
			card [i] = GUIUtils.FindAndFit ("Card" + (i + 1));
		}
	}

	/// <summary>
	/// Taps are handled on mouse-button release, so the release position of a drag is also checked
	/// as a tap.
	/// </summary>
	void Update ()
	{
		if (Input.GetMouseButtonUp (0)) {
			CheckForTap (Input.mousePosition);
		}
		// The horizontal drag is tracked only while the Levels container sits at y 0.03, the
		// position LevelIn tweens it to.
		if (levels.transform.localPosition.y == 0.03f) {
			Debug.Log ("in swipe window");
			SwipeWindow ();
		} else {
		}
	}

	/// <summary>
	/// Each button is tested on its own with no else, so one tap can trigger every branch whose
	/// rect contains it. Hidden elements are parked outside the visible area by the Out methods, so
	/// their rects normally miss taps. Each click sound plays only while SoundKey is 0.
	/// </summary>
	void CheckForTap (Vector3 tap)
	{
		if (play_btn.GetScreenRect ().Contains (tap) && click == 1) {

			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			TitleOut ();
			ModeSelectionIn ();
		}

		if (menu_settings_btn.GetScreenRect ().Contains (tap) && click == 1) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			backValue = 1;
			TitleOut ();
			SettingsIn ();
		}
		// Settings opened from level selection, so setting_close later returns to level selection
		// (backValue 2).
		if (settings.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			backValue = 2;
			LevelOut ();
			SettingsIn ();
		}

		// Toggles the stored sound flag. Muting sets the global AudioListener volume to 0 before
		// any click could play. Unmuting writes key 0 first, so the check that follows passes and
		// the click is heard.
		if (setting_sound.GetScreenRect ().Contains (tap)) {
			print ("Sound");
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				AudioListener.volume = 0;
				setting_sound.guiTexture.texture = SoundBTNS [1];

				PlayerPrefs.SetInt ("SoundKey", 1);
			} else if (PlayerPrefs.GetInt ("SoundKey") == 1) {
				AudioListener.volume = 1;
				setting_sound.guiTexture.texture = SoundBTNS [0];
				PlayerPrefs.SetInt ("SoundKey", 0);
				if (PlayerPrefs.GetInt ("SoundKey") == 0) {
					if (ButtonClickSound != null) {
						ButtonClickSound.Play ();
					}
				}
			}
		}

		// Store opened from vehicle selection, so back_store later reopens vehicle selection
		// (backValue 3).
		if (Store_Btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			backValue = 3;
			StoreIn ();
			UpgradeOut ();
		}
		if (menu_store_btn.GetScreenRect ().Contains (tap) && click == 1) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			backValue = 4;
			StoreIn ();
			TitleOut ();
		}

		if (menu_rateus_btn.GetScreenRect ().Contains (tap) && click == 1) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("Menu rate us");
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntcars&hl=en");

		}

		// Requests the same SKU, index 0, as the store's noads_btn.
		if (removeAds_btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("remove ads");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [0]);
		}

		if (menu_moregames_btn.GetScreenRect ().Contains (tap) && click == 1) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("Menu moregames ");
			GameConfigs2015.moreGames ();
		}

		if (Upgrade_moregames.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			GameConfigs2015.moreGames ();

		}

		// Redraws the level tiles from the current levels_unlock value and then requests the
		// purchase of SKU index 2.
		if (UnlockAllLevelsBTN.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			for (int i=0; i<50; i++) {
				if (i <= PlayerPrefs.GetInt ("levels_unlock")) {
						level [i].texture = Resources.Load ("Level/level" + (i + 1)) as Texture;
				} else {
					
						level [i].texture = Resources.Load ("Level/level" + (i + 1) + "_lock") as Texture;
				}

			}
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [2]);
			print ("UnlockAllLevelsBTN ");
		}

		if (UnlockAllVehiclesBTN.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}

			print ("UnlockAllVehiclesBTN ");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [1]);
		}
		if (noads_btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("noads_btn ");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [0]);
		}
		if (boosterpack_btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("boosterpack_btn ");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [3]);
		}
		if (megapack_btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("megapack_btn ");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [4]);
		}
		if (propack_btn.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("propack_btn ");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [5]);
		}

		// Active only once ModeSelectionIn has stored Freemode_Unlocked as 1. It selects "Level51"
		// and skips level selection, going straight to vehicle selection.
		if (FreeMode_BTN.GetScreenRect ().Contains (tap) && PlayerPrefs.GetInt("Freemode_Unlocked")==1) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			Level_Selected = "Level" + 51;
			modeclicked = 2;
			UpgradeIn ();
			ModeSelectionOut ();
		}

		if (CareerMode_BTN.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			modeclicked = 1;
			ModeSelectionOut ();
			LevelIn ();
		}
		if (back_ModeSelection.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("Mode selection back");
			TitleIn ();
			ModeSelectionOut ();
		}

		if (back.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			print ("Level Selection Back");
			LevelOut ();
			ModeSelectionIn ();
		}
		// Returns to the screen this visit came from: mode selection for free mode (2) or level
		// selection for career mode (1).
		if (back_upgrade.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			if (modeclicked == 2) {
				ModeSelectionIn ();
			}
			if (modeclicked == 1) {
				LevelIn ();
			}
			UpgradeOut ();
		}

		// Reopens whichever screen opened settings, then clears backValue. With backValue 0 only
		// the settings panel closes.
		if (setting_close.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			if (backValue == 2) {
				LevelIn ();
			}
			if (backValue == 1) {
				TitleIn ();
			}
			backValue = 0;
			SettingsOut ();
		}

		// A tile counts only when no horizontal drag was recorded (diff exactly 0), the Levels
		// container is at y 0.03 and the level is unlocked. With levels_unlock at 4, tiles i 0 to
		// 4 ("Level1" to "Level5") are selectable.
		for (int i=0; i<50; i++) {
			if (level [i].GetScreenRect ().Contains (tap) && diff == 0) {
				if (levels.transform.position.y == 0.03f) {
					if (i <= PlayerPrefs.GetInt ("levels_unlock")) {
						Level_Selected = "Level" + (i + 1);

						if (PlayerPrefs.GetInt ("SoundKey") == 0) {
							if (ButtonClickSound != null) {
								ButtonClickSound.Play ();
							}
						}						
						UpgradeIn ();
						LevelOut ();
						modeclicked = 1;

					}
				}
			}
		}
		if (Achievement.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			Debug.Log ("Achievement pressed");
		}
		if (leaderboard.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			Debug.Log ("leaderboard pressed");
		}
		if (moregames.GetScreenRect ().Contains (tap)) {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
			Debug.Log ("more games pressed");
			GameConfigs2015.moreGames ();
		}
		// counter goes up to at most 9, the last card. The play button then switches between its
		// play and buy textures based on the new car's ownership key.
		if (next.GetScreenRect ().Contains (tap) && counter >= 0 && counter < 9) {
				counter++;
				VehicleAnimationNext (counter);

			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
				if (PlayerPrefs.GetInt ("car" + (counter + 1)) == 1) {
					play_upgrade.texture = Resources.Load ("play_upgrade")as Texture;
				} else {
					play_upgrade.texture = Resources.Load ("buy_upgrade")as Texture;
				}
			}


		// counter goes down to at least 0. The ownership check is the same one used for next.
		if (prev.GetScreenRect ().Contains (tap) && counter > 0 && counter <= 10) {
				counter--;
				VehicleAnimationPrev (counter);

			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
				if (PlayerPrefs.GetInt ("car" + (counter + 1)) == 1) {
					play_upgrade.texture = Resources.Load ("play_upgrade")as Texture;
				} else {
					play_upgrade.texture = Resources.Load ("buy_upgrade")as Texture;
				}
			}

			// The action depends on the texture's asset name as loaded from Resources:
			// "play_upgrade" starts the game and "buy_upgrade" attempts a purchase.
			if (play_upgrade.GetScreenRect ().Contains (tap) && play_upgrade.texture.name == "play_upgrade") {
				if (PlayerPrefs.GetInt ("SoundKey") == 0) {
					if (ButtonClickSound != null) {
						ButtonClickSound.Play ();
					}
				}
				car_selected = (counter + 1);
				print ("Current level" + Level_Selected);
				Application.LoadLevel ("Loading");
			}
			if (play_upgrade.GetScreenRect ().Contains (tap) && play_upgrade.texture.name == "buy_upgrade") {
				if (PlayerPrefs.GetInt ("SoundKey") == 0) {
					if (ButtonClickSound != null) {
						ButtonClickSound.Play ();
					}
				}

				CheckCarPurchase (counter);
			}

        // Returns to the screen that opened the store (3 is vehicle selection, 4 is the title),
        // then clears backValue.
        if (back_store.GetScreenRect().Contains(tap))
        {
			if (PlayerPrefs.GetInt ("SoundKey") == 0) {
				if (ButtonClickSound != null) {
					ButtonClickSound.Play ();
				}
			}
				if (backValue == 3) {
					UpgradeIn ();
				}
				if (backValue == 4) {
					TitleIn ();
				}
				backValue = 0;
				StoreOut ();
			}
		}


	/// <summary>
	/// Takes a zero-based car_id and charges the price of car car_id + 1 when the money covers it.
	/// Car 1 costs nothing because seeding marks it owned. For example, with Money 12000 and car_id
	/// 2, car3 costs 10000, so Money becomes 2000, car3 is set to 1 and the button turns to play.
	/// With too little money nothing changes and the button stays on buy.
	/// </summary>
	void CheckCarPurchase (int car_id)
	{
		switch (car_id + 1) {
		case 1:
			break;

		case 2:
			Debug.Log ("buy car2");
			if (PlayerPrefs.GetInt ("Money") >= 5000) {

				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 5000);
				PlayerPrefs.SetInt ("car2", 1);
			}
			break;
		case 3:
			Debug.Log (" buy car3");

			if (PlayerPrefs.GetInt ("Money") >= 10000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 10000);
				PlayerPrefs.SetInt ("car3", 1);
			}
			break;
		case 4:
			Debug.Log ("buy car4");

			if (PlayerPrefs.GetInt ("Money") >= 25000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 25000);
				PlayerPrefs.SetInt ("car4", 1);
			}
			break;
		case 5:
			Debug.Log ("buy car5");
			if (PlayerPrefs.GetInt ("Money") >= 50000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 50000);
				PlayerPrefs.SetInt ("car5", 1);
			}
			break;
		case 6:
			Debug.Log ("buy car6");

			if (PlayerPrefs.GetInt ("Money") >= 75000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 75000);
				PlayerPrefs.SetInt ("car6", 1);
			}
			break;
		case 7:
			Debug.Log ("buy car7");
			if (PlayerPrefs.GetInt ("Money") >= 125000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 125000);
				PlayerPrefs.SetInt ("car7", 1);
			}
			break;
		case 8:
			Debug.Log ("buy car8");

			if (PlayerPrefs.GetInt ("Money") >= 150000) {
				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 150000);
				PlayerPrefs.SetInt ("car8", 1);
			}
			break;
		case 9:
				Debug.Log ("buy car9");

				if (PlayerPrefs.GetInt ("Money") >= 200000) {
					PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 200000);
					PlayerPrefs.SetInt ("car9", 1);
				}
				break;
		case 10:
				Debug.Log ("buy car10");

				if (PlayerPrefs.GetInt ("Money") >= 300000) {
					PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - 300000);
					PlayerPrefs.SetInt ("car10", 1);
				}
				break;
			}
			// Both money labels and the play/buy texture are refreshed whether or not the purchase
			// went through.
			money.text = "$ " + PlayerPrefs.GetInt ("Money");
			Menumoney.text = "$ " + PlayerPrefs.GetInt ("Money");
			if (PlayerPrefs.GetInt ("car" + (car_id + 1)) == 1) {
					play_upgrade.texture = Resources.Load ("play_upgrade")as Texture;
			} else {
					play_upgrade.texture = Resources.Load ("buy_upgrade")as Texture;
			}
	}
	/// <summary>
	/// Called after counter has been incremented, so count is at least 1 and card[count - 1]
	/// exists. Bikes moves to count * -17 (count 2 gives -34), the new card slides in and the
	/// previous card slides out.
	/// </summary>
	void VehicleAnimationNext (int count)
	{

		iTween.MoveTo (Bikes.gameObject, iTween.Hash ("x", (count * -increase), "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (card [count].gameObject, iTween.Hash ("x", 0.7f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (card [count - 1].gameObject, iTween.Hash ("x", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// Called after counter has been decremented, so card[count + 1] is the card leaving. Index 0
	/// uses x -4, the same start position UpgradeIn sets, rather than 0 * -17.
	/// </summary>
	void VehicleAnimationPrev (int count)
	{

		if (count != 0) {

			iTween.MoveTo (Bikes.gameObject, iTween.Hash ("x", (count * -increase), "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		} else {
			iTween.MoveTo (Bikes.gameObject, iTween.Hash ("x", -4f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		}
		iTween.MoveTo (card [count].gameObject, iTween.Hash ("x", 0.7f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (card [count + 1].gameObject, iTween.Hash ("x", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// Named as the onComplete callback of the last TitleIn tween.
	/// </summary>
	void AbleToClick () //clicks allowed
	{
		click = 1;
	}

	/// <summary>
	/// Elements arrive on staggered delays from 0.5 to 2.7 seconds. The rate-us tween finishes
	/// last, at 2.7 + 0.5 = 3.2 seconds, and its onComplete calls AbleToClick, so the title buttons
	/// work only after the whole intro has played.
	/// </summary>
	void TitleIn ()
	{
		iTween.FadeTo (title_bg.gameObject, iTween.Hash ("alpha", 1, "time", 0.1f));
		iTween.MoveTo (Reckless.gameObject, iTween.Hash ("y", 0.87f, "time", 0.5f, "delay", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (Cars.gameObject, iTween.Hash ("x", 0.4445f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (Stunt.gameObject, iTween.Hash ("x", 0.23f, "time", 0.5f, "delay", 1f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (UpperStrip.gameObject, iTween.Hash ("y", 0.86f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (BottomStrip.gameObject, iTween.Hash ("y", 0f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (play_btn.gameObject, iTween.Hash ("x", 0.41f, "y", 0.14f, "time", 0.5f, "delay", 2f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_store_btn.gameObject, iTween.Hash ("x", 0.8f, "y", 0.9f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (Menumoney.gameObject, iTween.Hash ("x", 0.87f, "y", 0.93f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (removeAds_btn.gameObject, iTween.Hash ("x", 0.03f, "y", 0.03f, "time", 0.5f, "delay", 2.1f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_settings_btn.gameObject, iTween.Hash ("x", 0.27f, "y", 0.03f, "time", 0.5f, "delay", 2.3f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_moregames_btn.gameObject, iTween.Hash ("x", 0.59f, "y", 0.03f, "time", 0.5f, "delay", 2.5f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_rateus_btn.gameObject, iTween.Hash ("x", 0.88f, "y", 0.03f, "time", 0.5f, "delay", 2.7f, "easeType", iTween.EaseType.easeInOutExpo, "onComplete", "AbleToClick", "onCompletetarget", gameObject));
	}

	/// <summary>
	/// Short 0.1 to 0.2 second exits to positions outside the visible area. click is cleared at
	/// once, before the tweens finish, so the title buttons stop responding straight away.
	/// </summary>
	void TitleOut ()
	{
		iTween.MoveTo (Reckless.gameObject, iTween.Hash ("y", 2f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (Menumoney.gameObject, iTween.Hash ("y", 2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (Cars.gameObject, iTween.Hash ("x", 1f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (Stunt.gameObject, iTween.Hash ("x", -1f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (UpperStrip.gameObject, iTween.Hash ("y", 2f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (BottomStrip.gameObject, iTween.Hash ("y", -2f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (play_btn.gameObject, iTween.Hash ("y", -2f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (menu_settings_btn.gameObject, iTween.Hash ("y", -2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_moregames_btn.gameObject, iTween.Hash ("y", -2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_store_btn.gameObject, iTween.Hash ("y", 2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (menu_rateus_btn.gameObject, iTween.Hash ("y", -2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (removeAds_btn.gameObject, iTween.Hash ("y", -2f, "time", 0.2f, "delay", 0f, "easeType", iTween.EaseType.easeInOutExpo));
		iTween.FadeTo (title_bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		click = 0;
	}

	/// <summary>
	/// Handler for the dialog LevelIn or UpgradeIn creates. YES requests SKU index 1, the same one
	/// UnlockAllVehiclesBTN requests.
	/// </summary>
	void OnUnlockAllVehiclesDialogClose (MNDialogResult result)
	{
			switch (result) {
			case MNDialogResult.YES:
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [1]);
				Debug.Log ("Yes button pressed");
				break;
			case MNDialogResult.NO:
				Debug.Log ("No button pressed");
				break;
			}
	}

	void OnUnlockAllLevelsDialogClose (MNDialogResult result)
	{
			// dialog was closed, let's check what button the user pressed
			switch (result) {
			// one of the following will be returned:
			case MNDialogResult.YES:
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [2]);
				Debug.Log ("Yes button pressed");
				break;
			case MNDialogResult.NO:
				Debug.Log ("No button pressed");
				break;
			}
		
	}
	/// <summary>
	/// Shows level selection. The unlock-all button appears only while levels_unlock is not 50.
	/// Each tile gets the plain texture "Level/levelN" when index N-1 &lt;= levels_unlock, and
	/// "Level/levelN_lock" otherwise.
	/// </summary>
	void LevelIn ()
	{

		iTween.FadeTo (level_selection_bg.gameObject, iTween.Hash ("alpha", 0.4f, "time", 0.1f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.1f));
		iTween.MoveTo (Level_Title.gameObject, iTween.Hash ("y", 0.9f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Achievement.gameObject, iTween.Hash ("y", 0.04f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (leaderboard.gameObject, iTween.Hash ("y", 0.04f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("y", 0.03f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back.gameObject, iTween.Hash ("y", 0.87f, "delay", 0.3f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (settings.gameObject, iTween.Hash ("y", 0.87f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Levels").gameObject, iTween.Hash ("y", 0.03f, "delay", 0.1f, "easeType", iTween.EaseType.easeInBounce, "oncomplete", "Complete", "oncompletetarget", gameObject));
		if (PlayerPrefs.GetInt ("levels_unlock") != 50) {
			iTween.MoveTo (UnlockAllLevelsBTN.gameObject, iTween.Hash ("y", 0.03f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));

		}

		for (int i=0; i<50; i++) {
			if (i <= PlayerPrefs.GetInt ("levels_unlock")) {
					level [i].texture = Resources.Load ("Level/level" + (i + 1)) as Texture;
			} else {
					level [i].texture = Resources.Load ("Level/level" + (i + 1) + "_lock") as Texture;
			}
		}
		// Counts visits while some levels are still locked. Entries one and two raise the counter
		// to 1 and 2, and the third raises it to 3, shows the unlock-all dialog and resets it to
		// 0.
		if (PlayerPrefs.GetInt ("levels_unlock") != 50) {
			if (level_selection_counter < 3) {
				level_selection_counter++;
			}
			if (level_selection_counter == 3) {
				print ("level selection visited thrice_____unlock all levels popup");


				var dialog = new MobileNativeDialog("Unlock All Levels", "Do you want to Unlock All Levels ?");
				dialog.OnComplete += OnUnlockAllLevelsDialogClose;	
				
				level_selection_counter = 0;
					
			}
		}
	}

	/// <summary>
	/// Unlocks free mode automatically once the money is above 10000. With 15000 the player keeps
	/// 5000 and Freemode_Unlocked becomes 1. At exactly 10000 the first branch matches, so the
	/// locked button shows and nothing is charged.
	/// </summary>
	void ModeSelectionIn ()
	{
		if (PlayerPrefs.GetInt ("Money") <= 10000 && PlayerPrefs.GetInt ("Freemode_Unlocked") == 0) {
			iTween.MoveTo (FreeMode_Locked_BTN.gameObject, iTween.Hash ("x", 0.55f, "time", 0.4f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		} else if (PlayerPrefs.GetInt ("Money") >= 10000 && PlayerPrefs.GetInt ("Freemode_Unlocked") == 0) 
		{
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-10000);
			PlayerPrefs.SetInt("Freemode_Unlocked",1);
		}
		print ("ModeSelectionIn");
		iTween.FadeTo (mode_selection_bg.gameObject, iTween.Hash ("alpha", 0.4f, "time", 0.1f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.1f));
		iTween.MoveTo (Mode_Title.gameObject, iTween.Hash ("y", 0.9f, "time", 0.4f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (FreeMode_BTN.gameObject, iTween.Hash ("x", 0.55f, "time", 0.4f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (CareerMode_BTN.gameObject, iTween.Hash ("x", 0.17f, "time", 0.4f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (back_ModeSelection.gameObject, iTween.Hash ("y", 0.87f, "time", 0.4f, "delay", 0.2f, "easeType", iTween.EaseType.linear));

	}

	/// <summary>
	/// Moves both the locked and unlocked free-mode buttons out, because either one may be showing.
	/// </summary>
	void ModeSelectionOut ()
	{
		iTween.FadeTo (mode_selection_bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.MoveTo (Mode_Title.gameObject, iTween.Hash ("y", 2f, "time", 0.1f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (FreeMode_BTN.gameObject, iTween.Hash ("x", 1f, "time", 0.1f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (FreeMode_Locked_BTN.gameObject, iTween.Hash ("x", 1f, "time", 0.1f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (CareerMode_BTN.gameObject, iTween.Hash ("x", -1f, "time", 0.1f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (back_ModeSelection.gameObject, iTween.Hash ("y", 2f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// Mirrors LevelIn and also parks the Levels container at y 1, so the y 0.03 checks in Update
	/// and CheckForTap stop matching.
	/// </summary>
	void LevelOut ()
	{
	
		iTween.FadeTo (level_selection_bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.MoveTo (Level_Title.gameObject, iTween.Hash ("y", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Achievement.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (leaderboard.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back.gameObject, iTween.Hash ("y", 2f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (settings.gameObject, iTween.Hash ("y", 1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (UnlockAllLevelsBTN.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Levels").gameObject, iTween.Hash ("y", 1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));

		
		
	}

	/// <summary>
	/// Turns on every vehicle and its rotation, stops the camera orbit and fixes the camera in
	/// front of the vehicle row. It also resets the selection to card 0 with Bikes at x -4, which
	/// VehicleAnimationPrev expects for index 0.
	/// </summary>
	void UpgradeIn ()
	{
		for (int i=0; i<vehicle.Length; i++) {
			vehicle [i].SetActive (true);
			vehicle [i].GetComponent<rotateMe> ().enabled = true;
		}
		GameObject.Find ("Main Camera").GetComponent<RotateAroundCamera> ().enabled = false;
		GameObject.Find ("Main Camera").transform.position = new Vector3 (0.1836468f, 3.75f, -13f);
		GameObject.Find ("Main Camera").transform.rotation = Quaternion.Euler (0, 0, 0);

		iTween.FadeTo (upgrade_bg.gameObject, iTween.Hash ("alpha", 0.4f, "time", 0.5f));
		iTween.MoveTo (VehicleSelectTitle.gameObject, iTween.Hash ("y", 0.9f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back_upgrade.gameObject, iTween.Hash ("y", 0.87f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (next.gameObject, iTween.Hash ("y", 0.27f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (prev.gameObject, iTween.Hash ("y", 0.27f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (play_upgrade.gameObject, iTween.Hash ("y", 0.03f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Store_Btn.gameObject, iTween.Hash ("y", 0.87f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (moneystrip.gameObject, iTween.Hash ("y", 0.85f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (money.gameObject, iTween.Hash ("y", 0.93f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Upgrade_moregames.gameObject, iTween.Hash ("y", 0.03f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));

		// Shows the unlock-all-vehicles button if any of car1 to car10 is not owned.
		if (PlayerPrefs.GetInt("car9")!=1 || PlayerPrefs.GetInt("car1")!=1 || PlayerPrefs.GetInt("car2")!=1 || PlayerPrefs.GetInt("car3")!=1 || PlayerPrefs.GetInt("car4")!=1 || PlayerPrefs.GetInt("car5")!=1 || PlayerPrefs.GetInt("car6")!=1  || PlayerPrefs.GetInt("car7")!=1 || PlayerPrefs.GetInt("car8")!=1 || PlayerPrefs.GetInt("car10")!=1)
		{
			iTween.MoveTo (UnlockAllVehiclesBTN.gameObject, iTween.Hash ("y", 0.03f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		}
		counter = 0;
		iTween.MoveTo (card [0].gameObject, iTween.Hash ("x", 0.7f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Bikes, iTween.Hash ("x", -4f, "time", .1));
		
		// Unlike LevelIn, the dialog appears on the call where the counter is already 3. The
		// counter goes 0→1, 1→2, 2→3 on the first three entries, and the fourth entry shows the
		// dialog and resets it to 0.
		if (PlayerPrefs.GetInt("car9")!=1 || PlayerPrefs.GetInt("car1")!=1 || PlayerPrefs.GetInt("car2")!=1 || PlayerPrefs.GetInt("car3")!=1 || PlayerPrefs.GetInt("car4")!=1 || PlayerPrefs.GetInt("car5")!=1 || PlayerPrefs.GetInt("car6")!=1  || PlayerPrefs.GetInt("car7")!=1 || PlayerPrefs.GetInt("car8")!=1 || PlayerPrefs.GetInt("car10")!=1)
		{
			if (vehicle_selection_counter < 3) {
				vehicle_selection_counter++;
			} else if (vehicle_selection_counter == 3) {
			
				print ("vehicle selection visited thrice_______Unlock all vehicles");


				var dialog = new MobileNativeDialog("Unlock All vehicles", "Do you want to Unlock All vehicles?");
				dialog.OnComplete += OnUnlockAllVehiclesDialogClose;	
				
				vehicle_selection_counter = 0;
			

			}
		}
		
	}

	/// <summary>
	/// Returns to the title-screen look: only vehicle 2 active, camera orbit on, all ten cards
	/// moved out and Bikes at x 1.5.
	/// </summary>
	void UpgradeOut ()
	{
		for (int i=0; i<vehicle.Length; i++) {
			vehicle [i].SetActive (false);
			vehicle [i].GetComponent<rotateMe> ().enabled = false;
		}
		vehicle [2].SetActive (true);
		GameObject.Find ("Main Camera").GetComponent<RotateAroundCamera> ().enabled = true;
		GameObject.Find ("Main Camera").transform.position = new Vector3 (33.16565f, 3.92434f, -14.82293f);

		iTween.FadeTo (upgrade_bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.MoveTo (VehicleSelectTitle.gameObject, iTween.Hash ("y", 2f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back_upgrade.gameObject, iTween.Hash ("y", 2f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (next.gameObject, iTween.Hash ("y", 1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (prev.gameObject, iTween.Hash ("y", 1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (play_upgrade.gameObject, iTween.Hash ("y", -1f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Store_Btn.gameObject, iTween.Hash ("y", 1f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (moneystrip.gameObject, iTween.Hash ("y", 1f, "delay", 0.25f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (money.gameObject, iTween.Hash ("y", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (Upgrade_moregames.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo (UnlockAllVehiclesBTN.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));

		for (int j=0; j<10; j++) {
				iTween.MoveTo (card [j].gameObject, iTween.Hash ("x", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		}
		iTween.MoveTo (Bikes, iTween.Hash ("x", 1.5f, "time", .1));
		
	}

	/// <summary>
	/// Slides the settings panel and its buttons in, and fades the background to 0.4 alpha.
	/// </summary>
	void SettingsIn ()
	{
		iTween.FadeTo (setting_bg.gameObject, iTween.Hash ("alpha", 0.4f, "time", 0.2f));
		iTween.MoveTo (setting_bg.gameObject, iTween.Hash ("y", 0.13f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_close.gameObject, iTween.Hash ("y", 0.72f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_sound.gameObject, iTween.Hash ("y", 0.17f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_moregames.gameObject, iTween.Hash ("y", 0.17f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// Moves the settings elements out, panel up and buttons down. The background alpha is left as
	/// it is.
	/// </summary>
	void SettingsOut ()
	{
		iTween.MoveTo (setting_bg.gameObject, iTween.Hash ("y", 1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_close.gameObject, iTween.Hash ("y", 1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_sound.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (setting_moregames.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// Fades the about panel in fully and drops its close button to y 0.8. AboutOut reverses both
	/// steps.
	/// </summary>
	void AboutIn ()
	{
		iTween.FadeTo (about_bg.gameObject, iTween.Hash ("alpha", 1, "time", 0.2f));
		iTween.MoveTo (about_close.gameObject, iTween.Hash ("y", 0.8f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	void AboutOut ()
	{
		iTween.FadeTo (about_bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f));
		iTween.MoveTo (about_close.gameObject, iTween.Hash ("y", 1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// The pack images stop at y 0.3 and their buy buttons at 0.23, after a 0.5 second delay that
	/// lets the previous screen's exit tweens start first.
	/// </summary>
	void StoreIn ()
	{
		iTween.FadeTo (Store_Bg.gameObject, iTween.Hash ("alpha", 0.4f, "time", 0.2f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.2f));
		iTween.MoveTo (Store_Title.gameObject, iTween.Hash ("y", 0.9f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back_store.gameObject, iTween.Hash ("y", 0.87f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (noads.gameObject, iTween.Hash ("y", 0.3f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (boosterpack.gameObject, iTween.Hash ("y", 0.3f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (megapack.gameObject, iTween.Hash ("y", 0.3f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (propack.gameObject, iTween.Hash ("y", 0.3f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (noads_btn.gameObject, iTween.Hash ("y", 0.23f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (boosterpack_btn.gameObject, iTween.Hash ("y", 0.23f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (megapack_btn.gameObject, iTween.Hash ("y", 0.23f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (propack_btn.gameObject, iTween.Hash ("y", 0.23f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
		
		
		
		
	}

	/// <summary>
	/// Pack images leave upward to y 1.3 and their buttons downward to y -1, the positions the
	/// Store hit tests rely on to miss.
	/// </summary>
	void StoreOut ()
	{
		iTween.FadeTo (Store_Bg.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f));
		iTween.FadeTo (BlackBg.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f));
		iTween.MoveTo (Store_Title.gameObject, iTween.Hash ("y", 2f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (back_store.gameObject, iTween.Hash ("y", 2f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutExpo));

		iTween.MoveTo (noads.gameObject, iTween.Hash ("y", 1.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (boosterpack.gameObject, iTween.Hash ("y", 1.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (megapack.gameObject, iTween.Hash ("y", 1.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (propack.gameObject, iTween.Hash ("y", 1.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (noads_btn.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (boosterpack_btn.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (megapack_btn.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));
		iTween.MoveTo (propack_btn.gameObject, iTween.Hash ("y", -1f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutExpo));


	}

	/// <summary>
	/// Records where the press began and, while the button is held, the horizontal drag distance. A
	/// press at x 300 dragged to x 420 gives diff 120, and CheckForTap ignores level tiles while
	/// diff is not 0.
	/// </summary>
	void SwipeWindow(){
		
		
		if (Input.GetMouseButtonDown (0)) {
			intpos = Input.mousePosition;
		}
		
		if (Input.GetMouseButton (0)) {
			secondpos = Input.mousePosition;
			diff = (secondpos.x - intpos.x);
			
		}
		
	}
	private Vector3 intpos;
	private Vector3 secondpos;
	private float diff;
	/// <summary>
	/// Container of the level tiles. Its y value of 0.03, set by LevelIn, marks level selection as
	/// the open screen.
	/// </summary>
	public GameObject levels;
}
