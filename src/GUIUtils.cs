/*
 * Resizes a named GUITexture's pixel inset from reference pixels to the screen and zeroes its
 * offset.
 */
using UnityEngine;

public class GUIUtils {
	
	public static GUITexture FindAndFit (string buttonName)
	{
		GUITexture temp = GameObject.Find (buttonName).guiTexture;
		temp.pixelInset = ScaleController.scaledRect (0, 0, temp.pixelInset.width, temp.pixelInset.height);
		return temp;
	}
}
