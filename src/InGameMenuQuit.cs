/*
 * Switches the paused in-game menu to its QUIT page when clicked.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenuQuit : MonoBehaviour {
	public void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED")
			GameLoop.inGameMenuState = "QUIT";
	}

}
