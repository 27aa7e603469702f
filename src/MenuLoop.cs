/*
 * Sets up the main menu. Start copies the language, music and sound settings from PlayerPrefs into
 * static fields. It then builds a two-language text table, fills every text mesh field from it,
 * and finally sets the shared static mainMenuState to "IDLE". The panel buttons read and write
 * that string to decide whether a click opens a panel. Every text mesh field must be assigned,
 * because Start dereferences each one.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class MenuLoop : MonoBehaviour
{
	public TextMesh newGameGUI;

	public TextMesh resumeGameGUI;

	public TextMesh optionsGUI;

	public TextMesh creditsGUI;

	public TextMesh creditsTextGUI;

	public TextMesh quitTextGUI;

	public TextMesh creditsBackGUI;

	public TextMesh optionsMusicGUI;

	public TextMesh optionsSoundsGUI;

	public TextMesh optionsBackGUI;

	public TextMesh newGameRUSureGUI;

	public TextMesh newGameYesGUI;

	public TextMesh newGameNoGUI;

	public TextMesh difficultySelectDiffGUI;

	public TextMesh difficultyEasyGUI;

	public TextMesh difficultyNormalGUI;

	public TextMesh difficultyHardGUI;

	public TextMesh difficultyCancelGUI;

	/// <summary>
	/// Entries come in pairs, with English at the even index and the second language at the next
	/// index; an entry is read as base + language.
	/// </summary>
	public static string[] localizedText;

	/// <summary>
	/// The menu state shared by the button scripts; the values set in this document are "IDLE",
	/// "CREDITS", "NEWGAME", "OPTIONS" and "DIFFICULTY".
	/// </summary>
	public static string mainMenuState;

	public static bool music;

	public static bool sounds;

	public static int difficulty;

	/// <summary>
	/// Used as an offset of 0 or 1 into localizedText; for example, language 1 with base 4 reads
	/// index 5.
	/// </summary>
	public static int language;

	public virtual void Start()
	{
		MenuLoop.language = PlayerPrefs.GetInt("Language");
		// Only a stored 1 turns music on; a missing key reads as 0, so music stays off.
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			MenuLoop.music = true;
		}
		else
		{
			MenuLoop.music = false;
		}
		if (PlayerPrefs.GetInt("Sounds") == 1)
		{
			MenuLoop.sounds = true;
		}
		else
		{
			MenuLoop.sounds = false;
		}
		MenuLoop.localizedText = new string[]
		{
			"New Game",
			"Uj Jatek",
			"Resume Game",
			"Jatek Folytatasa",
			"Options",
			"Beallitasok",
			"Credits",
			"Keszitok",
			"Programming:\nDaniel Kovar\n\nGraphics:\nLena Moritz\nDaniel Kovar\n\n\n\n(C) Bluefinch Games, Inc. All Rights Reserved 2010",
			"Programozas:\nKovar Daniel\n\nGrafika:\nMoritz Lena\nKovar Daniel\n\n\n\n(C) Bluefinch Games. Minden Jog Fenntartva 2010",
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
			"Back",
			"Vissza",
			"Are you sure you want to start a new game?\nThis will erase your current saved game!",
			"Biztos, hogy uj jatekot szeretne kezdeni?\nEz torolni fogja a jelenlegi mentest!",
			"Yes",
			"Igen",
			"No",
			"Nem",
			"Please select difficulty!",
			"Kerem valasszon nehezsegi szintet!",
			"Easy",
			"Konnyu",
			"Normal",
			"Normal",
			"Hard",
			"Nehez",
			"Cancel",
			"Megsem",
			"Quit",
			"Kilep"
		};
		MenuLoop.language = PlayerPrefs.GetInt("Language");
		// Base indices step by 2 because each entry has two language variants; with language 0,
		// the New Game label is index 0 and Resume Game is index 2.
		this.newGameGUI.text = MenuLoop.localizedText[0 + MenuLoop.language];
		this.resumeGameGUI.text = MenuLoop.localizedText[2 + MenuLoop.language];
		this.optionsGUI.text = MenuLoop.localizedText[4 + MenuLoop.language];
		this.creditsGUI.text = MenuLoop.localizedText[6 + MenuLoop.language];
		this.creditsTextGUI.text = MenuLoop.localizedText[8 + MenuLoop.language];
		this.creditsBackGUI.text = MenuLoop.localizedText[10 + MenuLoop.language];
		// The label reflects the current setting: base 12 is the "on" text and base 14 is the
		// "off" text, each plus the language offset.
		if (MenuLoop.music)
		{
			this.optionsMusicGUI.text = MenuLoop.localizedText[12 + MenuLoop.language];
		}
		else
		{
			this.optionsMusicGUI.text = MenuLoop.localizedText[14 + MenuLoop.language];
		}
		if (MenuLoop.sounds)
		{
			this.optionsSoundsGUI.text = MenuLoop.localizedText[16 + MenuLoop.language];
		}
		else
		{
			this.optionsSoundsGUI.text = MenuLoop.localizedText[18 + MenuLoop.language];
		}
		this.optionsBackGUI.text = MenuLoop.localizedText[20 + MenuLoop.language];
		this.newGameRUSureGUI.text = MenuLoop.localizedText[22 + MenuLoop.language];
		this.newGameYesGUI.text = MenuLoop.localizedText[24 + MenuLoop.language];
		this.newGameNoGUI.text = MenuLoop.localizedText[26 + MenuLoop.language];
		this.difficultySelectDiffGUI.text = MenuLoop.localizedText[28 + MenuLoop.language];
		this.difficultyEasyGUI.text = MenuLoop.localizedText[30 + MenuLoop.language];
		this.difficultyNormalGUI.text = MenuLoop.localizedText[32 + MenuLoop.language];
		this.difficultyHardGUI.text = MenuLoop.localizedText[34 + MenuLoop.language];
		this.difficultyCancelGUI.text = MenuLoop.localizedText[36 + MenuLoop.language];
		this.quitTextGUI.text = MenuLoop.localizedText[38 + MenuLoop.language];
		// Set last, after every label is filled, so the buttons guarded on "IDLE" only respond
		// once the menu text is in place.
		MenuLoop.mainMenuState = "IDLE";
	}
}
