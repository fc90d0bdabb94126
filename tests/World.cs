// Each test starts from a clean world: the game keeps static state in UserData, PlayerPrefs and
// the live objects, so tests run one at a time.
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
	private readonly UnityEngine.Events.UnityAction<Scene, LoadSceneMode> build;

	protected World()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		foreach (string kept in new[] { "SoundSE", "SoundBGM" }) { UnityEngine.Object.Destroy(GameObject.Find(kept)); }
		SceneManager.LoadScene("Test");
		PlayerPrefs.DeleteAll();
		UserData.nowRoomNumber = 0;
		UserData.selectedItem = 0;
		UserData.isDetail = false;
		UserData.showPopup = false;
		UserData.isAnimation = false;
		ObjectController.ObjectGO = new System.Collections.Generic.Dictionary<string, GameObject>();
		IronSource.Agent.rewardedVideoAvailable = false;
		IMobileSdkAdsUnityPlugin.shownSpots.Clear();
		build = (scene, mode) =>
		{
			if (scene.name == "TitleScene") { Host.BuildTitleScene(); Host.Start(); }
			if (scene.name == "MangaScene") { Host.BuildMangaScene(); Host.Start(); }
			if (scene.name == "GameScene") { Host.BuildGameScene(); Host.Start(); }
		};
		SceneManager.sceneLoaded += build;
	}

	public void Dispose()
	{
		SceneManager.sceneLoaded -= build;
	}

	/// <summary>The game scene as a host builds it, changed by addLayouts, then Start.</summary>
	protected GameObject StartGame(Action<GameObject> addLayouts = null, bool tutorialFinish = true)
	{
		UserData.SetFlag("TutorialFinish", tutorialFinish);
		GameObject game = Host.BuildGameScene();
		if (addLayouts != null) { addLayouts(game); }
		Host.Start();
		return game;
	}

	/// <summary>The object of that name, the shown one first.</summary>
	protected static GameObject Go(string name)
	{
		return GameObject.Find(name) ?? Host.Find(GameObject.Find("GameManager") ?? GameObject.Find("TitleManager"), name);
	}

	/// <summary>Taps the shown object of that name.</summary>
	protected static void Tap(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) { throw new InvalidOperationException(name + " is not shown"); }
		Host.Tap(go);
	}

	/// <summary>The object of that name in the shown parent.</summary>
	protected static GameObject In(string parent, string name)
	{
		return Host.Find(GameObject.Find(parent), name);
	}

	protected static void TapIn(string parent, string name)
	{
		Host.Tap(In(parent, name));
	}

	protected static void Taps(string name, int count)
	{
		for (int i = 0; i < count; i++) { Tap(name); }
	}

	protected static void ClosePopup()
	{
		TapIn("PopupGetItem(Clone)", "ButtonBatsu");
	}

	/// <summary>Selects an item through the bag, as a player does.</summary>
	protected static void Select(int itemNumber)
	{
		for (int i = 1; i <= 8; i++)
		{
			if (UserData.GetItemNumber(i) == itemNumber) { Tap("Item" + i); return; }
		}
		throw new InvalidOperationException("item " + itemNumber + " is not in the bag");
	}

	protected static void Give(params int[] itemNumbers)
	{
		GameManager gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		foreach (int itemNumber in itemNumbers) { gameManager.GetItem(itemNumber); }
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Text(string name = "TextArea")
	{
		return GameObject.Find(name).GetComponent<TextMeshProUGUI>().text;
	}

	protected static int[] Bag()
	{
		int[] bag = new int[8];
		for (int i = 1; i <= 8; i++) { bag[i - 1] = UserData.GetItemNumber(i); }
		return bag;
	}

	protected static string Sounds()
	{
		GameObject se = GameObject.Find("SoundSE");
		return se == null ? "" : string.Join(" ", se.GetComponent<AudioSource>().played);
	}

	protected static string Arrows()
	{
		return (Shown("ArrowLeft") ? "L" : "") + (Shown("ArrowRight") ? "R" : "") + (Shown("ArrowBack") ? "B" : "");
	}

	/// <summary>The room now shown.</summary>
	protected static int Room()
	{
		for (int n = 1; n <= 10; n++) { if (Shown("Room" + n)) { return n; } }
		return 0;
	}
}
