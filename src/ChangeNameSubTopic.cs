/*
 * Steps the subtopic id back or forward on release, then has the name label and the learning game
 * reload for the new Global._subTopicId.
 */
using UnityEngine;

public class ChangeNameSubTopic : MonoBehaviour
{
	public enum select
	{
		btn_back,
		btn_next
	}
	
	public GameObject nameSubTopic;
	public GameObject learning;
	public GameObject subTopic;
	
	
	public select btn;

	void OnMouseUp()
	{
		switch(btn)
		{
			case select.btn_back:
				// Ids start at 1. Next stops at unlockSub, so with unlockSub 3 the id can reach 3
				// but not 4, and back stops at 1.
				if(Global._subTopicId > 1)
				{
					Global._subTopicId --;
					nameSubTopic.GetComponent<SelectSubTopic>().SendMessage("LoadName");
					learning.GetComponent<ManagerLearningGame>().SendMessage("SetupLearningGame");
				}
				break;
				
			case select.btn_next:
					
				if(Global._subTopicId < subTopic.GetComponent<ManagerSubTopic>().unlockSub)
				{
					Global._subTopicId ++;
					nameSubTopic.GetComponent<SelectSubTopic>().SendMessage("LoadName");
					learning.GetComponent<ManagerLearningGame>().SendMessage("SetupLearningGame");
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
