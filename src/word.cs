using UnityEngine;

/// <summary>
/// The word typed with the letter tiles, shown by the GUIText this sits on.
/// </summary>
public class word : MonoBehaviour
{
	public static string text = string.Empty;
	
	// Update is called once per frame
	void Update ()
	{
		guiText.text = text;
	}
}
