/*
 * Opens the options panel. Start caches the five main-menu text meshes, two named buttons and the
 * options background. A click acts only while MenuLoop.mainMenuState is "IDLE". It hides the
 * texts, deactivates the buttons, moves the background to z 0.2 and sets the state to "OPTIONS",
 * so the other guarded buttons ignore clicks.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class OptionsButton : MonoBehaviour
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

	public virtual void OnMouseDown()
	{
		// Any other state, including null before MenuLoop.Start runs, makes the click a no-op.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			this.mmNGText.renderer.enabled = false;
			this.mmRGText.renderer.enabled = false;
			this.mmOText.renderer.enabled = false;
			this.mmCText.renderer.enabled = false;
			this.mmQText.renderer.enabled = false;
			this.papayaButton.active = false;
			this.heyzapButton.active = false;
			Vector3 vector = this.oBg.transform.position;
			vector.z = 0.2f;
			this.oBg.transform.position = vector;
			MenuLoop.mainMenuState = "OPTIONS";
		}
	}
}
