/*
 * Popup asking for a store rating. For any language other than Japanese it loads an overseas atlas
 * and swaps the image and three button sprites. Review opens the store URL, and NotShow stores the
 * opt-out that LogoAnimationController checks; both then close the popup.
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

public class ReviewController : LayoutController
{
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	private AtlasSprite atlasSprite;

	public void Hide()
	{
		Destroy(this.gameObject);
	}

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();
		if (Initializer.language != "Japanese") {
			descriptionText.text = "Please give me a rating";
			// atlasSprite is created only on this branch, so SetImageOverseas, which reads it,
			// must stay inside it.
			atlasSprite = new AtlasSprite ("Images/Overseas/GameUI_Texture_OverSeas");
			SetImageOverseas();
		} else {
			descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
		}
		yield return null;
	}

	private void SetImageOverseas()
	{
		popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite ("ReviewImage");
		popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite ("ButtonEvaluation");
		popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite ("ButtonLater");
		popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite ("ButtonNotShow");
	}

	public void OnClickButtonReview()
	{
		// The store link comes from URL.GetStoreURL, and the popup is destroyed after the link is
		// opened.
		Application.OpenURL(URL.GetStoreURL());
		Hide();
	}

	public void OnClickButtonNotShow()
	{
		UserData.SetGetNoReviewPopup(true);
		Hide();
	}
}
