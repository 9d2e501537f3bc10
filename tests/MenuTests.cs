using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

// The jobs of the title, mode, level, vehicle, settings and store screens, each through the player.
public class MenuTests
{
	const string Sound = "sound: ButtonClickSound";
	const string ToModes = "wait 4\ntap PlayBtn\nwait 1";
	const string ToLevels = ToModes + "\ntap CareerModeButton\nwait 1.5";
	const string ToVehicles = ToLevels + "\ntap Level1\nwait 1.5";
	const string LevelsAgain = "tap Back\nwait 1.5\ntap CareerModeButton\nwait 1.5";
	const string VehiclesAgain = "tap Back_Upgrade\nwait 1.5\ntap Level1\nwait 1.5";

	static string NotPaid (string product) => "billing: purchase com.example.stuntcars." + product + ": not paid\n";

	[Fact]
	public void FirstLaunchSeedsTheSaveAndTheTitleAnswersOnlyOnceItsAnimationHasEnded ()
	{
		var parts = Parts (Play ("show", "wait 2.8", "tap PlayBtn", "wait 0.3", "show", "wait 0.5", "tap PlayBtn", "wait 1", "show"));
		Assert.StartsWith ("scene: Menu\nads: page 1\n", parts[0]);
		foreach (var seeded in new[] { "Money = 100", "car1 = 1", "car2 = 0", "car10 = 0", "levels_unlock = 0", "Freemode_Unlocked = 0", "SoundKey = 0" })
			Assert.Contains ("pref " + seeded + "\n", parts[0]);
		Assert.DoesNotContain ("on screen PlayBtn", parts[0]);
		Assert.Contains ("on screen PlayBtn: PlayBtn", parts[1]);
		Assert.Contains ("text MenuMoney: $ 100", parts[1]);
		Assert.DoesNotContain ("ModeSelectionIn", parts[1]);
		Assert.Contains ("ModeSelectionIn", parts[2]);
		Assert.Contains ("on screen CareerModeButton", parts[2]);
		Assert.DoesNotContain ("on screen PlayBtn", parts[2]);
	}

	[Fact]
	public void FreeModeStaysLockedWithTenThousandOrLess ()
	{
		var parts = Parts (Play ("pref Money 10000", ToModes, "tap FreeModeButton", "wait 1.5", "show", "tap Back_ModeSelection", "wait 4", "show"));
		Assert.Contains ("on screen FreeModeLockedButton", parts[0]);
		Assert.Contains ("pref Money = 10000\n", parts[0]);
		Assert.Contains ("pref Freemode_Unlocked = 0", parts[0]);
		Assert.Contains ("on screen ModeSelect_Title", parts[0]);
		Assert.DoesNotContain ("on screen Upgrade_Title", parts[0]);
		Assert.Contains ("Mode selection back", parts[1]);
		Assert.Contains ("on screen PlayBtn", parts[1]);
		Assert.DoesNotContain ("on screen ModeSelect_Title", parts[1]);
	}

	[Fact]
	public void FreeModeUnlocksForTenThousandAndPlaysLevel51 ()
	{
		var parts = Parts (Play ("pref Money 20000", ToModes, "show", "tap FreeModeButton", "wait 1.5", "tap Back_Upgrade", "wait 1.5", "show",
			"tap FreeModeButton", "wait 1.5", "tap Play_Upgrade"));
		Assert.Contains ("pref Money = 10000\n", parts[0]);
		Assert.Contains ("pref Freemode_Unlocked = 1", parts[0]);
		Assert.DoesNotContain ("on screen FreeModeLockedButton", parts[0]);
		Assert.Contains ("on screen ModeSelect_Title", parts[1]);
		Assert.DoesNotContain ("on screen Upgrade_Title", parts[1]);
		Assert.Contains ("Current levelLevel51\nscene: Loading\n", parts[2]);
	}

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevels ()
	{
		var parts = Parts (Play ("pref levels_unlock 2", ToLevels, "show", "tap Level4", "wait 1", "show", "tap Level3", "wait 1.5", "tap Play_Upgrade"));
		Assert.Contains ("on screen Level3: level3\n", parts[0]);
		Assert.Contains ("on screen Level4: level4_lock\n", parts[0]);
		Assert.Contains ("on screen UnlockAllLevels", parts[0]);
		Assert.DoesNotContain (Sound, parts[1]);
		Assert.Contains ("on screen LevelSelect_Title", parts[1]);
		Assert.Contains ("Current levelLevel3\nscene: Loading\n", parts[2]);
	}

