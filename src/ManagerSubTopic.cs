using UnityEngine;

/// <summary>
/// Holds how far the subtopic choice may go in the current topic.
/// </summary>
public class ManagerSubTopic : MonoBehaviour
{
	public GameObject nameSubTopic;
	public int unlockSub;
	
	void SetupSubTopic ()
	{
		// Every subtopic is open: the count that SelectSubTopic loaded for the current topic.
		unlockSub = nameSubTopic.GetComponent<SelectSubTopic>().count;
	}
}
