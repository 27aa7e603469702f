/*
 * Moves to the previous level-select page, clearing the current page first; curPage never goes
 * below 0.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class PreviousPage : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.curPage > 0)
		{
			LevelSelectLoop.clearPage();
			LevelSelectLoop.curPage--;
		}
	}
}
