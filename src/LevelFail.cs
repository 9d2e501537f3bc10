/*
 * Drives the level-failed screen: on start it finds and rescales its GUI elements by name and
 * tweens the panel and buttons into view. After 0.6 s it runs the LEVELFAIL_page actions on
 * gameConfigs.mee. Menu.FailValue chooses which reason graphic slides in and is cleared
 * afterwards. Taps, read on mouse-button release in Update, send retry and main menu to the Menu
 * scene and more-games to GameConfigs2015.moreGames.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	
	public GUITexture bg;
	public GUITexture bg1;
	public GUITexture level_bg;
	public GUITexture retry_btn;
	public GUITexture moregames_btn;
	public GUITexture levelfailed_title;
	public GUITexture mainmenu_btn;
	public GUITexture TimeOut;
	public GUITexture Crashed;
	public AudioSource ButtonClickSound;
	
	
	/// <summary>
	/// Same lookup and rescale as the level-complete screen: a missing name throws, and the inset
	/// becomes 0,0 with its current size passed through ScaleController.scaledRect.
	/// </summary>
	public GUITexture FindAndFit(string buttonName)
	{
		GUITexture temp = GameObject.Find(buttonName).guiTexture;
        temp.pixelInset = ScaleController.scaledRect(0, 0, temp.gameObject.guiTexture.pixelInset.width, temp.gameObject.guiTexture.pixelInset.height);
		return temp;
	}
	
	
	
	void Start () {
		
		ButtonClickSound = GameObject.Find("ButtonClickSound").GetComponent<AudioSource>();
		LoadTextures();
		LevelFailIn();
		Invoke("LevelFailAd", 0.6f);
	}
	
	void LevelFailAd () {
		// Called by name through Invoke from Start; gameConfigs.mee is dereferenced directly, so
		// it must be set by the time this fires.
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
	}
	
	
	
	void LoadTextures()
	{
		bg = FindAndFit("BG");
		bg1 = FindAndFit("BG1");
		level_bg = FindAndFit("LevelPopUp");
		retry_btn = FindAndFit("Retry_Btn");
		moregames_btn = FindAndFit("Moregames_Btn");
		levelfailed_title = FindAndFit("LevelFailedTitle");
		mainmenu_btn = FindAndFit("Mainmenu_Btn");
		TimeOut = FindAndFit("TimeOut");
		Crashed = FindAndFit("Crashed");
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonUp(0))
		{
			CheckForTap(Input.mousePosition);
		}
	}
	
	
	void LevelFailIn()
	{
		iTween.MoveTo(level_bg.gameObject,iTween.Hash("y",0.2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(retry_btn.gameObject,iTween.Hash("y",0.205f,"delay",0.2f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(mainmenu_btn.gameObject,iTween.Hash("y",0.08f,"delay",0.2f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.08f,"delay",0.2f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(levelfailed_title.gameObject,iTween.Hash("y",0.67f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		// A FailValue of 2 brings in the TimeOut graphic; any other value, including 0, brings in
		// Crashed.
		if(Menu.FailValue ==2)
		{
			iTween.MoveTo(TimeOut.gameObject,iTween.Hash("x",0.32f,"y",0.45f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		}else
		{
			iTween.MoveTo(Crashed.gameObject,iTween.Hash("x",0.345f,"y",0.45f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		}
		// Cleared after use, so the next fail screen shows Crashed unless FailValue is set to 2
		// again.
		Menu.FailValue =0;
		
		
	}
	void LevelFailOut()
	{
		
	}
	
	void CheckForTap(Vector3 tap)
	{
		
		// Buttons are tested independently; retry and main menu both load the Menu scene.
		if(retry_btn.GetScreenRect().Contains(tap))
		{
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			
			Application.LoadLevel("Menu");
		}
		
		if(mainmenu_btn.GetScreenRect().Contains(tap))
		{
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			Application.LoadLevel("Menu");
		}
		
		if(moregames_btn.GetScreenRect().Contains(tap))
		{
			if(PlayerPrefs.GetInt("SoundKey") == 0 && ButtonClickSound != null){ 
				ButtonClickSound.Play();
			}
			print("moregames");
			GameConfigs2015.moreGames();
		}
	}
}
