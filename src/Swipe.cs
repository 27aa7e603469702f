/*
 * Turns a one-finger swipe into a step of MainObjectArrow's horRot, which cycles 0 to 3, or its
 * vertRot, which takes 0, 1 or 2. Positions are taken on Began and Moved. They are judged on
 * Ended, only in GAMEPLAY, and then cleared.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	public int minPix = 30;
 
	public static bool isSwipe = false;
 
	private Vector2 startPos;
	private Vector2 endPos;
 
	void Update () {
		// Only a single touch counts, so two-finger gestures never register as swipes.
		if (Input.touchCount > 0 && Input.touchCount < 2) {
			Touch touch = Input.GetTouch(0);
 
			if(touch.phase == TouchPhase.Began)
				startPos = touch.position;
 
			// A touch that never moves leaves isSwipe false, so a plain tap changes nothing.
			if(touch.phase == TouchPhase.Moved) {
				isSwipe = true;
				endPos = touch.position;
			}
 
			if(touch.phase == TouchPhase.Ended) {					
				if(GameLoop.gameState == "GAMEPLAY" && isSwipe) {
					// A right swipe over minPix steps horRot back, for example 0 to 3. A left
					// swipe steps it forward.
					if (endPos.x - startPos.x > minPix)
						switch(MainObjectArrow.horRot) {
							case 0:	MainObjectArrow.horRot = 3; break;
							case 3:	MainObjectArrow.horRot = 2; break;
							case 2:	MainObjectArrow.horRot = 1; break;
							case 1:	MainObjectArrow.horRot = 0; break;
						}

					if (endPos.x - startPos.x < -minPix)
						switch(MainObjectArrow.horRot) {
							case 0:	MainObjectArrow.horRot = 1; break;
							case 1:	MainObjectArrow.horRot = 2; break;
							case 2:	MainObjectArrow.horRot = 3; break;
							case 3:	MainObjectArrow.horRot = 0; break;
						}

					// Vertical needs twice the distance, 60 pixels with minPix 30. A diagonal
					// swipe can change both axes.
					if (endPos.y - startPos.y > minPix * 2)
						switch(MainObjectArrow.vertRot) {
							case 0:	MainObjectArrow.vertRot = 1; break;
							case 1:	MainObjectArrow.vertRot = 0; break;
							case 2:	MainObjectArrow.vertRot = 0; break;
						}

					if (endPos.y - startPos.y < -minPix * 2)
						switch(MainObjectArrow.vertRot) {
							case 0:	MainObjectArrow.vertRot = 2; break;
							case 2:	MainObjectArrow.vertRot = 0; break;
							case 1:	MainObjectArrow.vertRot = 0; break;
						}
				}
				
				startPos = new Vector2(0, 0);
				endPos = new Vector2(0, 0);
				isSwipe = false;
			}
		}
	}
}
