/*
 * Calls HeyzapLib.checkin on each click, without checking the menu state.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class HeyzapButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		HeyzapLib.checkin();
	}
}
