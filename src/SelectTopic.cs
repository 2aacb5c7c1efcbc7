/*
 * Loads every topic name from the "xml/topic/topic" resource in the chosen language and shows the
 * one for Global._topicId. StartGame must run before LoadName, which reads the list filled there.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class SelectTopic : MonoBehaviour
{

	public GameObject nameTopic;
	
	private static List<string> name = null;
	public int count;
	
	void StartGame()
	{
		
		TextAsset txtAsset = (TextAsset)Resources.Load("xml/topic/topic", typeof(TextAsset));
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(txtAsset.text);
			
		XmlNodeList nodes = xmlDoc.DocumentElement.ChildNodes;
		
		name = new List<string>();
			foreach(XmlNode node in nodes){
				if(Global._language == 0)
				{
					name.Add(node.Attributes["TiengViet"].Value);				
				}
				else
				{
					name.Add(node.Attributes["TiengAnh"].Value);
				}
		}
		count = nodes.Count;
		LoadName();
	}
	
	void LoadName()
	{
		// Topic ids start at 1, so topic 3 shows entry 2.
		nameTopic.guiText.text = name[(Global._topicId-1)];
	}
}
