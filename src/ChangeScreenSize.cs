/*
 * Rescales GUITexture insets and GUIText font sizes found at Start from a 336x598 reference layout
 * to the current screen.
 */
using UnityEngine;

public class ChangeScreenSize : MonoBehaviour
{
	public Vector2 startScreen;

	public virtual void Start()
	{
		startScreen = new Vector2(336f, 598f);
		ResizeTexture();
		ResizeText();
	}

	public virtual void ResizeTexture()
	{
		GUITexture[] textures = Object.FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		float scale;
		// Uses the larger axis ratio: a 672x1000 screen gives 2 versus about 1.67, so scale is 2.
		if (!(Screen.width / startScreen.x > Screen.height / startScreen.y))
		{
			scale = Screen.height / startScreen.y;
		}
		else
		{
			scale = Screen.width / startScreen.x;
		}
		foreach (GUITexture texture in textures)
		{
			// Rect is a struct, so the copy is scaled and written back.
			Rect pixelInset = texture.pixelInset;
			pixelInset.width *= scale;
			pixelInset.height *= scale;
			pixelInset.x *= scale;
			pixelInset.y *= scale;
			texture.pixelInset = pixelInset;
		}
		Debug.Log(Screen.width + "/" + Screen.height);
	}

	public virtual void ResizeText()
	{
		GUIText[] texts = Object.FindObjectsOfType(typeof(GUIText)) as GUIText[];
		foreach (GUIText text in texts)
		{
			// Text follows the height ratio only; the result is truncated to int.
			text.fontSize = (int)(text.fontSize * Screen.height / startScreen.y);
		}
	}
}
