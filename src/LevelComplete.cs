/*
 * Drives the level-complete screen: on scene start it looks up its GUI elements by name, rescales
 * them, fills the result texts from GameUI, adds the level's points to the saved Money total and
 * slides the panel into view. Taps are read in Update on mouse-button release and matched against
 * each button's screen rect. Continue either returns to the Menu scene or, when the unlocked count
 * is a multiple of three, slides the panel out and brings in a rate-me prompt. That prompt's dark
 * overlay also blocks the share and more-games buttons. Panel moves are iTween tweens in viewport
 * units, where roughly 0 to 1 is on screen.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour {
	
	public GUITexture bg;
	public GUITexture bg1;
	public GUITexture level_bg;
	public GUITexture continue_btn;
	public GUITexture share_btn;
	public GUITexture moregames_btn;
	public GUITexture levelcomplete_title;
	public GUITexture rateMe_Yes_Btn;
	public GUITexture rateMe_No_Btn;
	public GUIText time;
	public GUIText score;
	public GUIText TimeBonus;
	public GUIText TotalScore;
	public GUIText LevelScore;
	public GUITexture RateMe_Bg;
	public GUITexture blackBg;
	/// <summary>
	/// Read once from PlayerPrefs in Start and checked on Continue to decide whether the rate-me
	/// prompt appears. It is set to 0 after the prompt is shown, so a later Continue tap loads the
	/// Menu instead.
	/// </summary>
	private int levelsUnlocked;
	public AudioSource ButtonClickSound;
	
	void Start () {
		levelsUnlocked = PlayerPrefs.GetInt ("levels_unlock");
		// Overwrites any Inspector assignment; if no object named ButtonClickSound exists,
		// GetComponent is called on null and Start throws.
		ButtonClickSound = GameObject.Find("ButtonClickSound").GetComponent<AudioSource>();
		// Textures must be found before LevelCompleteIn, which tweens their game objects.
		LoadAllTextures ();
		LevelCompleteIn();
		Invoke("LevelCompleteAd", 0.45f);
		// Hides the rate-me overlay at start; its active state is what lets share and more-games
		// react to taps.
		StartCoroutine(BgEnableDisable(false));
	}
	
	void LevelCompleteAd ()
	{
		// Runs 0.45 s after Start through Invoke by name, and is skipped when gameConfigs.mee is
		// null.
		if (gameConfigs.mee) {
				gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
		}
	}
	
	void LoadAllTextures () {
		bg = FindAndFit("BG");
		bg1 = FindAndFit("BG1");
		level_bg = FindAndFit("LevelPopUp");
		continue_btn = FindAndFit("Continue_Btn");
		moregames_btn = FindAndFit("Moregames_Btn");
		levelcomplete_title = FindAndFit("LevelCompleteTitle");
		share_btn = FindAndFit("Share_Btn");
		time = GameObject.Find("Time").guiText;
		score = GameObject.Find("Score").guiText;
		TimeBonus = GameObject.Find("TimeBonus").guiText;
		TotalScore = GameObject.Find("TotalScore").guiText;
		LevelScore = GameObject.Find("LevelScore").guiText;
		RateMe_Bg = FindAndFit("BG_RateMe");
		rateMe_Yes_Btn = FindAndFit("rateMe_Yes_Btn");
		rateMe_No_Btn  = FindAndFit("rateMe_No_Btn");
		blackBg = FindAndFit("Fade_RateMe");
		// Font size follows screen width by integer division, e.g. 1280 / 35 = 36.
		time.fontSize = Screen.width / 35;
		score.fontSize = Screen.width / 35;
		TimeBonus.fontSize = Screen.width / 35;
		TotalScore.fontSize = Screen.width / 35;
		LevelScore.fontSize = Screen.width / 35;
		time.text = GameUI.time;
		score.text = "" + GameUI.score;
		TimeBonus.text = "" + GameUI.timebonus;
		LevelScore.text = "" + (GameUI.score + GameUI.timebonus);
		// Adds this level's score and time bonus to the saved Money total each time the screen
		// loads, e.g. a stored 100 with score 50 and bonus 20 becomes 170, which the next line
		// displays.
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + GameUI.score + GameUI.timebonus);
		TotalScore.text = "" + PlayerPrefs.GetInt("Money");
	}
	
	public GUITexture FindAndFit(string buttonName)
	{
		// GameObject.Find returns null for a missing name, so a renamed scene object throws here.
		GUITexture temp = GameObject.Find(buttonName).guiTexture;
        // Resets the inset to start at 0,0, with the texture's current width and height passed
        // through ScaleController.scaledRect.
        temp.pixelInset = ScaleController.scaledRect(0, 0, temp.gameObject.guiTexture.pixelInset.width, temp.gameObject.guiTexture.pixelInset.height);
		return temp;
	}
	
	void Update ()
	{
		// Taps are handled on release of the primary mouse button.
		if(Input.GetMouseButtonUp(0))
		{
			CheckForTap(Input.mousePosition);
		}
	}
	
	void CheckForTap(Vector3 tap)
	{
		// Each button is tested in its own if, so a tap inside overlapping rects runs every
		// matching branch.
		if(continue_btn.GetScreenRect().Contains(tap))
		{
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			// Shows the rate-me prompt when the unlocked count is a non-zero multiple of 3: for
			// example 6 shows it, while 4 or 0 loads the Menu scene.
			if((levelsUnlocked%3==0)&&(levelsUnlocked!=0)){
				LevelCompleteOut();
				// RateMeIn starts 0.2 s later, after the panel has begun sliding out.
				Invoke("RateMeIn",0.2f);	
				levelsUnlocked = 0;
			}else{
				LevelCompleteOut();	
				Application.LoadLevel("Menu");
					
			}
		}
		// Ignored while the rate-me overlay is active.
		if(share_btn.GetScreenRect().Contains(tap) && ! blackBg.gameObject.activeSelf)
		{
			print("Share");
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			
			GameConfigs2015.shareNew();
					
		}
		if(moregames_btn.GetScreenRect().Contains(tap) && ! blackBg.gameObject.activeSelf)
		{
			print("moregames_btn");
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			
			GameConfigs2015.moreGames();
		}
		// Yes hides the prompt, loads the Menu scene and opens the store page URL.
		if(rateMe_Yes_Btn.GetScreenRect().Contains(tap))
		{
			
			RateMeOut();
			print("Rate me yes");
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			
			Application.LoadLevel("Menu");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntgame&hl=en");
			
		}
		if(rateMe_No_Btn.GetScreenRect().Contains(tap))
		{
			print("Rate me No");
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			RateMeOut();
			// No slides the prompt away and the level-complete panel back in; since levelsUnlocked
			// is already 0, Continue then loads the Menu.
			LevelCompleteIn();	
			
		}
		
	}
	
	
	/// <summary>
	/// Moves the panel and buttons vertically and the score texts horizontally to on-screen
	/// viewport positions; the title and texts wait 0.5 s, the rest 0.1 s.
	/// </summary>
	void LevelCompleteIn()
	{
		iTween.MoveTo(level_bg.gameObject,iTween.Hash("y",0.2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(levelcomplete_title.gameObject,iTween.Hash("y",0.67f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(share_btn.gameObject,iTween.Hash("y",0.09f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(continue_btn.gameObject,iTween.Hash("y",0.205f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.09f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(time.gameObject,iTween.Hash("x",0.53f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(score.gameObject,iTween.Hash("x",0.53f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(TimeBonus.gameObject,iTween.Hash("x",0.53f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(TotalScore.gameObject,iTween.Hash("x",0.53f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(LevelScore.gameObject,iTween.Hash("x",0.53f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
	}
	
	/// <summary>
	/// Sends every panel element off-screen, with y at 1 or -1 and texts at x 2, using the same
	/// delays as LevelCompleteIn.
	/// </summary>
	void LevelCompleteOut()
	{
		iTween.MoveTo(level_bg.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(levelcomplete_title.gameObject,iTween.Hash("y",1.0f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(share_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(continue_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(time.gameObject,iTween.Hash("x",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(score.gameObject,iTween.Hash("x",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(TimeBonus.gameObject,iTween.Hash("x",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(TotalScore.gameObject,iTween.Hash("x",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(LevelScore.gameObject,iTween.Hash("x",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	void RateMeIn()
	{
		StartCoroutine(BgEnableDisable(true));
		iTween.MoveTo(RateMe_Bg.gameObject,iTween.Hash("y",0.21f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(rateMe_Yes_Btn.gameObject,iTween.Hash("y",0.2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		// The No button arrives after a 10 s delay, well after Yes.
		iTween.MoveTo(rateMe_No_Btn.gameObject,iTween.Hash("y",0.71f,"delay",10.0f,"easeType",iTween.EaseType.easeOutExpo));
		
		
	}
	
	void RateMeOut()
	{
		StartCoroutine(BgEnableDisable(false));
		iTween.MoveTo(RateMe_Bg.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(levelcomplete_title.gameObject,iTween.Hash("y",1.0f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(rateMe_Yes_Btn.gameObject,iTween.Hash("y",1f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(rateMe_No_Btn.gameObject,iTween.Hash("y",-1f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
		
		
	}
	
	/// <summary>
	/// SetActive runs synchronously inside StartCoroutine, before the first yield; the yield only
	/// ends the coroutine a frame later.
	/// </summary>
	IEnumerator BgEnableDisable(bool b)
	{
		blackBg.gameObject.SetActive(b);
		yield return 0;
	}
	
}
