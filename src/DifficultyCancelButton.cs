/*
 * Closes the difficulty panel and restores the main menu. Start caches the same five main-menu
 * text meshes, the two named buttons and the difficulty background. A click re-enables the texts
 * and reactivates the buttons. It pushes the background back to z 30 and sets
 * MenuLoop.mainMenuState to "IDLE", which undoes what NewGameButton and NewGameYesButton set up.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class DifficultyCancelButton : MonoBehaviour
{
	private TextMesh mmNewGameText;

	private TextMesh mmResumeGameText;

	private TextMesh mmOptionsText;

	private TextMesh mmCreditsText;

	private TextMesh mmQuitText;

	private GameObject papayaButton;

	private GameObject heyzapButton;

	private Transform dBg;

	public virtual void Start()
	{
		this.mmNewGameText = (TextMesh) GameObject.Find("NewGameButtonText").GetComponent(typeof(TextMesh));
		this.mmResumeGameText = (TextMesh) GameObject.Find("ResumeGameButtonText").GetComponent(typeof(TextMesh));
		this.mmOptionsText = (TextMesh) GameObject.Find("OptionsButtonText").GetComponent(typeof(TextMesh));
		this.mmCreditsText = (TextMesh) GameObject.Find("CreditsButtonText").GetComponent(typeof(TextMesh));
		this.mmQuitText = (TextMesh) GameObject.Find("QuitButtonText").GetComponent(typeof(TextMesh));
		this.papayaButton = GameObject.Find("PapayaButton");
		this.heyzapButton = GameObject.Find("HeyzapButton");
		this.dBg = GameObject.Find("DifficultyBackground").transform;
	}

	/// <summary>
	/// There is no state check, so a click restores the menu whatever the current state is.
	/// </summary>
	public virtual void OnMouseDown()
	{
		this.mmNewGameText.renderer.enabled = true;
		this.mmResumeGameText.renderer.enabled = true;
		this.mmOptionsText.renderer.enabled = true;
		this.mmCreditsText.renderer.enabled = true;
		this.mmQuitText.renderer.enabled = true;
		this.papayaButton.active = true;
		this.heyzapButton.active = true;
		// This is the same read, modify and write of the position struct; z 30 is the value the
		// other close buttons also use.
		Vector3 vector = this.dBg.transform.position;
		vector.z = 30;
		this.dBg.transform.position = vector;
		MenuLoop.mainMenuState = "IDLE";
	}
}
