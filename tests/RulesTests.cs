// Jobs 23, 24 and 26 (room 10, game over, saved progress), then the rules the puzzles rest on:
// the cage's five presses, the gears' wrap, the skull counters, saved panel positions and the
// lightning puzzle's reset.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RulesTests : World
{
	/// <summary>From room 5 (stage 2 saved) through rooms 6 and 7 to the room given, 9 or 10.</summary>
	private void StartInRoom(int room)
	{
		// The two preset flags let FloorHole and Way lead onward, as the room 10 tests confirm. A
		// room of 7 stops after the two arrows and 9 stops after FloorHole. Any other value also
		// taps Way.
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetFlag("JewelAllSet");
		UserData.SetFlag("UseItemWater");
		StartGame();
		Tap("ArrowRight");
		Tap("ArrowRight");
		if (room == 7) { return; }
		Tap("FloorHole");
		if (room == 9) { return; }
		Tap("Way");
	}

	private static void Press(params int[] buttons)
	{
		// Taps the lightning buttons inside the close-up in the order given.
		foreach (int button in buttons) { TapIn("DetailLightningQuest(Clone)", "Button" + button); }
	}

	private static float Angle(string parent, string name)
	{
		// Reads the z rotation of a child inside the named close-up.
		return In(parent, name).transform.eulerAngles.z;
	}

	[Fact]
	public void LightningOrderOpensTheEscapeDoorThatEndsTheGameInTheMangaScene()
	{
		StartInRoom(10);

		Assert.Equal(10, Room());
		Assert.Equal("B", Arrows());
		// Each statue stand opens its own close-up, and the door stays shut before the lightning
		// puzzle is solved.
		Tap("StatueStandLeft");
		Assert.True(Shown("DetailStatueLeft(Clone)"));
		TapIn("DetailStatueLeft(Clone)", "ButtonBatsu");
		Tap("StatueStandRight");
		Assert.True(Shown("DetailStatueRight(Clone)"));
		TapIn("DetailStatueRight(Clone)", "ButtonBatsu");
		Assert.False(Shown("DetailStatueRight(Clone)"));
		Tap("DoorClose");
		Assert.False(Shown("DoorOpen"));

		Tap("LightningQuest");
		// The eighth press of the right order clears the puzzle at once. It sets the flag, shows
		// the dragon line, closes the close-up and hides QuestClearBefore and WhiteCat.
		Press(1, 2, 4, 8, 6, 3, 7, 5);
		Assert.True(UserData.GetFlag("LightningQuestClear"));
		Assert.Equal("ドラゴンが叫んだ", Text());
		Assert.False(Shown("DetailLightningQuest(Clone)"));
		Assert.False(Shown("QuestClearBefore"));
		Assert.False(Shown("WhiteCat"));

		// The door now opens, with door_open after the Dragon sound. Tapping the open door sets
		// GameClear and loads MangaScene showing Ending, not Opening.
		Tap("DoorClose");
		Assert.True(Shown("DoorOpen"));
		Assert.EndsWith("Dragon door_open", Sounds());
		Tap("DoorOpen");
		Assert.True(UserData.GetFlag("GameClear"));
		Assert.Equal("MangaScene", SceneManager.GetActiveScene().name);
		Assert.True(Shown("Ending"));
		Assert.False(Shown("Opening"));
	}

	[Fact]
	public void GameOverEventsLockPlayStupidClearTheFlagsAndLoadTheMovieAdScene()
	{
		UserData.SetFlag("OnClickSwitch");
		UserData.SetFlag("GetItemSkull");
		// GameOverAnimation is added to the game root so that its animation hooks can be sent
		// directly.
		StartGame(game => Host.Make<GameOverAnimationController>(game, "GameOverAnimation"));
		GameObject gameOver = GameObject.Find("GameOverAnimation");

		// StartAnimation sets UserData.isAnimation and EndAnimation clears it. SetSoundStupid
		// plays stupid in between.
		gameOver.SendMessage("StartAnimation");
		Assert.True(UserData.isAnimation);
		gameOver.SendMessage("SetSoundStupid");
		Assert.Equal("stupid", Sounds());
		gameOver.SendMessage("EndAnimation");
		Assert.False(UserData.isAnimation);

		gameOver.SendMessage("StartAnimation");
		// ChangeSceneGameOver clears isAnimation on its own, clears OnClickSwitch and
		// GetItemSkull, and loads MovieAdBeforeScene.
		gameOver.SendMessage("ChangeSceneGameOver");
		Assert.False(UserData.isAnimation);
		Assert.False(UserData.GetFlag("OnClickSwitch"));
		Assert.False(UserData.GetFlag("GetItemSkull"));
		Assert.Equal("MovieAdBeforeScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SavedProgressReadsBackWhatWasWrittenEachUnderItsOwnKey()
	{
		// Flags read false until set. SetFlag with false clears one without touching the others.
		Assert.False(UserData.GetFlag("GameClear"));
		UserData.SetFlag("GameClear");
		UserData.SetFlag("TutorialFinish");
		UserData.SetFlag("TutorialFinish", false);
		Assert.True(UserData.GetFlag("GameClear"));
		Assert.False(UserData.GetFlag("TutorialFinish"));

		UserData.SetInt("nowStageNumber", 2);
		Assert.Equal(2, UserData.GetInt("nowStageNumber"));
		// Slots are numbered 1 to 8 and unset slots read 0, so slot 8 comes last in Bag.
		UserData.SetItemNumber(1, 16);
		UserData.SetItemNumber(8, 25);
		Assert.Equal(new[] { 16, 0, 0, 0, 0, 0, 0, 25 }, Bag());

		// Each puzzle keeps its answers under its own key, so seven distinct values come back
		// unmixed. An unwritten index reads 0.
		UserData.SetArchQuestAnswer(1, 2);
		UserData.SetRedCharacterQuestAnswer(1, 8);
		UserData.SetStairsQuestAnswer(1, 3);
		UserData.SetDoorQuestAnswer(1, 5);
		UserData.SetCircleQuestAnswer(1, 4);
		UserData.SetWoodBoxQuestAnswer(1, 6);
		UserData.SetLightningQuestAnswer(1, 7);
		Assert.Equal(new[] { 2, 8, 3, 5, 4, 6, 7 }, new[] { UserData.GetArchQuestAnswer(1), UserData.GetRedCharacterQuestAnswer(1),
			UserData.GetStairsQuestAnswer(1), UserData.GetDoorQuestAnswer(1), UserData.GetCircleQuestAnswer(1), UserData.GetWoodBoxQuestAnswer(1),
			UserData.GetLightningQuestAnswer(1) });
		Assert.Equal(0, UserData.GetArchQuestAnswer(2));

		// The play count starts at 0, and each SetPlayCount adds one.
		Assert.Equal(0, UserData.GetPlayCount());
		UserData.SetPlayCount();
		UserData.SetPlayCount();
		Assert.Equal(2, UserData.GetPlayCount());

		Assert.False(UserData.IsGetNoReviewPopup());
		UserData.SetGetNoReviewPopup();
		Assert.True(UserData.IsGetNoReviewPopup());
	}

	[Fact]
	public void CageCountsFivePressesASixthSpoilsTheTryAndReopeningStartsOver()
	{
		StartInRoom(7);

		Tap("CageDoorClose");
		// Presses after the fifth are still taken. A sixth press of 3 turns the right five presses
		// into a miss.
		foreach (int button in new[] { 1, 3, 4, 2, 3, 3 }) { TapIn("DetailCageQuest(Clone)", "Button" + button); }
		TapIn("DetailCageQuest(Clone)", "ButtonOK");
		Assert.Equal("ハズレにゃ", Text());
		Assert.False(UserData.GetFlag("CageQuestClear"));

		// A press made before closing is dropped, so reopening starts from zero presses.
		TapIn("DetailCageQuest(Clone)", "Button1");
		TapIn("DetailCageQuest(Clone)", "ButtonBatsu");
		Tap("CageDoorClose");
		foreach (int button in new[] { 1, 3, 4, 2, 3 }) { TapIn("DetailCageQuest(Clone)", "Button" + button); }
		TapIn("DetailCageQuest(Clone)", "ButtonOK");
		Assert.Equal("正解にゃ", Text());
		Assert.True(UserData.GetFlag("CageQuestClear"));
	}

	[Fact]
	public void GearsTurnAQuarterAndWrapFrom4To1()
	{
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetFlag("DoorQuestClear");
		UserData.SetFlag("UseItemButton");
		StartGame();
		Tap("ArrowRight");
		Tap("Door");
		Tap("CircleQuest");

		float[] angles = new float[4];
		// Each Button1 press turns Gear1 another -90 degrees. The fourth press wraps answer 4 to 1
		// and the angle back to 0, so the puzzle is not cleared.
		for (int i = 0; i < 4; i++)
		{
			TapIn("DetailCircleQuest(Clone)", "Button1");
			angles[i] = Angle("DetailCircleQuest(Clone)", "Gear1");
		}
		Assert.Equal(new float[] { -90, -180, -270, 0 }, angles);
		Assert.Equal(1, UserData.GetCircleQuestAnswer(1));
		Assert.False(UserData.GetFlag("CircleQuestClear"));
	}

	[Fact]
	public void SkullCountersStartOverOnEachVisitToRoom7()
	{
		StartInRoom(7);

		Tap("Skull");
		// The first Front1 tap lifts Skull1 to y 150, and the second shows Back1.
		Tap("Front1");
		Assert.Equal(150, GameObject.Find("Skull1").transform.localPosition.y);
		Tap("Front1");
		Assert.True(Shown("Back1"));
		TapIn("DetailSkull(Clone)", "ButtonBatsu");
		// Leaving and re-entering room 7 resets the skull. Back1 is hidden and Key cannot be taken
		// until one Front1 tap, after which item 16 lands in slot 1.
		Tap("ArrowLeft");
		Tap("ArrowRight");

		Tap("Skull");
		Assert.False(Shown("Back1"));
		Tap("Key");
		Assert.Equal(0, Bag()[0]);
		Tap("Front1");
		Assert.True(Shown("Front1"));
		Tap("Key");
		Assert.Equal(16, Bag()[0]);
		// The next Front1 tap hides Front1 and shows Back1, as the second tap did on the first
		// visit.
		Tap("Front1");
		Assert.False(Shown("Front1"));
		Assert.True(Shown("Back1"));
	}

	[Fact]
	public void DoorPanelsAndGearsComeBackAtTheirSavedPositionsAndCountThere()
	{
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetFlag("UseItemButton");
		// A saved answer n gives an angle of -(n-1) times 45 for panels and -(n-1) times 90 for
		// gears. Panel answers 3 and 4 give -90 and -135, and gear answers 3, 2, 3 give -180, -90,
		// -180.
		int[] door = { 3, 1, 2, 4 };
		for (int i = 1; i <= 4; i++) { UserData.SetDoorQuestAnswer(i, door[i - 1]); }
		int[] gears = { 3, 2, 3 };
		for (int i = 1; i <= 3; i++) { UserData.SetCircleQuestAnswer(i, gears[i - 1]); }
		StartGame();
		Tap("ArrowRight");

		Tap("Door");
		Assert.Equal(-90, Angle("DetailDoorQuest(Clone)", "Panel1"));
		Assert.Equal(-135, Angle("DetailDoorQuest(Clone)", "Panel4"));
		// One tap takes Panel4 to 5 at -180, and reopening shows it was saved. With 3-1-2-5 in
		// place, OK clears the puzzle.
		TapIn("DetailDoorQuest(Clone)", "Panel4");
		TapIn("DetailDoorQuest(Clone)", "ButtonBatsu");
		Tap("Door");
		Assert.Equal(-180, Angle("DetailDoorQuest(Clone)", "Panel4"));
		TapIn("DetailDoorQuest(Clone)", "ButtonOK");
		Assert.Equal("正解にゃ", Text());
		Assert.True(UserData.GetFlag("DoorQuestClear"));

		TapIn("DetailDoorQuest(Clone)", "ButtonBatsu");
		Tap("Door");
		Tap("CircleQuest");
		Assert.Equal(new float[] { -180, -90, -180 }, new[] { Angle("DetailCircleQuest(Clone)", "Gear1"), Angle("DetailCircleQuest(Clone)", "Gear2"),
			Angle("DetailCircleQuest(Clone)", "Gear3") });
		// Button3 takes Gear3 from 3 to 4, completing 3-2-4. That clears the puzzle and lowers
		// Gear3 to y -125 without OK.
		TapIn("DetailCircleQuest(Clone)", "Button3");
		Assert.True(UserData.GetFlag("CircleQuestClear"));
		Assert.Equal(-125, GameObject.Find("Gear3").transform.localPosition.y);
	}

	[Fact]
	public void LightningPressesSurviveReopeningAndAWrongOrderSaysHazureAndResets()
	{
		StartInRoom(10);

		Tap("LightningQuest");
		// Presses survive closing, so button 4 still shows its pushed sprite on reopening.
		Press(1, 2, 4);
		TapIn("DetailLightningQuest(Clone)", "ButtonBatsu");
		Tap("LightningQuest");
		Assert.True(Shown("ButtonPush4"));
		Assert.False(Shown("Button4"));

		// With 7 and 5 swapped, the eighth press ends a wrong try. The miss line plays with
		// hazure, LightningCount and every saved answer return to 0, and every button is unpushed.
		Press(8, 6, 3, 5, 7);
		Assert.Equal("ハズレにゃ", Text());
		Assert.EndsWith("pyoko hazure", Sounds());
		Assert.False(UserData.GetFlag("LightningQuestClear"));
		Assert.Equal(0, UserData.GetInt("LightningCount"));
		for (int i = 1; i <= 8; i++)
		{
			Assert.True(Shown("Button" + i));
			Assert.False(Shown("ButtonPush" + i));
			Assert.Equal(0, UserData.GetLightningQuestAnswer(i));
		}
		// After the reset, the right order still clears the puzzle.
		Press(1, 2, 4, 8, 6, 3, 7, 5);
		Assert.True(UserData.GetFlag("LightningQuestClear"));
	}
}
