/*
 * Runs a four-choice word quiz. StartGame loads the word list for the current topic and subtopic
 * from an XML resource. LoadQuiz then picks a word not yet asked, shows its picture and name, and
 * writes Vietnamese and English text on four buttons, one of them that word, whose button index
 * goes in correct. CheckAnswerTrue grows a progress bar, while CheckAnswerFalse spends one of
 * three lives. When the lives reach zero, QuizComplete passes the score to Global and to the
 * QuizComplete component.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class Quiz3x : MonoBehaviour {
	public GameObject[] buttons;
	public AudioClip correctSound;
	public AudioClip wrongSound;
	public AudioClip finishSound;
	
	public static int correct;
	public static int count;
	
	public static int id;
	public static int countTotal;
	
	static List<string> vi;
	static List<string>	en;
	static List<string>	names;
	
	static List<string>	path;
	
	/// <summary>
	/// Indices of words not yet asked; LoadQuiz removes each word it picks, so no word is asked
	/// twice in one game.
	/// </summary>
	static List<int> unused;

	public GameObject processBar;
	public GameObject processBg;
	public GameObject hpBar;
	public GameObject processNumber;
	public GameObject quizComplete;
	
	public GameObject label_vie;
	public GameObject label_img;
	
	public Texture2D[] hpTexture;
	
	float barUp;
	int hp;
	Texture2D image;

	// Use this for initialization
	void StartGame () {
		id = 0;
		quizComplete = GameObject.FindGameObjectWithTag("QuizComplete");
		
		barUp = 0;
		unused = new List<int>();
		
		TextAsset asset = Resources.Load("xml/"+Global._topicId + "." + Global._subTopicId,typeof(TextAsset)) as TextAsset;
		var doc = new XmlDocument();
		doc.LoadXml(asset.text);
		var nodes = doc.DocumentElement.ChildNodes;
		
		vi = new List<string>();
		en = new List<string>();
		names = new List<string>();
		path = new List<string>();
		
		int k = 0;
		foreach (XmlNode node in nodes) {
			// The vi and en lists keep the same index as names and path, so one word id selects
			// all four.
			vi.Add(node.Attributes["TiengViet"].Value);
			en.Add(node.Attributes["TiengAnh"].Value);
			
			if (Global._language == 0) {
				names.Add(node.Attributes["TiengViet"].Value);
			} else {
				names.Add(node.Attributes["TiengAnh"].Value);
			}
			
			path.Add(node.Attributes["TenFile"].Value);
			
			unused.Add(k);
			k++;
		}
		count = names.Count;
		countTotal = names.Count;

		LoadQuiz();
		
		Rect rect = processBar.guiTexture.pixelInset;
		rect.width = 0;
		processBar.guiTexture.pixelInset = rect;
		processNumber.guiText.text = id + "/" + countTotal;
		hp = 3;
		hpBar.guiTexture.texture = hpTexture[3];
		
	}
	
	/// <summary>
	/// Needs at least four words: three distractors are drawn from copy after the asked word is
	/// removed, and with fewer words the list runs empty and indexing it throws.
	/// </summary>
	public void LoadQuiz () {
		List<int> copy = new List<int>();
		for(int i=0;i<names.Count;i++) {
			copy.Add(i);
		}
		
		// This local id is the picked word's index, separate from the static id field.
		int id = unused[Random.Range(0,unused.Count)];
		
		image = Resources.Load("pictureaudio/"+Global._topicId.ToString()+"/picture/200/"+path[id],typeof(Texture2D)) as Texture2D;
			
		label_vie.guiText.text = names[id];
		
		unused.Remove(id);
		copy.Remove(id);
		
		// Integer Random.Range excludes its upper bound, so correct is 0 to 3.
		correct = Random.Range(0,4);
		
		for(int i=0;i<4;i++) {
			if (i == correct) {
				SetButton(i,id);
			} else {
				int other = copy[Random.Range(0,copy.Count)];
				copy.Remove (other);
				SetButton(i,other);
			}
		}
				
		label_img.guiTexture.texture = image;
	}
	
	void SetButton(int buttonId, int wordId) {
		buttons[buttonId].transform.GetChild(2).guiText.text = vi[wordId];
		buttons[buttonId].transform.GetChild(3).guiText.text = en[wordId];
	}
	
	void CheckAnswerTrue () {
		audio.Stop();
		audio.PlayOneShot(correctSound);
		
		// Each right answer adds an equal share of the background width: a 400 pixel background
		// over 10 words adds 40 pixels per answer.
		barUp += processBg.guiTexture.pixelInset.width/countTotal;
		Rect rect = processBar.guiTexture.pixelInset;
		rect.width = barUp;
		processBar.guiTexture.pixelInset = rect;
		
		processNumber.guiText.text = id + "/" + countTotal;
	}
	
	void CheckAnswerFalse () {
		audio.Stop();
		audio.PlayOneShot(wrongSound, 0.5f);
		
		hp--;
		// Lives start at 3, and each wrong answer shows hpTexture at the new count; reaching 0
		// ends the quiz, and below 0 no case matches.
		switch (hp)
		{
			case 0:
				hpBar.guiTexture.texture = hpTexture[0];
				QuizComplete();
				break;
			case 1:
				hpBar.guiTexture.texture = hpTexture[1];
				break;
			case 2:
				hpBar.guiTexture.texture = hpTexture[2];
				break;
			case 3:
				hpBar.guiTexture.texture = hpTexture[3];
				break;	
		}
	}
	
	void QuizComplete () {
		audio.Stop();
		audio.PlayOneShot(finishSound, 0.25f);
		Global._correct = id;
		Global._totalQuiz = countTotal;
		Global._screenId = 11;
		
		quizComplete.GetComponent<QuizComplete>().SendMessage("SetComplete");
			
	}
}
