/*
 * Selects the first level on the current page, index curPage * 9, if unlockedLevel has reached it;
 * on page 2 this is level 18.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class SelectSlot1 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.unlockedLevel >= LevelSelectLoop.curPage * 9)
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9;
		}
	}
}
