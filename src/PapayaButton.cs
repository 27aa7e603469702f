/*
 * On click, calls PPY.ShowSocial with PPY.UI_HOME.
 */
using UnityEngine;

public class PapayaButton : MonoBehaviour
{
	void OnMouseDown()
	{
		PPY.ShowSocial(PPY.UI_HOME);
	}
}
