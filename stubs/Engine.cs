// Stand-in for the Unity engine's components and services (TextMesh, GUIText, Renderer,
// AudioSource, ParticleEmitter, Camera, Input, Physics, Time, Application, PlayerPrefs): only what
// the game's scripts call. Nothing is drawn or played; raycasts hit the object that the host's
// click or touch is on.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return (Camera)Object.FindObjectsOfType(typeof(Camera)).FirstOrDefault(); } }

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>Hits the object under the host's click or touch when its layer is in the mask
		/// (by default every layer but Ignore Raycast, 2).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = ~(1 << 2))
		{
			GameObject target = Player.pointed;
			hitInfo = new RaycastHit();
			if (!target || !target.active || (layerMask & 1 << target.layer) == 0) return false;
			hitInfo.transform = target.transform;
			return true;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static bool mouseUp;

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Vector3 mousePosition { get; }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public static class Time
	{
		public static float deltaTime = 1 / 60f;
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, Android }

	public static class Application
	{
		/// <summary>The phone's platform, where the site lock does not apply; the host may set it.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string srcValue = "";
		public static string absoluteURL = "";

		/// <summary>The named scene replaces the current one at the end of the frame.</summary>
		public static void LoadLevel(string name) { Player.pendingLevel = name; }

		public static void Quit()
		{
			System.Console.WriteLine("Application.Quit()");
			Player.quit = true;
		}

		public static void ExternalEval(string script) { System.Console.WriteLine("Application.ExternalEval: " + script); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;
		static bool changed;

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }

		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }

		public static void SetInt(string key, int value) { Set(key, value); }

		public static void SetString(string key, string value) { Set(key, value); }

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		public static void DeleteAll()
		{
			prefs.Clear();
			changed = true;
		}

		/// <summary>Not Unity's API: the host keeps the prefs in this file, one "key, kind, value" a
		/// line, read now and written by Save.</summary>
		public static void Open(string path)
		{
			file = path;
			prefs.Clear();
			if (!File.Exists(path)) return;
			foreach (string[] f in File.ReadAllLines(path).Select(line => line.Split('\t')))
				prefs[f[0]] = f[1] == "int" ? int.Parse(f[2]) : f[2];
		}

		public static void Save()
		{
			if (file == null || !changed) return;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
			changed = false;
		}

		static void Set(string key, object value)
		{
			prefs[key] = value;
			changed = true;
		}
	}
}
