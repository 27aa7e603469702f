using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class Load : MonoBehaviour
{
	public Load()
	{
	}

	public virtual void Update()
	{
		string str = null;
		// The target scene comes from the "Scene" pref, which is set just before "Loading" is
		// loaded.
		str = (string) PlayerPrefs.GetString("Scene");
		Application.LoadLevel(str);
	}

	public virtual void Main()
	{
	}
}
