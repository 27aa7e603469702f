/*
 * On click, plays the sound if music is on, sets language 0 and loads the main menu through
 * Loading.
 */
using UnityEngine;

[System.Serializable]
public class TouchScreen : MonoBehaviour {
	public AudioSource msc;
    public void OnMouseDown()
    {
		if(PlayerPrefs.GetInt("Music") == 1) msc.Play();
		PlayerPrefs.SetInt("Language",0);
		DeleteAllObjects.DeleteAllGameObjects();
		PlayerPrefs.SetString("Scene","MainMenu");
		Application.LoadLevel("Loading");
    }
}
