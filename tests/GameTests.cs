// Jobs 8 to 13 and 22: the game screen that GameManager joins, through taps alone after Start.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : World
{
	[Fact]
	public void FirstGameOpensRoom1WithTheTutorialThatClosesOnTheSecondTap()
	{
		StartGame(tutorialFinish: false);

		Assert.Equal(1, Room());
		Assert.Equal("R", Arrows());
		Tap("PopupTutorial1(Clone)");
		Assert.False(Shown("Tutorial1"));
		Assert.True(Shown("Tutorial2"));
		Assert.False(UserData.GetFlag("TutorialFinish"));
		Tap("PopupTutorial1(Clone)");
		Assert.False(Shown("PopupTutorial1(Clone)"));
		Assert.True(UserData.GetFlag("TutorialFinish"));
	}

	[Fact]
	public void ArrowsAndDoorsMoveBetweenRooms()
	{
		// Flags are set before StartGame so the rooms' Start already reads the doors as open.
		UserData.SetFlag("OnClickLever");
		UserData.SetFlag("DoorQuestClear");
		StartGame();

		Tap("ArrowRight");
		Assert.Equal(2, Room());
		Assert.Equal("LR", Arrows());
		Tap("ArrowLeft");
		Assert.Equal(1, Room());
		Tap("DoorOpen");
		Assert.Equal(5, Room());
		Tap("ArrowRight");
		Assert.Equal(6, Room());
		Tap("Door");
		Assert.Equal(8, Room());
		Assert.Equal("B", Arrows());
		Tap("ArrowBack");
		Assert.Equal(6, Room());
	}

	[Fact]
	public void ContinuedGameStartsInRoom5OnceStage2IsSavedWithTheSavedBag()
	{
		// A saved stage 2 makes the game start in room 5, and the saved slot shows item 19's
		// sprite.
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetItemNumber(1, 19);
		StartGame();

		Assert.Equal(5, Room());
		Assert.Equal("Item_19", Go("Item1").GetComponent<Image>().sprite.name);
		Assert.Null(Go("Item2").GetComponent<Image>().sprite);
	}

	[Fact]
	public void TapTextShowsWithItsSoundAndClosesOnATap()
	{
		StartGame();

		Tap("Lever");
		Assert.True(Shown("DetailLever(Clone)"));
		// No arrows are shown while a close-up is open.
		Assert.Equal("", Arrows());
		Tap("YellowBall");
		Assert.Equal("黄色い玉を手に入れた", Text());
		Assert.Equal("item_get", Sounds());
		Assert.Equal(1, Bag()[0]);
		Tap("TextArea");
		Assert.False(Shown("TextArea"));

		Tap("ButtonBatsu");
		Assert.False(Shown("DetailLever(Clone)"));
		Assert.True(Shown("Lever2"));
		Assert.False(Shown("Lever1"));
		Assert.Equal("R", Arrows());
	}

	[Fact]
	public void ItemIsSelectedByATapShownByASecondAndUsedUpUnlessKept()
	{
		StartGame();
		Give(1, 2, 3);

		Select(2);
		Assert.Equal(2, UserData.selectedItem);
		// The selected slot is tinted differently from the rest, which is compared here through
		// the blue channel.
		Assert.NotEqual(Go("Item1").GetComponent<Image>().color.b, Go("Item2").GetComponent<Image>().color.b);
		// A second tap on the selected item opens its popup with the item's name.
		Select(2);
		Assert.Equal("こんぼう", Text("ItemName"));
		Tap("ButtonBatsu");
		Assert.False(UserData.showPopup);

		Tap("ArrowRight");
		Tap("VaseLeft1");
		Assert.Equal("壺を割った", Text());
		// Breaking the vase does not use up the rod, so the bag is unchanged.
		Assert.Equal(new[] { 1, 2, 3, 0, 0, 0, 0, 0 }, Bag());

		GameObject.Find("GameManager").GetComponent<GameManager>().UseItem();
		// UseItem removes the selected item and closes the gap: 2 leaves and 3 moves into slot 2.
		Assert.Equal(new[] { 1, 3, 0, 0, 0, 0, 0, 0 }, Bag());
		Assert.Equal(0, UserData.selectedItem);
	}

	[Fact]
	public void FullBagOpensItemMaxAndKeepsTheBag()
	{
		StartGame();
		Give(1, 2, 3, 4, 5, 6, 7, 8);

		Tap("Lever");
		Tap("YellowBall");
		Assert.Equal("アイテムがいっぱいで\n入手できません", Text("Text"));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Bag());
		Tap("PopupItemMax(Clone)");
		Assert.False(Shown("PopupItemMax(Clone)"));
	}

	[Fact]
	public void KeyViewedWithTheIronPieceSelectedBecomesKey25()
	{
		StartGame();
		Give(16, 24);

		Select(16);
		Select(16);
		// With 16 open in the popup and 24 selected, tapping the popup's Item combines them into
		// 25.
		Select(24);
		Tap("Item");
		Assert.Equal(new[] { 25, 0, 0, 0, 0, 0, 0, 0 }, Bag());
		Assert.True(UserData.GetFlag("ItemSynthesis25Get"));
		Assert.Equal("鍵を手に入れた", Text());
		Assert.False(Shown("PopupGetItem(Clone)"));
	}

	[Fact]
	public void HintsPageByPageWithTheAnswerBehindARewardedVideo()
	{
		StartGame();

		Tap("ButtonHint");
		Assert.Equal("四角い箱の丸いくぼみ", Text("Title1"));
		Tap("ButtonPrev");
		Assert.Equal("四角い箱の丸いくぼみ", Text("Title1"));
		// Four Next taps take page 1 to page 5, whose only hint is in Title1.
		Taps("ButtonNext", 4);
		Assert.Equal("ドラゴンの謎", Text("Title1"));
		Assert.False(Shown("Title2"));

		Tap("Title1");
		Assert.Equal("左右のドラゴンの台座を調べてみましょう", Text("HintText"));
		Tap("ButtonAnswer");
		Assert.Equal("ただいま見れる動画はありません\n時間をおいてから\n再度お試しください", Text("Text"));
		TapIn("PopupNoMovie(Clone)", "ButtonBatsu");

		// Until this is set no video is available, so NoMovie opened above.
		IronSource.Agent.rewardedVideoAvailable = true;
		Tap("ButtonAnswer");
		TapIn("PopupShowMovie(Clone)", "ButtonShow");
		Assert.False(Shown("PopupShowMovie(Clone)"));
		Assert.False(GameObject.Find("SoundSE").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0f, GameObject.Find("SoundBGM").GetComponent<AudioSource>().volume);
		Assert.StartsWith("「星の石版」を「炎」と「水」", Text("HintText"));
	}

	[Fact]
	public void Room9IronPieceAndHolyWaterOpenTheWayToRoom10()
	{
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetFlag("JewelAllSet");
		StartGame();
		Tap("ArrowRight");
		Tap("ArrowRight");
		// JewelAllSet is what opens the floor hole in room 7.
		Tap("FloorHole");
		Assert.Equal(9, Room());
		Assert.Equal("B", Arrows());
		Tap("ArrowBack");
		Assert.Equal(7, Room());
		Tap("FloorHole");

		Tap("Fire");
		Tap("Iron");
		Assert.Equal(24, Bag()[0]);
		Assert.Equal("鉄の破片を手に入れた", Text());
		ClosePopup();
		TapIn("DetailFire(Clone)", "ButtonBatsu");
		Tap("EvilAura");
		Assert.Equal("邪気が邪魔して進めない", Text());

		// 26 goes in after 24, so once it is used slot 1 still holds 24.
		Give(26);
		Select(26);
		Tap("EvilAura");
		Assert.Equal("邪気が浄化された", Text());
		Assert.EndsWith("holy", Sounds());
		Assert.Equal(new[] { 24, 0, 0, 0, 0, 0, 0, 0 }, Bag());
		Assert.False(Shown("EvilAura"));
		Tap("Way");
		Assert.Equal(10, Room());
		Tap("ArrowBack");
		Assert.Equal(9, Room());
		Assert.False(Shown("EvilAura"));
	}
}
