/*
 * Selects the seventh level on the page, index curPage * 9 + 6, if it is unlocked; on page 1 this
 * is level 15.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot7 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 6)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 6;
		}
	}
}
