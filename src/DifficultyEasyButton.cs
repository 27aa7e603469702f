/*
 * Starts a fresh Easy game. It deletes existing objects and zeroes the score, the Easy level high
 * scores and level progress in PlayerPrefs. It then sets "Scene" to "Help" before loading
 * "Loading".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class DifficultyEasyButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		DeleteAllObjects.DeleteAllGameObjects();
		PlayerPrefs.SetString("Difficulty", "Easy");
		PlayerPrefs.SetInt("Score", 0);
		// Zeroes keys LevelHSEasy0 through LevelHSEasy199; the other difficulties' keys are left
		// untouched.
		for (int i = 0; i < 200; i++)
		{
			PlayerPrefs.SetInt(String.Concat("LevelHSEasy", i), 0);
		}
		PlayerPrefs.SetInt("SelectedLevel", 0);
		PlayerPrefs.SetInt("UnlockedLevel", 0);
		PlayerPrefs.SetString("Scene", "Help");
		Application.LoadLevel("Loading");
	}
}
