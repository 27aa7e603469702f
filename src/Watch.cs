/*
 * Backdates the slot timer by more than one spawn interval, so the next gameplay update spawns a
 * cube at once.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Watch : MonoBehaviour {
    public void OnMouseDown()
    {
		Slot.slotPrevTime = (int)(Time.timeSinceLevelLoad - (GameLoop.diffDeltaTime * (1.4f-UnityBuiltins.parseFloat(GameLoop.curLevel)/200)));
    }
}
