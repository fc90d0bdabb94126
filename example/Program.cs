// The start: a Japanese device plays the host's part. It builds each scene as it loads, calls
// Start, delivers the logo's animation event and a few taps, and prints what the player sees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives one scripted play-through and prints the state after each step. Every scene load builds
/// that scene's objects and then calls Host.Start, including the loads the game starts itself
/// through LayoutController.ChangeScene, so the game's Start methods have run before Main's next
/// step. Each step looks up its target with GameObject.Find, which returns only active objects, so
/// each step depends on the one before having shown that object.
/// </summary>
public static class Program
{
	/// <summary>
	/// Sounds already printed; Show prints only those played since.
	/// </summary>
	private static int soundsHeard;
	/// <summary>
	/// Ad spots already reported, so each new ad is printed once.
	/// </summary>
	private static int adsSeen;

	public static void Main()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			// The checks are separate, so a scene with any other name is still started but gets no
			// objects.
			if (scene.name == "TitleScene") { Host.BuildTitleScene(); }
			if (scene.name == "MangaScene") { Host.BuildMangaScene(); }
			if (scene.name == "GameScene") { Host.BuildGameScene(); }
			Host.Start();
		};

		SceneManager.LoadScene("TitleScene");
		Show("title");
		GameObject.Find("Logo").SendMessage("EndAnimation");
		Show("the logo's animation ends");
		Host.Tap(GameObject.Find("ButtonStart"));
		Show("tap start");
		Host.Tap(GameObject.Find("Manga"));
		Show("tap the manga");
		// OpenLayout's copy carries the "(Clone)" name and the hidden template isn't found, so the
		// tap reaches the copy.
		Host.Tap(GameObject.Find("PopupTutorial1(Clone)"));
		Show("tap the tutorial");
		Host.Tap(GameObject.Find("PopupTutorial1(Clone)"));
		Show("tap the tutorial again");
		Host.Tap(GameObject.Find("Lever"));
		Show("tap the lever");
		Host.Tap(GameObject.Find("YellowBall"));
		Show("tap the yellow ball");
		Host.Tap(GameObject.Find("TextArea"));
		// GameObject.Find skips the hidden templates that share this name and returns an active
		// one.
		Host.Tap(GameObject.Find("ButtonBatsu"));
		Show("tap the text, then the close button");
		Host.Tap(GameObject.Find("Item1"));
		Show("tap the first bag slot");
		Host.Tap(GameObject.Find("ArrowRight"));
		Show("tap the right arrow");
	}

	/// <summary>What a player would see and hear after a step.</summary>
	private static void Show(string step)
	{
		Console.WriteLine("> " + step);
		Console.WriteLine("  scene: " + SceneManager.GetActiveScene().name);
		GameObject game = GameObject.Find("GameManager");
		if (game != null)
		{
			// The first active room counting from 1; GameManager shows one room at a time.
			GameObject room = Enumerable.Range(1, 10).Select(n => GameObject.Find("Room" + n)).FirstOrDefault(r => r != null);
			Console.WriteLine("  room: " + (room == null ? "-" : room.name) + ", close-up: " + Shown(game, "Detail"));
			Console.WriteLine("  arrows: " + string.Concat(new[] { "L", "R", "B" }.Where(a => GameObject.Find(a == "L" ? "ArrowLeft" : a == "R" ? "ArrowRight" : "ArrowBack") != null)));
			GameObject text = GameObject.Find("TextArea");
			Console.WriteLine("  text: " + (text == null ? "-" : text.GetComponent<TextMeshProUGUI>().text));
			// Empty slots (0) are left out and the selected item is bracketed: slots holding 3 and
			// 5 with 5 selected print "3 [5]".
			IEnumerable<string> bag = Enumerable.Range(1, 8).Select(i => UserData.GetItemNumber(i)).Where(n => n != 0).Select(n => n == UserData.selectedItem ? "[" + n + "]" : n.ToString());
			Console.WriteLine("  bag: " + string.Join(" ", bag));
		}
		// Outside the game scene the popups are looked for under TitleManager.
		Console.WriteLine("  popups: " + Shown(game ?? GameObject.Find("TitleManager"), "Popup"));
		GameObject se = GameObject.Find("SoundSE");
		List<string> played = se == null ? new List<string>() : se.GetComponent<AudioSource>().played;
		Console.WriteLine("  sounds: " + string.Join(" ", played.Skip(soundsHeard)));
		// Recording the full count keeps the next Show from repeating these sounds.
		soundsHeard = played.Count;
		if (IMobileSdkAdsUnityPlugin.shownSpots.Count > adsSeen) { Console.WriteLine("  company ad shown: " + IMobileSdkAdsUnityPlugin.shownSpots.Last()); }
		adsSeen = IMobileSdkAdsUnityPlugin.shownSpots.Count;
	}

	/// <summary>The shown children whose names start with prefix, with their text where they have one.</summary>
	private static string Shown(GameObject parent, string prefix)
	{
		if (parent == null) { return "-"; }
		List<string> shown = new List<string>();
		foreach (Transform child in parent.transform)
		{
			// Only direct children that are active themselves are listed.
			if (!child.gameObject.activeSelf || !child.gameObject.name.StartsWith(prefix)) { continue; }
			GameObject text = Host.Find(child.gameObject, "Text");
			IEnumerable<string> pages = child.Cast<Transform>().Where(page => page.gameObject.activeSelf).Select(page => page.gameObject.name);
			// A child with a Text shows its wording with line breaks removed; one without lists
			// its active children, e.g. "DetailLever [ButtonBatsu YellowBall LeverUp]".
			shown.Add(child.gameObject.name + (text == null ? " [" + string.Join(" ", pages) + "]" : " \"" + text.GetComponent<TextMeshProUGUI>().text.Replace("\n", "") + "\""));
		}
		return shown.Count == 0 ? "-" : string.Join(", ", shown);
	}
}
