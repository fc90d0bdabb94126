// The host's part, which Unity plays on a device: it builds the scene objects that the game looks
// up by name, calls Start, and delivers taps through EventTrigger and animation events through
// SendMessage. The example and the tests build their scenes with it.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds, under scene roots, the named object trees that the game's controllers look up, and
/// stands in for the engine on them. A leading "-" on any name passed in makes that object start
/// inactive, so room, close-up and popup templates stay hidden until GameManager shows them or
/// LayoutController.OpenLayout shows a copy. Start walks the active roots depth first and sends
/// Start to each active object. Tap sends a press and then a click to an object's EventTrigger
/// components, and Find searches descendants whether active or not. A scene must be built before
/// Start, and Start must run before taps, since the controllers bind their taps in Start.
/// </summary>
public static class Host
{
	/// <summary>An object under parent (a root when null); a name starting with "-" is made hidden.</summary>
	public static GameObject Make(GameObject parent, string name)
	{
		// Only the leading dashes are stripped from the name, so "-DoorOpen" is named "DoorOpen",
		// the name the controllers look up.
		GameObject go = new GameObject(name.TrimStart('-'));
		// Nothing here undoes this, so a hidden object stays hidden until game code calls
		// SetActive(true); ObjectController's lookup still reaches it while inactive.
		go.SetActive(!name.StartsWith("-"));
		// With no parent the object stays a root of the active scene, where Start and
		// GameObject.Find reach it.
		if (parent != null) { go.transform.SetParent(parent.transform); }
		return go;
	}

	public static T Make<T>(GameObject parent, string name) where T : Component, new()
	{
		// Returns the added component, not its object; callers take .gameObject when they need the
		// object.
		return Make(parent, name).AddComponent<T>();
	}

	/// <summary>Sprites: each with its renderer and animator, as the scenes' 2D objects have.</summary>
	public static void Sprites(GameObject parent, params string[] names)
	{
		foreach (string name in names)
		{
			// Names keep their own "-", so a sprite can start hidden inside an otherwise shown
			// layout, e.g. "-Lever2".
			GameObject go = Make(parent, name);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<Animator>();
		}
	}

	public static void Texts(GameObject parent, params string[] names)
	{
		// These carry TextMeshProUGUI, which GameManager and HintController write their wording
		// into.
		foreach (string name in names) { Make<TextMeshProUGUI>(parent, name); }
	}

	/// <summary>A hidden room, close-up or popup template with its controller and sprites.</summary>
	public static GameObject Layout<T>(GameObject parent, string name, params string[] sprites) where T : LayoutController, new()
	{
		// The "-" prefix hides the template itself; its controller's OnActiveLayout runs only when
		// GameManager shows it or OpenLayout shows a copy.
		GameObject layout = Make<T>(parent, "-" + name).gameObject;
		Sprites(layout, sprites);
		return layout;
	}

