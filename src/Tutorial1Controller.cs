/*
 * Two-page tutorial popup. The first click swaps Tutorial1 for Tutorial2; the second sets
 * TutorialFinish, clears UserData.showPopup and destroys the popup.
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

public class Tutorial1Controller : LayoutController
{
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
	private int clickCount = 0;

	public void Hide()
	{
		UserData.showPopup = false;
		Destroy(this.gameObject);
	}

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;
		yield return null;
	}

	public void OnClickTutorial()
	{
		clickCount++;
		// Clicks after the second match neither branch and do nothing while the popup is being
		// destroyed.
		if (clickCount == 1) {
			Next();
		} else if (clickCount == 2) {
			Finish();
		}
	}

	private void Next()
	{
		popupGO["Tutorial1"].SetActive(false);
		popupGO["Tutorial2"].SetActive(true);
	}

	private void Finish()
	{
		UserData.SetFlag("TutorialFinish", true);
		Hide();
	}
}
