// Stand-in for Unity (UnityEngine): the old GUI layer (GUITexture, GUIText) and textures. Nothing is drawn:
// the player prints what is on screen.
namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);

		// pixelInset moved by the position (0..1 of the screen) times the screen's size.
		public Rect GetScreenRect ()
		{
			var at = transform.position;
			return new Rect (at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}
}
