using UnityEngine;
using Xunit;

// The cars and the camera move in 3D, which the player does not print: this one runs the Menu scene
// in the test's own process, with the player's scene builder and the engine's loop.
public class MotionTests
{
	static void Wait (float seconds)
	{
		for (int i = 0; i < seconds * 30; i++)
			EngineLoop.Frame ();
	}

	static void Tap (string name)
	{
		var rect = GameObject.Find (name).guiTexture.GetScreenRect ();
		EngineLoop.Tap (new Vector3 (rect.x + rect.width / 2, rect.y + rect.height / 2, 0));
	}

	[Fact]
	public void TheTitleCameraOrbitsAndVehicleSelectionTurnsTheCars ()
	{
		EngineLoop.scenes["Menu"] = Scenes.MenuScene;
		EngineLoop.Load ("Menu");
		var camera = GameObject.Find ("Main Camera").transform;
		var car = GameObject.Find ("Menu").GetComponent<Menu> ().vehicle[0];
		var (cameraAt, carTurn) = (camera.position, car.transform.rotation);
		Wait (4);
		Assert.NotEqual (cameraAt, camera.position);
		Assert.False (car.activeSelf);
		Tap ("PlayBtn");
		Wait (1);
		Tap ("CareerModeButton");
		Wait (1.5f);
		Tap ("Level1");
		Wait (0.1f);
		cameraAt = camera.position;
		Wait (1);
		Assert.Equal (cameraAt, camera.position);
		Assert.NotEqual (carTurn, car.transform.rotation);
	}
}
