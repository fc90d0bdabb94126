using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The title screen: counts the play, starts or continues the game and opens the title's popups.
/// Its object holds the buttons and the popup templates by name.
/// </summary>
public class TitleManager : MonoBehaviour
{
	private Dictionary<string, GameObject> titleGO = new Dictionary<string, GameObject>();

	void Start()
	{
		UserData.SetPlayCount();

		ObjectController.GetAllGameObject(this.gameObject);
		titleGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		ClickEvent.SetOnClickEvent(titleGO["ButtonStart"], OnClickStart);
		ClickEvent.SetOnClickEvent(titleGO["ButtonContinue"], () => LayoutController.ChangeScene("GameScene"));
		ClickEvent.SetOnClickEvent(titleGO["ButtonSynopsis"], OpenPopupSynopsis);
	}

	/// <summary>
	/// A begun game is erased only after the Continue popup asks.
	/// </summary>
	private void OnClickStart()
	{
		if (!UserData.GetFlag("TutorialFinish")) {
			LayoutController.ChangeScene("MangaScene");
			return;
		}
		ContinueController popup = LayoutController.OpenLayout<ContinueController>(titleGO["PopupContinue"]);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonYes").gameObject, popup.OnClickButtonYes);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonNo").gameObject, popup.OnClickButtonNo);
	}

	public void OpenPopupReview()
	{
		ReviewController popup = LayoutController.OpenLayout<ReviewController>(titleGO["PopupReview"]);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonReview").gameObject, popup.OnClickButtonReview);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonLater").gameObject, popup.Hide);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonNotShow").gameObject, popup.OnClickButtonNotShow);
	}

	private void OpenPopupSynopsis()
	{
		SynopsisController popup = LayoutController.OpenLayout<SynopsisController>(titleGO["PopupSynopsis"]);
		ClickEvent.SetOnClickEvent(popup.transform.Find("ButtonBatsu").gameObject, popup.Hide);
	}
}
