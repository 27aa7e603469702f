/*
 * Selects the eighth level on the page, index curPage * 9 + 7, if it is unlocked; on page 1 this
 * is level 16.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot8 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 7)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 7;
		}
	}
}
