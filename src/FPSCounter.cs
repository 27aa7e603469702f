/*
 * Averages frame rates over updateInterval seconds and shows the result in the attached GUIText.
 * It disables itself when that component is absent.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour {
	public float updateInterval = 0.5f;
	
	private float accum   = 0;
	private int frames    = 0;
	private float timeleft;
	
	void Start() {
		if(!GetComponent<GUIText>()) {
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		
		timeleft = updateInterval;  
	}
	
	void Update () {
		timeleft -= Time.deltaTime;
		// Adds each frame's own rate, scaled by timeScale.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		if(timeleft <= 0.0f) {
			GetComponent<GUIText>().text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
