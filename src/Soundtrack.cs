/*
 * Keeps this object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class Soundtrack : MonoBehaviour {
	public void Awake() {
		DontDestroyOnLoad(gameObject);
	}
}
