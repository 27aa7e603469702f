/*
 * Returns from the credits view to the main menu when this object is clicked. Start caches five
 * menu text meshes, two other button objects and the credits background, finding each by its scene
 * name, so OnMouseDown depends on Start having run first. A click shows the texts again,
 * reactivates the two buttons, moves the background's z to 30 and sets the static
 * MenuLoop.mainMenuState to "IDLE".
 */
using UnityEngine;

[System.Serializable]
public class CreditsBackButton : MonoBehaviour {
    private TextMesh mmNGText;
    private TextMesh mmRGText;
    private TextMesh mmOText;
    private TextMesh mmCText;
    private TextMesh mmQText;
    private GameObject papayaButton;
    private GameObject heyzapButton;
    private Transform cBg;

    public virtual void Start() {
        // GameObject.Find returns null for a missing name, so any absent object makes this startup
        // code throw.
        mmNGText = ((TextMesh)(GameObject.Find("NewGameButtonText").GetComponent(typeof(TextMesh))));
        mmRGText = ((TextMesh)(GameObject.Find("ResumeGameButtonText").GetComponent(typeof(TextMesh))));
        mmOText = ((TextMesh)(GameObject.Find("OptionsButtonText").GetComponent(typeof(TextMesh))));
        mmCText = ((TextMesh)(GameObject.Find("CreditsButtonText").GetComponent(typeof(TextMesh))));
        mmQText = ((TextMesh)(GameObject.Find("QuitButtonText").GetComponent(typeof(TextMesh))));
        papayaButton = GameObject.Find("PapayaButton");
        heyzapButton = GameObject.Find("HeyzapButton");
        cBg = GameObject.Find("CreditsBackground").transform;
    }
    public virtual void OnMouseDown() {
        mmNGText.renderer.enabled = true;
        mmRGText.renderer.enabled = true;
        mmOText.renderer.enabled = true;
        mmCText.renderer.enabled = true;
        mmQText.renderer.enabled = true;
        papayaButton.active = true;
        heyzapButton.active = true;
        // Vector3 is a struct, so the position is copied, changed and assigned back; changing z on
        // the copy alone would not move the background.
        Vector3 position = cBg.transform.position;
        position.z = 30;
        cBg.transform.position = position;
        MenuLoop.mainMenuState = "IDLE";
    }
}
