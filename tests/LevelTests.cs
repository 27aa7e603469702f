/*
 * Plays whole levels through GameTest's helpers and checks the game scripts' static state
 * (GameLoop, Slot, MainObjectArrow) together with what is on screen. Each test reaches a level
 * with ToGame, then clicks, picks, touches, swipes, pinches and waits, and reads the results from
 * those statics, from PlayerPrefs and from the z of panels, where 0 means shown and 30 means
 * hidden. The scripts keep their state in statics, so these asserts hold only because GameTest's
 * assembly attribute runs tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartsWithNineTriples()
	{
		ToGame();
		// A level deals 27 cubes as nine kinds of exactly three, all prefab clones; kinds are told
		// apart by clone name, so all three cubes of a kind share one name.
		Assert.Equal(27, GameLoop.numOfCubesOnTable);
		Assert.All(Table().GroupBy(c => c.name), kind => Assert.Equal(3, kind.Count()));
		Assert.Equal(9, Table().Select(c => c.name).Distinct().Count());
		Assert.All(Table(), c => Assert.EndsWith("(Clone)", c.name));
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
	}

	[Fact]
	public void PickingATripleRemovesItForThreeHundred()
	{
		ToGame();
		var triple = OnTable(Table()[0].name);
		Pick(triple[0]);
		// The select sound already plays on the first pick, before any match is made.
		Assert.True(Host.Find("CubeSelectSound").GetComponent<AudioSource>().isPlaying);
		Pick(triple[1]);
		Pick(triple[2]);
		// Three picks of one kind score 300 and take three cubes off the table, 27 - 3 = 24; the
		// removed cubes then compare equal to null, as destroyed Unity objects do.
		Assert.Equal(300, GameLoop.score);
		Assert.Equal(24, GameLoop.numOfCubesOnTable);
		Assert.All(triple, c => Assert.True(c == null));
		Assert.Equal(0, GameLoop.nextSelectedTile);
		Assert.True(Host.Find("CubeRemoveSound").GetComponent<AudioSource>().isPlaying);
		// Each removed cube leaves one emitting P100 clone, so there are three in all.
		Assert.Equal(3, Player.objects.Count(go => go.name == "P100(Clone)" && go.GetComponent<ParticleEmitter>().emit));
		Assert.Equal("300", Text("Score"));
	}

	[Fact]
	public void PicksKeepTheirRules()
	{
		ToGame();
		var first = OnTable(Table()[0].name);
		GameObject other = Table().First(c => c.name != first[0].name);
		// Picking the same cube again does not count: nextSelectedTile stays at 1, and re-picking
		// first[0] after first[1] leaves it at 2 with no score.
		Pick(first[0]);
		Pick(first[0]);
		Assert.Equal(1, GameLoop.nextSelectedTile);
		Pick(first[1]);
		Pick(first[0]);
		Assert.Equal(2, GameLoop.nextSelectedTile);
		Assert.Equal(0, GameLoop.score);
		// A different kind drops both picks back to their resting size and becomes the first pick.
		Host.Wait(0.05f);
		Pick(other);
		Assert.Same(other, GameLoop.selectedTile1);
		Assert.Equal(1, GameLoop.nextSelectedTile);
		// The PulseCube component leaves the dropped pick and is added to the new first pick.
		Assert.Equal(1, first[0].transform.localScale.x, 1);
		Assert.Null(first[0].GetComponent("PulseCube"));
		Assert.NotNull(other.GetComponent("PulseCube"));
	}

	[Fact]
	public void ContainerCubesCostTenOnlyWhileTheScoreCoversIt()
	{
		// On Hard, Watch puts a container cube into slot 0 at once; with its two mates on the
		// table it makes a triple.
		ToGame("Hard");
		Click("Watch");
		GameObject slotCube = InSlot(0);
		var table = OnTable(slotCube.name);
		Pick(table[0]);
		Pick(table[1]);
		Pick(slotCube);
		// The container triple scores 200 here, and only the two table cubes leave the table, 27 -
		// 2 = 25.
		Assert.Equal(200, GameLoop.score);
		Assert.Equal(25, GameLoop.numOfCubesOnTable);

		// A container pick dropped for another kind goes back to 0.8.
		do Click("Watch"); while (OnTable(InSlot(SlotCubes() - 1).name).Count < 2);
		slotCube = InSlot(SlotCubes() - 1);
		Pick(slotCube);
		Host.Wait(0.05f);
		Pick(Table().First(c => c.name != slotCube.name));
		Assert.Equal(0.8, slotCube.transform.localScale.x, 1);
		table = OnTable(slotCube.name);
		Pick(slotCube);
		Pick(table[0]);
		Pick(table[1]);
		// 200 + 190 = 390, so this container triple earns ten less than the first one, which was
		// picked while the score was 0.
		Assert.Equal(390, GameLoop.score);
	}

	[Fact]
	public void ContainersFillFasterByLevelAndFullContainersLose()
	{
		// At level 40 on Hard a cube reaches the slots within 4 seconds; at level 0 it takes more
		// than 4 seconds and no more than 5.
		ToGame("Hard", 40);
		Host.Wait(4);
		Assert.Equal(1, SlotCubes());
		// An x below 12.5 together with isCubeInTheSlot confirms that the cube sits in slot 0.
		Assert.True(InSlot(0).transform.position.x < 12.5f);
		Assert.True(Slot.isCubeInTheSlot(InSlot(0)));
		// Host.Start restarts the game without the constructor's PlayerPrefs.DeleteAll, but ToGame
		// sets the level prefs again anyway.
		Host.Start();
		ToGame("Hard", 0);
		Host.Wait(4);
		Assert.Equal(0, SlotCubes());
		Host.Wait(1);
		Assert.Equal(1, SlotCubes());

		while (SlotCubes() < 10) Click("Watch");
		// Ten full slots still count as play; the eleventh Watch cube ends the level as FAILED,
		// and the short wait lets the Failed panel reach z 0.
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
		Click("Watch");
		Host.Wait(0.1f);
		Assert.Equal("FAILED", GameLoop.inGameMenuState);
		Assert.Equal(0, Z("Failed"));
		// A failed level leaves a score of 0 and no M20(Clone) object.
		Assert.Equal(0, GameLoop.score);
		Assert.DoesNotContain(Player.objects, go => go.name == "M20(Clone)");
	}

	[Fact]
	public void WatchBringsACubeAtOnceAndARemovedOneFreesItsSlot()
	{
		ToGame();
		Click("Watch");
		GameObject first = InSlot(0);
		Assert.NotNull(first);
		var table = OnTable(first.name);
		Pick(first);
		Pick(table[0]);
		Pick(table[1]);
		// Once the triple that held slot 0's cube is gone, the next Watch fills slot 0 with a new
		// cube, and only one slot is in use.
		Click("Watch");
		Assert.NotSame(first, InSlot(0));
		Assert.True(InSlot(0) != null);
		Assert.Equal(1, SlotCubes());
	}

	[Fact]
	public void ArrowsAndSwipesTurnTheCubeSet()
	{
		ToGame();
		// Host.Wait(5) lets each turn settle before the rotation is read; a Dot below 0.9 shows
		// that the left arrow turned the set away from rest, and a 100-pixel swipe right turns it
		// back.
		Host.Wait(5);
		Quaternion rest = Host.Find("MainObject").transform.rotation;
		Click("LeftArrow");
		Host.Wait(5);
		Assert.True(Dot(rest, Host.Find("MainObject").transform.rotation) < 0.9f);
		Host.Swipe(100, 0);
		Host.Wait(5);
		AssertTurned(rest, Host.Find("MainObject").transform.rotation);
	}

	[Fact]
	public void ArrowAndSwipeCyclesAgree()
	{
		ToGame();
		// horRot runs modulo 4: the left arrow adds 1 and the right arrow adds 3. A +100 swipe
		// undoes a left arrow, a -100 swipe undoes a right arrow, and a 20-pixel swipe is too
		// short to turn. The last swipe leaves horRot one ahead, so the four passes start from
		// each of the four values.
		for (int i = 0; i < 4; i++)
		{
			int hor = MainObjectArrow.horRot;
			Click("LeftArrow");
			Assert.Equal((hor + 1) % 4, MainObjectArrow.horRot);
			Host.Swipe(100, 0);
			Assert.Equal(hor, MainObjectArrow.horRot);
			Click("RightArrow");
			Assert.Equal((hor + 3) % 4, MainObjectArrow.horRot);
			Host.Swipe(-100, 0);
			Host.Swipe(20, 0);
			Assert.Equal(hor, MainObjectArrow.horRot);
			Host.Swipe(-100, 0);
		}

		// These are the expected vertRot values after Up or Down from 0, 1 and 2. From upright, Up
		// gives 1 and Down gives 2, and from either tilt both return to 0. A 70-pixel vertical
		// swipe acts as an arrow; a 50-pixel one does not.
		int[] up = { 1, 0, 0 }, down = { 2, 0, 0 };
		for (int vert = 0; vert < 3; vert++)
		{
			SetUpright(vert);
			Click("UpArrow");
			Assert.Equal(up[vert], MainObjectArrow.vertRot);
			SetUpright(vert);
			Host.Swipe(0, 70);
			Assert.Equal(up[vert], MainObjectArrow.vertRot);
			SetUpright(vert);
			Host.Swipe(0, 50);
			Assert.Equal(vert, MainObjectArrow.vertRot);
			Click("DownArrow");
			Assert.Equal(down[vert], MainObjectArrow.vertRot);
			SetUpright(vert);
			Host.Swipe(0, -70);
			Assert.Equal(down[vert], MainObjectArrow.vertRot);
		}
	}

	/// <summary>
	/// Sets vertRot to the wanted value: one Up returns any tilt to 0, then Up tilts to 1 or Down
	/// tilts to 2.
	/// </summary>
	static void SetUpright(int vert)
	{
		if (MainObjectArrow.vertRot != 0) Click("UpArrow");
		if (vert == 1) Click("UpArrow");
		if (vert == 2) Click("DownArrow");
	}

	[Fact]
	public void PinchZoomsWithinItsBounds()
	{
		ToGame();
		// A pinch of 30 moves the camera to z -11, and larger pinches stop at the bounds -8 and
		// -16.98.
		Host.Pinch(30);
		Assert.Equal(-11, Z("Main Camera"), 3);
		Host.Pinch(290);
		Assert.Equal(-8, Z("Main Camera"));
		Host.Pinch(-290);
		Assert.Equal(-16.98f, Z("Main Camera"));
	}

	[Fact]
	public void TapSelectsThroughTouchInput()
	{
		ToGame();
		GameObject cube = Table()[5];
		// A touch on the cube's instance-id name selects it the same way a click does.
		Host.Touch("" + cube.GetInstanceID());
		Assert.Same(cube, GameLoop.selectedTile1);
		Assert.Equal(1, GameLoop.nextSelectedTile);
	}

	[Fact]
	public void PauseMenuOptionsAndQuit()
	{
		ToGame("Hard");
		// InGameMenuOptions does nothing during play, so the menu state stays MAIN.
		Host.Wait(2);
		Click("InGameMenuOptions");
		Assert.Equal("MAIN", GameLoop.inGameMenuState);
		Click("In-GameMenuButton");
		Assert.Equal("GAMEPAUSED", GameLoop.gameState);
		// A pick while paused is ignored and leaves nextSelectedTile at 0.
		Assert.Equal(0, Z("In-GameMenuBackground"));
		Pick(Table()[0]);
		Assert.Equal(0, GameLoop.nextSelectedTile);
		Click("InGameMenuOptions");
		Assert.Equal(0, Z("In-GameMenuOptionsBackground"));
		// Options replaces the pause panel with its own, and its music and sound toggles change
		// the labels and prefs.
		Assert.Equal("Music On", Text("inGameMenuOptionsMusic"));
		Assert.Equal(30, Z("In-GameMenuBackground"));
		Click("inGameMenuOptionsMusic");
		Assert.False(Host.Find("Soundtrack").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Music Off", Text("inGameMenuOptionsMusic"));
		Click("inGameMenuOptionsSounds");
		Assert.Equal("Sounds Off", Text("inGameMenuOptionsSounds"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sounds"));
		Click("inGameMenuOptionsBack");
		Assert.Equal(0, Z("In-GameMenuBackground"));

		// The container clock stops while paused.
		Host.Wait(20);
		// Hard level 0 needs between 4 and 5 seconds of play for the first cube. The 2 seconds
		// before the pause plus 1 after make 3, so no cube yet; 2 more make 5, so one cube.
		Click("InGameMenuResumeGame");
		Assert.Equal(30, Z("In-GameMenuBackground"));
		Host.Wait(1);
		Assert.Equal(0, SlotCubes());
		Host.Wait(2);
		Assert.Equal(1, SlotCubes());

		Click("In-GameMenuButton");
		Click("InGameMenuQuit");
		Assert.Equal(0, Z("In-GameMenuQuitBackground"));
		Click("InGameMenuQuitCancel");
		Assert.Equal(0, Z("In-GameMenuBackground"));
		// Quit asks first: Cancel returns to the pause panel, and confirming loads the main menu
		// with gameState back at GAMEPLAY.
		Click("InGameMenuQuit");
		Click("InGameMenuQuitQuit");
		Assert.True(Exists("Main Menu"));
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
	}

	[Fact]
	public void WinningSavesTheScoreUnlocksAndPlaysTheNextLevel()
	{
		ToGame();
		// ClearTable picks all nine triples while Watch's cube stays in its slot; the expected
		// 2680 is 20 below nine triples at 300.
		Click("Watch");
		ClearTable();
		Assert.Equal("SUCCESS", GameLoop.inGameMenuState);
		Assert.Equal(0, Z("Success"));
		Assert.Equal(2680, PlayerPrefs.GetInt("LevelHSEasy0"));
		// Winning moves UnlockedLevel and SelectedLevel on to the next level;
		// ALowerScoreKeepsTheHighScore shows that a higher unlock is not lowered.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(0, SlotCubes());
		Assert.Equal("Next Level", Text("SuccessNextLevel"));
		// Ten seconds on the Success panel bring no container cubes, and Next Level starts level 1
		// with a fresh table and score.
		Host.Wait(10);
		Click("SuccessNextLevel");
		Assert.Equal(0, SlotCubes());
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
		Assert.Equal(30, Z("Success"));
		Assert.Equal(1, GameLoop.curLevel);
		Assert.Equal(27, Table().Count);
		Assert.Equal(0, GameLoop.score);
		Click("SuccessQuit");
		Assert.True(Exists("Main Menu"));
	}

	[Fact]
	public void ALowerScoreKeepsTheHighScore()
	{
		ToGame("Normal", 3);
		// These prefs are set after ToGame, so they are in place when the level ends: the 5000
		// high score and the unlock at 9 stay, while SelectedLevel still moves on to 4.
		PlayerPrefs.SetInt("LevelHSNormal3", 5000);
		PlayerPrefs.SetInt("UnlockedLevel", 9);
		ClearTable();
		Assert.Equal(5000, PlayerPrefs.GetInt("LevelHSNormal3"));
		Assert.Equal(9, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void TheLastLevelEndsOnItsOwnPanel()
	{
		// Level 44 is the last level. Clearing it shows LastLevel instead of Success, keeps
		// UnlockedLevel at 44 and saves 2700, which is nine triples at 300.
		ToGame("Easy", 44);
		ClearTable();
		Assert.Equal("LASTLEVELDONE", GameLoop.inGameMenuState);
		Assert.Equal(0, Z("LastLevel"));
		Assert.Equal(30, Z("Success"));
		Assert.Equal(44, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(2700, PlayerPrefs.GetInt("LevelHSEasy44"));
		Click("LastLevelQuit");
		Assert.True(Exists("Main Menu"));
	}

	[Fact]
	public void ALostLevelCanBeTriedAgainOrLeft()
	{
		ToGame("Hard");
		var triple = OnTable(Table()[0].name);
		// With one triple removed, 11 Watch clicks fill all ten slots and then overflow, which
		// loses the level.
		triple.ForEach(Pick);
		for (int i = 0; i < 11; i++) Click("Watch");
		Host.Wait(0.1f);
		Assert.Equal(0, Z("Failed"));
		// Try Again restarts the same level with a full table, empty slots and a score of 0.
		Click("FailedTryAgain");
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
		Assert.Equal(30, Z("Failed"));
		Assert.Equal(27, Table().Count);
		Assert.Equal(0, SlotCubes());
		Assert.All(Enumerable.Range(0, 10), i => Assert.Null(Slot.slots[i]));
		Assert.Equal(0, GameLoop.score);
		Click("FailedQuit");
		Assert.True(Exists("Main Menu"));
	}

	[Fact]
	public void FpsLabelShowsTheRate()
	{
		ToGame();
		// After one second of frames the FPS label shows the rate with two decimals.
		Host.Wait(1);
		Assert.Equal("60.00", Host.Find("FPS").GetComponent<GUIText>().text);
	}
}
