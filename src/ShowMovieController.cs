/*
 * Popup offering a video in exchange for a hint. It sets its text by language on activation.
 * OnClickShow closes it, stops sound effects and background music, then asks ironSource to play a
 * rewarded video.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using EasingCore;
using UnityEngine.EventSystems;

public class ShowMovieController : LayoutController
{
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void View()
	{
	}

	public void Hide()
	{
		Destroy(this.gameObject);
	}

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();
		if (Initializer.language != "Japanese") {
			descriptionText.text = "Read the video and read the tips";
		} else {
			descriptionText.text = "動画を視聴して\nヒントを見ますか？";
		}

		yield return null;
	}

	public void OnClickShow()
	{
		Hide();
		// Sound is stopped before the ad is requested so game audio does not run under the video.
		Sound.StopAllSE();
		Sound.StopBGM(0.5f);
		AdController.ShowMovieAd();
	}
}
