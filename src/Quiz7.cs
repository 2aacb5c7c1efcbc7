/*
 * Runs an audio quiz. Each round plays a randomly drawn, not yet used word from the current topic
 * and subtopic list. StartGame resets lives and progress, loads file names from XML and fills the
 * word pool. SetGame then picks the word, plays its clip, and fills the static letter lists that
 * each of the twelve letter tiles draws from. The answer button changes answered and Hp and calls
 * ProcessDisplay or SetGame back through SendMessage.
 */
using UnityEngine;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

/// <summary>
/// An AudioSource is required because SetGame and the answer button play clips through audio.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class Quiz7 : MonoBehaviour
{

	public GameObject image;
	public GameObject label_vie;
	public int answered;
	private string tenFile;
	
	public GUITexture letter;
	
	/// <summary>
	/// Rebuilt each round; the letter7 tiles take entries from both lists until they are empty.
	/// </summary>
	public static List<int> ids;
	public static List<int> unused;
	
	public static string answer;
	
	public GameObject[] letters;
	
	public AudioClip sound;
	
	public GameObject processBar;
	public GameObject processBg;
	public GameObject processNumber;
	
	public GameObject heart;
	public Texture2D[] heartIcon;
	
	public int Hp;
	public int count;
	
	private float barUp;
	private List<int> unusedWords;
	private string[] fn;

	private XmlDocument xmlDoc = new XmlDocument();
	void ProcessDisplay()
	{
		word.text = string.Empty;
		Rect rect = processBar.guiTexture.pixelInset;
		rect.width =barUp;
		processBar.guiTexture.pixelInset = rect;
		
		// Hp of 0 to 3 selects the matching heart icon; other values keep the current one.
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
		// Every game starts with three lives, no answers and an empty bar.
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
		// Clearing the answer here prevents a stale word from matching before SetGame picks a new
		// one.
		word.text = string.Empty;
		answer = string.Empty;
		
		// For example, topic 4 with subtopic 1 reads "xml/4.1", and each name node supplies one
		// TenFile value.
		string xmlPathAndFile = "xml/" + Global._topicId + "." + Global._subTopicId;
			
		TextAsset txtAsset = (TextAsset)Resources.Load(xmlPathAndFile, typeof(TextAsset));		
		xmlDoc.LoadXml(txtAsset.text);
		XmlNodeList nodes = xmlDoc.GetElementsByTagName("name");
		
		count = nodes.Count;
		fn = new string[count];
		
		ProcessData(nodes);
	}
	void ProcessData (XmlNodeList nodes)
	{
		int i = 0;
		foreach (XmlNode node in nodes) {			
			
			fn[i] = node.Attributes ["TenFile"].Value;
			i++;
		}		
	}
	
	void SetGame()
	{
		word.text = string.Empty;
		
		//Set Word
		int wordIndex = Random.Range(0, unusedWords.Count);		
		answer = fn[unusedWords[wordIndex]];		
		
		//Load Sound
		sound = Resources.Load("pictureaudio/" + Global._topicId + "/audio/" + answer, typeof(AudioClip)) as AudioClip;
		audio.Stop();
		audio.PlayOneShot(sound);
		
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
			// Lowercase a..z become 0..25. A word like "apple" adds 0, 15, 11, 4, skipping the
			// second p.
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
		// Twelve tiles are visited in random order, so the answer letters, which are placed first,
		// end up scattered.
		for (int i = 0; i < 12; i++) {
			int index = Random.Range (0, freeIndex.Count);	
			letters[freeIndex [index]].SendMessage("SettingLetter");
			freeIndex.RemoveAt (index);
		}	
		
		// With a background width of 300 and count 6, each completed word widens the bar by 50.
		// The first round adds nothing.
		if(answered!=0)
			barUp += processBg.guiTexture.pixelInset.width / count;
		ProcessDisplay();		
		
	}	
	
}
