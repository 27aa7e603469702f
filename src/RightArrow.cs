/*
 * Clicking during gameplay steps MainObjectArrow.horRot the opposite way to LeftArrow, 0, 3, 2, 1
 * and back to 0; values outside 0 to 3 stay unchanged.
 */
using UnityEngine;

[System.Serializable]
public class RightArrow : MonoBehaviour {
	public void  OnMouseDown () {
		if (GameLoop.gameState == "GAMEPLAY") {
			var rotation = MainObjectArrow.horRot;
			
			if (rotation == 0) {
				MainObjectArrow.horRot = 3;
			} else if (rotation == 3) {
				MainObjectArrow.horRot = 2;
			} else if (rotation == 2) {
				MainObjectArrow.horRot = 1;
			} else if (rotation == 1) {
				MainObjectArrow.horRot = 0;
			}
		}
	}
}
