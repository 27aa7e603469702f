/*
 * Eases this object's rotation toward one of twelve fixed orientations. The orientation is picked
 * by the static indices horRot (0 to 3, stepped by LeftArrow and RightArrow) and vertRot (0 to 2).
 */
using UnityEngine;

[System.Serializable]
public class MainObjectArrow : MonoBehaviour {
	/// <summary>
	/// This is the last chosen target; it is static and stays as it was when either index is out of
	/// range.
	/// </summary>
	public static Quaternion cubeTarget;
	public static int horRot = 3;
	public static int vertRot;  // 0, 1, 2
	public int smooth;
	public MainObjectArrow () {smooth = 3;}
	
	public void  Update () {
		var vertical = vertRot;
		
		// horRot picks the Euler x and y, with y stepping 135, 225, 315, 45. vertRot 1 adds 90 to
		// z and 2 subtracts 90, so vertRot 1 with horRot 0 gives z 100 instead of 10.
		if (vertical == 0) {
			var horizontal = horRot;
			
			if (horizontal == 0) {
				cubeTarget = Quaternion.Euler(350f,135f,10f);
			} else if (horizontal == 1) {
				cubeTarget = Quaternion.Euler(350f,225f,350f);
			} else if (horizontal == 2) {
				cubeTarget = Quaternion.Euler(10f,315f,350f);
			} else if (horizontal == 3) {
				cubeTarget = Quaternion.Euler(10f,45f,10f);
			}
		} else if (vertical == 1) {
			var horizontal = horRot;
			
			if (horizontal == 0) {
				cubeTarget = Quaternion.Euler(350f,135f,100f);
			} else if (horizontal == 1) {
				cubeTarget = Quaternion.Euler(350f,225f,80f);
			} else if (horizontal == 2) {
				cubeTarget = Quaternion.Euler(10f,315f,80f);
			} else if (horizontal == 3) {
				cubeTarget = Quaternion.Euler(10f,45f,100f);
			}
		} else if (vertical == 2) {
			var horizontal = horRot;
			
			if (horizontal == 0) {
				cubeTarget = Quaternion.Euler(350f,135f,280f);
			} else if (horizontal == 1) {
				cubeTarget = Quaternion.Euler(350f,225f,260f);
			} else if (horizontal == 2) {
				cubeTarget = Quaternion.Euler(10f,315f,260f);
			} else if (horizontal == 3) {
				cubeTarget = Quaternion.Euler(10f,45f,280f);
			}
		}
		
		// The lerp starts from MainObject's current rotation, not necessarily this transform's,
		// and moves deltaTime × smooth of the way each frame. At 0.02 s and smooth 3, that is 6%.
		transform.rotation = Quaternion.Lerp(GameObject.Find("MainObject").transform.rotation,cubeTarget,Time.deltaTime * smooth);
	}

}
