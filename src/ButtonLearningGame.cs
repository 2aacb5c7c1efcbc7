using UnityEngine;

/// <summary>
/// A game button on the learning screen: starts its game on the current subtopic.
/// </summary>
public class ButtonLearningGame : MonoBehaviour
{
	// The quiz's number: 3, 5, 6, 7 or 8.
	public int gameId;
	public GameObject learning;
	
	void OnMouseUp ()
	{
		Global._gameId = gameId;
		learning.SendMessage("SetupLearningGame");
	}
}
