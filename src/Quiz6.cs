/*
 * Runs a picture quiz. StartGame resets progress, loads the word list for the current topic and
 * subtopic, and builds a pool of word indexes. SetGame draws from that pool without repeats, shows
 * the word's Vietnamese text and picture, and fills the static letter lists that all twelve tiles
 * draw from. The answer button changes answered and Hp from outside and calls ProcessDisplay to
 * redraw the bar, heart and count.
 */
using UnityEngine;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

public class Quiz6 : MonoBehaviour
{
	
	public GameObject image;
	public GameObject label_vie;
	public int answered;
	
	/// <summary>
	/// ids holds the distinct letter indexes of the answer (0 for a) that are not yet on a tile,
	/// and unused holds the alphabet indexes not yet placed. The tiles empty both lists.
	/// </summary>
	public static List<int> ids;
	public static List<int> unused;
	
	public static string answer;
	
	public GameObject[] letters;
	
	
	public GameObject processBar;
	public GameObject processBg;
	public GameObject processNumber;
	
	public GameObject heart;
	public Texture2D[] heartIcon;
	
	public int Hp;
	public int count;
	
	private float barUp;
	private static List<int> unusedWords;
	private string[] vi;
	private string[] fn;
	
	private XmlDocument xmlDoc = new XmlDocument();
	
	void ProcessDisplay()
	{
		word.text = string.Empty;
		Rect rect = processBar.guiTexture.pixelInset;
		rect.width =barUp;
		processBar.guiTexture.pixelInset = rect;
		
		// An Hp outside 0..3 keeps the previous heart texture.
		switch(Hp)
		{
			case 0:
				heart.guiTexture.texture = heartIcon[0];
				break;
			case 1:
				heart.guiTexture.texture = heartIcon[1];
				break;
			case 2:
				heart.guiTexture.texture = heartIcon[2];
				break;
			case 3:
				heart.guiTexture.texture = heartIcon[3];
				break;	
		}
		
		processNumber.guiText.text = answered + "/" + count;
	}
	
	void SetProcess()
	{
		barUp = 0;
		answered = 0; 
		Hp = 3;
	}
	
	void StartGame()
	{
		SetProcess();
		LoadDataXML();
				
		unusedWords = new List<int>();
		for (int i = 0; i < count; i++)
		{
			unusedWords.Add(i);
		}
		
		SetGame();
	}
	
	void LoadDataXML()
	{		
		// For example, topic 2 with subtopic 3 loads the resource "xml/2.3".
		string xmlPathAndFile = "xml/" + Global._topicId + "." + Global._subTopicId;
			
		TextAsset txtAsset = (TextAsset)Resources.Load(xmlPathAndFile, typeof(TextAsset));		
		xmlDoc.LoadXml(txtAsset.text);
		XmlNodeList nodes = xmlDoc.GetElementsByTagName("name");
		
		count = nodes.Count;
		vi = new string[count];
		fn = new string[count];
		
		ProcessData(nodes);
		
	}
	void ProcessData (XmlNodeList nodes)
	{
		int i = 0;
		foreach (XmlNode node in nodes) {			
			
			vi[i] = node.Attributes ["TiengViet"].Value;
			fn[i] = node.Attributes ["TenFile"].Value;
			i++;
		}		
	}
	
	void SetGame()
	{
		word.text = string.Empty;
		
		//Set Word
		int wordIndex = Random.Range(0, unusedWords.Count);		
		// The drawn index is removed below, so each word appears at most once per game.
		answer = fn[unusedWords[wordIndex]];
		label_vie.guiText.text = vi[unusedWords[wordIndex]];
		
		
		//Load Image
		Texture2D img  = Resources.Load("pictureaudio/" + Global._topicId + "/picture/200/" + answer, typeof(Texture2D)) as Texture2D;
		image.guiTexture.texture = img;
		
		//Remove index
		unusedWords.RemoveAt(wordIndex);
		
		
		//start
		ids = new List<int> ();
		unused = new List<int> ();
		for (int i = 0; i < 26; i++) {
			unused.Add (i);
		}
		
		//correct
		
		foreach (char c in answer) {
			// Maps a..z to 0..25, so "cat" gives 2, 0, 19. Repeated letters are stored once, which
			// means "book" yields three ids.
			int id = c - 'a';
			if (!ids.Contains (id)) {
				ids.Add (id);
			}
		}
		
		//display
		
		List<int> freeIndex = new List<int> {
			0,
			1,
			2,
			3,
			4,
			5,
			6,
			7,
			8,
			9,
			10,
			11
		};
		// Tiles are visited in random order, so the answer letters, which are handed out first,
		// land in random positions.
		for (int i = 0; i < 12; i++) {
			int index = Random.Range (0, freeIndex.Count);	
			letters[freeIndex [index]].SendMessage("SettingLetter");
			freeIndex.RemoveAt (index);
		}	
		
		// The bar grows by one share of the background width per word: a width of 200 with count
		// 10 adds 20. The first round is skipped because answered is still 0.
		if(answered!=0)
			barUp += processBg.guiTexture.pixelInset.width / count;
		ProcessDisplay();		
		
	}	
	
}