	/// <summary>Calls Start on every active object's components, as Unity does before the first frame.</summary>
	public static void Start()
	{
		// Each root is walked on its own; only objects in the active scene are reached.
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects()) { Start(root); }
	}

	private static void Start(GameObject go)
	{
		// An inactive object ends the walk for its whole subtree, so hidden templates and
		// everything under them get no Start.
		if (!go.activeSelf) { return; }
		// Parents receive Start before their children, so GameManager's Start runs before anything
		// below it.
		go.SendMessage("Start");
		foreach (Transform child in go.transform) { Start(child.gameObject); }
	}

	/// <summary>A player's tap: the press, then the click, on a shown object.</summary>
	public static void Tap(GameObject go)
	{
		// An object that is inactive itself, or sits under an inactive parent, can't be tapped;
		// the exception names it.
		if (!go.activeInHierarchy) { throw new InvalidOperationException(go.name + " is not shown"); }
		// All press handlers run before any click handler; since ClickEvent keeps one entry per
		// trigger, either PointerDown or PointerClick, the bound action runs once whichever kind
		// was chosen.
		foreach (EventTrigger trigger in go.GetComponents<EventTrigger>()) { trigger.OnPointerDown(new PointerEventData()); }
		foreach (EventTrigger trigger in go.GetComponents<EventTrigger>()) { trigger.OnPointerClick(new PointerEventData()); }
	}

	/// <summary>A descendant by name, hidden ones too.</summary>
	public static GameObject Find(GameObject root, string name)
	{
		// Depth first in child order, testing each child before its own descendants; the first
		// match wins, so for names used in several layouts, like "ButtonBatsu", the one built
		// earliest under root is returned.
		foreach (Transform child in root.transform)
		{
			if (child.gameObject.name == name) { return child.gameObject; }
			GameObject found = Find(child.gameObject, name);
			if (found != null) { return found; }
		}
		// The root itself is never tested; no match gives null.
		return null;
	}

	public static GameObject BuildTitleScene()
	{
		// AdController is a root of its own, apart from the title tree.
		Make<AdController>(null, "AdController");
		GameObject title = Make<TitleManager>(null, "TitleManager").gameObject;
		Sprites(title, "ButtonStart", "ButtonContinue", "ButtonSynopsis");
		Make<LogoAnimationController>(title, "Logo");
		// Each popup is a hidden template under TitleManager with a Text, an Image and its
		// buttons.
		Popup<ReviewController>(title, "PopupReview", "ButtonReview", "ButtonLater", "ButtonNotShow");
		Popup<ContinueController>(title, "PopupContinue", "ButtonYes", "ButtonNo");
		Popup<SynopsisController>(title, "PopupSynopsis", "ButtonBatsu");
		return title;
	}

	public static GameObject BuildMangaScene()
	{
		GameObject manga = Make<MangaController>(null, "Manga").gameObject;
		Sprites(manga, "Opening", "Ending");
		// Find reaches "Ending" under Manga; EndAnimation hangs below it, so it is shown only when
		// Ending is.
		Make<EndAnimationController>(Find(manga, "Ending"), "EndAnimation");
		return manga;
	}

	/// <summary>The game screen with rooms 1 to 10 and their close-ups, as Unity loads GameScene.</summary>
	public static GameObject BuildGameScene()
	{
		// These settings are roots because GameManager's Start finds TapTextSetting and
		// ItemSetting with GameObject.Find.
		Make<TapTextSetting>(null, "TapTextSetting");
		Make<ItemSetting>(null, "ItemSetting");
		Make<HintSetting>(null, "HintSetting");
		GameObject game = Make<GameManager>(null, "GameManager").gameObject;
		Sprites(game, "ArrowLeft", "ArrowRight", "ArrowBack", "ButtonHint");
		Texts(game, "TextArea");
		// GameManager counts Item1, Item2, ... until a name is missing, so these eight objects
		// make a bag of eight slots; a ninth here would make nine.
		for (int i = 1; i <= 8; i++) { Make<Image>(game, "Item" + i); }
		// Tutorial2 starts hidden inside the tutorial popup.
		Layout<Tutorial1Controller>(game, "PopupTutorial1", "Tutorial1", "-Tutorial2");
		GameObject getItem = Layout<GetItemController>(game, "PopupGetItem", "ButtonBatsu");
		Make<Image>(getItem, "Item");
		Texts(getItem, "ItemName");
		// Built with no buttons; GameManager binds the tap that closes it on the popup object
		// itself.
		Popup<ItemMaxController>(game, "PopupItemMax");
		GameObject hint = Layout<HintController>(game, "PopupHint", "ButtonBatsu", "ButtonPrev", "ButtonNext");
		// Seven title slots, the number per page that HintController pages through.
		Texts(hint, "Title1", "Title2", "Title3", "Title4", "Title5", "Title6", "Title7");
		// HintDetail is built shown; HintController's ShowPage hides it when the popup opens.
		GameObject hintDetail = Make(hint, "HintDetail");
		Texts(hintDetail, "HintTitle", "HintText");
		Sprites(hintDetail, "ButtonAnswer");
		Popup<ShowMovieController>(game, "PopupShowMovie", "ButtonShow", "ButtonBatsu");
		Popup<NoMovieController>(game, "PopupNoMovie", "ButtonBatsu");
		// Rooms come last; each is a hidden template that GameManager shows, room 1 or room 5 at
		// its Start.
		Room1(game); Room2(game); Room3(game); Room4(game); Room5(game); Room6(game); Room7(game); Room8(game); Room9(game); Room10(game);
		return game;
	}

	// The rooms and close-ups: each layout with the objects its controller looks up; "-" marks one
	// that starts hidden.
	private static string[] Numbered(string name, int count, params string[] more)
	{
		// The array holds the numbered names and then the extras: Numbered("Button", 3,
		// "-Button4", "ButtonBatsu") gives Button1, Button2, Button3, -Button4, ButtonBatsu, five
		// names.
		string[] names = new string[count + more.Length];
		for (int i = 1; i <= count; i++) { names[i - 1] = name + i; }
		more.CopyTo(names, count);
		return names;
	}

	private static void Room1(GameObject game)
	{
		Layout<Room1Controller>(game, "Room1", "-DoorOpen", "PillarQuest", "Lever", "-Horn", "DoorClose", "WhiteCat", "SlimeAnimation", "-Slime",
			"Lever1", "-Lever2", "-Lever3", "-Lever4", "PillarQuest1", "-PillarQuest2", "-PillarQuest3", "-PillarQuest4", "-PillarQuest5");
		Layout<DetailLeverController>(game, "DetailLever", "ButtonBatsu", "YellowBall", "-BallCollider", "-RedBall", "LeverUp", "-Lever2");
		// Find from game returns the first "SlimeAnimation"; only Room1 has one, so the controller
		// lands on its sprite.
		Find(game, "SlimeAnimation").AddComponent<SlimeAnimationController>();
		Layout<DetailPillarQuestController>(game, "DetailPillarQuest", Numbered("Button", 3, "-Button4", "ButtonBatsu", "Slime", "-ButtonHole", "Shine"));
	}

	private static void Room2(GameObject game)
	{
		Layout<Room2Controller>(game, "Room2", "-FloorDoor", "WallQuest", "WindowBase", "VaseLeft1", "VaseRight1", "VaseIce1", "-WallQuest2", "-VaseIce2",
			"-VaseLeft2", "-VaseRight2", "Window1", "-Window2", "-Window3", "WallQuest1", "-WallQuest3", "-VaseIce3");
		Layout<DetailFloorDoorController>(game, "DetailFloorDoor", "ButtonBatsu", "DoorClose", "-Devil", "-DoorOpen");
		Layout<DetailWindowController>(game, "DetailWindow", "ButtonBatsu", "Cloth", "Front", "-Poster");
		Layout<DetailRedCharacterQuestController>(game, "DetailRedCharacterQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
	}

	private static void Room3(GameObject game)
	{
		// The room is kept so sprites can be hung below two of its objects.
		GameObject room = Layout<Room3Controller>(game, "Room3", "ArchPanel", "Pillar1", "-Pillar2", "-Rod1", "-Rod2", "DevilRight1", "-DevilRight2",
			"-DevilLeft1", "DevilLeft2", "ArchQuest1", "-ArchQuest2", "-ArchQuest3", "-ArchQuest4", "PillarDevilFace", "FireBefore", "-FireAfter");
		// Out of reach ("FireBefore" text) until the horn: the sword and the box are shown with FireAfter.
		Sprites(Find(room, "FireBefore"), "Sword1", "TreasureBox1");
		// These four are hidden while FireAfter is, and TreasureBox3 and TreasureBox4 stay hidden
		// even after FireAfter is shown.
		Sprites(Find(room, "FireAfter"), "Sword2", "TreasureBox2", "-TreasureBox3", "-TreasureBox4");
		Layout<DetailArchPanelController>(game, "DetailArchPanel", "ButtonBatsu", "QuestBase", "-BallYellow", "DevilLeft", "DevilRight", "DevilRight1",
			"-DevilRight2", "-DevilLeft1", "DevilLeft2", "QuestPanel1", "PanelFront");
		Layout<DetailArchQuestController>(game, "DetailArchQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
		Layout<DetailDevilLeftController>(game, "DetailDevilLeft", "ButtonBatsu", "Dirt1", "-Dirt2", "-NumberLeft");
		Layout<DetailDevilRightController>(game, "DetailDevilRight", "ButtonBatsu", "Dirt1", "-Dirt2", "-NumberRight");
	}

	private static void Room4(GameObject game)
	{
		Layout<Room4Controller>(game, "Room4", "Mirror", "Mirror1", "-Mirror2", "-Mirror3", "FirstStepBase", "FirstStep", "-Stairs", "StairsTop",
			"StairsTop1", "-StairsTop2", "Quest1", "-Quest2", "-Quest3", "Door", "-Rod", "SkullShine1", "SkullShine2", "SkullShine3", "SkullShine4",
			"-SkullDark1", "-SkullDark2", "-SkullDark3", "-SkullBreak", "-Key1", "-Key2", "Barrier", "BarrierPoster", "WhiteCat");
		Layout<DetailStairsTopController>(game, "DetailStairsTop", "ButtonBatsu", "Hole2", "Hole3", "Before1", "-Before2", "-Before3", "Before4",
			"-After1", "-After2", "-After3", "-After4");
		Layout<DetailStairsQuestController>(game, "DetailStairsQuest", Numbered("Panel", 4, "ButtonBatsu", "ButtonOK"));
		Layout<DetailMirrorController>(game, "DetailMirror", "ButtonBatsu", "Eye1", "-Eye2", "-Horn", "-HornCollider", "-Text1", "-Text2", "-Still");
	}

	private static void Room5(GameObject game)
	{
		Layout<Room5Controller>(game, "Room5", "BoxRight", "PlateLeft", "PlateRight", "PrisonBase", "SpiderNet1", "JewelBlue1", "PrisonDoorClose",
			"-PrisonDoorOpen", "Ring2");
		// Only Room5 holds a "JewelBlue1", so the drop animation lands on it.
		Find(game, "JewelBlue1").AddComponent<DropAnimationController>();
		GameObject box = Layout<DetailBoxQuestController>(game, "DetailBoxQuest", "ButtonBatsu", "Base", "-Plate1", "-Plate2", "-Plate3", "ButtonOK",
			"-Paint", "CloseBase", "-OpenBase");
		// Out of reach until the code opens the box: the red jewel is shown with OpenBase.
		Sprites(Find(box, "OpenBase"), "JewelRed");
		Layout<DetailPlateLeftController>(game, "DetailPlateLeft", "ButtonBatsu", "Star");
		Layout<DetailPlateRightController>(game, "DetailPlateRight", "ButtonBatsu", "Star");
		Layout<DetailStatueController>(game, "DetailStatue", "ButtonBatsu", "Water", "Ring2", "StatueBase");
	}

	private static void Room6(GameObject game)
	{
		Layout<Room6Controller>(game, "Room6", "Door", "DoorQuest1", "-DoorQuest2");
		Layout<DetailDoorQuestController>(game, "DetailDoorQuest", "Panel1", "-Panel2", "Panel3", "Panel4", "ButtonBatsu", "Hole", "ButtonOK");
	}

	private static void Room7(GameObject game)
	{
		Layout<Room7Controller>(game, "Room7", "-FloorHole", "CageDoorClose", "-CageDoorOpen", "MonumentBase", "MonumentText", "Skull",
			"WallHoleCollider", "-WallHole", "WhiteCat", "Fairy", "MonumentGreen1", "-MonumentGreen2", "MonumentBlue1", "-MonumentBlue2", "MonumentRed1",
			"-MonumentRed2", "-MonumentShine");
		// "Fairy" is in both Room7 and DetailWallHole; Room7 is built first, so Find returns its
		// Fairy and only that one gets the animation.
		Find(game, "Fairy").AddComponent<FairyAnimationController>();
		Layout<DetailCageQuestController>(game, "DetailCageQuest", Numbered("Button", 4, "ButtonBatsu", "ButtonOK"));
		Layout<DetailWallHoleController>(game, "DetailWallHole", "ButtonBatsu", "Block", "-Hole", "Fairy", "Button");
		// Numbered puts Skull1 to Skull3 before the listed names.
		Layout<DetailSkullController>(game, "DetailSkull", Numbered("Skull", 3, "Front1", "Front2", "Front3", "-Back1", "-Back2", "-Back3", "ButtonBatsu", "Key"));
		Layout<DetailMonumentController>(game, "DetailMonument", "ButtonBatsu", "JewelCollider", "Green1", "-Green2", "Blue1", "-Blue2", "Red1",
			"-Red2", "-Shine");
		Layout<DetailMonumentTextController>(game, "DetailMonumentText", "ButtonBatsu");
	}

	private static void Room8(GameObject game)
	{
		Layout<Room8Controller>(game, "Room8", "WoodBox", "CircleQuest", "MonumentBase", "Box1", "-Box2", "-Box3", "Bottle", "CircleQuest1",
			"-CircleQuest3", "-CircleQuest4", "Ring1", "-Ring2", "Plate1", "-Plate2");
		Layout<DetailWoodBoxController>(game, "DetailWoodBox", "ButtonBatsu", "Cane", "Bottle");
		Layout<DetailCircleQuestController>(game, "DetailCircleQuest", Numbered("Button", 3, "Gear1", "Gear2", "Gear3", "ButtonBatsu", "JewelGreen"));
		Layout<DetailMonument2Controller>(game, "DetailMonument2", "ButtonBatsu", "Ring1", "-Ring2", "Plate1");
	}

	private static void Room9(GameObject game)
	{
		Layout<Room9Controller>(game, "Room9", "Fire", "EvilAura", "-Way");
		Layout<DetailFireController>(game, "DetailFire", "ButtonBatsu", "Iron");
	}

	private static void Room10(GameObject game)
	{
		Layout<Room10Controller>(game, "Room10", "LightningQuest", "StatueStandLeft", "StatueStandRight", "DoorClose", "-DoorOpen", "WhiteCat",
			"QuestClearBefore");
		// The inner call gives -ButtonPush1 to -ButtonPush8 and ButtonBatsu, and the outer puts
		// Button1 to Button8 in front: 17 sprites, the eight push buttons starting hidden.
		Layout<DetailLightningQuestController>(game, "DetailLightningQuest", Numbered("Button", 8, Numbered("-ButtonPush", 8, "ButtonBatsu")));
		Layout<DetailStatueLeftController>(game, "DetailStatueLeft", "ButtonBatsu");
		Layout<DetailStatueRightController>(game, "DetailStatueRight", "ButtonBatsu");
	}

	/// <summary>A popup template: a Text with its wording, an Image and the buttons.</summary>
	private static void Popup<T>(GameObject parent, string name, params string[] buttons) where T : LayoutController, new()
	{
		// The buttons are made here as sprites, before the Text and Image are added.
		GameObject popup = Layout<T>(parent, name, buttons);
		// The wording goes in a child named "Text", which Program's Shown reads.
		Texts(popup, "Text");
		Make<Image>(popup, "Image");
		// Each button already exists as a direct child from Layout; Find locates it and it gains
		// an Image besides its renderer.
		foreach (string button in buttons) { Find(popup, button).AddComponent<Image>(); }
	}
}
