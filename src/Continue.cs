/*
 * On click, clears objects and goes through the Loading scene to LevelSelect.
 */
using UnityEngine;

[System.Serializable]
public class Continue : MonoBehaviour {
    public void OnMouseDown()
    {
		DeleteAllObjects.DeleteAllGameObjects();
		PlayerPrefs.SetString("Scene","LevelSelect");
		Application.LoadLevel("Loading");
    }
}
