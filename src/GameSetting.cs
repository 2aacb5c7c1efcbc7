/*
 * Redraws the settings labels in Vietnamese or English according to Global._language, including
 * the sound state and a 1-based music number. It then asks ManagerTopic to rebuild the topic list.
 * Start runs it once, and the settings buttons trigger it after each change.
 */
using UnityEngine;

public class GameSetting : MonoBehaviour
{

	public GameObject Control;
	public GameObject sound;
	public GameObject music;
	public GameObject language;
	public GameObject label1;
	
	public GameObject label2;
	public GameObject label3;
	
	public GameObject topic;

	// Use this for initialization
	void Start ()
	{
		Setting();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void Setting()
	{
       // A language value other than 0 or 1 leaves the labels unchanged but still refreshes the
       // topics.
       switch(Global._language)
		{
			case 0:
			{
				language.guiText.text = "Tiếng Việt";
				// _music is stored from 0, so the value 0 is shown as 1.
				music.guiText.text = "Nhạc nền " + (Global._music+1);		
				label1.guiText.text = "Âm thanh";
				label2.guiText.text = "Nhạc nền";
				label3.guiText.text = "Ngôn ngữ";
				
				if(Global._isSoundOff == true)
					sound.guiText.text = "TẮT";
				else
					sound.guiText.text = "BẬT";
				break;
			}
			
			case 1:
			{
				language.guiText.text = "English";
				music.guiText.text = "Music " + (Global._music + 1);		
				label1.guiText.text = "Sound";
				label2.guiText.text = "Music";
				label3.guiText.text = "Language";
				if(Global._isSoundOff == true)
					sound.guiText.text = "OFF";
				else
					sound.guiText.text = "ON";
				
				break;
			}
			
		}
		topic.GetComponent<ManagerTopic>().SendMessage("SetupTopic");
	}
}
