/*
 * Selects the fifth level on the page, index curPage * 9 + 4, if it is unlocked; on page 1 this is
 * level 13.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot5 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 4)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 4;
		}
	}
}