	[Fact]
	public void EveryThirdLevelSelectionAsksToUnlockAllLevels ()
	{
		var parts = Parts (Play (ToLevels, LevelsAgain, "show", LevelsAgain, "yes", "show", "tap UnlockAllLevels", LevelsAgain, LevelsAgain, LevelsAgain, "no"));
		Assert.Contains ("Level Selection Back\nModeSelectionIn\n", parts[0]);
		Assert.DoesNotContain ("dialog:", parts[0]);
		Assert.Equal (1, Count (parts[1], "dialog: Unlock All Levels: Do you want to Unlock All Levels ? (yes/no)"));
		Assert.Contains (NotPaid ("unlockalllevels") + "Yes button pressed\n", parts[1]);
		Assert.Contains ("pref levels_unlock = 0", parts[1]);
		Assert.Contains (NotPaid ("unlockalllevels") + "UnlockAllLevelsBTN \n", parts[2]);
		Assert.Equal (1, Count (parts[2], "dialog: Unlock All Levels: Do you want to Unlock All Levels ? (yes/no)"));
		Assert.EndsWith ("No button pressed\n", parts[2]);
	}

	[Fact]
	public void WithAllLevelsUnlockedNothingAsksToUnlockThem ()
	{
		var parts = Parts (Play ("pref levels_unlock 50", ToLevels, LevelsAgain, LevelsAgain, "show"));
		Assert.DoesNotContain ("dialog:", parts[0]);
		Assert.DoesNotContain ("on screen UnlockAllLevels", parts[0]);
		Assert.Contains ("on screen Level50: level50\n", parts[0]);
	}

	[Fact]
	public void VehicleSelectionWalksTheCardsAndBuysWhatTheMoneyPaysFor ()
	{
		var parts = Parts (Play ("pref Money 6000", ToVehicles, "show", "tap Next", "wait 1.2", "show", "tap Play_Upgrade", "wait 0.3", "show",
			"tap Next", "wait 1.2", "tap Play_Upgrade", "wait 0.3", "show", "tap Prev", "wait 1.2", "show", "tap Play_Upgrade"));
		Assert.Contains ("on screen Card1", parts[0]);
		Assert.Contains ("on screen Play_Upgrade: play_upgrade", parts[0]);
		Assert.Contains ("text Money: $ 100", parts[0]);
		Assert.Contains ("on screen Card2", parts[1]);
		Assert.DoesNotContain ("on screen Card1", parts[1]);
		Assert.Contains ("on screen Play_Upgrade: buy_upgrade", parts[1]);
		Assert.Contains ("pref Money = 1000\n", parts[2]);
		Assert.Contains ("pref car2 = 1", parts[2]);
		Assert.Contains ("text Money: $ 1000", parts[2]);
		Assert.Contains ("on screen Play_Upgrade: play_upgrade", parts[2]);
		Assert.Contains ("on screen Card3", parts[3]);
		Assert.Contains ("on screen Play_Upgrade: buy_upgrade", parts[3]);
		Assert.Contains ("pref Money = 1000\n", parts[3]);
		Assert.Contains ("pref car3 = 0", parts[3]);
		Assert.Contains ("on screen Card2", parts[4]);
		Assert.Contains ("on screen Play_Upgrade: play_upgrade", parts[4]);
		Assert.Contains ("Current levelLevel1\nscene: Loading\n", parts[5]);
	}

	[Fact]
	public void VehicleSelectionGoesBackSellsAndAsksOnTheFourthVisit ()
	{
		var parts = Parts (Play (ToVehicles, "tap UnlockAllVehicles", "tap Upgrade_moregames", "tap Back_Upgrade", "wait 1.5", "show",
			"tap Level1", "wait 1.5", VehiclesAgain, VehiclesAgain, "yes"));
		Assert.Contains ("UnlockAllVehiclesBTN \n" + NotPaid ("unlockallvehicles"), parts[0]);
		Assert.Contains (Sound + "\nmore games\n", parts[0]);
		Assert.Contains ("on screen LevelSelect_Title", parts[0]);
		Assert.DoesNotContain ("on screen Upgrade_Title", parts[0]);
		Assert.Equal (1, Count (parts[1], "dialog: Unlock All vehicles: Do you want to Unlock All vehicles? (yes/no)"));
		Assert.EndsWith (NotPaid ("unlockallvehicles") + "Yes button pressed\n", parts[1]);
	}

