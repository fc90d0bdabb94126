// The rooms and close-ups of the game scene as a host builds them (room 1 and its lever close-up
// are in Host): each layout with the objects its controller looks up; "-" marks one that starts
// hidden.
using UnityEngine;

public static class Rooms
{
	private static string[] Numbered(string name, int count, params string[] more)
	{
		string[] names = new string[count + more.Length];
		for (int i = 1; i <= count; i++) { names[i - 1] = name + i; }
		more.CopyTo(names, count);
		return names;
	}

	public static void Room1(GameObject game)
	{
		Host.Find(game, "SlimeAnimation").AddComponent<SlimeAnimationController>();
		Host.Layout<DetailPillarQuestController>(game, "DetailPillarQuest", Numbered("Button", 3, "-Button4", "ButtonBatsu", "Slime", "-ButtonHole", "Shine"));
	}

	public static void Room2(GameObject game)
	{
		Host.Layout<Room2Controller>(game, "Room2", "-FloorDoor", "WallQuest", "WindowBase", "VaseLeft1", "VaseRight1", "VaseIce1", "-WallQuest2", "-VaseIce2",
			"-VaseLeft2", "-VaseRight2", "Window1", "-Window2", "-Window3", "WallQuest1", "-WallQuest3", "-VaseIce3");
		Host.Layout<DetailFloorDoorController>(game, "DetailFloorDoor", "ButtonBatsu", "DoorClose", "-Devil", "-DoorOpen");
		Host.Layout<DetailWindowController>(game, "DetailWindow", "ButtonBatsu", "Cloth", "Front", "-Poster");
		Host.Layout<DetailRedCharacterQuestController>(game, "DetailRedCharacterQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
	}

	public static void Room3(GameObject game)
	{
		GameObject room = Host.Layout<Room3Controller>(game, "Room3", "ArchPanel", "Pillar1", "-Pillar2", "-Rod1", "-Rod2", "DevilRight1", "-DevilRight2",
			"-DevilLeft1", "DevilLeft2", "ArchQuest1", "-ArchQuest2", "-ArchQuest3", "-ArchQuest4", "PillarDevilFace", "FireBefore", "-FireAfter");
		// Out of reach ("FireBefore" text) until the horn: the sword and the box are shown with FireAfter.
		Host.Sprites(Host.Find(room, "FireBefore"), "Sword1", "TreasureBox1");
		Host.Sprites(Host.Find(room, "FireAfter"), "Sword2", "TreasureBox2", "-TreasureBox3", "-TreasureBox4");
		Host.Layout<DetailArchPanelController>(game, "DetailArchPanel", "ButtonBatsu", "QuestBase", "-BallYellow", "DevilLeft", "DevilRight", "DevilRight1",
			"-DevilRight2", "-DevilLeft1", "DevilLeft2", "QuestPanel1", "PanelFront");
		Host.Layout<DetailArchQuestController>(game, "DetailArchQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
		Host.Layout<DetailDevilLeftController>(game, "DetailDevilLeft", "ButtonBatsu", "Dirt1", "-Dirt2", "-NumberLeft");
		Host.Layout<DetailDevilRightController>(game, "DetailDevilRight", "ButtonBatsu", "Dirt1", "-Dirt2", "-NumberRight");
	}

	public static void Room4(GameObject game)
	{
		Host.Layout<Room4Controller>(game, "Room4", "Mirror", "Mirror1", "-Mirror2", "-Mirror3", "FirstStepBase", "FirstStep", "-Stairs", "StairsTop",
			"StairsTop1", "-StairsTop2", "Quest1", "-Quest2", "-Quest3", "Door", "-Rod", "SkullShine1", "SkullShine2", "SkullShine3", "SkullShine4",
			"-SkullDark1", "-SkullDark2", "-SkullDark3", "-SkullBreak", "-Key1", "-Key2", "Barrier", "BarrierPoster", "WhiteCat");
		Host.Layout<DetailStairsTopController>(game, "DetailStairsTop", "ButtonBatsu", "Hole2", "Hole3", "Before1", "-Before2", "-Before3", "Before4",
			"-After1", "-After2", "-After3", "-After4");
		Host.Layout<DetailStairsQuestController>(game, "DetailStairsQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
		Host.Layout<DetailMirrorController>(game, "DetailMirror", "ButtonBatsu", "Eye1", "-Eye2", "-Horn", "-HornCollider", "-Text1", "-Text2", "-Still");
	}

	public static void Room5(GameObject game)
	{
		Host.Layout<Room5Controller>(game, "Room5", "BoxRight", "PlateLeft", "PlateRight", "PrisonBase", "SpiderNet1", "JewelBlue1", "PrisonDoorClose",
			"-PrisonDoorOpen", "Ring2");
		Host.Find(game, "JewelBlue1").AddComponent<DropAnimationController>();
		Host.Layout<DetailBoxQuestController>(game, "DetailBoxQuest", "ButtonBatsu", "Base", "JewelRed", "-Plate1", "-Plate2", "-Plate3", "ButtonOK",
			"-Paint", "CloseBase", "-OpenBase");
		Host.Layout<DetailPlateLeftController>(game, "DetailPlateLeft", "ButtonBatsu", "Star");
		Host.Layout<DetailPlateRightController>(game, "DetailPlateRight", "ButtonBatsu", "Star");
		Host.Layout<DetailStatueController>(game, "DetailStatue", "ButtonBatsu", "Water", "Ring2", "StatueBase");
	}

	public static void Room6(GameObject game)
	{
		Host.Layout<Room6Controller>(game, "Room6", "Door", "DoorQuest1", "-DoorQuest2");
		Host.Layout<DetailDoorQuestController>(game, "DetailDoorQuest", "Panel1", "-Panel2", "Panel3", "Panel4", "ButtonBatsu", "Hole", "ButtonOK");
	}

	public static void Room7(GameObject game)
	{
		Host.Layout<Room7Controller>(game, "Room7", "-FloorHole", "CageDoorClose", "-CageDoorOpen", "MonumentBase", "MonumentText", "Skull",
			"WallHoleCollider", "-WallHole", "WhiteCat", "Fairy", "MonumentGreen1", "-MonumentGreen2", "MonumentBlue1", "-MonumentBlue2", "MonumentRed1",
			"-MonumentRed2", "-MonumentShine");
		Host.Find(game, "Fairy").AddComponent<FairyAnimationController>();
		Host.Layout<DetailCageQuestController>(game, "DetailCageQuest", Numbered("Button", 4, "ButtonBatsu", "ButtonOK"));
		Host.Layout<DetailWallHoleController>(game, "DetailWallHole", "ButtonBatsu", "Block", "-Hole", "Fairy", "Button");
		Host.Layout<DetailSkullController>(game, "DetailSkull", Numbered("Skull", 3, "Front1", "Front2", "Front3", "-Back1", "-Back2", "-Back3", "ButtonBatsu", "Key"));
		Host.Layout<DetailMonumentController>(game, "DetailMonument", "ButtonBatsu", "JewelCollider", "Green1", "-Green2", "Blue1", "-Blue2", "Red1",
			"-Red2", "-Shine");
		Host.Layout<DetailMonumentTextController>(game, "DetailMonumentText", "ButtonBatsu");
	}

	public static void Room8(GameObject game)
	{
		Host.Layout<Room8Controller>(game, "Room8", "WoodBox", "CircleQuest", "MonumentBase", "Box1", "-Box2", "-Box3", "Bottle", "CircleQuest1",
			"-CircleQuest3", "-CircleQuest4", "Ring1", "-Ring2", "Plate1", "-Plate2");
		Host.Layout<DetailWoodBoxController>(game, "DetailWoodBox", "ButtonBatsu", "Cane", "Bottle");
		Host.Layout<DetailCircleQuestController>(game, "DetailCircleQuest", Numbered("Button", 3, "Gear1", "Gear2", "Gear3", "ButtonBatsu", "JewelGreen"));
		Host.Layout<DetailMonument2Controller>(game, "DetailMonument2", "ButtonBatsu", "Ring1", "-Ring2", "Plate1");
	}

	public static void Room9(GameObject game)
	{
		Host.Layout<Room9Controller>(game, "Room9", "Fire", "EvilAura", "-Way");
		Host.Layout<DetailFireController>(game, "DetailFire", "ButtonBatsu", "Iron");
	}

	public static void Room10(GameObject game)
	{
		Host.Layout<Room10Controller>(game, "Room10", "LightningQuest", "StatueStandLeft", "StatueStandRight", "DoorClose", "-DoorOpen", "WhiteCat",
			"QuestClearBefore");
		Host.Layout<DetailLightningQuestController>(game, "DetailLightningQuest", Numbered("Button", 8, Numbered("-ButtonPush", 8, "ButtonBatsu")));
		Host.Layout<DetailStatueLeftController>(game, "DetailStatueLeft", "ButtonBatsu");
		Host.Layout<DetailStatueRightController>(game, "DetailStatueRight", "ButtonBatsu");
	}
}
