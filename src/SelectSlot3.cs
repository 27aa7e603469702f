/*
 * Selects the third level on the page, index curPage * 9 + 2, if it is unlocked; on page 1 this is
 * level 11.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot3 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 2)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 2;
		}
	}
}