	[Fact]
	public void SettingsTurnTheSoundOffAndOnAndGoBackWhereTheyCameFrom ()
	{
		var parts = Parts (Play ("wait 4", "tap SettingsBtn", "wait 1", "tap Settings_Sound", "show", "tap Settings_Close", "wait 4", "tap PlayBtn", "wait 1",
			"tap CareerModeButton", "wait 1.5", "tap Settings", "wait 1", "tap Settings_Sound", "show", "tap Settings_Close", "wait 1.5", "show"));
		Assert.Equal (1, Count (parts[0], Sound));
		Assert.Contains ("pref SoundKey = 1", parts[0]);
		Assert.Contains ("on screen Settings_Sound: sound_off", parts[0]);
		Assert.Contains ("ModeSelectionIn", parts[1]);
		Assert.Equal (1, Count (parts[1], Sound));
		Assert.Contains ("pref SoundKey = 0", parts[1]);
		Assert.Contains ("on screen Settings_Sound: sound_on", parts[1]);
		Assert.Equal (1, Count (parts[2], Sound));
		Assert.Contains ("on screen LevelSelect_Title", parts[2]);
		Assert.DoesNotContain ("on screen Settings_Sound", parts[2]);
	}

	[Fact]
	public void TheStoreAsksBillingForEachPackAndGoesBackWhereItCameFrom ()
	{
		var parts = Parts (Play ("wait 4", "tap StoreBtn", "wait 1.5", "tap noads_btn", "tap boosterpack_btn", "tap megapack_btn", "tap propack_btn",
			"tap Back_Store", "wait 4", "show", "tap RemoveAdsBtn", "tap PlayBtn", "wait 1", "tap CareerModeButton", "wait 1.5", "tap Level1", "wait 1.5",
			"tap Store_Btn", "wait 1.5", "show", "tap Back_Store", "wait 1.5", "show"));
		Assert.Contains ("noads_btn \n" + NotPaid ("removeads"), parts[0]);
		Assert.Contains ("boosterpack_btn \n" + NotPaid ("boosterpack"), parts[0]);
		Assert.Contains ("megapack_btn \n" + NotPaid ("megapack"), parts[0]);
		Assert.Contains ("propack_btn \n" + NotPaid ("propack"), parts[0]);
		Assert.Contains ("on screen PlayBtn", parts[0]);
		Assert.Contains ("remove ads\n" + NotPaid ("removeads"), parts[1]);
		Assert.Contains ("on screen noads_btn", parts[1]);
		Assert.DoesNotContain ("on screen Play_Upgrade", parts[1]);
		Assert.Contains ("on screen Play_Upgrade", parts[2]);
		Assert.DoesNotContain ("on screen noads_btn", parts[2]);
	}

	[Fact]
	public void RateUsMoreGamesAchievementsAndLeaderboardsAnswer ()
	{
		var output = Play ("wait 4", "tap RateUsBtn", "tap MoreGamesBtn", "tap PlayBtn", "wait 1", "tap CareerModeButton", "wait 1.5", "tap Moregames", "tap Achievements", "tap Leaderboards");
		Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.example.stuntcars&hl=en\n", output);
		Assert.Contains ("Menu moregames \nmore games\n", output);
		Assert.Contains ("more games pressed\nmore games\n", output);
		Assert.Contains ("Achievement pressed\n", output);
		Assert.Contains ("leaderboard pressed\n", output);
	}

	[Fact]
	public void BackFromALevelOpensVehicleSelectionForTheNextLevel ()
	{
		const string Back = "load Menu\nwait 1.5\ntap Play_Upgrade";
		var output = Play (ToVehicles, "tap Play_Upgrade", "set Menu.levelcomplete 1", Back, Back,
			"set Menu.Level_Selected Level50", "set Menu.levelcomplete 1", Back, "set Menu.Level_Selected Level51", "set Menu.levelcomplete 1", Back);
		var played = Regex.Matches (output, "Current level(\\w+)").Select (m => m.Groups[1].Value);
		Assert.Equal (new[] { "Level1", "Level2", "Level2", "Level1", "Level51" }, played);
	}
}
