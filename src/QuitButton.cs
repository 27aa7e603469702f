/*
 * Exits the application when this object's collider is clicked.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{
	void OnMouseDown()
	{
		Application.Quit();
	}
}
