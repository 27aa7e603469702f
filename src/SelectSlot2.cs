/*
 * Selects the second level on the page, index curPage * 9 + 1, if it is unlocked; on page 1 this
 * is level 10.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot2 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 1)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 1;
		}
	}
}
