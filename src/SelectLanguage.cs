/*
 * At startup, calls two library initializers. On first run only, when there is no Version key, it
 * writes default preferences: empty difficulty, zero scores and level progress, and music and
 * sounds on.
 */
using UnityEngine;

[System.Serializable]
public class SelectLanguage : MonoBehaviour
{
    public void Start()
    {
		HeyzapLib.load();
		PPY.Init();
		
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
			// Zeroes per-level high scores for levels 0 to 199 in each difficulty, keyed like
			// LevelHSEasy0 through LevelHSEasy199.
			for (var i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSEasy"+i, 0);
			}
			for (var i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSNormal"+i, 0);
			}
			for (var i = 0; i < 200; i += 1) {
				PlayerPrefs.SetInt("LevelHSHard"+i, 0);
			}			
		}
    }
}
