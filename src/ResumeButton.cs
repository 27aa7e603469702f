/*
 * When the main menu is idle, a click goes to LevelSelect through the Loading scene, but only if
 * the saved difficulty's LevelHS…0 entry is nonzero.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour
{
	void OnMouseDown()
	{
		if( MenuLoop.mainMenuState == "IDLE" )
		{
			// Any difficulty string other than Easy, Normal or Hard matches no case, so the click
			// does nothing.
			switch( PlayerPrefs.GetString("Difficulty") ) {
			case "Easy":
				if( PlayerPrefs.GetInt("LevelHSEasy0") != 0 )
				{
					DeleteAllObjects.DeleteAllGameObjects();
					PlayerPrefs.SetString("Scene", "LevelSelect");
					Application.LoadLevel("Loading");
				}
				break;
			case "Normal":
				if( PlayerPrefs.GetInt("LevelHSNormal0") != 0 )
				{
					DeleteAllObjects.DeleteAllGameObjects();
					PlayerPrefs.SetString("Scene", "LevelSelect");
					Application.LoadLevel("Loading");
				}
				break;
			case "Hard":
				if( PlayerPrefs.GetInt("LevelHSHard0") != 0 )
				{
					DeleteAllObjects.DeleteAllGameObjects();
					PlayerPrefs.SetString("Scene", "LevelSelect");
					Application.LoadLevel("Loading");
				}
				break;
			}
		}
	}
}
