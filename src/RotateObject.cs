/*
 * Each frame, in any game state, this slerps MainObject toward Euler (-10, 135, 10) and
 * PanoramicBg toward (0, 90, 0). Each step covers deltaTime × smooth of the remaining angle, so at
 * 0.02 s and smooth 2 it covers 4%.
 */
using UnityEngine;

[System.Serializable]
public class RotateObject : MonoBehaviour {
	public float smooth;
	public RotateObject () {smooth = 2.0f;}
	
	public void Update () {
		var myCube = Quaternion.Euler(-10f,135f,10f);
		var bg = Quaternion.Euler(0,90,0);
		
		GameObject.Find ("MainObject").transform.rotation = Quaternion.Slerp(GameObject.Find ("MainObject").transform.rotation,myCube,Time.deltaTime * smooth);
		GameObject.Find ("PanoramicBg").transform.rotation = Quaternion.Slerp(GameObject.Find ("PanoramicBg").transform.rotation,bg,Time.deltaTime * smooth);
	}
}
