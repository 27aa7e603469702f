/*
 * Writes first-run preference defaults, and on a click on a flag object saves the language, plays
 * the sound if music is on, and loads the main menu through Loading.
 */
using UnityEngine;

[System.Serializable]
public class SelectLanguage_orig : MonoBehaviour
{
    public void Start()
    {
		// Version is the first-run marker, so later starts leave saved scores and settings
		// unchanged.
		if(!PlayerPrefs.HasKey("Version")){
			
			PlayerPrefs.SetString("Version", "1.0");
			PlayerPrefs.SetString("Difficulty", string.Empty);
			PlayerPrefs.SetInt("HighScoreEasy", 0);
			PlayerPrefs.SetInt("HighScoreNormal", 0);
			PlayerPrefs.SetInt("HighScoreHard", 0);
			PlayerPrefs.SetInt("SelectedLevel",0);
			PlayerPrefs.SetInt("UnlockedLevel",0);
			PlayerPrefs.SetInt("Music",1);
			PlayerPrefs.SetInt("Sounds",1);
			for (int i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSEasy"+i, 0);
			}
			for (int i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSNormal"+i, 0);
			}
			for (int i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSHard"+i, 0);
			}
			
		}
    }
	public AudioSource msc;
    public void OnMouseDown() {
		// The clicked object's name picks the language: FlagUKUS stores 0 and FlagHU stores 1. Any
		// other name does nothing.
		string tname = transform.name;
        if(tname == "FlagUKUS"){
			DeleteAllObjects.DeleteAllGameObjects();
			if(PlayerPrefs.GetInt("Music") == 1) msc.Play();
			PlayerPrefs.SetInt("Language",0);
			PlayerPrefs.SetString("Scene","MainMenu");
			Application.LoadLevel("Loading");	
        } else if (tname == "FlagHU"){
			DeleteAllObjects.DeleteAllGameObjects();
			if(PlayerPrefs.GetInt("Music") == 1) msc.Play();
			PlayerPrefs.SetInt("Language",1);
			PlayerPrefs.SetString("Scene","MainMenu");
			Application.LoadLevel("Loading");	
		}
    }
}
