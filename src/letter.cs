/*
 * Letter tile for the picture quiz. SettingLetter takes a random letter still left in Quiz6.ids,
 * otherwise a random one from Quiz6.unused, and removes it from both lists. A release appends the
 * tile's letter to the typed word.
 */
using UnityEngine;

public class letter : MonoBehaviour
{
	public int LetterId;
	private GUIText label;
	
	void SettingLetter() {
		label = GetComponentInChildren<GUIText>();
		label.text = string.Empty;
		if (Quiz6.ids.Count != 0) {
			int index = Random.Range (0, Quiz6.ids.Count);
			LetterId = Quiz6.ids [index];
			Quiz6.ids.RemoveAt (index);
			
			Quiz6.unused.Remove (LetterId);
		} else if (Quiz6.unused.Count != 0) {
			int index = Random.Range (0, Quiz6.unused.Count);
			LetterId = Quiz6.unused[index];
			Quiz6.unused.Remove (LetterId);
		} else {
			Debug.Log ("Something bad happened");
		}
		// LetterId 0 shows "A" and 25 shows "Z".
		label.text += (char)('A' + LetterId);
	}
		
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnMouseDown()
	{
	}
	
	void OnMouseUp()
	{
		// Appending is allowed only up to length 24, so with one-character labels the word stops
		// at 25 characters.
		if (word.text.Length < 25) {
			word.text += label.text;
		}
	}
	
}
