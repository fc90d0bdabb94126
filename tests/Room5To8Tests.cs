// Jobs 18 to 21: rooms 5 to 8 and their close-ups, played by taps in a game continued in room 5.
using UnityEngine;
using Xunit;

public class Room5To8Tests : World
{
	[Fact]
	public void Room5PowderCode385StarPlatesCaneKey25BottleAndRing()
	{
		UserData.SetInt("nowStageNumber", 2);
		StartGame(game =>
		{
			foreach (string plate in new[] { "DetailPlateLeft", "DetailPlateRight" })
			{
				// Each plate close-up's Star is dimmed to alpha 0.3 before play, so the later
				// check for alpha 1 shows that a tap with item 28 raised it.
				Host.Find(Host.Find(game, plate), "Star").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.3f);
			}
		});
		// These six items fill the first six bag slots in this order. Four of them are spent
		// below, which shapes the bag checked at the end.
		Give(18, 28, 19, 25, 20, 16);
		Assert.Equal(5, Room());

		// The box close-up opens with JewelRed hidden. The jewel appears only after the code is
		// solved.
		Tap("BoxRight");
		Assert.False(Shown("JewelRed"));
		Tap("Base");
		Assert.Equal("何か書いてあるようだが読めない", Text());
		// Tapping Base reveals Paint and plays flash only when item 18 is selected. Without it,
		// the same tap just shows the text line above.
		Select(18);
		Tap("Base");
		Assert.True(Shown("Paint"));
		Assert.Equal("flash", Sounds());
		// Each plate starts at 0 and moves up one digit per tap, so 3, 8 and 5 taps set the code
		// 3-8-5. Plate2's sprite name confirms that 8 taps land on Number8.
		Taps("Plate1", 3);
		Taps("Plate2", 8);
		Taps("Plate3", 5);
		Assert.Equal("DetailRedCharacterQuest_Number8", Go("Plate2").GetComponent<SpriteRenderer>().sprite.name);
		// A correct code opens the base and hides ButtonOK, so the code cannot be submitted again.
		Tap("ButtonOK");
		Assert.Equal("正解にゃ", Text());
		Assert.True(Shown("OpenBase"));
		Assert.False(Shown("ButtonOK"));
		Tap("JewelRed");
		Assert.Equal("赤水晶を手に入れた！", Text());
		Assert.False(Shown("JewelRed"));
		TapIn("DetailBoxQuest(Clone)", "ButtonBatsu");

		// Item 28 stays selected for both plates. It is not spent, which is why it still leads the
		// bag at the end.
		Select(28);
		foreach (string plate in new[] { "PlateLeft", "PlateRight" })
		{
			Tap(plate);
			Tap("Star");
			Assert.Equal(1f, In("Detail" + plate + "(Clone)", "Star").GetComponent<SpriteRenderer>().color.a);
			TapIn("Detail" + plate + "(Clone)", "ButtonBatsu");
		}

		// The web cannot be reached until item 19 is selected.
		Tap("SpiderNet1");
		Assert.Equal("高くて手が届かない", Text());
		Select(19);
		Tap("SpiderNet1");
		Assert.Equal("蜘蛛の巣が壊れた", Text());
		// The animation hooks are driven by SendMessage. While StartAnimation is in effect, the
		// jewel tap is ignored and item 22 is not added. After EndAnimation, the same tap takes it
		// and hides both the jewel and the net.
		GameObject jewel = GameObject.Find("JewelBlue1");
		jewel.SendMessage("StartAnimation");
		Tap("JewelBlue1");
		Assert.DoesNotContain(22, Bag());
		jewel.SendMessage("EndAnimation");
		Tap("JewelBlue1");
		Assert.Equal("青水晶を手に入れた！", Text());
		Assert.False(Shown("JewelBlue1"));
		Assert.False(Shown("SpiderNet1"));

		// While the prison door is shut, PrisonBase opens no statue close-up.
		Tap("PrisonBase");
		Assert.False(Shown("DetailStatue(Clone)"));
		// Item 16 is refused. Item 25 unlocks the door with key_open, but the closed sprite stays
		// until one more tap swaps in the open door.
		Select(16);
		Tap("PrisonDoorClose");
		Assert.Equal("ここの鍵ではないようだ", Text());
		Select(25);
		Tap("PrisonDoorClose");
		Assert.Equal("鍵が開いた", Text());
		Assert.EndsWith("key_open", Sounds());
		Assert.True(Shown("PrisonDoorClose"));
		Tap("PrisonDoorClose");
		Assert.True(Shown("PrisonDoorOpen"));
		Assert.False(Shown("PrisonDoorClose"));

