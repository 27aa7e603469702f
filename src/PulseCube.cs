/*
 * During gameplay, this uniformly scales the object up and down between about 0.92 and 1, at one
 * unit per second taken from localScale.x.
 */
using UnityEngine;

[System.Serializable]
public class PulseCube : MonoBehaviour {
	/// <summary>
	/// This is static, so every PulseCube shares one direction: 1 grows and -1 shrinks.
	/// </summary>
	public static int pulse = -1;
	
	public void Update () {
		if (GameLoop.gameState == "GAMEPLAY") {
			if (transform.localScale.x <= 0.92f)
				pulse = 1;
			if (transform.localScale.x >= 1)
				pulse = -1;
			var s = transform.localScale.x + (Time.deltaTime * pulse);
			var scale = transform.localScale;
			
			scale.x = scale.y = scale.z = s;
			transform.localScale = scale;
		}
	}
}
