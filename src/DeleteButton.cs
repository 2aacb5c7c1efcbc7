using UnityEngine;

/// <summary>
/// Removes the last letter of the typed word.
/// </summary>
public class DeleteButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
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
		// Nothing to remove from an empty word.
		if (word.text.Length==0){
				return;
			}
			word.text = word.text.Remove (word.text.Length - 1);
	}
}
