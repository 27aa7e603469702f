/*
 * Selects the sixth level on the page, index curPage * 9 + 5, if it is unlocked; on page 1 this is
 * level 14.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot6 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9 + 5)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 5;
		}
	}
}
