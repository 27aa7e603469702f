/*
 * On click, with no pause check, this destroys the banner ad and clears all objects. It resets
 * state to MAIN and GAMEPLAY, saves MainMenu as Scene, and loads Loading.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenuQuitQuit : MonoBehaviour {
	public void OnMouseDown () {
		AdMobAndroid.destroyBanner ();
		DeleteAllObjects.DeleteAllGameObjects ();
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
		Slot.slotPrevTime = (int)(Time.timeSinceLevelLoad - Slot.slotPrevTime);
		PlayerPrefs.SetString ("Scene", "MainMenu");
        Application.LoadLevel("Loading");
	}
}
