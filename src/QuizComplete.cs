/*
 * Shows the end-of-quiz result. Start prepares a hidden banner ad. SetComplete, called once the
 * score is in Global, shows the banner and writes the labels in the current language. It then
 * turns the score into a percent and a star level, and keeps the best star level for each topic,
 * subtopic and game.
 */
using UnityEngine;

public class QuizComplete : MonoBehaviour {
	float _result;
	public GameObject labelNumberCorrect;
	public GameObject labelHint;
	public GameObject labelPercent;
	public GameObject labelStar;
	public GameObject label1;
	public GameObject label2;
	
	public Texture2D[] starLevel;
	
	void Start () {
		AdMobPlugin.CreateBannerView("YOUR_ADMOB_BANNER_AD_UNIT_ID", AdMobPlugin.AdSize.SmartBanner, false);
		AdMobPlugin.RequestBannerAd(false);
		AdMobPlugin.HideBannerView();
	}
	
	void Update () {
	
	}
	
	public void SetComplete () {
		AdMobPlugin.ShowBannerView();
		
		if (Global._language == 0) {
			label1.guiText.text = "HOÀN THÀNH";
			label2.guiText.text = "TRẢ LỜI ĐÚNG";
		} else {
			label1.guiText.text = "COMPLETE";
			label2.guiText.text = "CORRECT";
		}
		
		int star = 0;
		// GetInt gives 0 for a key never saved, so any first star level above zero is stored.
		int best = PlayerPrefs.GetInt("game"+Global._topicId.ToString()+Global._subTopicId.ToString()+Global._gameId.ToString());
			
		_result = Global._correct * 100 / Global._totalQuiz;
		labelNumberCorrect.guiText.text = Global._correct+"/"+Global._totalQuiz;
		labelPercent.guiText.text = _result.ToString("F0") + "%";
		
		// For example, 9 right of 10 gives 90 and three stars, 7 of 10 gives 70 and two, and 5 of
		// 10 gives 50 and one.
		if (_result >= 90) {
			labelStar.guiTexture.texture = starLevel[3];
			labelHint.guiText.text = "You are really good!";
			star = 3;
		} else if (_result >= 60 && _result < 90) {
			labelStar.guiTexture.texture = starLevel[2];
			labelHint.guiText.text = "Great!";
			star = 2;
		} else if (_result >= 30 && _result < 60) {
			labelStar.guiTexture.texture = starLevel[1];
			labelHint.guiText.text = "You are doing fine!";
			star = 1;
		} else {
			labelStar.guiTexture.texture = starLevel[0];
			labelHint.guiText.text = "Keep trying! You can do it!";
			star = 0;
		}
		
		if (star > best) {
			PlayerPrefs.SetInt("game"+Global._topicId.ToString()+Global._subTopicId.ToString()+Global._gameId.ToString(),star);
			Global.SaveData();
		}
		
		// Cleared here, so each call needs the score set again first.
		Global._correct = 0;
		Global._totalQuiz = 0;
	}
}
