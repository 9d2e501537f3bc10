using UnityEngine;

public class ScaleController {
	
	// The GUI is laid out in reference pixels (1280x720): this scales a rect of them to the screen.
	public static Rect scaledRect (float x, float y, float width, float height)
	{
		float sx = Screen.width / 1280f;
		float sy = Screen.height / 720f;
		return new Rect (x * sx, y * sy, width * sx, height * sy);
	}
}
