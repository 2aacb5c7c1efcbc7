/*
 * Draws one topic tile with its name, icon, lock state and completion percentage. The percentage
 * is the sum of Global._data entries over the topic's subtopics. topicId selects the subtopic
 * count from a fixed table. SetupDisplayTopic reads the names and icon file from the
 * "xml/topic/topic" resource, and ProcessData must run before the icon load that uses tenFile.
 */
using UnityEngine;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

public class Topic : MonoBehaviour
{
	
	public int topicId;
	public int numberStarUnlock;
	public bool isUnlock ;
	
	public XmlDocument xmlDoc = new XmlDocument ();
	
	public GameObject topicName;
	public GameObject topicImage;
	public GameObject topicExp;
	public GameObject topicExpBar;
	public GameObject lockTopic;
	public GameObject topicExpBarBoder;
	public GameObject topicImgLock;
	
	private string tenFile;
	private int countSub;
	private int count;
	private float exp;
	
	public string VietnameseName;
	public string EnglishName;
	// Use this for initialization
	void Start ()
	{
		

		
		// Topics 1 to 12 each map to a subtopic count and set numberStarUnlock to 0. Any other id
		// leaves both fields as they were.
		switch(topicId)
		{
			case 1:		
				countSub = 6;
				numberStarUnlock = 0;
				break;
			case 2:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 3:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 4:
				countSub = 5;
				numberStarUnlock = 0;
				break;
			case 5:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 6:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 7:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 8:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 9:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 10:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 11:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 12:
				countSub = 7;
				numberStarUnlock = 0;
				break;
		}
		

		count = 0;
		for(int i = 1; i < countSub + 1; i++)
		{
			for(int y = 1; y < 9; y++)
			{
				// Keys are laid out as topicId*100 + subtopic*10 + slot, with slots 1 to 8; for
				// example, topic 3, subtopic 2, slot 5 reads key 325.
				count += Global._data[topicId * 100 + i * 10 + y];
			}
		}
		
		topicExp.guiText.text = exp.ToString("F0") + "%";
		
		Rect rect = topicExpBar.guiTexture.pixelInset;
		rect.width = exp * topicExpBarBoder.guiTexture.pixelInset.width/100;
		topicExpBar.guiTexture.pixelInset = rect;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void SetupDisplayTopic()
	{
		switch(topicId)
		{
			case 1:		
				countSub = 6;
				numberStarUnlock = 0;
				break;
			case 2:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 3:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 4:
				countSub = 5;
				numberStarUnlock = 0;
				break;
			case 5:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 6:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 7:
				countSub = 8;
				numberStarUnlock = 0;
				break;
			case 8:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 9:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 10:
				countSub = 9;
				numberStarUnlock = 0;
				break;
			case 11:
				countSub = 7;
				numberStarUnlock = 0;
				break;
			case 12:
				countSub = 7;
				numberStarUnlock = 0;
				break;
		}
		
		TextAsset txtAsset = (TextAsset)Resources.Load ("xml/topic/topic", typeof(TextAsset));		
		xmlDoc.LoadXml (txtAsset.text);
		XmlNodeList nodes = xmlDoc.GetElementsByTagName ("name");
		ProcessData (nodes);
		
		// With numberStarUnlock at 0, any star total of zero or more unlocks the tile.
		if(Global._allStar >= numberStarUnlock)
			isUnlock = true;
		else
			isUnlock = false;
		
		count = 0;
		for(int i = 1; i < countSub + 1; i++)
		{
			for(int y = 1; y < 9; y++)
			{
				count += Global._data[topicId * 100 + i * 10 + y];
			}
		}
		// Integer arithmetic runs before the float assignment. With countSub 6, count 50 gives
		// 5000 / 144 = 34, shown as 34%.
		exp = count*100 / (24*countSub);
			
		topicExp.guiText.text = exp.ToString("F0") + "%";
		
		Rect rect = topicExpBar.guiTexture.pixelInset;
		// The fill scales the border width by exp / 100, so 34% of a 200-pixel border is 68
		// pixels.
		rect.width = exp * topicExpBarBoder.guiTexture.pixelInset.width/100;
		topicExpBar.guiTexture.pixelInset = rect;
		
	
		// tenFile was set by ProcessData above, which is why the load follows it.
		Texture2D img  = Resources.Load("topicicon/" + tenFile, typeof(Texture2D)) as Texture2D;
		topicImgLock.guiTexture.texture = img;
		
		if(Global._language == 0)
			topicName.guiText.text = VietnameseName; //VN
		else
			topicName.guiText.text = EnglishName; //EN
		
		
		if(isUnlock)
		{
			// Unlocked tiles hide both lock overlays with alpha 0 and show the icon. Locked tiles
			// clear the icon and show the overlays at 0.25 and 0.5 alpha.
			topicImgLock.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.0f);
			topicImage.guiTexture.texture = img;
			lockTopic.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.0f);
		}
		else
		{
			topicImgLock.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.25f);
			topicImage.guiTexture.texture = null;
			lockTopic.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
	}
	
	void ProcessData (XmlNodeList nodes)
	{
		foreach (XmlNode node in nodes) {			
	
			// XML ids start at 0, so topic 1 matches id "0". The English name is taken from the
			// PhienAm attribute.
			if(node.Attributes ["id"].Value == (topicId-1).ToString()){
				tenFile = node.Attributes ["TenFile"].Value;
				VietnameseName = node.Attributes ["TiengViet"].Value;
				EnglishName = node.Attributes ["PhienAm"].Value;
				
			}			 			
		}			
	}	
}
