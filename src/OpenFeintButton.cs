/*
 * Start stores the object named "Main Menu" in a static field; clicking does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class OpenFeintButton : MonoBehaviour
{
	public static GameObject mainMenu;

	public virtual void Start()
	{
		OpenFeintButton.mainMenu = GameObject.Find("Main Menu");
	}

	public virtual void OnMouseDown()
	{
	}
}
