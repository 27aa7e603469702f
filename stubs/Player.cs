// Stand-in for the Unity player, and not Unity's API: the host registers a builder for each
// scene, loads the first one and runs frames with its clicks and touches; each frame sends the
// scripts their messages in the engine's order.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		public static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static string pendingLevel;
		internal static GameObject pointed;
		public static bool quit;

		/// <summary>Starts the game afresh at the named scene.</summary>
		public static void Start(string scene)
		{
			foreach (GameObject go in objects) go.kept = false;
			destroyed.Clear();
			quit = false;
			Load(scene);
		}

		/// <summary>Runs one frame: Awake then Start of new behaviours, the click (OnMouseDown of
		/// the clicked object's behaviours, the mouse button up), Update of active and enabled
		/// behaviours in the order they were made, then the frame's Destroys and a pending
		/// LoadLevel. Raycasts hit the pointed object. Returns whether a scene was loaded.</summary>
		public static bool Frame(GameObject pointedAt = null, bool click = false, params Touch[] touches)
		{
			Time.timeSinceLevelLoad += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = behaviours.FindAll(b => !b.started)).Count > 0)
			{
				fresh.ForEach(b => b.started = true);
				fresh.ForEach(b => b.Call("Awake"));
				fresh.ForEach(b => b.Call("Start"));
			}
			pointed = pointedAt;
			Input.mouseUp = click;
			Input.touches = touches;
			if (click && pointedAt && pointedAt.active) pointedAt.SendMessage("OnMouseDown");
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.enabled && b.gameObject.active && !b.gone) b.Call("Update");
			pointed = null;
			Input.mouseUp = false;
			Input.touches = new Touch[0];
			foreach (Object o in destroyed) Remove(o);
			destroyed.Clear();
			behaviours.RemoveAll(b => b.gone);
			string level = pendingLevel;
			if (level != null) Load(level);
			PlayerPrefs.Save();
			return level != null;
		}

		static void Load(string scene)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) go.Remove();
			behaviours.RemoveAll(b => b.gone);
			Time.timeSinceLevelLoad = 0;
			System.Console.WriteLine("Scene " + scene);
			scenes[scene]();
		}

		static void Remove(Object o)
		{
			if (o.gone) return;
			if (o is GameObject go) go.Remove();
			else
			{
				o.gone = true;
				((Component)o).gameObject.components.Remove((Component)o);
			}
		}
	}
}
