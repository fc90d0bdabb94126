/*
 * Each shown copy of the hint popup reads its objects by name, binds the close, paging, title and
 * answer taps, and subscribes OnRewarded to the rewarded-video event; Hide removes that
 * subscription before destroying the copy. A page holds seven hints, numbered 7 * (page - 1) +
 * slot. Choosing a title fills HintDetail, the answer button opens GameManager's ShowMovie or
 * NoMovie template, and a granted reward replaces the shown hint's text with its fuller answer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// The hint screen: the titles of one page of hints, a hint's detail, and its full answer in
/// exchange for a rewarded video.
/// </summary>
public class HintController : LayoutController
{
	/// <summary>
	/// Static, so it is shared by every copy; each OnActiveLayout replaces it with the newest
	/// copy's objects.
	/// </summary>
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;
	private HintSetting hintSetting;
	private int page;
	private int hintNumber;

	public void Hide()
	{
		IronSourceEvents.onRewardedVideoAdRewardedEvent -= OnRewarded;
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Title1 to Title7 hold the titles of a page; HintDetail shows the one chosen.
	/// </summary>
	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		hintSetting = GameObject.Find("HintSetting").GetComponent<HintSetting>();

		ClickEvent.SetOnClickEvent(popupGO["ButtonBatsu"], Hide);
		ClickEvent.SetOnClickEvent(popupGO["ButtonPrev"], () => ShowPage(page - 1));
		ClickEvent.SetOnClickEvent(popupGO["ButtonNext"], () => ShowPage(page + 1));
		ClickEvent.SetOnClickEvent(popupGO["ButtonAnswer"], OnClickAnswer);
		for (var i = 1; i <= 7; i++) {
			var i_Copy = i;
			// page is read at tap time, not bound here: on page 2, Title3 shows hint 7 * 1 + 3 =
			// 10.
			ClickEvent.SetOnClickEvent(popupGO["Title" + i_Copy], () => ShowHint((7 * (page - 1)) + i_Copy));
		}
		// Paired with the removal in Hide, so the handler lasts only while this copy is open.
		IronSourceEvents.onRewardedVideoAdRewardedEvent += OnRewarded;

		ShowPage(1);
		yield return null;
	}

	private void ShowPage(int _page)
	{
		// Prev on page 1 or Next on the last page returns early and leaves the page unchanged.
		if (_page < 1 || _page > HintSetting.GetMaxPage()) {
			return;
		}
		page = _page;
		Dictionary<int, HintSettingBase> hintList = hintSetting.GetHintDataList(page);
		for (var i = 1; i <= 7; i++) {
			int number = (7 * (page - 1)) + i;
			// Slots with no hint are hidden: a page holding three hints shows Title1 to Title3
			// only.
			popupGO["Title" + i].SetActive(hintList.ContainsKey(number));
			if (hintList.ContainsKey(number)) {
				popupGO["Title" + i].GetComponent<TextMeshProUGUI>().text = hintList[number].hintTitle;
			}
		}
		// Changing page closes any detail that was open.
		popupGO["HintDetail"].SetActive(false);
	}

	private void ShowHint(int _hintNumber)
	{
		// Kept so OnRewarded can show the full answer of the hint last opened.
		hintNumber = _hintNumber;
		HintSettingBase hintData = hintSetting.GetHintData(hintNumber);
		popupGO["HintTitle"].GetComponent<TextMeshProUGUI>().text = hintData.hintTitle;
		popupGO["HintText"].GetComponent<TextMeshProUGUI>().text = hintData.hintDetail;
		popupGO["HintDetail"].SetActive(true);
	}

	/// <summary>
	/// 答えは動画を見てから: ShowMovie offers the video, NoMovie says none can be played.
	/// </summary>
	private void OnClickAnswer()
	{
		if (IronSource.Agent.isRewardedVideoAvailable()) {
			ShowMovieController showMovie = OpenLayout<ShowMovieController>(gameManager.GO["PopupShowMovie"]);
			ClickEvent.SetOnClickEvent(showMovie.transform.Find("ButtonShow").gameObject, showMovie.OnClickShow);
			ClickEvent.SetOnClickEvent(showMovie.transform.Find("ButtonBatsu").gameObject, showMovie.Hide);
		} else {
			NoMovieController noMovie = OpenLayout<NoMovieController>(gameManager.GO["PopupNoMovie"]);
			ClickEvent.SetOnClickEvent(noMovie.transform.Find("ButtonBatsu").gameObject, noMovie.Hide);
		}
	}

	private void OnRewarded(IronSourcePlacement placement)
	{
		popupGO["HintText"].GetComponent<TextMeshProUGUI>().text = hintSetting.GetHintData(hintNumber).hintMoreDetail;
	}
}
