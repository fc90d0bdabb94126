/*
 * Confirmation popup shown before starting over. When the layout activates, it writes its message
 * in English or Japanese. Yes destroys the popup, erases the saved data and loads MangaScene; No
 * only destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class ContinueController : LayoutController
{
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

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
			descriptionText.text = "May I erase the data in the middle of the game?";
		} else {
			descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
		}
		yield return null;
	}

	public void OnClickButtonYes()
	{
		Hide();
		// DeleteAll removes every PlayerPrefs key, not just game progress, before the new game
		// scene loads.
		PlayerPrefs.DeleteAll();
		LayoutController.ChangeScene("MangaScene");
	}

	public void OnClickButtonNo()
	{
		Hide();
	}
}
