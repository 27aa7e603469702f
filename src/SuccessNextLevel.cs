/*
 * A click resets the score, calls loadGame and resumes gameplay.
 */
using UnityEngine;

[System.Serializable]
public class SuccessNextLevel : MonoBehaviour
{
    public void OnMouseDown() {
		GameLoop.score = 0;
		GameLoop.loadGame();
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
    }				
}
