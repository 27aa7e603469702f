/*
 * Opens the new-game confirmation panel. Start caches the five main-menu text meshes, two named
 * buttons and the new-game background by name. A click acts only while MenuLoop.mainMenuState is
 * "IDLE". It hides the texts, deactivates the buttons, moves the background to z 0.2 and sets the
 * state to "NEWGAME", so the other guarded menu buttons ignore clicks while the panel is up.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class NewGameButton : MonoBehaviour
{
	private TextMesh mmNewGameText;

	private TextMesh mmResumeGameText;

	private TextMesh mmOptionsText;

	private TextMesh mmCreditsText;

	private TextMesh mmQuitText;

	private GameObject papayaButton;

	private GameObject heyzapButton;

	private Transform newGameBg;

	public virtual void Start()
	{
		this.mmNewGameText = (TextMesh) GameObject.Find("NewGameButtonText").GetComponent(typeof(TextMesh));
		this.mmResumeGameText = (TextMesh) GameObject.Find("ResumeGameButtonText").GetComponent(typeof(TextMesh));
		this.mmOptionsText = (TextMesh) GameObject.Find("OptionsButtonText").GetComponent(typeof(TextMesh));
		this.mmCreditsText = (TextMesh) GameObject.Find("CreditsButtonText").GetComponent(typeof(TextMesh));
		this.mmQuitText = (TextMesh) GameObject.Find("QuitButtonText").GetComponent(typeof(TextMesh));
		this.papayaButton = GameObject.Find("PapayaButton");
		this.heyzapButton = GameObject.Find("HeyzapButton");
		this.newGameBg = GameObject.Find("NewGameBackground").transform;
	}

	public virtual void OnMouseDown()
	{
		// A null or non-idle state, such as while another panel is open, leaves everything
		// unchanged.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			this.mmNewGameText.renderer.enabled = false;
			this.mmResumeGameText.renderer.enabled = false;
			this.mmOptionsText.renderer.enabled = false;
			this.mmCreditsText.renderer.enabled = false;
			this.mmQuitText.renderer.enabled = false;
			this.papayaButton.active = false;
			this.heyzapButton.active = false;
			// Only z is rewritten on the copied position; x and y are kept.
			Vector3 vector = this.newGameBg.transform.position;
			vector.z = 0.2f;
			this.newGameBg.transform.position = vector;
			MenuLoop.mainMenuState = "NEWGAME";
		}
	}
}
