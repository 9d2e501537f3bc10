using UnityEngine;

// The gameplay HUD (the gameplay scene is not part of this project): the results that it leaves
// for the level-complete popup.
public class GameUI : MonoBehaviour {
	
	public static string time;
	public static int score;
	public static int timebonus;
}
