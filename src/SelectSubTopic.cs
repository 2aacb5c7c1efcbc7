/*
 * Loads the current topic's subtopic names from "xml/topic/" plus the topic id, in the language
 * set by Global._language, then shows the name for Global._subTopicId. StartGame must run before
 * LoadName, because LoadName indexes the static list it fills.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class SelectSubTopic : MonoBehaviour
{

	public GameObject nameSubTopic;

	public int count;
	private static List<string> name = null;
	
	void StartGame()
	{
		
		TextAsset txtAsset = (TextAsset)Resources.Load("xml/topic/" + Global._topicId, typeof(TextAsset));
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
		// Subtopic ids are 1-based, so id 1 reads entry 0.
		nameSubTopic.guiText.text = name[(Global._subTopicId-1)];
	}
}
