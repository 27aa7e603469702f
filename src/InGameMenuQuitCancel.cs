/*
 * Returns the paused in-game menu to its MAIN page when clicked.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenuQuitCancel : MonoBehaviour {
	public void  OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED")
			GameLoop.inGameMenuState = "MAIN";
	}

}
