/*
 * Moves to the next level-select page, clearing the current page first; curPage never goes above
 * 4.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class NextPage : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (LevelSelectLoop.curPage < 4)
		{
			LevelSelectLoop.clearPage();
			LevelSelectLoop.curPage++;
		}
	}
}
