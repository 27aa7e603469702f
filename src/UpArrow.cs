/*
 * During gameplay, a click toggles the vertical rotation state: 0 becomes 1, 1 or 2 become 0, and
 * other values stay.
 */
using UnityEngine;

[System.Serializable]
public class UpArrow : MonoBehaviour
{
    public void OnMouseDown()
    {
		if(GameLoop.gameState=="GAMEPLAY") {
		    switch(MainObjectArrow.vertRot) {
		    	case 0:	MainObjectArrow.vertRot = 1; break;
		    	case 1:	MainObjectArrow.vertRot = 0; break;
		    	case 2:	MainObjectArrow.vertRot = 0; break;
		    	default: break;
			}
		}
	}
}
