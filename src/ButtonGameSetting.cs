/*
 * Each instance is one settings button, with its role chosen by btns. On release it toggles or
 * steps the matching Global setting, then asks the tagged GameSetting panel to redraw through
 * Setting.
 */
using UnityEngine;

public class ButtonGameSetting : MonoBehaviour
{
	public GameSetting set;
	
	public GameObject gameSetting;
	public enum setting
	{
		btn_sound,
		btn_language,
		btn_musicNext,
		btn_musicBack,
		showGameSetting
	}
	public setting btns;

	// Use this for initialization
	void Start ()
	{
		// The panel is looked up by its "GameSetting" tag, so the scene needs an object with that
		// tag.
		gameSetting = GameObject.FindGameObjectWithTag("GameSetting");
		set = gameSetting.GetComponent<GameSetting>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnMouseUp()
	{
		
		switch(btns)
		{
			case setting.btn_sound:
			{
				if(Global._isSoundOff == true)
				{					
					Global._isSoundOff = false;
				}
				else
				{
					Global._isSoundOff = true;
				}
				set.SendMessage("Setting");
				break;
			}
			
			case setting.btn_language:
			{
				if(Global._language == 0)
				{
					Global._language = 1;
				}
				else
				{
					Global._language = 0;
				}
				set.SendMessage("Setting");
				break;
			}
			
			case setting.btn_musicBack:
			{
				// _music stays within 0..2: back stops at 0 and next at 2, and Setting still runs
				// to refresh the text.
				if(Global._music > 0)
				{
					Global._music = Global._music - 1;
				}
				
				set.SendMessage("Setting");
				break;
			}
			
			case setting.btn_musicNext:
			{
				if(Global._music < 2)
				{
					Global._music = Global._music + 1;
				}
				
				set.SendMessage("Setting");
				break;
			}
			
			case setting.showGameSetting:
				// Moving the panel to the origin at z 3 is how this button shows it.
				gameSetting.transform.position = new Vector3(0f,0f,3f);
				break;
		}
			
	}
}
