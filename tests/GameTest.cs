using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the scripts share static state, so test classes never run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh at its first scene, with PlayerPrefs emptied, and
/// drives it through the example host as a player would.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Host.Start();
	}

	protected static void Click(string name) { Host.Click(name); }

	protected static void Pick(GameObject cube) { Host.Click("" + cube.GetInstanceID()); }

	protected static string Text(string name) { return Host.Find(name).GetComponent<TextMesh>().text; }

	protected static float Z(string name) { return Host.Find(name).transform.position.z; }

	protected static bool Exists(string name) { return Player.objects.Any(go => go.name == name); }

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>1 when the two rotations are the same turn.</summary>
	protected static float Dot(Quaternion a, Quaternion b) { return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w); }

	protected static void AssertTurned(Quaternion expected, Quaternion actual)
	{
		Assert.True(Dot(expected, actual) > 0.999f, "turned " + actual + ", expected " + expected);
	}

	/// <summary>From the first screen through a new game at that difficulty to Help.</summary>
	protected static void ToHelp(string difficulty = "Easy", string flag = "FlagUKUS")
	{
		Click(flag);
		Click("NewGameButtonText");
		Click("NewGameYesButton");
		Click("Difficulty" + difficulty + "Button");
	}

	/// <summary>On through Help and level select into the selected level.</summary>
	protected static void ToGame(string difficulty = "Easy", int level = 0)
	{
		ToHelp(difficulty);
		PlayerPrefs.SetInt("UnlockedLevel", level);
		PlayerPrefs.SetInt("SelectedLevel", level);
		Click("Continue");
		Click("StartGame");
	}

	protected static List<GameObject> Table()
	{
		Transform main = GameObject.Find("MainObject").transform;
		return Enumerable.Range(0, main.childCount).Select(i => main.GetChild(i).gameObject).ToList();
	}

	protected static List<GameObject> OnTable(string kind) { return Table().Where(c => c.name == kind).ToList(); }

	protected static GameObject InSlot(int i) { return (GameObject)Slot.slots[i]; }

	protected static int SlotCubes() { return Enumerable.Range(0, 10).Count(i => InSlot(i) != null); }

	protected static void ClearTable()
	{
		for (int i = 0; i < 9; i++)
		{
			OnTable(Table()[0].name).Take(3).ToList().ForEach(Pick);
		}
	}
}
