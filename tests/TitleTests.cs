// Jobs 1 to 7 and 25: the title and manga scenes, their popups and the ads, as a host plays them.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleTests : World
{
	private static string Scene()
	{
		return SceneManager.GetActiveScene().name;
	}

	private static void EndLogo()
	{
		GameObject.Find("Logo").SendMessage("EndAnimation");
	}

	[Fact]
	public void LogoEndAsksForAReviewEveryThirdPlayElseShowsTheCompanyAd()
	{
		// The logo's end adds one to PlayCount. From 1 it reaches 2, and the company ad is shown
		// instead of the review popup.
		PlayerPrefs.SetInt("PlayCount", 1);
		SceneManager.LoadScene("TitleScene");
		EndLogo();
		Assert.Equal(2, UserData.GetPlayCount());
		Assert.False(Shown("PopupReview(Clone)"));
		Assert.Single(IMobileSdkAdsUnityPlugin.shownSpots);

		// Reaching 3 shows the review popup, and there is still a single shown spot.
		SceneManager.LoadScene("TitleScene");
		EndLogo();
		Assert.True(Shown("PopupReview(Clone)"));
		Assert.Single(IMobileSdkAdsUnityPlugin.shownSpots);

		// With the never-again flag set, reaching 6 brings no popup.
		UserData.SetGetNoReviewPopup();
		PlayerPrefs.SetInt("PlayCount", 5);
		SceneManager.LoadScene("TitleScene");
		EndLogo();
		Assert.False(Shown("PopupReview(Clone)"));
		Assert.Single(IMobileSdkAdsUnityPlugin.shownSpots);
	}

	[Fact]
	public void ReviewPopupRatesLaterOrNeverAgainAndCloses()
	{
		SceneManager.LoadScene("TitleScene");
		TitleManager title = GameObject.Find("TitleManager").GetComponent<TitleManager>();

		// ButtonReview opens the store page built from Application.identifier and closes the
		// popup. Later closes without setting the never-again flag, and NotShow sets it.
		title.OpenPopupReview();
		Tap("ButtonReview");
		Assert.Equal("https://play.google.com/store/apps/details?id=" + Application.identifier, Application.openedURL);
		Assert.False(Shown("PopupReview(Clone)"));
		title.OpenPopupReview();
		Tap("ButtonLater");
		Assert.False(Shown("PopupReview(Clone)"));
		Assert.False(UserData.IsGetNoReviewPopup());
		title.OpenPopupReview();
		Tap("ButtonNotShow");
		Assert.False(Shown("PopupReview(Clone)"));
		Assert.True(UserData.IsGetNoReviewPopup());
	}

	[Fact]
	public void StartAsksBeforeErasingABegunGame()
	{
		SceneManager.LoadScene("TitleScene");
		// Without TutorialFinish, Start goes straight to MangaScene.
		Tap("ButtonStart");
		Assert.Equal("MangaScene", Scene());

		UserData.SetFlag("TutorialFinish");
		SceneManager.LoadScene("TitleScene");
		// With a begun game, Start asks first. No keeps the title, and Yes erases the save,
		// clearing TutorialFinish and setting the play count back to 0.
		Tap("ButtonStart");
		Assert.StartsWith("途中までの保存データがあります。", Text("Text"));
		Tap("ButtonNo");
		Assert.False(Shown("PopupContinue(Clone)"));
		Assert.Equal("TitleScene", Scene());
		Tap("ButtonStart");
		Tap("ButtonYes");
		Assert.Equal("MangaScene", Scene());
		Assert.False(UserData.GetFlag("TutorialFinish"));
		Assert.Equal(0, UserData.GetPlayCount());
	}

	[Fact]
	public void ContinueBringsBackTheSavedGame()
	{
		UserData.SetFlag("TutorialFinish");
		UserData.SetFlag("GetItemJewelBlue");
		UserData.SetInt("nowStageNumber", 2);
		UserData.SetItemNumber(1, 22);
		SceneManager.LoadScene("TitleScene");
		// Continue loads GameScene at room 5 with the saved state. The taken blue jewel stays
		// hidden, slot 1 shows the saved item's sprite and the tutorial popup is skipped.
		Tap("ButtonContinue");

		Assert.Equal("GameScene", Scene());
		Assert.Equal(5, Room());
		Assert.False(Shown("JewelBlue1"));
		Assert.Equal("Item_20", Go("Item1").GetComponent<Image>().sprite.name);
		Assert.False(Shown("PopupTutorial1(Clone)"));
	}

	[Fact]
	public void SynopsisShowsTheStory()
	{
		SceneManager.LoadScene("TitleScene");
		Tap("ButtonSynopsis");
		Assert.StartsWith("海賊たちに勘違いをされ捕まってしまった白ねこ。", Text("Text"));
		TapIn("PopupSynopsis(Clone)", "ButtonBatsu");
		Assert.False(Shown("PopupSynopsis(Clone)"));
	}

	[Fact]
	public void AdsAreSetUpAndReachTheSdk()
	{
		// Only the rise in the interstitial count is checked, so the count is read before loading.
		int interstitials = IronSource.Agent.interstitialsShown;
		SceneManager.LoadScene("TitleScene");

		// Loading the title sets the app key and leaves the three banners hidden.
		Assert.Equal("YOUR_IRONSOURCE_APP_KEY", IronSource.Agent.appKey);
		Assert.False(IronSource.Agent.bannerShown);
		Assert.False(AdController.bannerView.isShown);
		Assert.False(IMobileSdkAdsUnityPlugin.visibleViews[IMobileSdkAdsUnityPlugin.visibleViews.Count]);
		AdController.ShowBottomBanner();
		Assert.True(IronSource.Agent.bannerShown);
		AdController.HideBottomBanner();
		Assert.False(IronSource.Agent.bannerShown);
		AdController.ShowAdXBottomBanner();
		Assert.True(AdController.bannerView.isShown);
		AdController.ShowCompanyBanner();
		Assert.True(IMobileSdkAdsUnityPlugin.visibleViews[IMobileSdkAdsUnityPlugin.visibleViews.Count]);
		// ShowInterstitial adds one shown interstitial. ShowMovieAd uses up the available rewarded
		// video, and ShowCompanyAd shows the fullscreen spot.
		AdController.ShowInterstitial();
		Assert.Equal(interstitials + 1, IronSource.Agent.interstitialsShown);
		IronSource.Agent.rewardedVideoAvailable = true;
		AdController.ShowMovieAd();
		Assert.False(IronSource.Agent.isRewardedVideoAvailable());
		AdController.ShowCompanyAd();
		Assert.Equal(new[] { "YOUR_IMOBILE_FULLSCREEN_SPOT_ID" }, IMobileSdkAdsUnityPlugin.shownSpots);

		GameObject ad = GameObject.Find("AdController");
		// One pause and resume adds one to PausedCount. With the Twetter flag set, a second cycle
		// adds nothing and clears the flag.
		ad.SendMessage("OnApplicationPause", true);
		ad.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, UserData.GetInt("PausedCount"));
		UserData.SetFlag("Twetter");
		ad.SendMessage("OnApplicationPause", true);
		ad.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, UserData.GetInt("PausedCount"));
		Assert.False(UserData.GetFlag("Twetter"));
	}

	[Fact]
	public void MangaLeadsToTheGameAndAfterTheEndingToTheTitle()
	{
		// Before GameClear, the manga opens on Opening and a tap leads to GameScene. After it,
		// Opening is hidden, the end sound is Owari and a tap returns to the title.
		SceneManager.LoadScene("MangaScene");
		Assert.True(Shown("Opening"));
		Tap("Manga");
		Assert.Equal("GameScene", Scene());

		UserData.SetFlag("GameClear");
		SceneManager.LoadScene("MangaScene");
		Assert.False(Shown("Opening"));
		GameObject.Find("EndAnimation").SendMessage("SetSoundFinish");
		Assert.Equal("Owari", Sounds());
		Tap("Manga");
		Assert.Equal("TitleScene", Scene());
	}

	[Fact]
	public void OverseasSystemShowsTheEnglishTexts()
	{
		// With en-US as the UI culture, in-game texts, item names, hints, popups and title sprites
		// all switch language.
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		StartGame();
		Tap("Lever");
		Tap("YellowBall");
		Assert.Equal("You got the yellow ball", Text());
		Assert.Equal(1, Bag()[0]);
		Tap("TextArea");
		TapIn("DetailLever(Clone)", "ButtonBatsu");
		Taps("Item1", 2);
		Assert.Equal("Yellow Ball", Text("ItemName"));
		ClosePopup();
		// Items 2 to 8 fill the other seven slots, so the later GetItem(9) reports a full bag.
		Give(2, 3, 4, 5, 6, 7, 8);
		Tap("ButtonHint");
		Assert.Equal("The round hollows in the square box", Text("Title1"));
		Tap("Title1");

		// Without a rewarded video, ButtonAnswer shows the no-movie popup. Once one is available,
		// it shows the movie popup instead.
		Tap("ButtonAnswer");
		Assert.Equal("Please see again later", Text("Text"));
		TapIn("PopupNoMovie(Clone)", "ButtonBatsu");
		IronSource.Agent.rewardedVideoAvailable = true;
		Tap("ButtonAnswer");
		Assert.Equal("Read the video and read the tips", Text("Text"));
		TapIn("PopupShowMovie(Clone)", "ButtonBatsu");
		GameObject.Find("GameManager").GetComponent<GameManager>().GetItem(9);
		Assert.Equal("Items are full and can not be obtained", Text("Text"));

		UserData.SetFlag("TutorialFinish");
		SceneManager.LoadScene("TitleScene");
		Tap("ButtonStart");
		Assert.Equal("May I erase the data in the middle of the game?", Text("Text"));
		Tap("ButtonNo");
		GameObject.Find("TitleManager").GetComponent<TitleManager>().OpenPopupReview();
		Assert.Equal("Please give me a rating", Text("Text"));
		// The review button's sprite also follows the culture, as does the synopsis image below.
		Assert.Equal("ButtonEvaluation", GameObject.Find("ButtonReview").GetComponent<Image>().sprite.name);
		Tap("ButtonLater");
		Tap("ButtonSynopsis");
		Assert.StartsWith("A white cat that was misunderstood", Text("Text"));
		Assert.Equal("PreviousImage", GameObject.Find("Image").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void EachOverseasTableHoldsEveryKeyOfItsJapaneseTable()
	{
		StartGame();
		ItemSetting items = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();
		// Every key of the Japanese item table and tap-text table must also appear in its overseas
		// table.
		Assert.Empty(items.itemSetting.Keys.Except(items.itemSetting_Overseas.Keys));
		TapTextSetting texts = GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>();
		Assert.Empty(texts.tapTextSetting.Keys.Except(texts.tapTextSetting_Overseas.Keys));
		HintSetting hints = GameObject.Find("HintSetting").GetComponent<HintSetting>();
		// Sums the hints over pages 1 to GetMaxPage. It runs once per culture, and the two totals
		// must match.
		Func<int> hintCount = () => Enumerable.Range(1, HintSetting.GetMaxPage()).Sum(page => hints.GetHintDataList(page).Count);
		int japanese = hintCount();
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Assert.Equal(japanese, hintCount());
	}
}
