/*
 * Saves LevelSelectLoop.selectedLevel and sets "Scene" to "Game" in PlayerPrefs, then loads
 * "Loading"; Load reads that key to choose the next scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class StartGame : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetInt("SelectedLevel", LevelSelectLoop.selectedLevel);
		PlayerPrefs.SetString("Scene", "Game");
		Application.LoadLevel("Loading");
	}
}
