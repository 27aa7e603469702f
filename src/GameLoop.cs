using System;
using UnityEngine;

[Serializable()]
public class GameLoop : MonoBehaviour
{
	public TextMesh scoreGUI;

	public TextMesh resumeGameGUI;

	public TextMesh optionsGUI;

	public TextMesh quitGUI;

	public TextMesh quitRUSureGUI;

	public TextMesh quitYesGUI;

	public TextMesh quitNoGUI;

	public TextMesh optionsMusicGUI;

	public TextMesh optionsSoundsGUI;

	public TextMesh optionsBackGUI;

	public TextMesh successGUI;

	public TextMesh successNextLevelGUI;

	public TextMesh successQuitGUI;

	public TextMesh failedGUI;

	public TextMesh failedTryAgainGUI;

	public TextMesh failedQuitGUI;

	public TextMesh lastLevelGUI;

	public TextMesh lastLevelQuitGUI;

	/// <summary>
	/// Holds pairs of strings: English at even indexes and Hungarian at the following odd index.
	/// </summary>
	public static string[] localizedText;

	/// <summary>
	/// One of "GAMEPLAY", "GAMEPAUSED" or "GAMEFAILED"; cubes are picked only in "GAMEPLAY".
	/// </summary>
	public static string gameState;

	/// <summary>
	/// The panel shown while paused: "MAIN", "OPTIONS", "QUIT", "SUCCESS", "FAILED" or
	/// "LASTLEVELDONE".
	/// </summary>
	public static string inGameMenuState;

	public static int nextSelectedTile;

	public static GameObject selectedTile1;

	public static GameObject selectedTile2;

	public static bool sounds;

	public static bool music;

	public static AudioSource cubeSelectSound;

	public static AudioSource cubeRemoveSound;

	public static AudioSource failedSound;

	public static int numOfCubesOnTable;

	public static int score;

	/// <summary>
	/// Seconds between container cubes at level 0; Slot and Watch shorten it by level.
	/// </summary>
	public static float diffDeltaTime;

	public static int curLevel;

	public static int language;

	public virtual void Start()
	{
		GameLoop.language = PlayerPrefs.GetInt("Language");
		// As in MenuLoop, only a stored 1 turns music or sounds on.
		GameLoop.music = PlayerPrefs.GetInt("Music") == 1;
		GameLoop.sounds = PlayerPrefs.GetInt("Sounds") == 1;
		GameLoop.curLevel = PlayerPrefs.GetInt("SelectedLevel");
		switch (PlayerPrefs.GetString("Difficulty"))
		{
			case "Easy":
				GameLoop.diffDeltaTime = 8;
				break;
			case "Normal":
				GameLoop.diffDeltaTime = 6;
				break;
			case "Hard":
				GameLoop.diffDeltaTime = 4;
				break;
		}
		GameLoop.cubeSelectSound = (AudioSource) GameObject.Find("CubeSelectSound").GetComponent(typeof(AudioSource));
		GameLoop.cubeRemoveSound = (AudioSource) GameObject.Find("CubeRemoveSound").GetComponent(typeof(AudioSource));
		GameLoop.failedSound = (AudioSource) GameObject.Find("FailedSound").GetComponent(typeof(AudioSource));
		GameLoop.localizedText = new string[]
		{
			"Resume Game",
			"Jatek Folytatasa",
			"Options",
			"Beallitasok",
			"Quit",
			"Kilep",
			"Are you sure you want to quit?",
			"Biztos, hogy ki szeretne lepni?",
			"Yes",
			"Igen",
			"No",
			"Nem",
			"Back",
			"Vissza",
			"Music On",
			"Zene Be",
			"Music Off",
			"Zene Ki",
			"Sounds On",
			"Hangok Be",
			"Sounds Off",
			"Hangok Ki",
			"Level completed!",
			"Palya teljesitve!",
			"Next Level",
			"Kovetkezo Palya",
			"Level failed!",
			"Nem sikerult!",
			"Try Again",
			"Ujra",
			"You have completed every level!",
			"Minden palyat teljesitett!"
		};
		// Each label takes entry base+language, as in MenuLoop.
		this.resumeGameGUI.text = GameLoop.localizedText[0 + GameLoop.language];
		this.optionsGUI.text = GameLoop.localizedText[2 + GameLoop.language];
		this.quitGUI.text = GameLoop.localizedText[4 + GameLoop.language];
		this.quitRUSureGUI.text = GameLoop.localizedText[6 + GameLoop.language];
		this.quitYesGUI.text = GameLoop.localizedText[8 + GameLoop.language];
		this.quitNoGUI.text = GameLoop.localizedText[10 + GameLoop.language];
		this.optionsBackGUI.text = GameLoop.localizedText[12 + GameLoop.language];
		// The music label shows the current setting: entry 14 for on, 16 for off; sounds 18 and 20.
		if (GameLoop.music)
		{
			this.optionsMusicGUI.text = GameLoop.localizedText[14 + GameLoop.language];
		}
		else
		{
			this.optionsMusicGUI.text = GameLoop.localizedText[16 + GameLoop.language];
		}
		if (GameLoop.sounds)
		{
			this.optionsSoundsGUI.text = GameLoop.localizedText[18 + GameLoop.language];
		}
		else
		{
			this.optionsSoundsGUI.text = GameLoop.localizedText[20 + GameLoop.language];
		}
		this.successGUI.text = GameLoop.localizedText[22 + GameLoop.language];
		this.successNextLevelGUI.text = GameLoop.localizedText[24 + GameLoop.language];
		this.successQuitGUI.text = GameLoop.localizedText[4 + GameLoop.language];
		this.failedGUI.text = GameLoop.localizedText[26 + GameLoop.language];
		this.failedTryAgainGUI.text = GameLoop.localizedText[28 + GameLoop.language];
		this.failedQuitGUI.text = GameLoop.localizedText[4 + GameLoop.language];
		this.lastLevelGUI.text = GameLoop.localizedText[30 + GameLoop.language];
		this.lastLevelQuitGUI.text = GameLoop.localizedText[4 + GameLoop.language];
		GameLoop.score = 0;
		GameLoop.loadGame();
		GameLoop.inGameMenuState = "MAIN";
		// The state is set last, so the cubes and buttons stay inert until the level is built.
		GameLoop.gameState = "GAMEPLAY";
	}

