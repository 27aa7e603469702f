/*
 * Toggles sound effects: flips the shared flag, swaps the label between entries 20 and 18 (plus
 * the language offset) and saves the choice.
 */
using UnityEngine;

[System.Serializable]
public class inGameMenuOptionsSounds : MonoBehaviour
{
	public TextMesh osst;
    public void OnMouseDown()
    {
		if(GameLoop.sounds) {
			GameLoop.sounds = false;
			osst.text = GameLoop.localizedText[20+GameLoop.language];
			PlayerPrefs.SetInt("Sounds",0);
		} else { 
			GameLoop.sounds = true;
			osst.text = GameLoop.localizedText[18+GameLoop.language];
			PlayerPrefs.SetInt("Sounds",1);
		}
    }
}
