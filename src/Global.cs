using UnityEngine;

/// <summary>
/// State that every screen shares: the chosen topic, subtopic and game, the settings, the last
/// quiz's score and the best stars per topic, subtopic and game.
/// </summary>
public class Global
{
	// Topic and subtopic ids are one-based.
	public static int _topicId = 1;
	public static int _subTopicId = 1;
	// 0 Vietnamese, 1 English.
	public static int _language = 0;
	public static bool _isSoundOff = false;
	// Music track 0 to 2.
	public static int _music = 0;
	public static int _gameId = 0;
	public static int _screenId = 0;
	public static int _totalQuiz = 0;
	public static int _correct = 0;
	public static int _allStar = 0;
	// Stars keyed topic*100 + subtopic*10 + game, 8 game slots a subtopic; topic 12, sub 9, game 8
	// is 1298.
	public static int[] _data = new int[1300];
	
	/// <summary>
	/// Reloads the stars that QuizComplete keeps under "game" + key, sums them and saves.
	/// </summary>
	public static void SaveData ()
	{
		_allStar = 0;
		for (int i = 0; i < _data.Length; i++)
		{
			_data[i] = PlayerPrefs.GetInt("game" + i);
			_allStar += _data[i];
		}
		PlayerPrefs.Save();
	}
}