	public virtual void Update()
	{
		this.scoreGUI.text = "" + GameLoop.score;
		// A cleared table wins the level: leftover container cubes cost 20 each, the high score is
		// kept and the next level is unlocked and selected.
		if (GameLoop.gameState == "GAMEPLAY" && GameLoop.numOfCubesOnTable == 0)
		{
			Slot.ClearSlots();
			string highScore = "LevelHS" + PlayerPrefs.GetString("Difficulty") + GameLoop.curLevel;
			if (GameLoop.score > PlayerPrefs.GetInt(highScore))
			{
				PlayerPrefs.SetInt(highScore, GameLoop.score);
			}
			// Level 44 is the last of LevelSelect's five pages of nine.
			if (GameLoop.curLevel >= 44)
			{
				GameLoop.inGameMenuState = "LASTLEVELDONE";
			}
			else
			{
				if (PlayerPrefs.GetInt("UnlockedLevel") < GameLoop.curLevel + 1)
				{
					PlayerPrefs.SetInt("UnlockedLevel", GameLoop.curLevel + 1);
				}
				GameLoop.curLevel++;
				PlayerPrefs.SetInt("SelectedLevel", GameLoop.curLevel);
				GameLoop.inGameMenuState = "SUCCESS";
			}
			GameLoop.gameState = "GAMEPAUSED";
		}
		// Slot sets "GAMEFAILED" when the containers are full; the level is rebuilt at once, so
		// Try Again replays it from its start.
		if (GameLoop.gameState == "GAMEFAILED")
		{
			GameLoop.score = 0;
			Slot.ClearSlots();
			GameLoop.loadGame();
			GameLoop.inGameMenuState = "FAILED";
			GameLoop.gameState = "GAMEPAUSED";
		}
	}

	/// <summary>
	/// Builds the table: 27 cubes in a 3x3x3 block centred on MainObject, nine triples whose kinds
	/// are the children of "AllCubes" in turn, placed in shuffled order. Clones keep the kind's
	/// name plus "(Clone)", which Slot and SelectCube rely on.
	/// </summary>
	public static void loadGame()
	{
		Transform mainObject = GameObject.Find("MainObject").transform;
		Transform allCubes = GameObject.Find("AllCubes").transform;
		for (int i = 0; i < mainObject.childCount; i++)
		{
			Destroy(mainObject.GetChild(i).gameObject);
		}
		GameLoop.nextSelectedTile = 0;
		int[] kinds = new int[27];
		for (int i = 0; i < 27; i++)
		{
			kinds[i] = i / 3 % allCubes.childCount;
		}
		for (int i = 26; i > 0; i--)
		{
			int j = UnityEngine.Random.Range(0, i + 1);
			int kind = kinds[i];
			kinds[i] = kinds[j];
			kinds[j] = kind;
		}
		for (int i = 0; i < 27; i++)
		{
			Vector3 place = new Vector3(i % 3 - 1, i / 3 % 3 - 1, i / 9 - 1) * 2;
			GameObject cube = (GameObject) Instantiate(allCubes.GetChild(kinds[i]).gameObject, mainObject.position + mainObject.rotation * place, mainObject.rotation);
			cube.transform.parent = mainObject;
		}
		GameLoop.numOfCubesOnTable = 27;
		Slot.slotPrevTime = (int) Time.timeSinceLevelLoad;
	}
}
