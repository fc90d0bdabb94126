// The host's part, which Unity plays on a device: it builds the scene objects that the game looks
// up by name, calls Start, and delivers taps through EventTrigger and animation events through
// SendMessage. The example and the tests build their scenes with it.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>An object under parent (a root when null); a name starting with "-" is made hidden.</summary>
	public static GameObject Make(GameObject parent, string name)
	{
		GameObject go = new GameObject(name.TrimStart('-'));
		go.SetActive(!name.StartsWith("-"));
		if (parent != null) { go.transform.SetParent(parent.transform); }
		return go;
	}

	public static T Make<T>(GameObject parent, string name) where T : Component, new()
	{
		return Make(parent, name).AddComponent<T>();
	}

	/// <summary>Sprites: each with its renderer and animator, as the scenes' 2D objects have.</summary>
	public static void Sprites(GameObject parent, params string[] names)
	{
		foreach (string name in names)
		{
			GameObject go = Make(parent, name);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<Animator>();
		}
	}

	public static void Texts(GameObject parent, params string[] names)
	{
		foreach (string name in names) { Make<TextMeshProUGUI>(parent, name); }
	}

	/// <summary>A hidden room, close-up or popup template with its controller and sprites.</summary>
	public static GameObject Layout<T>(GameObject parent, string name, params string[] sprites) where T : LayoutController, new()
	{
		GameObject layout = Make<T>(parent, "-" + name).gameObject;
		Sprites(layout, sprites);
		return layout;
	}

	/// <summary>Calls Start on every active object's components, as Unity does before the first frame.</summary>
	public static void Start()
	{
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects()) { Start(root); }
	}

	private static void Start(GameObject go)
	{
		if (!go.activeSelf) { return; }
		go.SendMessage("Start");
		foreach (Transform child in go.transform) { Start(child.gameObject); }
	}

	/// <summary>A player's tap: the press, then the click, on a shown object.</summary>
	public static void Tap(GameObject go)
	{
		if (!go.activeInHierarchy) { throw new InvalidOperationException(go.name + " is not shown"); }
		foreach (EventTrigger trigger in go.GetComponents<EventTrigger>()) { trigger.OnPointerDown(new PointerEventData()); }
		foreach (EventTrigger trigger in go.GetComponents<EventTrigger>()) { trigger.OnPointerClick(new PointerEventData()); }
	}

	/// <summary>A descendant by name, hidden ones too.</summary>
	public static GameObject Find(GameObject root, string name)
	{
		foreach (Transform child in root.transform)
		{
			if (child.gameObject.name == name) { return child.gameObject; }
			GameObject found = Find(child.gameObject, name);
			if (found != null) { return found; }
		}
		return null;
	}

	public static GameObject BuildTitleScene()
	{
		Make<AdController>(null, "AdController");
		GameObject title = Make<TitleManager>(null, "TitleManager").gameObject;
		Sprites(title, "ButtonStart", "ButtonContinue", "ButtonSynopsis");
		Make<LogoAnimationController>(title, "Logo");
		Popup<ReviewController>(title, "PopupReview", "ButtonReview", "ButtonLater", "ButtonNotShow");
		Popup<ContinueController>(title, "PopupContinue", "ButtonYes", "ButtonNo");
		Popup<SynopsisController>(title, "PopupSynopsis", "ButtonBatsu");
		return title;
	}

	public static GameObject BuildMangaScene()
	{
		GameObject manga = Make<MangaController>(null, "Manga").gameObject;
		Sprites(manga, "Opening", "Ending");
		Make<EndAnimationController>(Find(manga, "Ending"), "EndAnimation");
		return manga;
	}

	/// <summary>The game screen with room 1 and its lever close-up; other rooms are added by the caller.</summary>
	public static GameObject BuildGameScene()
	{
		Make<TapTextSetting>(null, "TapTextSetting");
		Make<ItemSetting>(null, "ItemSetting");
		Make<HintSetting>(null, "HintSetting");
		GameObject game = Make<GameManager>(null, "GameManager").gameObject;
		Sprites(game, "ArrowLeft", "ArrowRight", "ArrowBack", "ButtonHint");
		Texts(game, "TextArea");
		for (int i = 1; i <= 8; i++) { Make<Image>(game, "Item" + i); }
		Layout<Tutorial1Controller>(game, "PopupTutorial1", "Tutorial1", "-Tutorial2");
		GameObject getItem = Layout<GetItemController>(game, "PopupGetItem", "ButtonBatsu");
		Make<Image>(getItem, "Item");
		Texts(getItem, "ItemName");
		Popup<ItemMaxController>(game, "PopupItemMax");
		GameObject hint = Layout<HintController>(game, "PopupHint", "ButtonBatsu", "ButtonPrev", "ButtonNext");
		Texts(hint, "Title1", "Title2", "Title3", "Title4", "Title5", "Title6", "Title7");
		GameObject hintDetail = Make(hint, "HintDetail");
		Texts(hintDetail, "HintTitle", "HintText");
		Sprites(hintDetail, "ButtonAnswer");
		Popup<ShowMovieController>(game, "PopupShowMovie", "ButtonShow", "ButtonBatsu");
		Popup<NoMovieController>(game, "PopupNoMovie", "ButtonBatsu");
		Layout<Room1Controller>(game, "Room1", "-DoorOpen", "PillarQuest", "Lever", "-Horn", "DoorClose", "WhiteCat", "SlimeAnimation", "-Slime",
			"Lever1", "-Lever2", "-Lever3", "-Lever4", "PillarQuest1", "-PillarQuest2", "-PillarQuest3", "-PillarQuest4", "-PillarQuest5");
		Layout<DetailLeverController>(game, "DetailLever", "ButtonBatsu", "YellowBall", "-BallCollider", "-RedBall", "LeverUp", "-Lever2");
		return game;
	}

	/// <summary>A popup template: a Text with its wording, an Image and the buttons.</summary>
	private static void Popup<T>(GameObject parent, string name, params string[] buttons) where T : LayoutController, new()
	{
		GameObject popup = Layout<T>(parent, name, buttons);
		Texts(popup, "Text");
		Make<Image>(popup, "Image");
		foreach (string button in buttons) { Find(popup, button).AddComponent<Image>(); }
	}
}
