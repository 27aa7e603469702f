using UnityEngine;

public class FailedQuit : MonoBehaviour {
	void OnMouseDown() {
		// Баннер AdMob
		AdMobAndroid.destroyBanner();

		// Уничтожение всех объектов для перехода в главное меню
		DeleteAllObjects.DeleteAllGameObjects();

		// Сохраняю СОСТОЯНИЕ игрой СЦЕНУ Главного меню в ключе Scene
		PlayerPrefs.SetString("Scene", "MainMenu");

		// Переход в загрузочный экран
		Application.LoadLevel("Loading");
	}
}
