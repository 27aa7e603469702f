using System;
using UnityEngine;

[Serializable()]
public class LevelSelectLoop : MonoBehaviour
{
	/// <summary>
	/// The page shown, 0 to 4, each of nine levels.
	/// </summary>
	public static int curPage;

	public static int selectedLevel;

	public static int unlockedLevel;

	public virtual void Start()
	{
		LevelSelectLoop.unlockedLevel = PlayerPrefs.GetInt("UnlockedLevel");
		LevelSelectLoop.selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
		LevelSelectLoop.curPage = LevelSelectLoop.selectedLevel / 9;
	}

	/// <summary>
	/// Each slot shows its level counted from 1, the selected one in brackets, and below it the
	/// level's high score when unlocked or "-" when locked.
	/// </summary>
	public virtual void Update()
	{
		for (int slot = 1; slot <= 9; slot++)
		{
			int level = LevelSelectLoop.curPage * 9 + slot - 1;
			string number = "" + (level + 1);
			if (level == LevelSelectLoop.selectedLevel)
			{
				number = "[" + number + "]";
			}
			string highScore = "-";
			if (level <= LevelSelectLoop.unlockedLevel)
			{
				highScore = "" + PlayerPrefs.GetInt("LevelHS" + PlayerPrefs.GetString("Difficulty") + level);
			}
			LevelSelectLoop.slotText(slot).text = number + "\n" + highScore;
		}
	}

	public static void clearPage()
	{
		for (int slot = 1; slot <= 9; slot++)
		{
			LevelSelectLoop.slotText(slot).text = "";
		}
	}

	private static TextMesh slotText(int slot)
	{
		return (TextMesh) GameObject.Find("SelectSlot" + slot).GetComponent(typeof(TextMesh));
	}
}
