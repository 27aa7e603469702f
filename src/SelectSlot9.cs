/*
 * Selects the ninth level on the page, index curPage * 9 + 8, if it is unlocked; on page 1 this is
 * level 17.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot9 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 8)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 8;
		}
	}
}
