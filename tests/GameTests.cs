/*
 * Checks game choice, screen switching, the two spelling quizzes and the result panel through
 * clicks, spelling each quiz's static answer. The first subtopic asks the pets' words and the next
 * one a different set. Stars are checked on the result panel, in PlayerPrefs under the topic,
 * subtopic and game key, and in the topic list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Choosing a game, the screens, the spelling games and the result.
public class GameTests : Play
{
	static readonly string[] pets = { "cat", "dog", "rabbit", "parrot" };

	[Fact]
	public void Game_button_starts_the_game_on_the_subtopic_and_a_subtopic_step_restarts_it ()
	{
		Assert.Null(Shown("quiz6/count"));
		Click("game6");
		Assert.Equal("0/4", Text("quiz6/count"));
		Assert.Contains(Quiz6.answer, pets);
		Assert.StartsWith(Quiz6.answer + " ", Shown("quiz6/picture"));
		// A subtopic step while a game runs restarts it on the next subtopic's words.
		Click("subNext");
		Assert.Contains(Quiz6.answer, new[] { "cow", "pig", "chicken", "duck" });
		Click("game7");
		Assert.Null(Shown("quiz6/count"));
		Assert.Equal("0/4", Text("quiz7/count"));
	}

	[Fact]
	public void Quiz6_moves_on_after_the_right_spelling_and_shows_the_result_after_the_last_word ()
	{
		Click("game6");
		// Dropping the first letter makes a wrong spelling, which costs a heart and leaves the
		// count at 0/4.
		Spell("quiz6", Quiz6.answer.Substring(1));
		Assert.Equal("heart2 90x30 alpha 0.5", Shown("quiz6/hearts"));
		Assert.Equal("0/4", Text("quiz6/count"));
		string first = Quiz6.answer;
		Spell("quiz6", first);
		Assert.Equal("1/4", Text("quiz6/count"));
		Assert.Equal("bar 75x20 alpha 0.5", Shown("quiz6/bar"));
		Assert.NotEqual(first, Quiz6.answer);
		Spell("quiz6", Quiz6.answer);
		Spell("quiz6", Quiz6.answer);
		Spell("quiz6", Quiz6.answer);
		Assert.Null(Shown("quiz6/count"));
		Assert.Equal("4/4", Text("result/correct"));
	}

	[Fact]
	public void Spelling_delete_removes_the_last_letter_and_does_nothing_on_an_empty_word ()
	{
		Click("game6", "quiz6/delete");
		Assert.Null(Shown("quiz6/typed"));
		Click("quiz6/letter1", "quiz6/letter2");
		string typed = Text("quiz6/typed");
		Click("quiz6/delete");
		Assert.Equal(typed.Substring(0, 1), Text("quiz6/typed"));
	}

	[Fact]
	public void Quiz7_plays_the_word_and_takes_its_spelling ()
	{
		Click("game7");
		Assert.Equal(new[] { Quiz7.answer }, Player.sounds);
		Assert.Contains(Quiz7.answer, pets);
		Spell("quiz7", Quiz7.answer);
		Assert.Equal("1/4", Text("quiz7/count"));
		Assert.Equal(new[] { "correct", Quiz7.answer }, Player.sounds);
		// Answering with nothing typed counts as wrong.
		Click("quiz7/answer");
		Assert.Equal("heart2 90x30 alpha 0.5", Shown("quiz7/hearts"));
		Spell("quiz7", Quiz7.answer);
		Spell("quiz7", Quiz7.answer);
		Spell("quiz7", Quiz7.answer);
		Assert.Equal("4/4", Text("result/correct"));
	}

	/// <summary>
	/// Four, three, two and one right answers give 100, 75, 50 and 25 per cent, which land in star
	/// levels 3, 2, 1 and 0.
	/// </summary>
	[Theory]
	[InlineData(4, "100%", "star3", "You are really good!")]
	[InlineData(3, "75%", "star2", "Great!")]
	[InlineData(2, "50%", "star1", "You are doing fine!")]
	[InlineData(1, "25%", "star0", "Keep trying! You can do it!")]
	public void Result_stars_at_90_60_and_30_percent (int right, string percent, string star, string hint)
	{
		Click("game6");
		for (int i = 0; i < right; i++)
			Spell("quiz6", Quiz6.answer);
		if (right < 4)
		{
			// After two empty answers one heart remains, and the third empty answer ends the game.
			Click("quiz6/answer", "quiz6/answer");
			Assert.Equal("heart1 90x30 alpha 0.5", Shown("quiz6/hearts"));
			Click("quiz6/answer");
		}
		Assert.Equal(right + "/4", Text("result/correct"));
		Assert.Equal(percent, Text("result/percent"));
		Assert.StartsWith(star + " ", Shown("result/star"));
		Assert.Equal(hint, Text("result/hint"));
	}

	[Fact]
	public void Result_keeps_the_best_stars_and_the_topic_list_shows_them_once_redrawn ()
	{
		Click("settings", "settingPanel/language", "game7");
		for (int i = 0; i < 4; i++)
			Spell("quiz7", Quiz7.answer);
		Assert.Equal("COMPLETE", Text("result/label1"));
		Assert.Equal("CORRECT", Text("result/label2"));
		Assert.Equal(3, PlayerPrefs.GetInt("game117"));
		Assert.Equal("0%", Text("topic1/percent"));
		Click("pageNext", "pageBack");
		// The new stars show only after a page change redraws the list: 3 stars show as 2 per
		// cent, so the 80-wide bar becomes 80 * 0.02 = 1.6 wide.
		Assert.Equal("2%", Text("topic1/percent"));
		Assert.Equal("bar 1.6x10 alpha 0.5", Shown("topic1/bar"));
		Click("game7", "quiz7/answer", "quiz7/answer", "quiz7/answer");
		Assert.Equal("0/4", Text("result/correct"));
		// A worse run keeps the best stars.
		Assert.Equal(3, PlayerPrefs.GetInt("game117"));
		Assert.Equal(3, Global._allStar);
	}

	[Fact]
	public void Result_stars_let_the_topic_choice_go_past_topic_5 ()
	{
		// Seeds 3 stars for games 1 to 7 of subtopics 1 to 7 of topic 2, under keys such as
		// game217. 49 * 3 = 147, and the spelled game adds 3, for 150.
		for (int game = 1; game <= 7; game++)
			for (int sub = 1; sub <= 7; sub++)
				PlayerPrefs.SetInt("game2" + sub + game, 3);
		Click("game6");
		for (int i = 0; i < 4; i++)
			Spell("quiz6", Quiz6.answer);
		Assert.Equal(150, Global._allStar);
		Click(Enumerable.Repeat("topicNext", 6).ToArray());
		Assert.Equal("Cơ thể", Text("topicName"));
	}
}
