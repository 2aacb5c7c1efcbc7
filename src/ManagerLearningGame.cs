using UnityEngine;

/// <summary>
/// The learning screen: opens on the current topic and subtopic, and (re)starts the chosen game.
/// </summary>
public class ManagerLearningGame : MonoBehaviour
{
	public GameObject nameTopic;
	public GameObject nameSubTopic;
	public GameObject subTopic;
	// Quiz objects by game id: 3, 5, 6, 7 and 8.
	public GameObject[] quiz;
	
	// Use this for initialization
	void Start ()
	{
		nameTopic.SendMessage("StartGame");
		nameSubTopic.SendMessage("StartGame");
		subTopic.SendMessage("SetupSubTopic");
	}
	
	void SetupLearningGame ()
	{
		// No game runs until a game button is pressed.
		if (Global._gameId == 0)
			return;
		Global._screenId = Global._gameId;
		quiz[Global._gameId].SendMessage("StartGame");
	}
}
