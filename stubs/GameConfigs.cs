// Stand-in for the maker's ad, cross-promotion and share services (gameConfigs, GameConfigs2015): nothing is
// shown; each call prints what it would do. The player creates the one gameConfigs and keeps it across scenes.
using System;
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const int MENU_page = 1, LEVELCOMPLETE_page = 2, LEVELFAIL_page = 3;

	public static gameConfigs mee;

	void Awake ()
	{
		mee = this;
	}

	public void runActions (int page) => Console.WriteLine ("ads: page " + page);
}

public static class GameConfigs2015
{
	public static void moreGames () => Console.WriteLine ("more games");
	public static void shareNew () => Console.WriteLine ("share");
}
