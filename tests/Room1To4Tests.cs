// Jobs 14 to 17 (rooms 1 to 4) and the rules of their puzzles, through taps alone after Start.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Room1To4Tests : World
{
	/// <summary>Starts with that bag and walks right to the room.</summary>
	private void Play(int room, params int[] bag)
	{
		// Bag slots are numbered from 1, so bag[0] goes into slot 1.
		for (int i = 0; i < bag.Length; i++) { UserData.SetItemNumber(i + 1, bag[i]); }
		StartGame();
		// Taps right until Room() reaches room; a start already at or past it taps nothing.
		while (Room() < room) { Tap("ArrowRight"); }
	}

	/// <summary>Taps each panel that many times, then OK.</summary>
	private static void Code(params int[] taps)
	{
		// taps needs at least four counts, and Panel i gets taps[i - 1] taps, e.g. Code(8, 4, 6,
		// 3).
		for (int i = 1; i <= 4; i++) { Taps("Panel" + i, taps[i - 1]); }
		Tap("ButtonOK");
	}

	/// <summary>The last digit of each panel's sprite in the close-up, and of each saved answer.</summary>
	private static string Panels(string detail, Func<int, int> saved)
	{
		// Reads only the last character of each sprite name; the result looks like "1003 1003",
		// the four sprite digits, a space, then the four saved answers.
		return string.Concat(Enumerable.Range(1, 4).Select(i => In(detail, "Panel" + i).GetComponent<SpriteRenderer>().sprite.name.Last()))
			+ " " + string.Concat(Enumerable.Range(1, 4).Select(saved));
	}

	private static void Close(string detail)
	{
		TapIn(detail, "ButtonBatsu");
	}

	private static int[] Items(params int[] items)
	{
		int[] bag = new int[8];
		// Pads the result to the eight bag slots with 0 for empty; more than eight items makes
		// CopyTo throw.
		items.CopyTo(bag, 0);
		return bag;
	}

	[Fact]
	public void Room1YellowBallWingHornPurpleBallOrderAndRedBallOnTheLeverOpenTheDoor()
	{
		Play(1, 8, 14);

		Tap("Lever");
		Tap("YellowBall");
		Tap("BallCollider");
		Assert.Equal("レバーは固くて動かない", Text());
		Close("DetailLever(Clone)");

		Tap("PillarQuest");
		Tap("Slime");
		Assert.Equal("プルプルしている。生きているのか？", Text());
		Select(8);
		Tap("Slime");
		Assert.Equal("何かが飛び出てきた", Text());
		Close("DetailPillarQuest(Clone)");
		Assert.True(Shown("Slime"));
		GameObject slime = GameObject.Find("SlimeAnimation");
		// The slime's animation events are sent by hand, and while the animation runs a tap on the
		// lever opens nothing.
		slime.SendMessage("StartAnimation");
		Tap("Lever");
		Assert.False(Shown("DetailLever(Clone)"));
		slime.SendMessage("EndAnimation");
		Assert.True(UserData.GetFlag("EscapeSlime"));
		Tap("ArrowRight");
		// Leaving and coming back redraws room 1 without the slime once EscapeSlime is set.
		Tap("ArrowLeft");
		Assert.False(Shown("Slime"));
		Tap("Horn");
		Assert.Equal("角笛を手に入れた", Text());
		ClosePopup();
		Assert.False(Shown("SlimeAnimation"));

		Tap("PillarQuest");
		Select(14);
		Tap("ButtonHole");
		Assert.Equal(1f, GameObject.Find("Shine").GetComponent<SpriteRenderer>().color.a);
		// Pressing 4, 3, 2, 1 is the answer, and one more tap on Button1 then closes the close-up.
		foreach (int button in new[] { 4, 3, 2, 1 }) { Tap("Button" + button); }
		Assert.Equal("正解にゃ", Text());
		Tap("Button1");
		Assert.False(Shown("DetailPillarQuest(Clone)"));
		Tap("PillarQuest");
		Assert.Equal("赤い玉を手に入れた", Text());
		ClosePopup();
		Assert.True(Shown("PillarQuest5"));

		Tap("Lever");
		Select(15);
		Tap("BallCollider");
		Assert.Equal("ぴったりはまった", Text());
		Tap("RedBall");
		Assert.Equal("扉が開いた", Text());
		Close("DetailLever(Clone)");
		Assert.True(Shown("Lever4"));
		// Only 1 and 9 remain once the balls, the wing and the horn have been used.
		Assert.Equal(Items(1, 9), Bag());
		Tap("DoorOpen");
		Assert.Equal(5, Room());
	}

	[Fact]
	public void Room2RodOnTheVasesOpensTheFloorDoorClothCode8463BookWingAndPaper()
	{
		Play(2, 2, 13);

		Tap("VaseLeft1");
		Assert.Equal("ゲームだとこういった壺は・・・", Text());
		Select(2);
		Tap("VaseLeft1");
		Assert.False(Shown("FloorDoor"));
		Tap("VaseRight1");
		Assert.Equal("壺を割った", Text());
		Tap("FloorDoor");
		Tap("DoorClose");
		Tap("Devil");
		Assert.Equal("悪魔像を手に入れた", Text());
		ClosePopup();
		Assert.False(Shown("Devil"));
		Close("DetailFloorDoor(Clone)");

		Tap("WindowBase");
		Tap("Cloth");
		Assert.Equal("布を手に入れた", Text());
		ClosePopup();
		Select(13);
		Tap("Front");
		Assert.True(Shown("Poster"));
		Close("DetailWindow(Clone)");
		Assert.True(Shown("Window3"));

		Tap("WallQuest");
		Code(8, 4, 6, 3);
		Assert.Equal("正解にゃ", Text());
		Tap("ButtonOK");
		Tap("WallQuest2");
		Assert.Equal("火の魔術書を手に入れた", Text());
		ClosePopup();
		Select(7);
		Tap("VaseIce1");
		Assert.EndsWith("magic_fire", Sounds());
		Tap("VaseIce2");
		Assert.Equal("羽ぼうきを手に入れた", Text());
		ClosePopup();
		Assert.True(Shown("VaseIce3"));
		Assert.Equal(Items(2, 3, 6, 8), Bag());
	}

	[Fact]
	public void Room3DevilPlacedArchCode2432AndRodOnThePillarGiveTheBallsWhileTheSwordIsOutOfReach()
	{
		Play(3, 3, 2);

		Tap("Sword1");
		Assert.Equal("手が届かない", Text());
		Assert.False(Shown("Sword2"));
		Tap("ArchPanel");
		Tap("QuestBase");
		Assert.False(Shown("DetailArchQuest(Clone)"));
		Select(3);
		Tap("DevilRight");
		Assert.Equal("背後から物音がした", Text());
		Assert.Equal(0f, GameObject.Find("QuestPanel1").GetComponent<SpriteRenderer>().color.a);
		Tap("QuestBase");
		// From the arch quest's start of 1111, these taps reach 2432: 1+1, 1+3, 1+2, 1+1.
		Code(1, 3, 2, 1);
		Assert.Equal("正解にゃ", Text());
		Tap("BallYellow");
		Assert.Equal("黄色い玉を手に入れた", Text());
		ClosePopup();
		Close("DetailArchPanel(Clone)");
		Assert.True(Shown("ArchQuest4"));

		Select(2);
		Tap("Pillar1");
		Assert.EndsWith("explosion", Sounds());
		Tap("Rod1");
		Assert.Equal("赤い玉を手に入れた", Text());
		Assert.True(Shown("Rod2"));
		Assert.Equal(Items(5, 4), Bag());
	}

	[Fact]
	public void Room3ClothPolishesBothDevilsAndAfterTheHornTheSwordAndTheSmallKeyBoxWithTheAngelPowder()
	{
		// These flags stand in for steps already done, so FireAfter is shown and the devils can be
		// polished.
		foreach (string flag in new[] { "UseItemDevil", "UseItemRedBall", "UseItemHorn" }) { UserData.SetFlag(flag); }
		Play(3, 6, 11);

		Tap("ArchPanel");
		Tap("DevilLeft");
		Select(6);
		Tap("Dirt1");
		Assert.True(Shown("NumberRight"));
		Assert.Equal(Items(6, 11), Bag());
		Close("DetailDevilRight(Clone)");
		Tap("ArchPanel");
		Tap("DevilRight");
		Tap("Dirt1");
		Assert.True(Shown("NumberLeft"));
		// The pyoko sounds are dropped so that only the two polishes are compared, in order.
		Assert.Equal("polishing polishing", Sounds().Replace(" pyoko", ""));
		Assert.Equal(Items(11), Bag());
		Close("DetailDevilLeft(Clone)");

		Assert.False(Shown("Sword1"));
		Tap("Sword2");
		Assert.Equal("鉄の剣を手に入れた", Text());
		Assert.False(Shown("Sword2"));
		Tap("TreasureBox2");
		Assert.Equal("鍵がかかっているようだ", Text());
		Select(11);
		Tap("TreasureBox2");
		Tap("TreasureBox3");
		Assert.Equal("天使の粉を手に入れた", Text());
		Assert.True(Shown("TreasureBox4"));
		Assert.Equal(Items(10, 12), Bag());
	}

	[Fact]
	public void Room4YellowBallsCode3658MirrorSwordAndPowderGiveTheRodPurpleBallKeyAndPaper()
	{
		Play(4, 1, 5, 4, 9, 10, 12);

		Tap("Mirror");
		Assert.Equal("手が届かない", Text());
		Tap("FirstStepBase");
		Select(1);
		Tap("Hole2");
		Assert.Equal("台座が開いた", Text());
		Select(5);
		Tap("Hole3");
		Assert.Equal("台座が！！", Text());
		Close("DetailStairsTop(Clone)");
		Assert.True(Shown("Stairs"));
		Tap("Rod");
		Assert.Equal("こんぼうを手に入れた", Text());

		Tap("Quest1");
		Code(3, 6, 5, 8);
		Assert.Equal("正解にゃ", Text());
		Tap("ButtonOK");
		Tap("Quest2");
		Assert.Equal("紫色の玉を手に入れた", Text());

		Tap("Mirror");
		Select(4);
		Tap("Eye1");
		Assert.Equal("まわりの雰囲気が変わった", Text());
		Select(9);
		Tap("HornCollider");
		Assert.True(Shown("Text2"));
		Close("DetailMirror(Clone)");
		Assert.True(Shown("Mirror3"));

		Select(10);
		Taps("SkullShine4", 3);
		Assert.Equal("ドクロが壊れた", Text());
		Tap("Key1");
		Assert.Equal("小さな鍵を手に入れた", Text());

		Select(12);
		foreach (int skull in new[] { 1, 2, 3 }) { Tap("SkullShine" + skull); }
		Assert.False(Shown("Barrier"));
		Tap("BarrierPoster");
		Assert.Equal("古い紙を手に入れた", Text());
		Assert.Equal(Items(2, 14, 11, 13), Bag());
	}

	[Fact]
	public void WrongCodeShowsHazureAndResetsThePanelsAndTheirSavedAnswers()
	{
		foreach (string flag in new[] { "UseItemWing", "UseItemPurpleBall", "UseItemDevil" }) { UserData.SetFlag(flag); }
		Play(1);

		Tap("PillarQuest");
		foreach (int button in new[] { 4, 3, 1, 2, 4, 3, 2, 1 }) { Tap("Button" + button); }
		Assert.Equal("正解にゃ", Text());
		Assert.EndsWith("hazure pyoko pyoko pyoko pyoko answer", Sounds());
		Close("DetailPillarQuest(Clone)");

		Tap("ArrowRight");
		Tap("WallQuest");
		Taps("Panel1", 10);
		Taps("Panel4", 3);
		Close("DetailRedCharacterQuest(Clone)");
		Tap("WallQuest");
		// Panel states and their saved answers survive closing the close-up.
		Assert.Equal("1003 1003", Panels("DetailRedCharacterQuest(Clone)", UserData.GetRedCharacterQuestAnswer));
		Tap("ButtonOK");
		Assert.Equal("ハズレにゃ", Text());
		Assert.Equal("0000 0000", Panels("DetailRedCharacterQuest(Clone)", UserData.GetRedCharacterQuestAnswer));
		Close("DetailRedCharacterQuest(Clone)");

		Tap("ArrowRight");
		Tap("ArchPanel");
		Tap("QuestBase");
		Assert.Equal("1111 1111", Panels("DetailArchQuest(Clone)", UserData.GetArchQuestAnswer));
		// A wrong arch code resets to 1111, its start, while the other quests reset to 0000.
		Code(1, 4, 2, 0);
		Assert.Equal("ハズレにゃ", Text());
		Assert.Equal("1111 1111", Panels("DetailArchQuest(Clone)", UserData.GetArchQuestAnswer));
		Close("DetailArchQuest(Clone)");

		Tap("ArrowRight");
		Tap("Quest1");
		Code(3, 6, 5, 7);
		Assert.Equal("ハズレにゃ", Text());
		Assert.Equal("0000 0000", Panels("DetailStairsQuest(Clone)", UserData.GetStairsQuestAnswer));
		Assert.False(UserData.GetFlag("StairsQuestClear"));
	}

	[Fact]
	public void SwordCountsExactlyThreeHitsAndTheBarrierBreaksOnlyWithAllThreeSkulls()
	{
		Play(4, 10, 12);

		Tap("SkullShine4");
		Assert.Equal("ドクロは呪われているようだ", Text());
		Select(10);
		Tap("SkullShine1");
		Assert.Equal("何も起こらなかった", Text());
		// Hits count across leaving the room: two here and one after coming back break the skull,
		// for a total of 3. The tap on SkullShine1 does not count.
		Taps("SkullShine4", 2);
		Assert.Equal("攻撃がきいているようだ", Text());
		Tap("ArrowLeft");
		Tap("ArrowRight");
		Tap("SkullShine4");
		Assert.Equal("ドクロが壊れた", Text());
		Assert.Equal(3, UserData.GetInt("UseSwordNumber"));
		Assert.False(Shown("SkullShine4"));
		Assert.Equal(Items(12), Bag());

		Select(12);
		Tap("SkullShine3");
		Tap("SkullShine1");
		Tap("BarrierPoster");
		// With two of the three skulls done the barrier stays, and SkullDark3 is still shown after
		// coming back.
		Assert.True(Shown("Barrier"));
		Assert.Equal(Items(12), Bag());
		Tap("ArrowLeft");
		Tap("ArrowRight");
		Assert.True(Shown("SkullDark3"));
		Tap("SkullShine2");
		Assert.True(UserData.GetFlag("BarrierBreak"));
		Assert.False(Shown("Barrier"));
		Assert.Equal(Items(), Bag());
	}

	[Fact]
	public void ItemsWorkOnlyWhereAndWhenTheyFit()
	{
		Play(2, 2, 4, 5);

		Select(2);
		Tap("VaseIce1");
		Assert.Equal("割れないようだ", Text());
		Select(4);
		Tap("VaseIce1");
		Assert.Equal("氷のようだ", Text());

		Tap("ArrowRight");
		Select(2);
		Tap("Pillar1");
		Assert.Equal("不気味な石柱が立っている", Text());
		Assert.True(Shown("Pillar1"));

		Tap("ArrowRight");
		Tap("FirstStepBase");
		Select(4);
		Tap("Hole2");
		Assert.Equal("うまくはまらない", Text());
		Select(5);
		Tap("Hole3");
		// A ball that does not fit does not mark the first placement.
		Assert.False(UserData.GetFlag("UseItemYellowBall_FirstTime"));
		Assert.Equal(Items(2, 4, 5), Bag());
	}
}
