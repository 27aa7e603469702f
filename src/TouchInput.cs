/*
 * Sends OnMouseDown to the object each newly begun touch hits, so click handlers also fire on
 * touch screens.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour {
	void Update () {
		// массив всех пальцев, которые касаются экрана
		var touches = Input.touches;
		
		// обработчик касаний
		RaycastHit hit;
		for (var i = 0; i < touches.Length; i++) {
			if (touches[i].phase == TouchPhase.Began) {
				var ray = Camera.main.ScreenPointToRay(new Vector3(touches[i].position.x, touches[i].position.y));
				if (Physics.Raycast(ray, out hit)) {
					hit.transform.gameObject.SendMessage("OnMouseDown");
				}
			} 
		}
	}
}
