/*
 * Checks the first scenes and menus: first-run defaults and SDK calls, the language flags, the
 * loading route, the main-menu panels and options, Help, level select and the web player's site
 * lock. Each test starts at the first scene with PlayerPrefs emptied and moves on by clicks,
 * touches and waits. It reads labels through Text, panels through their z, and state through
 * MenuLoop, ClickArrow, LevelSelectLoop and PlayerPrefs. In the main menu a shown panel sits at z
 * 0.2 and a hidden one at 30.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstRunWritesDefaultsOnceAndStartsTheSdks()
	{
		// The constructor's start ran on empty prefs, so the defaults were written, including
		// high-score keys up to LevelHSHard199. A second start with prefs present does not
		// overwrite the edited 500, while both SDK calls print again on that start.
		Assert.Equal("1.0", PlayerPrefs.GetString("Version"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
		Assert.True(PlayerPrefs.HasKey("LevelHSHard199"));
		PlayerPrefs.SetInt("LevelHSEasy0", 500);
		string output = Output(Host.Start);
		Assert.Equal(500, PlayerPrefs.GetInt("LevelHSEasy0"));
		Assert.Contains("HeyzapLib.load()", output);
		Assert.Contains("PPY.Init()", output);
	}

	[Fact]
	public void HungarianFlagOpensTheMenuWithMusic()
	{
		// The Hungarian flag stores Language 1 and starts the soundtrack, since Music is on by
		// default.
		Click("FlagHU");
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal("Uj Jatek", Text("NewGameButtonText"));
		Assert.Equal("Hangok Be", Text("OptionsSoundsButton"));
		Assert.True(Host.Find("Soundtrack").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MusicStaysOffWhenItIsOff()
	{
		PlayerPrefs.SetInt("Music", 0);
		Click("FlagUKUS");
		Assert.False(Host.Find("Soundtrack").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TouchingTheScreenGoesOnInEnglish()
	{
		PlayerPrefs.SetInt("Language", 1);
		// Touching the screen picks English, even over a stored Language 1.
		Host.Touch("Screen");
		Assert.Equal(0, PlayerPrefs.GetInt("Language"));
		Assert.Equal("New Game", Text("NewGameButtonText"));
	}

	[Fact]
	public void LoadingRoutesToTheScenePrefAndTheSoundtrackCarriesOver()
	{
		GameObject soundtrack = Host.Find("Soundtrack");
		// The flag's load goes to the scene named in the Scene pref. The first scene's flags and
		// Loading object are gone, but Soundtrack is the same object, kept across the load.
		Click("FlagUKUS");
		Assert.Equal("MainMenu", PlayerPrefs.GetString("Scene"));
		Assert.True(Exists("Main Menu"));
		Assert.False(Exists("FlagHU") || Exists("Loading"));
		Assert.Same(soundtrack, Host.Find("Soundtrack"));
	}

	[Fact]
	public void MenuLabelsFollowLanguageAndSettings()
	{
		PlayerPrefs.SetInt("Sounds", 0);
		Click("FlagUKUS");
		Assert.Equal("New Game", Text("NewGameButtonText"));
		Assert.Equal("Quit", Text("QuitButtonText"));
		Assert.Equal("Music On", Text("OptionsMusicButton"));
		Assert.Equal("Sounds Off", Text("OptionsSoundsButton"));
		Assert.Equal("Cancel", Text("DifficultyCancelButton"));
	}

	[Fact]
	public void NewGameAsksThenResetsOnlyItsDifficultyAndOpensHelp()
	{
		Click("FlagUKUS");
		Click("NewGameButtonText");
		// While the question is open the other buttons' renderers are hidden; No returns the menu
		// to IDLE.
		Assert.Equal(0.2f, Z("NewGameBackground"));
		Assert.False(Host.Find("QuitButtonText").GetComponent<Renderer>().enabled);
		Click("NewGameNoButton");
		Assert.Equal(30, Z("NewGameBackground"));
		Assert.Equal("IDLE", MenuLoop.mainMenuState);
		Click("NewGameButtonText");
		Click("NewGameYesButton");
		Assert.Equal("DIFFICULTY", MenuLoop.mainMenuState);
		Assert.Equal(30, Z("NewGameBackground"));
		Assert.Equal(0.2f, Z("DifficultyBackground"));
		Click("DifficultyCancelButton");
		Assert.Equal(30, Z("DifficultyBackground"));
		Assert.Equal("IDLE", MenuLoop.mainMenuState);
		Assert.True(Host.Find("PapayaButton").active);

		// The Hard choice resets only the Hard high scores and UnlockedLevel, leaves Easy's 70,
		// then loads Help.
		PlayerPrefs.SetInt("LevelHSHard3", 50);
		PlayerPrefs.SetInt("LevelHSEasy3", 70);
		PlayerPrefs.SetInt("UnlockedLevel", 5);
		Click("NewGameButtonText");
		Click("NewGameYesButton");
		Click("DifficultyHardButton");
		Assert.Equal("Hard", PlayerPrefs.GetString("Difficulty"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelHSHard3"));
		Assert.Equal(70, PlayerPrefs.GetInt("LevelHSEasy3"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(Exists("HelpText"));
	}

	[Fact]
	public void ResumeNeedsProgress()
	{
		Click("FlagUKUS");
		// With no saved progress Resume stays in the main menu; a difficulty that has a level-0
		// high score opens level select.
		Click("ResumeGameButtonText");
		Assert.True(Exists("Main Menu"));
		PlayerPrefs.SetString("Difficulty", "Normal");
		PlayerPrefs.SetInt("LevelHSNormal0", 900);
		Click("ResumeGameButtonText");
		Assert.True(Exists("SelectSlot1"));
	}

	[Fact]
	public void OptionsTurnMusicAndSoundsOffAndOn()
	{
		Click("FlagUKUS");
		AudioSource music = Host.Find("Soundtrack").GetComponent<AudioSource>();
		Click("OptionsButtonText");
		Assert.Equal(0.2f, Z("OptionsBackground"));
		Click("OptionsMusicButton");
		Assert.False(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Music Off", Text("OptionsMusicButton"));
		Click("OptionsMusicButton");
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Music On", Text("OptionsMusicButton"));
		Click("OptionsSoundsButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Sounds"));
		Assert.Equal("Sounds Off", Text("OptionsSoundsButton"));
		Click("OptionsSoundsButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
		Click("OptionsBackButton");
		Assert.Equal(30, Z("OptionsBackground"));
		Assert.Equal("IDLE", MenuLoop.mainMenuState);
	}

	[Fact]
	public void CreditsOpenAndGoBack()
	{
		Click("FlagUKUS");
		Click("CreditsButtonText");
		Assert.Equal(0.2f, Z("CreditsBackground"));
		// Credits hides HeyzapButton, and Back shows it and the menu labels again.
		Assert.False(Host.Find("HeyzapButton").active);
		Click("CreditsBackButton");
		Assert.Equal(30, Z("CreditsBackground"));
		Assert.True(Host.Find("HeyzapButton").active);
		Assert.True(Host.Find("CreditsButtonText").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void MenuButtonsActOnlyWhenIdle()
	{
		Click("FlagUKUS");
		PlayerPrefs.SetString("Difficulty", "Easy");
		PlayerPrefs.SetInt("LevelHSEasy0", 900);
		// While Credits is open the other buttons do nothing, Resume included even though progress
		// exists; after Back, Options opens and in turn blocks Credits.
		Click("CreditsButtonText");
		Click("OptionsButtonText");
		Click("NewGameButtonText");
		Click("ResumeGameButtonText");
		Assert.Equal(30, Z("OptionsBackground"));
		Assert.Equal(30, Z("NewGameBackground"));
		Assert.Equal("CREDITS", MenuLoop.mainMenuState);
		Assert.True(Exists("Main Menu"));
		Click("CreditsBackButton");
		Click("OptionsButtonText");
		Click("CreditsButtonText");
		Assert.Equal(30, Z("CreditsBackground"));
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Click("FlagUKUS");
		Click("QuitButtonText");
		Assert.True(Player.quit);
	}

	[Fact]
	public void PapayaAndHeyzapButtonsCallTheirSdks()
	{
		Click("FlagUKUS");
		// Each SDK call prints its name and arguments, so the captured output shows which call a
		// button made.
		Assert.Contains("PPY.ShowSocial(" + PPY.UI_HOME + ")", Output(() => Click("PapayaButton")));
		Assert.Contains("HeyzapLib.checkin()", Output(() => Click("HeyzapButton")));
	}

	[Fact]
	public void HelpSpeaksTheChosenLanguageAndContinues()
	{
		ToHelp("Easy", "FlagHU");
		Assert.Equal("Tovabb", Text("Continue"));
		Assert.StartsWith("Valasszon ki harom", Text("HelpText"));
		Click("Continue");
		Assert.True(Exists("SelectSlot1"));
	}

	[Fact]
	public void HelpArrowsTurnTheCubeAStepEachWay()
	{
		ToHelp();
		// ClickArrow.curRot runs modulo 4. Once the turn settles, the set sits at Euler(70, 180,
		// 45 + 90 × curRot), and two previous steps from start + 1 give start + 3.
		int start = ClickArrow.curRot;
		Click("NextArrow");
		Assert.Equal((start + 1) % 4, ClickArrow.curRot);
		Host.Wait(5);
		AssertTurned(Quaternion.Euler(70, 180, 45 + 90 * ClickArrow.curRot), Host.Find("MainObject").transform.rotation);
		Click("PreviousArrow");
		Click("PreviousArrow");
		Assert.Equal((start + 3) % 4, ClickArrow.curRot);
	}

	[Fact]
	public void IntroCubeEasesIntoItsPose()
	{
		Click("FlagUKUS");
		Host.Wait(0.1f);
		// At 0.1 seconds the cube is still away from its pose; by 5 seconds it has reached it.
		Quaternion pose = Quaternion.Euler(-10, 135, 10);
		Assert.True(Dot(pose, Host.Find("MainObject").transform.rotation) < 0.99f);
		Host.Wait(5);
		AssertTurned(pose, Host.Find("MainObject").transform.rotation);
		AssertTurned(Quaternion.Euler(0, 90, 0), Host.Find("PanoramicBg").transform.rotation);
	}

	[Fact]
	public void LevelSelectPagesPicksUnlockedLevelsAndStartsOne()
	{
		ToHelp();
		PlayerPrefs.SetInt("UnlockedLevel", 10);
		PlayerPrefs.SetInt("LevelHSEasy10", 1234);
		Click("Continue");
		// Each slot shows the level number counted from 1, a newline, and the high score, or -
		// while locked; the selected level is in brackets. Slot s on page p shows level 9p + s, so
		// page 1 starts at 10. UnlockedLevel 10 opens indexes 0 to 10, which are shown as 1 to 11.
		Assert.Equal("[1]\n0", Text("SelectSlot1"));
		Assert.Equal("9\n0", Text("SelectSlot9"));
		Click("NextPage");
		Assert.Equal("10\n0", Text("SelectSlot1"));
		Assert.Equal("11\n1234", Text("SelectSlot2"));
		Assert.Equal("12\n-", Text("SelectSlot3"));
		// Clicking a locked slot leaves the selection as it was, and paging stops at page 4, which
		// ends at level 45, and at page 0.
		Click("SelectSlot3");
		Assert.Equal(0, LevelSelectLoop.selectedLevel);
		Click("SelectSlot2");
		Assert.Equal("[11]\n1234", Text("SelectSlot2"));
		for (int i = 0; i < 5; i++) Click("NextPage");
		Assert.Equal(4, LevelSelectLoop.curPage);
		Assert.Equal("45\n-", Text("SelectSlot9"));
		for (int i = 0; i < 5; i++) Click("PreviousPage");
		Assert.Equal(0, LevelSelectLoop.curPage);
		Click("StartGame");
		// StartGame saves the selected index 10 and loads that level.
		Assert.Equal(10, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(10, GameLoop.curLevel);
		Assert.Equal(27, Table().Count);
	}

	[Fact]
	public void LevelSelectOpensOnTheSelectedLevelsPage()
	{
		ToHelp();
		PlayerPrefs.SetInt("UnlockedLevel", 20);
		PlayerPrefs.SetInt("SelectedLevel", 19);
		Click("Continue");
		// SelectedLevel 19 opens page 19 / 9 = 2, where it is slot 19 - 18 + 1 = 2, shown as [20].
		Assert.Equal(2, LevelSelectLoop.curPage);
		Assert.Equal("[20]\n0", Text("SelectSlot2"));
	}

	[Fact]
	public void SiteLockRedirectsAWebPlayerServedElsewhere()
	{
		try
		{
			// A Windows web player served from another address prints an ExternalEval redirect,
			// and the game scene is never built.
			Application.platform = RuntimePlatform.WindowsWebPlayer;
			Application.srcValue = "web.unity3d";
			Application.absoluteURL = "http://elsewhere.example/web.unity3d";
			string redirect = Output(Host.Start);
			Assert.Contains("Application.ExternalEval: top.location.href=", redirect);
			Assert.False(Exists("Main Camera"));
			// Served from the page that the lock redirects to, it stays.
			string home = redirect.Split('"')[1];
			Application.absoluteURL = (home + "web.unity3d").ToUpperInvariant();
			Assert.DoesNotContain("ExternalEval", Output(Host.Start));
			Assert.True(Exists("Main Camera"));
			Application.srcValue = "other.unity3d";
			Assert.Contains("ExternalEval", Output(Host.Start));
		}
		finally
		{
			// Platform and URL are shared statics, so they are reset even when an assert fails.
			Application.platform = RuntimePlatform.Android;
			Application.absoluteURL = Application.srcValue = "";
		}
	}
}
