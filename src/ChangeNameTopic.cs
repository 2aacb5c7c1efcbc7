/*
 * Steps the topic id back or forward on release. Each step resets the subtopic to 1 and then
 * refreshes the topic name, subtopic names, subtopic list and learning game, in that order. How
 * far forward the player can go comes from the total star count.
 */
using UnityEngine;

public class ChangeNameTopic : MonoBehaviour
{
	public enum select
	{
		btn_back,
		btn_next
	}
	
	public GameObject nameTopic;
	public GameObject nameSubTopic;
	public GameObject _subObject;
	public GameObject learning;
	
	public select btn;
	private int count;
	
	void OnMouseUp()
	{
		// Integer division truncates toward zero: 150 stars gives 6, 330 gives 12, and anything
		// above 12 is clamped; 0 stars gives -4 + 5 = 1.
		count = ((Global._allStar - 120)/ 30) + 5;
		if(count > 12)
			count = 12;
		
		switch(btn)
		{
			case select.btn_back:
				if(Global._topicId > 1)
				{
					Global._topicId --;
					// The reset comes before the reloads because SelectSubTopic.LoadName indexes
					// its list with _subTopicId - 1.
					Global._subTopicId = 1;
					nameTopic.GetComponent<SelectTopic>().SendMessage("LoadName");	
					nameSubTopic.GetComponent<SelectSubTopic>().SendMessage("StartGame");
					_subObject.GetComponent<ManagerSubTopic>().SendMessage("SetupSubTopic");
					learning.GetComponent<ManagerLearningGame>().SendMessage("SetupLearningGame");
				}
				break;
				
			case select.btn_next:
			
			// A derived limit of 4 or less, such as 1 at 0 stars, falls back to a limit of 5, so
			// both branches allow at least five topics.
			if(count > 4)
			{				
				if(Global._topicId < count)
				{
					Global._topicId ++;
					Global._subTopicId = 1;
					nameTopic.GetComponent<SelectTopic>().SendMessage("LoadName");		
					nameSubTopic.GetComponent<SelectSubTopic>().SendMessage("StartGame");
					_subObject.GetComponent<ManagerSubTopic>().SendMessage("SetupSubTopic");
					learning.GetComponent<ManagerLearningGame>().SendMessage("SetupLearningGame");
				}	
			}		
			else
			{
				if(Global._topicId < 5)
				{
					Global._topicId ++;
					Global._subTopicId = 1;
					nameTopic.GetComponent<SelectTopic>().SendMessage("LoadName");		
					nameSubTopic.GetComponent<SelectSubTopic>().SendMessage("StartGame");
					_subObject.GetComponent<ManagerSubTopic>().SendMessage("SetupSubTopic");
					learning.GetComponent<ManagerLearningGame>().SendMessage("SetupLearningGame");
				}	
			}
				break;			
			
		}
	}	
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
