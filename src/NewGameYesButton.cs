/*
 * Moves from the new-game confirmation to difficulty selection. A click brings the difficulty
 * background to z 0.2, sends the new-game background to z 30 and sets the state to "DIFFICULTY".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class NewGameYesButton : MonoBehaviour
{
	private Transform nGBg;

	private Transform dBg;

	public virtual void Start()
	{
		this.nGBg = GameObject.Find("NewGameBackground").transform;
		this.dBg = GameObject.Find("DifficultyBackground").transform;
	}

	/// <summary>
	/// The main-menu texts stay hidden here; DifficultyCancelButton re-shows them.
	/// </summary>
	public virtual void OnMouseDown()
	{
		Vector3 vector = this.dBg.transform.position;
		vector.z = 0.2f;
		this.dBg.transform.position = vector;
		Vector3 vector2 = this.nGBg.transform.position;
		vector2.z = 30;
		this.nGBg.transform.position = vector2;
		MenuLoop.mainMenuState = "DIFFICULTY";
	}
}
