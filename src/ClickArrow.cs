/*
 * Rotates the object named "MainObject" in quarter turns when the left mouse button is released
 * over a collider on layer 9 or 10. curRot is a static step from 0 to 3 shared by every instance.
 * A layer 9 hit moves it forward and a layer 10 hit moves it back, wrapping at both ends. Each
 * frame, curRot picks a target angle and both named objects ease toward their targets.
 */
using UnityEngine;

public class ClickArrow : MonoBehaviour {
	public static int curRot = 0;
	public static int num = 0;
	public Quaternion cubeTarget;
	public Quaternion pBgTarget;
	public int smooth;

	public ClickArrow() {
		cubeTarget = Quaternion.Euler(70, 180, 45);
		pBgTarget = Quaternion.Euler(0, 0, 0);
		smooth = 3;
	}

	void Update () {
 		if (Input.GetMouseButtonUp(0)) {
	   		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			// The mask 1 << 9 restricts the ray to layer 9, so 3 wraps forward to 0.
			if (Physics.Raycast(ray, out hit, 100, 1 << 9)) {
				switch (curRot) {
					case 0:	curRot = 1; break;
					case 1:	curRot = 2; break;
					case 2:	curRot = 3; break;
					case 3:	curRot = 0; break;
				}
			}
	 			
	 		// This check runs after the first on the same ray, so a click hitting both layers
	 		// steps forward and back, leaving curRot unchanged.
	 		if (Physics.Raycast(ray, out hit, 100, 1 << 10)) {
				switch (curRot) {
					case 0:	curRot = 3; break;
					case 3:	curRot = 2; break;
					case 2:	curRot = 1; break;
					case 1:	curRot = 0; break;
				}
			 }
		}
  
		// The z angle is 45 + 90 * curRot, so curRot 2 gives 225.
		switch (curRot) {
			case 0:	
				cubeTarget = Quaternion.Euler(70, 180, 45);
    			pBgTarget = Quaternion.Euler(0, 0, 0);
    		break;
			case 1: 
				cubeTarget = Quaternion.Euler(70, 180, 135);
    			pBgTarget = Quaternion.Euler(0, 0, 0);
    		break;
			case 2: 
				cubeTarget = Quaternion.Euler(70, 180, 225);
    			pBgTarget = Quaternion.Euler(0, 0, 0);
    		break;
			case 3: 
				cubeTarget = Quaternion.Euler(70, 180, 315);
    			pBgTarget = Quaternion.Euler(0, 0, 0);
    		break;
		}

		// With smooth 3 at 60 fps, t is about 0.05, so each frame covers a small share of the
		// remaining angle.
		GameObject.Find("MainObject").transform.rotation = Quaternion.Lerp(GameObject.Find("MainObject").transform.rotation, cubeTarget, Time.deltaTime * smooth);
		GameObject.Find("Background").transform.rotation = Quaternion.Lerp(GameObject.Find("Background").transform.rotation, pBgTarget, Time.deltaTime * smooth);
	}
}
