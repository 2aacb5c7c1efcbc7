/*
 * Flips the topic list between two pages on release. Next works only from page 1 and back only
 * from page 2, and each actual change asks ManagerTopic to rebuild through SetupTopic.
 */
using UnityEngine;

public class PageTopicButtons : MonoBehaviour
{
	public GameObject Topic;
	
	public enum button
	{
		btn_next,
		btn_back
	}
	public button btn;
	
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
		switch(btn)
		{
				case button.btn_next: {
					if(Topic.GetComponent<ManagerTopic>().page == 1)
					{
						Topic.GetComponent<ManagerTopic>().page = 2;
						Topic.GetComponent<ManagerTopic>().SendMessage("SetupTopic");			
					}
					break;
				}
				case button.btn_back: 
				{
					if(Topic.GetComponent<ManagerTopic>().page == 2)
					{
						Topic.GetComponent<ManagerTopic>().page = 1;
						Topic.GetComponent<ManagerTopic>().SendMessage("SetupTopic");			
					}
					break;
				}				
		}
	}
}
