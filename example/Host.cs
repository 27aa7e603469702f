// The example host: starts the game at its first scene on the engine stand-in's player loop and
// reads one command a line so that a person can play it from a terminal. PlayerPrefs are kept in
// the file named by the first argument (default PlayerPrefs.txt).
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Open(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		Start();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	/// <summary>Starts the game afresh at its first scene and runs its first frame.</summary>
	public static void Start()
	{
		Scenes.Register();
		Player.Start("Language");
		Settle(Player.Frame());
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
		switch (words.FirstOrDefault())
		{
			case null: break;
			case "click": Click(rest); break;
			case "touch": Touch(rest); break;
			case "swipe": Swipe(float.Parse(words[1]), float.Parse(words[2])); break;
			case "pinch": Pinch(float.Parse(words[1])); break;
			case "wait": Wait(float.Parse(words[1])); break;
			case "show":
				Show(rest);
				Wait(0);
				break;
			case "prefs":
				foreach (string key in words.Skip(1))
					Console.WriteLine(key + " = " + (PlayerPrefs.GetString(key) != "" ? PlayerPrefs.GetString(key) : "" + PlayerPrefs.GetInt(key)));
				Wait(0);
				break;
			default:
				Console.WriteLine("commands: click NAME, touch NAME, swipe DX DY, pinch D, wait SECONDS, show [NAME], prefs KEY...");
				break;
		}
	}

	/// <summary>A mouse click on the object.</summary>
	public static void Click(string nameOrId) { Settle(Player.Frame(Find(nameOrId), true)); }

	/// <summary>A finger taps the object: it touches down in one frame and lifts in the next.</summary>
	public static void Touch(string nameOrId)
	{
		GameObject target = Find(nameOrId);
		Vector2 at = new Vector2(100, 100);
		Settle(Player.Frame(target, false, new UnityEngine.Touch { phase = TouchPhase.Began, position = at }));
		Settle(Player.Frame(target, false, new UnityEngine.Touch { phase = TouchPhase.Ended, position = at }));
	}

	/// <summary>One finger moves by (dx, dy) pixels over three frames.</summary>
	public static void Swipe(float dx, float dy)
	{
		Vector2 from = new Vector2(200, 200), to = new Vector2(200 + dx, 200 + dy);
		Player.Frame(null, false, new UnityEngine.Touch { phase = TouchPhase.Began, position = from });
		Player.Frame(null, false, new UnityEngine.Touch { phase = TouchPhase.Moved, position = to, deltaPosition = new Vector2(dx, dy) });
		Settle(Player.Frame(null, false, new UnityEngine.Touch { phase = TouchPhase.Ended, position = to }));
	}

	/// <summary>Two fingers move d pixels further apart in one frame.</summary>
	public static void Pinch(float d)
	{
		Settle(Player.Frame(null, false,
			new UnityEngine.Touch { phase = TouchPhase.Stationary, position = new Vector2(0, 0) },
			new UnityEngine.Touch { phase = TouchPhase.Moved, position = new Vector2(300 + d, 0), deltaPosition = new Vector2(d, 0) }));
	}

	/// <summary>Runs frames of Time.deltaTime for the given time, at least one.</summary>
	public static void Wait(float seconds)
	{
		bool loaded = false;
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)) && !Player.quit; i++) loaded = Player.Frame();
		Settle(loaded);
	}

	/// <summary>The live object of that name or instance id.</summary>
	public static GameObject Find(string nameOrId)
	{
		GameObject[] found = Player.objects.Where(go => go.name == nameOrId || "" + go.GetInstanceID() == nameOrId).ToArray();
		if (found.Length == 1) return found[0];
		throw new ArgumentException(found.Length == 0 ? "no object " + nameOrId : "several objects named " + nameOrId + ": give an instance id");
	}

	/// <summary>Prints the live objects, or those of that name, one a line.</summary>
	public static void Show(string name)
	{
		foreach (GameObject go in Player.objects.Where(go => name == null || go.name == name))
		{
			TextMesh mesh = go.GetComponent<TextMesh>();
			GUIText gui = go.GetComponent<GUIText>();
			string text = mesh ? mesh.text : gui ? gui.text : null;
			Console.WriteLine(go.name + " #" + go.GetInstanceID() + " at " + go.transform.position + " turned " + go.transform.rotation
				+ (text != null ? " \"" + text.Replace("\n", "\\n") + "\"" : "")
				+ (go.GetComponent<Renderer>() && !go.GetComponent<Renderer>().enabled ? " hidden" : "")
				+ (go.active ? "" : " inactive")
				+ (go.GetComponent<AudioSource>() && go.GetComponent<AudioSource>().isPlaying ? " playing" : "")
				+ (go.GetComponent<ParticleEmitter>() && go.GetComponent<ParticleEmitter>().emit ? " emitting" : ""));
		}
	}

	/// <summary>Runs frames while the last one loaded a scene, so that Loading routes on and the
	/// new scene starts.</summary>
	static void Settle(bool loaded)
	{
		while (loaded && !Player.quit) loaded = Player.Frame();
	}
}
