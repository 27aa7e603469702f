/*
 * Closes the options panel. Start caches the five main-menu text meshes, the two named buttons and
 * the options background. A click re-enables the texts and reactivates the buttons. It returns the
 * background to z 30 and resets MenuLoop.mainMenuState to "IDLE", reversing OptionsButton.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class OptionsBackButton : MonoBehaviour
{
	private TextMesh mmNGText;

	private TextMesh mmRGText;

	private TextMesh mmOText;

	private TextMesh mmCText;

	private TextMesh mmQText;

	private GameObject papayaButton;

	private GameObject heyzapButton;

	private Transform oBg;

	public virtual void Start()
	{
		this.mmNGText = (TextMesh) GameObject.Find("NewGameButtonText").GetComponent(typeof(TextMesh));
		this.mmRGText = (TextMesh) GameObject.Find("ResumeGameButtonText").GetComponent(typeof(TextMesh));
		this.mmOText = (TextMesh) GameObject.Find("OptionsButtonText").GetComponent(typeof(TextMesh));
		this.mmCText = (TextMesh) GameObject.Find("CreditsButtonText").GetComponent(typeof(TextMesh));
		this.mmQText = (TextMesh) GameObject.Find("QuitButtonText").GetComponent(typeof(TextMesh));
		this.papayaButton = GameObject.Find("PapayaButton");
		this.heyzapButton = GameObject.Find("HeyzapButton");
		this.oBg = GameObject.Find("OptionsBackground").transform;
	}

	/// <summary>
	/// Unguarded: the click restores the menu whatever the state.
	/// </summary>
	public virtual void OnMouseDown()
	{
		this.mmNGText.renderer.enabled = true;
		this.mmRGText.renderer.enabled = true;
		this.mmOText.renderer.enabled = true;
		this.mmCText.renderer.enabled = true;
		this.mmQText.renderer.enabled = true;
		this.papayaButton.active = true;
		this.heyzapButton.active = true;
		// Only z is replaced on the copied position, then written back.
		Vector3 vector = this.oBg.transform.position;
		vector.z = 30;
		this.oBg.transform.position = vector;
		MenuLoop.mainMenuState = "IDLE";
	}
}
