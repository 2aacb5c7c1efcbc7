using UnityEngine;

/// <summary>
/// Keeps in view only the screen of Global._screenId: the quiz panels at their game ids, the
/// result panel at 11.
/// </summary>
public class ManagerScreen : MonoBehaviour
{
	public GameObject[] screens;
	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < screens.Length; i++)
		{
			if (screens[i] == null)
				continue;
			// A screen out of use waits to the right of the view.
			if (i == Global._screenId)
				screens[i].transform.position = new Vector3(0f, 0f, 0f);
			else
				screens[i].transform.position = new Vector3(2f, 0f, 0f);
		}
	}
}
