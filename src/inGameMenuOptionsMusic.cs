/*
 * Toggles music: flips the shared flag, relabels the button, stops or plays the Soundtrack audio
 * and saves the choice.
 */
using UnityEngine;

[System.Serializable]
public class inGameMenuOptionsMusic : MonoBehaviour

{
	public TextMesh ombt;
	private AudioSource msc;
    public void Start()
    {
		msc = (AudioSource)GameObject.Find("Soundtrack").GetComponent(typeof(AudioSource));
    }
    public void OnMouseDown()
    {
		if(GameLoop.music) {
			GameLoop.music = false;
			// The label entries at 14 and 16 are offset by language, like the other localized
			// entries.
			ombt.text = GameLoop.localizedText[16+GameLoop.language];
			msc.Stop();
			PlayerPrefs.SetInt("Music",0);
		} else { 
			GameLoop.music = true;
			ombt.text = GameLoop.localizedText[14+GameLoop.language];
			msc.Play();
			PlayerPrefs.SetInt("Music",1);
		}
    }
}
