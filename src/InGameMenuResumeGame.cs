/*
 * On click while paused, this resumes gameplay after setting Slot.slotPrevTime to level time minus
 * its old value, truncated to int.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenuResumeGame : MonoBehaviour {
	public void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED") {
			Slot.slotPrevTime = (int)(Time.timeSinceLevelLoad - Slot.slotPrevTime);
			GameLoop.gameState = "GAMEPLAY";
		}
	}
}
