/*
 * Toggles the shared MenuLoop.sounds flag on click, relabels the text from localizedText offset by
 * MenuLoop.language, and saves 0 or 1 under "Sounds".
 */
using UnityEngine;

public class OptionsSoundsButton : MonoBehaviour
{
	public TextMesh osGUI;
	
	void OnMouseDown() 
	{
		if(MenuLoop.sounds == true) 
		{
			MenuLoop.sounds = false;
			osGUI.text = MenuLoop.localizedText[18 + MenuLoop.language];
			PlayerPrefs.SetInt("Sounds", 0);
		}
		else
		{
			MenuLoop.sounds = true;
			osGUI.text = MenuLoop.localizedText[16 + MenuLoop.language];
			PlayerPrefs.SetInt("Sounds", 1);
		}
	}
}