		// With the door open, PrisonBase opens the statue close-up. Item 20 used on Water yields
		// an item, and Ring2 is taken and gone once the close-up shuts.
		Tap("PrisonBase");
		Select(20);
		Tap("Water");
		Assert.Equal("聖水を手に入れた", Text());
		TapIn("DetailStatue(Clone)", "Ring2");
		Assert.Equal("星の指輪を手に入れた", Text());
		TapIn("DetailStatue(Clone)", "ButtonBatsu");
		Assert.False(Shown("Ring2"));
		// Bag trace: 18, 19, 25 and 20 were spent and the gaps closed, leaving 28 and 16 in their
		// given order. The gains follow in pick-up order: 23 (JewelRed), 22 (JewelBlue1), 26
		// (Water) and 27 (Ring2). The last two slots stay 0.
		Assert.Equal(new[] { 28, 16, 23, 22, 26, 27, 0, 0 }, Bag());
	}

	[Fact]
	public void BoxCodeNeedsThePowderWrapsNineToOneIsKeptAndResetsOnAWrongTry()
	{
		UserData.SetInt("nowStageNumber", 2);
		StartGame();
		Give(18);

		// Until item 18 has been used on Base, ButtonOK does nothing and no text appears.
		Tap("BoxRight");
		Tap("ButtonOK");
		Assert.False(Shown("TextArea"));
		Select(18);
		Tap("Base");
		// Ten taps from 0 run 1 through 9 and then wrap to 1, not 0. Reopening the close-up shows
		// that the digit was kept.
		Taps("Plate1", 10);
		TapIn("DetailBoxQuest(Clone)", "ButtonBatsu");
		Tap("BoxRight");
		Assert.Equal("DetailRedCharacterQuest_Number1", Go("Plate1").GetComponent<SpriteRenderer>().sprite.name);
		// A wrong code shows the miss line, sets Plate1's sprite back to 0 and writes 0 to plate
		// 1's saved answer.
		Tap("ButtonOK");
		Assert.Equal("ハズレにゃ", Text());
		Assert.Equal("DetailRedCharacterQuest_Number0", Go("Plate1").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0, UserData.GetWoodBoxQuestAnswer(1));

		// After the reset, the correct code still works from the zeroed plates.
		Taps("Plate1", 3);
		Taps("Plate2", 8);
		Taps("Plate3", 5);
		Tap("ButtonOK");
		Assert.Equal("正解にゃ", Text());
	}

	[Fact]
	public void Room6ButtonAndPanels3125ClearTheDoorThatLeadsToRoom8()
	{
		UserData.SetInt("nowStageNumber", 2);
		StartGame();
		Give(17);

		// ArrowRight from room 5 leads to room 6, where the L and R arrows are shown.
		Tap("ArrowRight");
		Assert.Equal(6, Room());
		Assert.Equal("LR", Arrows());
		// The door close-up lacks Panel2 until item 17 is used on Hole. Using it shows Panel2,
		// hides Hole and plays mono_in.
		Tap("Door");
		Assert.False(Shown("Panel2"));
		Select(17);
		Tap("Hole");
		Assert.True(Shown("Panel2"));
		Assert.False(Shown("Hole"));
		Assert.Equal("mono_in", Sounds());
		// Panels start at answer 1 and 0 degrees, and each tap adds 1 and turns -45 degrees.
		// Panel1 with two taps reaches 3 at -90, Panel2 stays 1, Panel3 reaches 2 and Panel4
		// reaches 5, giving 3-1-2-5.
		Taps("Panel1", 2);
		Tap("Panel3");
		Taps("Panel4", 4);
		Assert.Equal(-90f, Go("Panel1").transform.eulerAngles.z);
		// The first OK checks the code and sets DoorQuestClear. The second closes the close-up and
		// shows DoorQuest2, and item 17 has been spent, so the bag is empty.
		Tap("ButtonOK");
		Assert.Equal("正解にゃ", Text());
		Assert.True(UserData.GetFlag("DoorQuestClear"));
		Tap("ButtonOK");
		Assert.False(Shown("DetailDoorQuest(Clone)"));
		Assert.True(Shown("DoorQuest2"));
		Assert.Equal(new int[8], Bag());

		// Once the puzzle is cleared, the door leads to room 8, which shows only arrow B.
		Tap("Door");
		Assert.Equal(8, Room());
		Assert.Equal("B", Arrows());
	}

	[Fact]
	public void DoorPanelsTurnOnlyWithTheButtonWrapEightToOneAndResetOnAWrongTry()
	{
		UserData.SetInt("nowStageNumber", 2);
		StartGame();
		Give(17);

		Tap("ArrowRight");
		Tap("Door");
		// Before Hole is filled, Panel1 does not turn and ButtonOK gives no text and no sound.
		Tap("Panel1");
		Tap("ButtonOK");
		Assert.Equal(0f, Go("Panel1").transform.eulerAngles.z);
		Assert.False(Shown("TextArea"));
		Assert.Equal("", Sounds());

		Select(17);
		Tap("Hole");
		// Nine taps from 1 climb to 8, wrap to 1 and land on 2, at -45 degrees.
		Taps("Panel1", 9);
		Assert.Equal(2, UserData.GetDoorQuestAnswer(1));
		Assert.Equal(-45f, Go("Panel1").transform.eulerAngles.z);
		// A wrong try sets Panel1 back to 0 degrees and saved answer 1, and DoorQuestClear stays
		// unset.
		Tap("ButtonOK");
		Assert.Equal("ハズレにゃ", Text());
		Assert.Equal(0f, Go("Panel1").transform.eulerAngles.z);
		Assert.Equal(1, UserData.GetDoorQuestAnswer(1));
		Assert.False(UserData.GetFlag("DoorQuestClear"));
	}

	[Fact]
	public void Room7CageFreesTheFairyWallHoleButtonSkullKeyAndJewelsOpenTheFloorHole()
	{
		UserData.SetInt("nowStageNumber", 2);
		StartGame();

		// Two right taps from room 5 reach room 7, which shows only arrow L.
		Taps("ArrowRight", 2);
		Assert.Equal(7, Room());
		Assert.Equal("L", Arrows());
		// The wall hole close-up does not open before the cage is solved.
		Tap("WallHoleCollider");
		Assert.False(Shown("DetailWallHole(Clone)"));
		Tap("CageDoorClose");
		// The cage code is the five presses 1, 3, 4, 2, 3. The second OK closes the close-up and
		// shows the open cage door.
		foreach (int button in new[] { 1, 3, 4, 2, 3 }) { Tap("Button" + button); }
		Tap("ButtonOK");
		Assert.Equal("正解にゃ", Text());
		Tap("ButtonOK");
		Assert.True(Shown("CageDoorOpen"));
		// Driving the fairy's hooks by hand sets MoveFairy at the end, before the wall hole
		// close-up is opened below.
		GameObject fairy = GameObject.Find("Fairy");
		fairy.SendMessage("StartAnimation");
		fairy.SendMessage("EndAnimation");
		Assert.True(UserData.GetFlag("MoveFairy"));

		Tap("WallHoleCollider");
		TapIn("DetailWallHole(Clone)", "Fairy");
		Assert.Equal("何かを伝えたいようだ", Text());
		// Block and then Hole give an item and hide Button. After that the fairy's line changes,
		// and on close WallHole shows with the fairy at x 300.
		Tap("Block");
		Tap("Hole");
		Assert.Equal("これは何だろう？", Text());
		Assert.False(Shown("Button"));
		ClosePopup();
		TapIn("DetailWallHole(Clone)", "Fairy");
		Assert.Equal("感謝しているようだ", Text());
		TapIn("DetailWallHole(Clone)", "ButtonBatsu");
		Assert.True(Shown("WallHole"));
		Assert.Equal(300f, fairy.transform.localPosition.x);

		// Key cannot be taken while the skull is down. The first Front1 tap raises Skull1 to y
		// 150, the second reveals Back1, and Key then yields an item.
		Tap("Skull");
		Tap("Key");
		Assert.True(Shown("Key"));
		Tap("Front1");
		Assert.Equal(150f, Go("Skull1").transform.localPosition.y);
		Tap("Front1");
		Assert.True(Shown("Back1"));
		Tap("Key");
		Assert.Equal("鍵を手に入れた", Text());
		ClosePopup();
		TapIn("DetailSkull(Clone)", "ButtonBatsu");

		Tap("MonumentText");
		TapIn("DetailMonumentText(Clone)", "ButtonBatsu");
		// Items 21, 22 and 23 are placed one at a time. After the third, the base line appears and
		// all three jewels plus Shine show in the close-up and, once it is closed, in the room.
		Give(21, 22, 23);
		Tap("MonumentBase");
		foreach (int jewel in new[] { 21, 22, 23 })
		{
			Select(jewel);
			Tap("JewelCollider");
		}
		Assert.Equal("台座が！！", Text());
		Assert.True(Shown("Green2") && Shown("Blue2") && Shown("Red2") && Shown("Shine"));
		TapIn("DetailMonument(Clone)", "ButtonBatsu");
		Assert.True(Shown("MonumentShine") && Shown("MonumentGreen2") && Shown("MonumentBlue2") && Shown("MonumentRed2"));
		Assert.EndsWith("mono_in mono_in ground_rumble pyoko", Sounds());
		// Bag trace: Hole gave 17 and Key gave 16. The three given jewels were spent, so only 17
		// and 16 remain.
		Assert.Equal(new[] { 17, 16, 0, 0, 0, 0, 0, 0 }, Bag());
		Tap("FloorHole");
		Assert.Equal(9, Room());
	}

	[Fact]
	public void Room8KeyOpensTheBoxCaneBottleGears324GiveTheGreenJewelRingFreesThePlate()
	{
		UserData.SetInt("nowStageNumber", 2);
		// These preset flags let the door lead straight to room 8 and make its gear buttons
		// answer.
		UserData.SetFlag("DoorQuestClear");
		UserData.SetFlag("UseItemButton");
		StartGame();
		Give(16, 27);

		Tap("ArrowRight");
		Tap("Door");
		// Box1 stays locked until item 16 is used. The key is not spent here, so 16 stays first in
		// the bag.
		Tap("Box1");
		Assert.Equal("鍵がかかっているようだ", Text());
		Select(16);
		Tap("Box1");
		Assert.Equal("key_open", Sounds());
		Tap("Box2");
		Assert.Equal("魔法の粉を手に入れた", Text());
		Assert.True(Shown("Box3"));
		ClosePopup();

		// Cane and Bottle each give an item and are then gone from the wood box close-up.
		Tap("WoodBox");
		TapIn("DetailWoodBox(Clone)", "Cane");
		ClosePopup();
		TapIn("DetailWoodBox(Clone)", "Bottle");
		Assert.Equal("瓶を手に入れた", Text());
		ClosePopup();
		TapIn("DetailWoodBox(Clone)", "ButtonBatsu");
		Assert.False(Shown("Bottle"));

		Tap("CircleQuest");
		// JewelGreen cannot be taken before the gears are solved.
		Tap("JewelGreen");
		Assert.DoesNotContain(21, Bag());
		// Gears start at 1, and each press adds 1, wrapping 4 to 1. Two presses set Gear1 to 3,
		// one sets Gear2 to 2 and three set Gear3 to 4. The last press solves 3-2-4 with no OK and
		// lowers Gear3 to y -125.
		Taps("Button1", 2);
		Tap("Button2");
		Taps("Button3", 3);
		Assert.Equal("正解にゃ", Text());
		Assert.Equal(-125f, Go("Gear3").transform.localPosition.y);
		Tap("JewelGreen");
		Assert.Equal("緑水晶を手に入れた！", Text());
		ClosePopup();
		TapIn("DetailCircleQuest(Clone)", "ButtonBatsu");
		Assert.True(Shown("CircleQuest4"));

		// Plate1 cannot be taken until item 27 is used on Ring1. That use tilts Plate1 to -10
		// degrees and lets it be taken.
		Tap("MonumentBase");
		TapIn("DetailMonument2(Clone)", "Plate1");
		Assert.DoesNotContain(28, Bag());
		Select(27);
		TapIn("DetailMonument2(Clone)", "Ring1");
		Assert.Equal("石碑が反応した！", Text());
		Assert.Equal(-10f, In("DetailMonument2(Clone)", "Plate1").transform.eulerAngles.z);
		TapIn("DetailMonument2(Clone)", "Plate1");
		Assert.Equal("星の石板を手に入れた", Text());
		ClosePopup();
		TapIn("DetailMonument2(Clone)", "ButtonBatsu");
		Assert.True(Shown("Ring2") && Shown("Plate2"));
		// Bag trace: 16 and 27 were given. The gains came as 18 (Box2), 19 (Cane), 20 (Bottle), 21
		// (JewelGreen) and 28 (Plate1), and spending 27 closed its slot.
		Assert.Equal(new[] { 16, 18, 19, 20, 21, 28, 0, 0 }, Bag());
	}
}
