/*
 * Drives the LevelComplete and LevelFail popups through the Game helpers: Play and Launch run
 * script lines and return the printed transcript, Parts splits it so each index lines up with a
 * show step, and Count tallies repeated lines.
 */
using Xunit;
using static Game;

// The jobs of the end-of-level popups, LevelComplete and LevelFail, each through the player.
public class PopupTests
{
	[Fact]
	public void LevelCompleteShowsTheResultsSavesTheMoneyAndContinuesToTheMenu ()
	{
		var parts = Parts (Play ("set GameUI.score 500", "set GameUI.timebonus 120", "set GameUI.time 01:23", "load LevelComplete", "wait 0.3", "show",
			"wait 2", "show", "tap Continue_Btn"));
		Assert.Contains ("scene: LevelComplete\n", parts[0]);
		// Before the first show at 0.3 s no ad page has appeared after the scene loaded; page 2
		// only shows up by the second show.
		Assert.DoesNotContain ("ads: page", parts[0].Substring (parts[0].IndexOf ("scene: LevelComplete")));
		Assert.Contains ("pref Money = 720\n", parts[0]);
		Assert.Contains ("ads: page 2\n", parts[1]);
		// LevelScore 620 is score 500 plus timebonus 120, and the saved Money matches TotalScore
		// 720.
		foreach (var result in new[] { "Time: 01:23", "Score: 500", "TimeBonus: 120", "LevelScore: 620", "TotalScore: 720" })
			Assert.Contains ("text " + result + "\n", parts[1]);
		Assert.Contains ("scene: Menu\n", parts[2]);
	}

	[Fact]
	public void EveryThirdLevelAsksForARatingBeforeTheMenu ()
	{
		// With levels_unlock at 3, Continue opens the rating panel instead of the menu: the Yes
		// button comes first, and No only after the nine-second wait.
		var parts = Parts (Play ("pref levels_unlock 3", "load LevelComplete", "wait 2", "tap Continue_Btn", "wait 2", "show", "wait 9", "show",
			"tap rateMe_No_Btn", "wait 2", "show", "tap Continue_Btn"));
		Assert.Contains ("on screen rateMe_Yes_Btn", parts[0]);
		Assert.DoesNotContain ("on screen rateMe_No_Btn", parts[0]);
		Assert.DoesNotContain ("on screen Continue_Btn", parts[0]);
		// One Menu load in this span means Continue_Btn did not leave the popup.
		Assert.Equal (1, Count (parts[0], "scene: Menu"));
		Assert.Contains ("on screen rateMe_No_Btn", parts[1]);
		Assert.Contains ("Rate me No", parts[2]);
		Assert.Contains ("on screen Continue_Btn", parts[2]);
		Assert.DoesNotContain ("on screen rateMe_Yes_Btn", parts[2]);
		Assert.Contains ("scene: Menu\n", parts[3]);
	}

	[Fact]
	public void RatingOpensTheStorePageAndTheMenu ()
	{
		var output = Play ("pref levels_unlock 6", "load LevelComplete", "wait 2", "tap Continue_Btn", "wait 2", "tap rateMe_Yes_Btn");
		// A regex, so the query mark and dots are escaped and only the app name after the prefix
		// may vary.
		Assert.Matches ("Rate me yes\nsound: ButtonClickSound\nopen url: https://play.google.com/store/apps/details\\?id=com\\.example\\.\\w+&hl=en\nscene: Menu\n", output);
	}

	[Fact]
	public void LevelCompleteSharesAndShowsMoreGames ()
	{
		var output = Launch ("LevelComplete", "wait 2", "tap Share_Btn", "tap Moregames_Btn");
		Assert.Contains ("Share\nsound: ButtonClickSound\nshare\n", output);
		Assert.Contains ("moregames_btn\nsound: ButtonClickSound\nmore games\n", output);
	}

	[Fact]
	public void LevelFailShowsWhyTheLevelEnded ()
	{
		// The second LevelFail load, with no new set, shows Crashed rather than TimeOut.
		var parts = Parts (Play ("set Menu.FailValue 2", "load LevelFail", "wait 0.5", "show", "wait 1.5", "show", "load LevelFail", "wait 2", "show"));
		Assert.DoesNotContain ("ads: page 3", parts[0]);
		Assert.Contains ("ads: page 3\n", parts[1]);
		Assert.Contains ("on screen TimeOut", parts[1]);
		Assert.DoesNotContain ("on screen Crashed", parts[1]);
		Assert.Contains ("on screen Retry_Btn", parts[1]);
		Assert.Contains ("on screen Crashed", parts[2]);
		Assert.DoesNotContain ("on screen TimeOut", parts[2]);
	}

	[Fact]
	public void LevelFailButtonsLeadBackToTheMenu ()
	{
		var output = Launch ("LevelFail", "wait 2", "tap Moregames_Btn", "tap Retry_Btn", "load LevelFail", "wait 2", "tap Mainmenu_Btn");
		Assert.Contains ("moregames\nmore games\n", output);
		// Retry_Btn and Mainmenu_Btn each load the Menu, giving two loads.
		Assert.Equal (2, Count (output, "scene: Menu"));
	}
}
