/*
 * On click, removes the banner, clears objects and returns to the main menu through Loading.
 */
using UnityEngine;

[System.Serializable]
public class SuccessQuit : MonoBehaviour
{
    public void OnMouseDown()
    {
		AdMobAndroid.destroyBanner();
		DeleteAllObjects.DeleteAllGameObjects();
		PlayerPrefs.SetString("Scene", "MainMenu");
		Application.LoadLevel("Loading");
    }
}
