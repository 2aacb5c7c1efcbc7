// The host's part, as the Unity editor's scene would hold it: places the game's objects and wires
// the public fields that its scripts expect. All the logic stays in the game's own classes.
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Builds every object of the scene that the new Player then runs; no behaviour's Start has run
	/// when it returns, since Player.Play calls Start first. Positions are viewport fractions, and
	/// a child's localPosition adds to its parent's, so a panel at x 2 or -2 keeps all of its
	/// children outside the 0..1 view.
	/// </summary>
	public static Player Build (int width, int height)
	{
		// This must come first: the Player constructor empties GameObject.all, so any object made
		// before it would drop out of the scene.
		Player player = new Player(width, height);
		Make("screen", null, 0f, 0f).AddComponent<ChangeScreenSize>();

		// The topic list, always in view: six tiles and the page buttons.
		GameObject topicList = Make("topicList", null, 0f, 0f);
		ManagerTopic managerTopic = topicList.AddComponent<ManagerTopic>();
		managerTopic.topics = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Three columns and two rows: i 4 gives x 0.2 + 1 * 0.3 = 0.5 and y 0.8 - 1 * 0.2 =
			// 0.6.
			GameObject tile = Make("topic" + (i + 1), null, 0.2f + i % 3 * 0.3f, 0.8f - i / 3 * 0.2f);
			Topic topic = tile.AddComponent<Topic>();
			// imageLock and image start without art, so they draw nothing until a texture is set
			// on them; the lock picture shares their spot.
			topic.topicImgLock = Picture("imageLock", tile, 0f, 0.05f, null, 80, 80);
			topic.topicImage = Picture("image", tile, 0f, 0.05f, null, 80, 80);
			topic.lockTopic = Picture("lock", tile, 0f, 0.05f, "lock", 80, 80);
			topic.topicName = Text("name", tile, 0f, -0.03f, 14);
			topic.topicExpBarBoder = Picture("barBorder", tile, 0f, -0.06f, "barBorder", 80, 10);
			// The bar starts zero pixels wide under its 80-wide border.
			topic.topicExpBar = Picture("bar", tile, 0f, -0.06f, "bar", 0, 10);
			topic.topicExp = Text("percent", tile, 0f, -0.09f, 12);
			managerTopic.topics[i] = tile;
		}
		for (int i = 0; i < 2; i++)
		{
			// Back sits at x 0.05 and next at 0.95, and both hold the topic list object.
			PageTopicButtons page = Picture(i == 0 ? "pageBack" : "pageNext", null, 0.05f + i * 0.9f, 0.7f, "arrow", 30, 30).AddComponent<PageTopicButtons>();
			page.btn = i == 0 ? PageTopicButtons.button.btn_back : PageTopicButtons.button.btn_next;
			page.Topic = topicList;
		}

		// The settings button, and the settings panel off screen until the button moves it in.
		GameObject settingPanel = Make("settingPanel", null, -2f, 0f);
		settingPanel.tag = "GameSetting";
		GameSetting gameSetting = settingPanel.AddComponent<GameSetting>();
		gameSetting.topic = topicList;
		gameSetting.label1 = Text("label1", settingPanel, 0.2f, 0.6f, 20);
		gameSetting.label2 = Text("label2", settingPanel, 0.2f, 0.5f, 20);
		gameSetting.label3 = Text("label3", settingPanel, 0.2f, 0.4f, 20);
		// Setting attaches a ButtonGameSetting with the given role and returns the same object, so
		// one call both stores the label and makes it clickable.
		gameSetting.sound = Setting(Text("sound", settingPanel, 0.7f, 0.6f, 20), ButtonGameSetting.setting.btn_sound);
		// Music has no button of its own; the two arrows beside it carry the back and next roles.
		gameSetting.music = Text("music", settingPanel, 0.7f, 0.5f, 20);
		Setting(Picture("musicBack", settingPanel, 0.5f, 0.5f, "arrow", 30, 30), ButtonGameSetting.setting.btn_musicBack);
		Setting(Picture("musicNext", settingPanel, 0.9f, 0.5f, "arrow", 30, 30), ButtonGameSetting.setting.btn_musicNext);
		gameSetting.language = Setting(Text("language", settingPanel, 0.7f, 0.4f, 20), ButtonGameSetting.setting.btn_language);
		// The settings button has no parent, so it stays in view at 0.9, 0.95 while the panel is
		// off screen.
		Setting(Picture("settings", null, 0.9f, 0.95f, "settings", 40, 40), ButtonGameSetting.setting.showGameSetting);

		// The learning panel, always in view: topic and subtopic names with back and next.
		GameObject learning = Make("learning", null, 0f, 0f);
		ManagerLearningGame managerLearning = learning.AddComponent<ManagerLearningGame>();
		// Both managers sit on one object. SendMessage reaches every behaviour there that has the
		// method, so the one learning reference delivers SetupSubTopic to ManagerSubTopic and
		// SetupLearningGame to ManagerLearningGame.
		ManagerSubTopic managerSub = learning.AddComponent<ManagerSubTopic>();
		GameObject topicName = Text("topicName", null, 0.5f, 0.35f, 20);
		// Each name label is its own target: SelectTopic and SelectSubTopic hold the object they
		// sit on.
		topicName.AddComponent<SelectTopic>().nameTopic = topicName;
		GameObject subName = Text("subName", null, 0.5f, 0.3f, 18);
		subName.AddComponent<SelectSubTopic>().nameSubTopic = subName;
		managerSub.nameSubTopic = subName;
		managerLearning.nameTopic = topicName;
		managerLearning.nameSubTopic = subName;
		managerLearning.subTopic = learning;
		// i 0 makes the back buttons at x 0.1 and i 1 the next buttons at 0.9. Topic steps sit at
		// y 0.35 and subtopic steps at 0.3, level with their labels.
		for (int i = 0; i < 2; i++)
		{
			ChangeNameTopic topicStep = Picture(i == 0 ? "topicBack" : "topicNext", null, 0.1f + i * 0.8f, 0.35f, "arrow", 30, 30).AddComponent<ChangeNameTopic>();
			topicStep.btn = i == 0 ? ChangeNameTopic.select.btn_back : ChangeNameTopic.select.btn_next;
			topicStep.nameTopic = topicName;
			topicStep.nameSubTopic = subName;
			topicStep._subObject = learning;
			topicStep.learning = learning;
			ChangeNameSubTopic subStep = Picture(i == 0 ? "subBack" : "subNext", null, 0.1f + i * 0.8f, 0.3f, "arrow", 30, 30).AddComponent<ChangeNameSubTopic>();
			subStep.btn = i == 0 ? ChangeNameSubTopic.select.btn_back : ChangeNameSubTopic.select.btn_next;
			subStep.nameSubTopic = subName;
			subStep.learning = learning;
			subStep.subTopic = learning;
		}

		// The result panel and the five quiz panels, by screen id, off screen until ManagerScreen
		// shows them; the game buttons on the learning panel.
		GameObject result = Make("result", null, 2f, 0f);
		result.tag = "QuizComplete";
		QuizComplete complete = result.AddComponent<QuizComplete>();
		complete.label1 = Text("label1", result, 0.5f, 0.8f, 24);
		complete.label2 = Text("label2", result, 0.5f, 0.65f, 18);
		complete.labelNumberCorrect = Text("correct", result, 0.5f, 0.6f, 24);
		complete.labelPercent = Text("percent", result, 0.5f, 0.5f, 24);
		complete.labelStar = Picture("star", result, 0.5f, 0.4f, null, 150, 50);
		complete.labelHint = Text("hint", result, 0.5f, 0.3f, 18);
		// The star art is star0 to star3, one texture per level.
		complete.starLevel = Levels("star");

		// The array is indexed by screen id, which equals the game id for the quizzes. Slots 3, 5,
		// 6, 7, 8 and 11 are filled and the rest stay null, which ManagerScreen skips; twelve
		// slots make 11 the highest index.
		GameObject[] screens = new GameObject[12];
		Quiz3x quiz3 = FourButtons<Quiz3x>("quiz3");
		quiz3.label_img = Picture("picture", quiz3.gameObject, 0.5f, 0.7f, null, 200, 200);
		quiz3.label_vie = Text("word", quiz3.gameObject, 0.5f, 0.5f, 24);
		screens[3] = quiz3.gameObject;
		screens[5] = FourButtons<Quiz5x>("quiz5").gameObject;
		// The spelling quizzes get the result panel so that their answer buttons can reach it.
		Quiz6 quiz6 = Spelling<Quiz6, letter, TextQuizAnswerButton>("quiz6", result);
		quiz6.image = Picture("picture", quiz6.gameObject, 0.5f, 0.7f, null, 200, 200);
		quiz6.label_vie = Text("word", quiz6.gameObject, 0.5f, 0.5f, 24);
		screens[6] = quiz6.gameObject;
		screens[7] = Spelling<Quiz7, letter7, AudioQuizAnswerButton>("quiz7", result).gameObject;
		screens[8] = FourButtons<Quiz8x>("quiz8").gameObject;
		screens[11] = result;
		Make("screens", null, 0f, 0f).AddComponent<ManagerScreen>().screens = screens;
		// ManagerLearningGame indexes this same array by Global._gameId to send StartGame.
		managerLearning.quiz = screens;
		int[] games = { 3, 5, 6, 7, 8 };
		for (int i = 0; i < games.Length; i++)
		{
			// There are five buttons, from x 0.1 to 0.9 in steps of 0.2. Each is named and drawn
			// after its game id, for example game6.
			ButtonLearningGame game = Picture("game" + games[i], null, 0.1f + i * 0.2f, 0.2f, "game" + games[i], 50, 50).AddComponent<ButtonLearningGame>();
			game.gameId = games[i];
			game.learning = learning;
		}
		return player;
	}

	// A four-button quiz: each button holds a frame, a picture and two words (children 0 to 3).
	static T FourButtons<T> (string name) where T : MonoBehaviour, new()
	{
		// The four-button quizzes name their heart fields hpBar and hpTexture, so those names are
		// passed as strings.
		T quiz = Quiz<T>(name, "hpBar", "hpTexture");
		Set(quiz, "correctSound", Sound("correct"));
		Set(quiz, "wrongSound", Sound("wrong"));
		Set(quiz, "finishSound", Sound("finish"));
		GameObject[] buttons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Two columns by two rows: i 3 sits at x 0.75, y 0.15. buttonId is the index i, which
			// QuizAnswerButton compares with the quiz's correct one.
			buttons[i] = Picture("button" + (i + 1), quiz.gameObject, 0.25f + i % 2 * 0.5f, 0.3f - i / 2 * 0.15f, "button", 140, 60);
			QuizAnswerButton answer = buttons[i].AddComponent<QuizAnswerButton>();
			answer.Quiz = quiz.gameObject;
			answer.buttonId = i;
			// Setting a parent appends to its children list, so creation order fixes child order.
			// Frame, picture, word and meaning become children 0 to 3, and reordering these calls
			// changes what each index finds.
			Picture("frame", buttons[i], 0f, 0f, null, 140, 60);
			Picture("picture", buttons[i], 0f, 0.03f, null, 50, 50);
			Text("word", buttons[i], 0f, -0.02f, 16);
			Text("meaning", buttons[i], 0f, -0.05f, 14);
		}
		Set(quiz, "buttons", buttons);
		return quiz;
	}

	// A spelling quiz: 12 letter tiles, the typed word, delete and answer buttons.
	static T Spelling<T, TLetter, TAnswer> (string name, GameObject result) where T : MonoBehaviour, new() where TLetter : MonoBehaviour, new() where TAnswer : MonoBehaviour, new()
	{
		// The spelling quizzes call their heart fields heart and heartIcon instead.
		T quiz = Quiz<T>(name, "heart", "heartIcon");
		GameObject[] letters = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			// Six tiles to a row: letter 6 (i 5) lands at x 0.1 + 5 * 0.16 = 0.9, and letters 7 to
			// 12 sit one row lower at y 0.2.
			letters[i] = Text("letter" + (i + 1), quiz.gameObject, 0.1f + i % 6 * 0.16f, 0.3f - i / 6 * 0.1f, 24);
			letters[i].AddComponent<TLetter>();
		}
		Set(quiz, "letters", letters);
		// The typed word needs no field, since word copies its static text onto this label every
		// frame.
		Text("typed", quiz.gameObject, 0.5f, 0.4f, 28).AddComponent<word>();
		Picture("delete", quiz.gameObject, 0.85f, 0.4f, "delete", 40, 40).AddComponent<DeleteButton>();
		GameObject answerButton = Picture("answer", quiz.gameObject, 0.5f, 0.08f, "ok", 80, 40);
		// The answer button gets an AudioSource of its own, on the same object as the answer
		// script.
		answerButton.AddComponent<AudioSource>();
		TAnswer answer = answerButton.AddComponent<TAnswer>();
		// These are set by name because two different answer types share the same field names.
		Set(answer, "Quiz", quiz.gameObject);
		Set(answer, "quizComplete", result);
		Set(answer, "correct", Sound("correct"));
		Set(answer, "wrong", Sound("wrong"));
		Set(answer, "finish", Sound("finish"));
		return quiz;
	}

	// A quiz panel with its sound, progress bar, hearts and count.
	static T Quiz<T> (string name, string hearts, string heartArt) where T : MonoBehaviour, new()
	{
		// Every quiz panel starts at x 2, off screen until ManagerScreen moves the current one to
		// the origin.
		GameObject panel = Make(name, null, 2f, 0f);
		panel.AddComponent<AudioSource>();
		T quiz = panel.AddComponent<T>();
		// The bar sits on its 300-wide background at zero width.
		Set(quiz, "processBg", Picture("barBg", panel, 0.5f, 0.95f, "barBg", 300, 20));
		Set(quiz, "processBar", Picture("bar", panel, 0.5f, 0.95f, "bar", 0, 20));
		Set(quiz, hearts, Picture("hearts", panel, 0.15f, 0.9f, null, 90, 30));
		Set(quiz, heartArt, Levels("heart"));
		Set(quiz, "processNumber", Text("count", panel, 0.85f, 0.9f, 18));
		return quiz;
	}

	// Sets a public field by its name, as the inspector does.
	static void Set (Component component, string field, object value)
	{
		// GetField finds only public fields. A wrong name gives null and SetValue then throws, so
		// each name must match a field of that exact type.
		component.GetType().GetField(field).SetValue(component, value);
	}

	static GameObject Setting (GameObject button, ButtonGameSetting.setting role)
	{
		button.AddComponent<ButtonGameSetting>().btns = role;
		return button;
	}

	static GameObject Make (string name, GameObject parent, float x, float y)
	{
		GameObject gameObject = new GameObject(name);
		// With a null parent the object stays at the top level, so its localPosition is its
		// viewport position.
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3(x, y, 0f);
		return gameObject;
	}

	static GameObject Text (string name, GameObject parent, float x, float y, int fontSize)
	{
		GameObject gameObject = Make(name, parent, x, y);
		gameObject.AddComponent<GUIText>().fontSize = fontSize;
		return gameObject;
	}

	static GameObject Picture (string name, GameObject parent, float x, float y, string art, float width, float height)
	{
		GameObject gameObject = Make(name, parent, x, y);
		GUITexture texture = gameObject.AddComponent<GUITexture>();
		// Without art no texture is set, and the view draws nothing for the picture until a script
		// assigns one.
		if (art != null)
			texture.texture = (Texture2D)Resources.Load(art, typeof(Texture2D));
		// The inset is centred on the object: 140 by 60 gives Rect(-70, -30, 140, 60).
		texture.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return gameObject;
	}

	// The four art levels name0 to name3 (hearts left, stars earned).
	static Texture2D[] Levels (string name)
	{
		Texture2D[] levels = new Texture2D[4];
		for (int i = 0; i < 4; i++)
			levels[i] = (Texture2D)Resources.Load(name + i, typeof(Texture2D));
		return levels;
	}

	static AudioClip Sound (string name)
	{
		return (AudioClip)Resources.Load(name, typeof(AudioClip));
	}
}
