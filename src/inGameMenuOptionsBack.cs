/*
 * A click returns the in-game menu to its main panel.
 */
using UnityEngine;

[System.Serializable]
public class inGameMenuOptionsBack : MonoBehaviour {
    public void OnMouseDown()
    {
		GameLoop.inGameMenuState = "MAIN";
	}
}
