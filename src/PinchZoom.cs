using UnityEngine;

public class PinchZoom : MonoBehaviour {
	void Update () {
		// если нажаты два пальца
		if (Input.touchCount > 1) {
			Touch touchZero = Input.GetTouch(0);								// первый палец
			Touch touchOne = Input.GetTouch(1);								// второй палец

			Vector2 touchZeroLastPos = touchZero.position;					// текущие позиция первого пальца
			Vector2 touchOneLastPos = touchOne.position;						// текущие позиция второго пальца

			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;	// прошлые позиция первого пальца
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;		// прошлые позиция второго пальца

			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;	// разница между прошлыми позициями двух пальцев
			float touchDeltaMag = (touchZeroLastPos - touchOneLastPos).magnitude;		// разница между текущими поциями двух пальцев

			// A positive value means the fingers spread apart; scaled by deltaTime, a 10 px spread
			// in a 0.02 s frame moves z by 0.4.
			var deltaMagnitudeDiff = touchDeltaMag - prevTouchDeltaMag;			 // разница между разницами 

			// Камера отплдаляется, если расстояние между пальцами твоем стало большим, чем прошлое расстояние между пальцами
			transform.position += Vector3.forward * Time.deltaTime * deltaMagnitudeDiff * 2;
			// The z position is clamped to the range -16.98 to -8 after every move, so zoom never
			// leaves it.
			if (transform.position.z < -16.98f) {
				var pos = transform.position;
				pos.z = -16.98f;
				transform.position = pos;
			}
			// Камера приближается, если расстояние между пальцами твоем стало меньшим, чем прошлое расстояние между пальцами
			if (transform.position.z > -8) {
				var pos = transform.position;
				pos.z = -8;
				transform.position = pos;
			}
		}
	}
}
