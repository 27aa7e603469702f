/*
 * On its first Update, loads the scene named by the PlayerPrefs "Scene" key, which the buttons set
 * before loading this scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class Load : MonoBehaviour
{
	public virtual void Update()
	{
		Application.LoadLevel(PlayerPrefs.GetString("Scene"));
	}
}
