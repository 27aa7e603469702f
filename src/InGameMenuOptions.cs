/*
 * Switches the paused in-game menu to its OPTIONS page when clicked.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenuOptions : MonoBehaviour {
	public void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED")
			GameLoop.inGameMenuState = "OPTIONS";
	}

}
