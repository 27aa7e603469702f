/*
 * Opens the credits panel from the main menu. Start looks up, by scene name, the five main-menu
 * text meshes, two named button objects and the credits background. A click acts only while the
 * shared MenuLoop.mainMenuState is "IDLE". It then hides the texts, deactivates both buttons,
 * moves the background to z 0.2 and sets the state to "CREDITS", so the other guarded menu buttons
 * stop responding until the state returns to "IDLE".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class CreditsButton : MonoBehaviour
{
	private TextMesh mmNewGameText;

	private TextMesh mmResumeGameText;

	private TextMesh mmOptionsText;

	private TextMesh mmCreditsText;

	private TextMesh mmQuitText;

	private GameObject papayaButton;

	private GameObject heyzapButton;

	private Transform creditsBg;

	/// <summary>
	/// Each GameObject.Find runs once, by exact name; if a named object is absent, Find returns
	/// null and the chained GetComponent or transform call throws here.
	/// </summary>
	public virtual void Start()
	{
		this.mmNewGameText = (TextMesh) GameObject.Find("NewGameButtonText").GetComponent(typeof(TextMesh));
		this.mmResumeGameText = (TextMesh) GameObject.Find("ResumeGameButtonText").GetComponent(typeof(TextMesh));
		this.mmOptionsText = (TextMesh) GameObject.Find("OptionsButtonText").GetComponent(typeof(TextMesh));
		this.mmCreditsText = (TextMesh) GameObject.Find("CreditsButtonText").GetComponent(typeof(TextMesh));
		this.mmQuitText = (TextMesh) GameObject.Find("QuitButtonText").GetComponent(typeof(TextMesh));
		this.papayaButton = GameObject.Find("PapayaButton");
		this.heyzapButton = GameObject.Find("HeyzapButton");
		this.creditsBg = GameObject.Find("CreditsBackground").transform;
	}

	public virtual void OnMouseDown()
	{
		// Before MenuLoop.Start runs the state is null, which does not equal "IDLE", so early
		// clicks do nothing.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			this.mmNewGameText.renderer.enabled = false;
			this.mmResumeGameText.renderer.enabled = false;
			this.mmOptionsText.renderer.enabled = false;
			this.mmCreditsText.renderer.enabled = false;
			this.mmQuitText.renderer.enabled = false;
			this.papayaButton.active = false;
			this.heyzapButton.active = false;
			// Position is a struct, so z is changed on a local copy and written back; x and y stay
			// as they were.
			Vector3 vector = this.creditsBg.transform.position;
			vector.z = 0.2f;
			this.creditsBg.transform.position = vector;
			MenuLoop.mainMenuState = "CREDITS";
		}
	}
}
