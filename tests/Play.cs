using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh on the example's scene, with no stars saved.
public abstract class Play
{
	protected Player player;

	protected Play ()
	{
		for (int i = 0; i < Global._data.Length; i++)
			PlayerPrefs.SetInt("game" + i, 0);
		Global.SaveData();
		Global._topicId = 1;
		Global._subTopicId = 1;
		Global._language = 0;
		Global._isSoundOff = false;
		Global._music = 0;
		Global._gameId = 0;
		Global._screenId = 0;
		word.text = string.Empty;
		player = Scene.Build(336, 598);
		player.Start();
	}

	protected void Click (params string[] names)
	{
		foreach (string name in names)
			player.Click(name);
	}

	// What the screen shows at that name, or null when nothing.
	protected string Shown (string name)
	{
		string shown;
		return player.View().TryGetValue(name, out shown) ? shown : null;
	}

	protected string Text (string name)
	{
		string shown = Shown(name);
		return shown == null ? null : shown.Substring(1, shown.LastIndexOf('"') - 1);
	}

	// Types the word with the panel's letter tiles, then answers.
	protected void Spell (string quiz, string answer)
	{
		foreach (char letter in answer)
		{
			KeyValuePair<string, string> tile = player.View().First(shown => shown.Key.StartsWith(quiz + "/letter") && shown.Value.StartsWith("\"" + char.ToUpper(letter) + "\""));
			Click(tile.Key);
		}
		Click(quiz + "/answer");
	}
}
