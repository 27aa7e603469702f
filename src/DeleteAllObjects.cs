using UnityEngine;

// Уничтожает все GameObject-объекты, кроме Soundtrack и Main Camera
public class DeleteAllObjects : MonoBehaviour
{
	public static void DeleteAllGameObjects()
	{
		var gameObjectsToDelete = FindObjectsOfType(typeof(GameObject));

		// Objects are matched by name only, so any other object named Soundtrack or Main Camera
		// also survives.
		foreach (GameObject go in gameObjectsToDelete)
			if (go.name != "Soundtrack" && go.name != "Main Camera")
				Destroy(go);
	}
}
