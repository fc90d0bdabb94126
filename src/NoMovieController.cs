/*
 * Popup saying no video is currently available. Its message is chosen by language when the layout
 * activates; Hide destroys it and View is empty.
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

public class NoMovieController : LayoutController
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
		// Any language value other than exactly Japanese gets the English text.
		if (Initializer.language != "Japanese") {
			descriptionText.text = "Please see again later";
		} else {
			descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
		}

		yield return null;
	}
}
