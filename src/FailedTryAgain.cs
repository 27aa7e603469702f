/*
 * A click sets the menu state to MAIN and the game state to GAMEPLAY.
 */
using UnityEngine;

public class FailedTryAgain : MonoBehaviour {
	void OnMouseDown() {
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
	}
}
