/*
 * On click, this clears all objects, saves MainMenu as the Scene preference and loads the Loading
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class LastLevelQuit : MonoBehaviour {
	public void OnMouseDown () {
		DeleteAllObjects.DeleteAllGameObjects ();
		PlayerPrefs.SetString ("Scene", "MainMenu");
	    Application.LoadLevel("Loading");
	}
}
