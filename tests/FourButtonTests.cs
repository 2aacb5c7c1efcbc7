/*
 * Drives the three four-button quizzes through clicks, using each quiz's static correct index to
 * pick the right button and a wrong one. Each test opens a game by its button, then checks the
 * count, bar, hearts, sounds, result panel and saved stars that the clicks leave behind.
 */
using UnityEngine;
using Xunit;

// The four-button games: Quiz3x, Quiz5x and Quiz8x.
public class FourButtonTests : Play
{
	static string Right (int correct)
	{
		// Buttons are named from 1, so index 2 gives /button3.
		return "/button" + (correct + 1);
	}

	static string Wrong (int correct)
	{
		// This is always a different button: correct 3 gives (4 % 4) + 1 = 1, and correct 0 gives
		// 2.
		return "/button" + ((correct + 1) % 4 + 1);
	}

	[Fact]
	public void Quiz3x_shows_the_picture_and_word_and_the_right_button_moves_on ()
	{
		Click("game3");
		string word = Text("quiz3/word");
		Assert.Equal(word, Text("quiz3" + Right(Quiz3x.correct) + "/word"));
		Assert.NotNull(Text("quiz3" + Wrong(Quiz3x.correct) + "/meaning"));
		Assert.NotNull(Shown("quiz3/picture"));
		Click("quiz3" + Wrong(Quiz3x.correct));
		Assert.Equal("heart2 90x30 alpha 0.5", Shown("quiz3/hearts"));
		Click("quiz3" + Right(Quiz3x.correct));
		Assert.Equal("1/4", Text("quiz3/count"));
		// One right answer of four fills a quarter of the 300-wide bar: 75.
		Assert.Equal("bar 75x20 alpha 0.5", Shown("quiz3/bar"));
		Assert.NotEqual(word, Text("quiz3/word"));
		for (int i = 0; i < 3; i++)
			Click("quiz3" + Right(Quiz3x.correct));
		Assert.Null(Shown("quiz3/count"));
		Assert.Equal("4/4", Text("result/correct"));
	}

	[Fact]
	public void Quiz5x_plays_the_word_and_the_buttons_show_meanings ()
	{
		Click("settings", "settingPanel/language", "game5");
		Assert.Single(Player.sounds);
		string heard = Player.sounds[0];
		Assert.Equal(heard, Text("quiz5" + Right(Quiz5x.correct) + "/word"));
		Click("quiz5" + Right(Quiz5x.correct));
		Assert.Equal("1/4", Text("quiz5/count"));
		Assert.Equal("correct", Player.sounds[0]);
		Assert.NotEqual(heard, Player.sounds[1]);
	}

	[Fact]
	public void Quiz8x_plays_the_word_and_the_buttons_show_a_picture_and_a_word ()
	{
		Click("game8");
		string heard = Player.sounds[0];
		Assert.StartsWith(heard + " ", Shown("quiz8" + Right(Quiz8x.correct) + "/picture"));
		Assert.NotNull(Text("quiz8" + Right(Quiz8x.correct) + "/word"));
		Click("quiz8" + Right(Quiz8x.correct));
		Assert.Equal("1/4", Text("quiz8/count"));
	}

	[Fact]
	public void The_third_wrong_answer_ends_the_game_with_the_right_count ()
	{
		Click("game5");
		Click("quiz5" + Right(Quiz5x.correct));
		Click("quiz5" + Right(Quiz5x.correct));
		Click("quiz5" + Wrong(Quiz5x.correct), "quiz5" + Wrong(Quiz5x.correct));
		Assert.Equal("2/4", Text("quiz5/count"));
		Click("quiz5" + Wrong(Quiz5x.correct));
		Assert.Equal("2/4", Text("result/correct"));
		Assert.Equal("50%", Text("result/percent"));
		// Two right answers of four give one star, kept under topic 1, subtopic 1, game 5: 100 +
		// 10 + 5 = 115.
		Assert.Equal(1, PlayerPrefs.GetInt("game115"));
	}
}
