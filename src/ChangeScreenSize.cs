using System;
using UnityEngine;

[Serializable]
public class ChangeScreenSize : MonoBehaviour
{
	public Vector2 startScreen;

	public virtual void Start()
	{
		// This must be set before both resize calls, which divide by it.
		startScreen = new Vector2(336f, 598f);
		ResizeTexture();
		ResizeText();
	}

	public virtual void ResizeTexture()
	{
		GUITexture[] array = UnityEngine.Object.FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		float num = default(float);
		// The larger of the width and height ratios wins, so images grow to the stretched axis.
		// For example, 672x1196 gives 2 on both axes.
		if (!((float)UnityEngine.Screen.width / startScreen.x > (float)UnityEngine.Screen.height / startScreen.y))
		{
			num = (float)UnityEngine.Screen.height / startScreen.y;
		}
		else
		{
			num = (float)UnityEngine.Screen.width / startScreen.x;
		}
		foreach (GUITexture gUITexture in array)
		{
			Rect pixelInset = gUITexture.pixelInset;
			pixelInset.width *= num;
			pixelInset.height *= num;
			pixelInset.x *= num;
			pixelInset.y *= num;
			gUITexture.pixelInset = pixelInset;
		}
		Debug.Log(UnityEngine.Screen.width + "/" + UnityEngine.Screen.height);
	}

	public virtual void ResizeText()
	{
		GUIText[] array = UnityEngine.Object.FindObjectsOfType(typeof(GUIText)) as GUIText[];
		foreach (GUIText gUIText in array)
		{
			// The cast truncates. A font size of 20 at a height of 900 gives 30.1, so it becomes
			// 30.
			gUIText.fontSize = (int)((float)gUIText.fontSize * (float)UnityEngine.Screen.height / startScreen.y);
		}
	}

	public virtual void Main()
	{
	}
}
