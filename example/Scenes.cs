// The host's part, standing in for the game's Unity scenes: no scene files, but for each scene a
// builder that makes at run time the objects that its scripts look up by name, attaches the
// scripts as the scene would and assigns their public fields.
using UnityEngine;

/// <summary>
/// Host.Start calls Register before Player.Start("Language"), so every scene the game reaches must
/// have its builder added here under the same name the scripts load it by.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Player.scenes["Language"] = Language;
		// Loading is one object carrying the Load script; Host.Settle keeps running frames while a
		// frame loaded a scene, so this scene can hand on to the next without a command.
		Player.scenes["Loading"] = () => Make("Loading").AddComponent<Load>();
		Player.scenes["MainMenu"] = MainMenu;
		Player.scenes["Help"] = Help;
		Player.scenes["LevelSelect"] = LevelSelect;
		Player.scenes["Game"] = Game;
	}

	/// <summary>
	/// One AudioSource is shared: Soundtrack sits on the same object, and both flags and Screen get
	/// it through msc, so they all act on the one music source.
	/// </summary>
	static void Language()
	{
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchInput>();
		camera.AddComponent<UnitySiteLock>();
		GameObject soundtrack = Make("Soundtrack");
		AudioSource music = soundtrack.AddComponent<AudioSource>();
		soundtrack.AddComponent<Soundtrack>();
		Make("SelectLanguage").AddComponent<SelectLanguage>();
		Make("FlagUKUS").AddComponent<SelectLanguage_orig>().msc = music;
		Make("FlagHU").AddComponent<SelectLanguage_orig>().msc = music;
		Make("Screen").AddComponent<TouchScreen>().msc = music;
	}

	/// <summary>
	/// Button makes a labelled object with its click script and returns the label, so MenuLoop
	/// holds the TextMesh that it writes localized text into; the panel children are placed
	/// relative to their panel.
	/// </summary>
	static void MainMenu()
	{
		MenuLoop menu = Make("Main Menu").AddComponent<MenuLoop>();
		menu.newGameGUI = Button<NewGameButton>("NewGameButtonText");
		menu.resumeGameGUI = Button<ResumeButton>("ResumeGameButtonText");
		menu.optionsGUI = Button<OptionsButton>("OptionsButtonText");
		menu.creditsGUI = Button<CreditsButton>("CreditsButtonText");
		menu.quitTextGUI = Button<QuitButton>("QuitButtonText");
		Make("PapayaButton").AddComponent<PapayaButton>();
		Make("HeyzapButton").AddComponent<HeyzapButton>();
		Make("OpenFeintButton").AddComponent<OpenFeintButton>();
		Transform credits = Panel("CreditsBackground");
		menu.creditsTextGUI = Label("CreditsText", credits);
		menu.creditsBackGUI = Button<CreditsBackButton>("CreditsBackButton", credits);
		Transform options = Panel("OptionsBackground");
		menu.optionsMusicGUI = Label("OptionsMusicButton", options);
		// The options script is given the very TextMesh that MenuLoop holds, so both write to one
		// label and neither may be rebuilt on its own.
		menu.optionsMusicGUI.gameObject.AddComponent<OptionsMusicButton>().omGUI = menu.optionsMusicGUI;
		menu.optionsSoundsGUI = Label("OptionsSoundsButton", options);
		menu.optionsSoundsGUI.gameObject.AddComponent<OptionsSoundsButton>().osGUI = menu.optionsSoundsGUI;
		menu.optionsBackGUI = Button<OptionsBackButton>("OptionsBackButton", options);
		Transform newGame = Panel("NewGameBackground");
		menu.newGameRUSureGUI = Label("NewGameText", newGame);
		menu.newGameYesGUI = Button<NewGameYesButton>("NewGameYesButton", newGame);
		menu.newGameNoGUI = Button<NewGameNoButton>("NewGameNoButton", newGame);
		Transform difficulty = Panel("DifficultyBackground");
		menu.difficultySelectDiffGUI = Label("DifficultyText", difficulty);
		menu.difficultyEasyGUI = Button<DifficultyEasyButton>("DifficultyEasyButton", difficulty);
		menu.difficultyNormalGUI = Button<DifficultyNormalButton>("DifficultyNormalButton", difficulty);
		menu.difficultyHardGUI = Button<DifficultyHardButton>("DifficultyHardButton", difficulty);
		menu.difficultyCancelGUI = Button<DifficultyCancelButton>("DifficultyCancelButton", difficulty);
		// PanoramicBg has no components: it only has to exist for a lookup by name to succeed.
		Make("MainObject").AddComponent<RotateObject>();
		Make("PanoramicBg");
	}

	static void Help()
	{
		Make("Main Camera").AddComponent<Camera>();
		HelpLoop help = Make("Help").AddComponent<HelpLoop>();
		help.helpGUI = Label("HelpText");
		help.helpContinueGUI = Button<Continue>("Continue");
		Make("MainObject").AddComponent<ClickArrow>();
		Make("Background");
		// These layers decide which raycast masks reach the arrows, because the engine's
		// Physics.Raycast hits the pointed object only when its layer bit is in the mask; the
		// default mask takes every layer but 2.
		Make("NextArrow").layer = 9;
		Make("PreviousArrow").layer = 10;
	}

	static void LevelSelect()
	{
		Make("LevelSelect").AddComponent<LevelSelectLoop>();
		for (int i = 1; i <= 9; i++)
		{
			// The slot script is added by class name SelectSlot1 to SelectSlot9, one class per
			// slot, and AddComponent throws when no loaded assembly has that class;
			// LevelSelectLoop.slotText finds these labels by the same names.
			Label("SelectSlot" + i).gameObject.AddComponent("SelectSlot" + i);
		}
		Make("NextPage").AddComponent<NextPage>();
		Make("PreviousPage").AddComponent<PreviousPage>();
		Make("StartGame").AddComponent<StartGame>();
	}

	static void Game()
	{
		// The camera stands 12 units back on z from MainObject, which stays at the origin, and
		// carries the swipe and pinch scripts.
		GameObject camera = Make("Main Camera", null, 0, 0, -12);
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchInput>();
		camera.AddComponent<Swipe>();
		camera.AddComponent<PinchZoom>();
		// GameLoop is made before Slot, so a won level pauses before Slot asks for another cube.
		GameLoop loop = Make("GameLoop").AddComponent<GameLoop>();
		Make("Slot").AddComponent<Slot>();
		Make("MainObject").AddComponent<MainObjectArrow>();
		// AllCubes lies 50 units below, out of the way; its nine children are the templates that
		// GameLoop.loadGame clones onto MainObject, and their order sets the kinds: child k gives
		// the cubes of kinds[i] == k, so Cube1 is kind 0 and fills three of the 27 places.
		Transform allCubes = Make("AllCubes", null, 0, -50).transform;
		for (int i = 1; i <= 9; i++)
		{
			GameObject cube = Make("Cube" + i, allCubes);
			cube.AddComponent<Renderer>();
			cube.AddComponent<SelectCube>();
		}
		// The effect and sound objects only have to exist by name; GameLoop.Start looks the three
		// sounds up, so they are built in this same scene before any Start runs.
		foreach (string effect in new[] { "CubeExplosion", "ScoreExplosion", "P100", "M10", "M20" })
		{
			Make(effect).AddComponent<ParticleEmitter>();
		}
		foreach (string sound in new[] { "CubeSelectSound", "CubeRemoveSound", "FailedSound" })
		{
			Make(sound).AddComponent<AudioSource>();
		}
		Make("LeftArrow").AddComponent<LeftArrow>();
		Make("RightArrow").AddComponent<RightArrow>();
		Make("UpArrow").AddComponent<UpArrow>();
		Make("DownArrow").AddComponent<DownArrow>();
		Make("Watch").AddComponent<Watch>();
		Make("In-GameMenuButton").AddComponent<inGameMenuButton>();
		Transform menu = Panel("In-GameMenuBackground");
		loop.resumeGameGUI = Button<InGameMenuResumeGame>("InGameMenuResumeGame", menu);
		loop.optionsGUI = Button<InGameMenuOptions>("InGameMenuOptions", menu);
		loop.quitGUI = Button<InGameMenuQuit>("InGameMenuQuit", menu);
		Transform options = Panel("In-GameMenuOptionsBackground");
		loop.optionsMusicGUI = Label("inGameMenuOptionsMusic", options);
		loop.optionsMusicGUI.gameObject.AddComponent<inGameMenuOptionsMusic>().ombt = loop.optionsMusicGUI;
		loop.optionsSoundsGUI = Label("inGameMenuOptionsSounds", options);
		loop.optionsSoundsGUI.gameObject.AddComponent<inGameMenuOptionsSounds>().osst = loop.optionsSoundsGUI;
		loop.optionsBackGUI = Button<inGameMenuOptionsBack>("inGameMenuOptionsBack", options);
		Transform quit = Panel("In-GameMenuQuitBackground");
		loop.quitRUSureGUI = Label("QuitText", quit);
		loop.quitYesGUI = Button<InGameMenuQuitQuit>("InGameMenuQuitQuit", quit);
		loop.quitNoGUI = Button<InGameMenuQuitCancel>("InGameMenuQuitCancel", quit);
		// Success, Failed and LastLevel are the panels for GameLoop's SUCCESS, FAILED and
		// LASTLEVELDONE menu states; each one's Quit label also gets the shared Quit text.
		Transform success = Panel("Success");
		loop.successGUI = Label("SuccessText", success);
		loop.successNextLevelGUI = Button<SuccessNextLevel>("SuccessNextLevel", success);
		loop.successQuitGUI = Button<SuccessQuit>("SuccessQuit", success);
		Transform failed = Panel("Failed");
		loop.failedGUI = Label("FailedText", failed);
		loop.failedTryAgainGUI = Button<FailedTryAgain>("FailedTryAgain", failed);
		loop.failedQuitGUI = Button<FailedQuit>("FailedQuit", failed);
		Transform lastLevel = Panel("LastLevel");
		loop.lastLevelGUI = Label("LastLevelText", lastLevel);
		loop.lastLevelQuitGUI = Button<LastLevelQuit>("LastLevelQuit", lastLevel);
		// Score is not in a panel, so it stays at z 0 and in view; GameLoop.Update rewrites it
		// every frame.
		loop.scoreGUI = Label("Score");
		GameObject fps = Make("FPS");
		fps.AddComponent<GUIText>();
		fps.AddComponent<FPSCounter>();
	}

	/// <summary>
	/// The offset is added in world axes to the parent's world position, not turned by the parent's
	/// rotation; for example, Make("Cube3", allCubes) lands at (0, -50, 0), and a child of a Panel
	/// starts at z 30 with it.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = (parent == null ? new Vector3(0, 0, 0) : parent.position) + new Vector3(x, y, z);
		return go;
	}

	/// <summary>An overlay panel, hidden at z 30 until its button brings it forward.</summary>
	static Transform Panel(string name) { return Make(name, null, 0, 0, 30).transform; }

	/// <summary>
	/// The Renderer is added first, so Host.Show can report the label as hidden once a script
	/// disables it.
	/// </summary>
	static TextMesh Label(string name, Transform parent = null)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Renderer>();
		return go.AddComponent<TextMesh>();
	}

	/// <summary>
	/// The label is returned rather than the script, since the callers keep TextMesh fields; the
	/// script can still be found with GetComponent&lt;T&gt;.
	/// </summary>
	static TextMesh Button<T>(string name, Transform parent = null) where T : Component, new()
	{
		TextMesh label = Label(name, parent);
		label.gameObject.AddComponent<T>();
		return label;
	}
}
