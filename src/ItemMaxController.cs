/*
 * Popup telling the player the inventory is full. On activation it writes an English or Japanese
 * message into Text, and any language other than Japanese gets English. Hide destroys the popup,
 * and View is empty.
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

public class ItemMaxController : LayoutController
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

		// Text must exist among the popup's children, because the dictionary is indexed by that
		// name.
		var descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();
		if (Initializer.language != "Japanese") {
			descriptionText.text = "Items are full and can not be obtained";
		} else {
			descriptionText.text = "アイテムがいっぱいで\n入手できません";
		}

		yield return null;
	}
}
