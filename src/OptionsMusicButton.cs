/*
 * Toggles background music on click: it flips the shared MenuLoop.music flag, relabels the text
 * mesh, and starts or stops the Soundtrack object's audio.
 */
using UnityEngine;

public class OptionsMusicButton : MonoBehaviour
{
	public TextMesh omGUI;
	public AudioSource msc;
	
	void Start()
	{
		msc = (AudioSource)GameObject.Find("Soundtrack").GetComponent(typeof(AudioSource));
	}

	void OnMouseDown() 
	{
		if(MenuLoop.music == true) 
		{
			MenuLoop.music = false;
			omGUI.text = MenuLoop.localizedText[14 + MenuLoop.language];
			msc.Stop();
			// The choice is saved as 0 or 1 under "Music" in PlayerPrefs.
			PlayerPrefs.SetInt("Music", 0);
		}
		else
		{
			MenuLoop.music = true;
			omGUI.text = MenuLoop.localizedText[12 + MenuLoop.language];
			msc.Play();
			PlayerPrefs.SetInt("Music", 1);
		}
	}
}
