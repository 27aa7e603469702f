/*
 * Selects the fourth level on the page, index curPage * 9 + 3, if it is unlocked; on page 1 this
 * is level 12.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot4 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 3)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 3;
		}
	}
}
