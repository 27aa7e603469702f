using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class NewGameYesButton : MonoBehaviour
{
	private Transform nGBg;

	private Transform dBg;

	public NewGameYesButton()
	{
	}

	public virtual void Start()
	{
		this.nGBg = GameObject.Find("NewGameBackground").transform;
		this.dBg = GameObject.Find("DifficultyBackground").transform;
	}

	/// <summary>
	/// The difficulty panel is brought forward and the confirmation panel pushed back. The menu
	/// text stays hidden, because the difficulty step still covers it.
	/// </summary>
	public virtual void OnMouseDown()
	{
		float num = 0.2f;
		Vector3 vector = this.dBg.transform.position;
		int num2 = 0;
		Vector3 vector2 = default(Vector3);
		float num3 = 0.0f;
		num3 = num;
		vector.z = num3;
		Vector3 vector3 = vector;
		this.dBg.transform.position = vector3;
		num2 = 30;
		vector2 = this.nGBg.transform.position;
		num3 = (float) num2;
		vector2.z = num3;
		Vector3 vector4 = vector2;
		this.nGBg.transform.position = vector4;
		// From "DIFFICULTY", only the difficulty buttons or Cancel move on.
		MenuLoop.mainMenuState = "DIFFICULTY";
	}

	public virtual void Main()
	{
	}
}
