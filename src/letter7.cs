/*
 * Letter tile for the audio quiz. Each SettingLetter call places one letter from Quiz7.ids while
 * any remain, then falls back to random letters from Quiz7.unused. The chosen index is removed
 * from both lists. Releasing the tile adds its capital letter to the typed word.
 */
using UnityEngine;

public class letter7 : MonoBehaviour
{

	public int LetterId;
	private GUIText label;	
	
	void SettingLetter() {
		label = GetComponentInChildren<GUIText>();
		label.text = string.Empty;
		// Answer letters are taken before filler letters, so when SetGame fills all twelve tiles
		// the answer's distinct letters are among them as long as it has twelve or fewer.
		if (Quiz7.ids.Count != 0) {
			int index = Random.Range (0, Quiz7.ids.Count);
			LetterId = Quiz7.ids [index];
			Quiz7.ids.RemoveAt (index);
			
			Quiz7.unused.Remove (LetterId);
		} else if (Quiz7.unused.Count != 0) {
			int index = Random.Range (0, Quiz7.unused.Count);
			LetterId = Quiz7.unused[index];
			Quiz7.unused.Remove (LetterId);
		} else {
			// When both lists are empty, LetterId keeps its previous value.
			Debug.Log ("Something bad happened");
		}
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
		// The check limits the typed word to 25 characters, since each label adds one.
		if (word.text.Length < 25) {
			word.text += label.text;
		}
	}
}
