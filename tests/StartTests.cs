/*
 * Each test drives a freshly built 336x598 scene with no stars saved by clicking named controls,
 * then checks what the view reports under a name. Shown returns the whole description of a
 * control, while Text returns only the quoted part. The star test writes PlayerPrefs keys and
 * calls Global.SaveData before clicking, so the new counts are in place when the topic choice
 * runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Fit to the screen, settings, the topic list and the topic and subtopic choice.
public class StartTests : Play
{
	[Fact]
	public void Fit_to_screen_doubles_every_inset_and_font_size_at_twice_the_size ()
	{
		// Font sizes and insets are read before large.Start, so each value after Start can be
		// compared with its value before Start fits the scene to the screen.
		Player large = Scene.Build(672, 1196);
		GUIText[] texts = (GUIText[])Object.FindObjectsOfType(typeof(GUIText));
		GUITexture[] textures = (GUITexture[])Object.FindObjectsOfType(typeof(GUITexture));
		int[] sizes = texts.Select(text => text.fontSize).ToArray();
		Rect[] insets = textures.Select(texture => texture.pixelInset).ToArray();
		large.Start();
		for (int i = 0; i < texts.Length; i++)
			Assert.Equal(2 * sizes[i], texts[i].fontSize);
		for (int i = 0; i < textures.Length; i++)
			Assert.Equal(new[] { 2 * insets[i].width, 2 * insets[i].height }, new[] { textures[i].pixelInset.width, textures[i].pixelInset.height });
		Assert.Equal("settings 80x80 alpha 0.5", Shown("settings"));
		Assert.Equal("\"Động vật\" size 40", Shown("topicName"));
	}

	[Fact]
	public void Settings_button_brings_the_panel_in_and_sound_and_language_switch ()
	{
		Assert.Null(Shown("settingPanel/sound"));
		Click("settings");
		// Sound reads on because the base constructor clears Global._isSoundOff, and Vietnamese
		// shows because Global._language starts at 0.
		Assert.Equal("BẬT", Text("settingPanel/sound"));
		Assert.Equal("Tiếng Việt", Text("settingPanel/language"));
		Click("settingPanel/sound");
		Assert.Equal("TẮT", Text("settingPanel/sound"));
		// Switching language relabels the panel and the topic tiles together, and the sound stays
		// off, now shown in English.
		Click("settingPanel/language");
		Assert.Equal("OFF", Text("settingPanel/sound"));
		Assert.Equal("Sound", Text("settingPanel/label1"));
		Assert.Equal("Music 1", Text("settingPanel/music"));
		Assert.Equal("Animals", Text("topic1/name"));
		// Clicking both again brings sound back on and Vietnamese back.
		Click("settingPanel/sound", "settingPanel/language");
		Assert.Equal("BẬT", Text("settingPanel/sound"));
		Assert.Equal("Động vật", Text("topic1/name"));
	}

	[Fact]
	public void Music_steps_from_1_to_3_and_stops_at_both_ends ()
	{
		// Back at music 1 leaves it at 1, and three Next clicks from 1 get no further than 3.
		Click("settings", "settingPanel/musicBack");
		Assert.Equal("Nhạc nền 1", Text("settingPanel/music"));
		Click("settingPanel/musicNext", "settingPanel/musicNext", "settingPanel/musicNext");
		Assert.Equal("Nhạc nền 3", Text("settingPanel/music"));
		Click("settingPanel/musicBack");
		Assert.Equal("Nhạc nền 2", Text("settingPanel/music"));
	}

	[Fact]
	public void Topic_tiles_show_their_topic_and_the_pages_stop_at_both_ends ()
	{
		Assert.Equal("Động vật", Text("topic1/name"));
		Assert.StartsWith("animals 80x80", Shown("topic1/image"));
		Assert.Equal("lock 80x80 alpha 0", Shown("topic1/lock"));
		Assert.Equal("0%", Text("topic1/percent"));
		Assert.Equal("bar 0x10 alpha 0.5", Shown("topic1/bar"));
		// From the first page, pageBack leaves the tiles in place, and of the two pageNext clicks
		// only the first moves.
		Click("pageBack");
		Assert.Equal("Cơ thể", Text("topic6/name"));
		Click("pageNext", "pageNext");
		Assert.Equal("Quần áo", Text("topic1/name"));
		Assert.Equal("Thời gian", Text("topic6/name"));
		Click("pageBack");
		Assert.Equal("Động vật", Text("topic1/name"));
	}

	[Fact]
	public void Topic_choice_opens_on_topic_1_and_stops_at_5_without_stars_and_at_1_going_back ()
	{
		Assert.Equal("Động vật", Text("topicName"));
		Assert.Equal("Thú cưng", Text("subName"));
		// Changing topic puts the subtopic back to that topic's first name.
		Click("subNext", "topicNext");
		Assert.Equal("Đồ ăn", Text("topicName"));
		Assert.Equal("Trái cây", Text("subName"));
		// Five Next clicks from topic 2 stop at topic 5 when no stars are saved.
		Click("topicNext", "topicNext", "topicNext", "topicNext", "topicNext");
		Assert.Equal("Trường học", Text("topicName"));
		Assert.Equal("Lớp học", Text("subName"));
		// Four Back clicks reach topic 1, and the fifth checks that it stops there.
		Click(Enumerable.Repeat("topicBack", 5).ToArray());
		Assert.Equal("Động vật", Text("topicName"));
		Assert.Equal("Thú cưng", Text("subName"));
	}

	[Fact]
	public void Star_mark_opens_topic_6_at_150_stars_and_one_more_each_30 ()
	{
		// 7 subtopics by 7 games at 3 stars gives 147, which is short of 150.
		for (int game = 1; game <= 7; game++)
			for (int sub = 1; sub <= 7; sub++)
				PlayerPrefs.SetInt("game2" + sub + game, 3);
		Global.SaveData();
		Click(Enumerable.Repeat("topicNext", 5).ToArray());
		Assert.Equal("Trường học", Text("topicName"));
		// Seven more keys add 21 stars, for 168 in all.
		for (int sub = 1; sub <= 7; sub++)
			PlayerPrefs.SetInt("game2" + sub + 8, 3);
		Global.SaveData();
		Assert.Equal(168, Global._allStar);
		// At 168 stars the choice opens topic 6 but stops there.
		Click(Enumerable.Repeat("topicNext", 7).ToArray());
		Assert.Equal("Cơ thể", Text("topicName"));
		// Four more keys add 12 stars, for 180, which opens topic 7.
		PlayerPrefs.SetInt("game281", 3);
		PlayerPrefs.SetInt("game282", 3);
		PlayerPrefs.SetInt("game283", 3);
		PlayerPrefs.SetInt("game284", 3);
		Global.SaveData();
		Click("topicNext", "topicNext");
		Assert.Equal("Quần áo", Text("topicName"));
	}

	[Fact]
	public void Subtopic_choice_steps_through_the_names_and_stops_at_both_ends ()
	{
		Click("subBack");
		Assert.Equal("Thú cưng", Text("subName"));
		Click("subNext");
		Assert.Equal("Vật nuôi trang trại", Text("subName"));
		Click("subNext", "subNext", "subNext", "subNext", "subNext");
		Assert.Equal("Côn trùng", Text("subName"));
		// Three topicNext clicks reach topic 4, and its subtopic restarts at its first name.
		Click("topicNext", "topicNext", "topicNext", "subNext", "subNext", "subNext", "subNext", "subNext");
		Assert.Equal("Cảm xúc", Text("subName"));
		Click("subBack");
		Assert.Equal("Em bé", Text("subName"));
	}
}
