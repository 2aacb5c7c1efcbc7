using UnityEngine;

/// <summary>
/// The topic list: gives its six tiles the topics of the current page and redraws them.
/// </summary>
public class ManagerTopic : MonoBehaviour
{
	public int page = 1;
	public GameObject[] topics;
	
	void SetupTopic ()
	{
		for (int i = 0; i < topics.Length; i++)
		{
			// Page 1 holds topics 1 to 6, page 2 topics 7 to 12.
			topics[i].GetComponent<Topic>().topicId = (page - 1) * topics.Length + i + 1;
			topics[i].SendMessage("SetupDisplayTopic");
		}
	}
}
