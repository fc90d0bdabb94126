using System;
using GoogleMobileAds.Api;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AdController : MonoBehaviour
{
	private static int adViewId;

	public static BannerView bannerView;
	private AdRequest request;
	
	private string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";

	private readonly Queue<Action> _mainQueue = new Queue<Action>();

	void Start()
	{
		CompanyAdInit();
		RequestBottomBanner();
		IronSource.Agent.reportAppStarted();
		
		IronSourceConfig.Instance.setClientSideCallbacks (true);
		IronSource.Agent.init(ironSourceAppKey);
		IronSource.Agent.loadInterstitial();
		IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);
		HideBottomBanner();
	}

	void Update()
	{
		while(_mainQueue.Count > 0)
		{
			Action action;
			lock(_mainQueue)
			{
				action = _mainQueue.Dequeue();
			}
			action();
		}
	}

	//ボトムバナー
	public void RequestBottomBanner()
	{
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ADMOB_ANDROID_BANNER_AD_UNIT_ID";
		#elif UNITY_IPHONE
            string adUnitId = "YOUR_ADMOB_IOS_BANNER_AD_UNIT_ID";
#else
            string adUnitId = "unexpected_platform";
#endif
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		HideAdXBottomBanner();
	}

	// 動画広告表示（ロゴ）
	public static void ShowMovieAd(){
		IronSource.Agent.showRewardedVideo();
	}

	// インタースティシャル広告の表示（スキルゼロ起動時）
	public static void ShowInterstitial()
	{
		IronSource.Agent.showInterstitial();
	}

	// ボトムバナーの表示切り替え
	public static void ShowBottomBanner(){
		IronSource.Agent.displayBanner();
	}

	public static void HideBottomBanner(){
		IronSource.Agent.hideBanner();
	}

	public static void ShowAdXBottomBanner(){
		HideAdXBottomBanner();
		bannerView.Show();
	}

	public static void HideAdXBottomBanner(){
		bannerView.Hide();
	}

	/// <summary>
	/// 自社広告初期化
	/// </summary>
	private void CompanyAdInit(){
		IMobileSdkAdsUnityPlugin.registerInline("YOUR_IMOBILE_PUBLISHER_ID","YOUR_IMOBILE_MEDIA_ID","YOUR_IMOBILE_BANNER_SPOT_ID"); // バナー広告
		IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_BANNER_SPOT_ID"); // バナー広告
		adViewId = IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_BANNER_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.inline, IMobileSdkAdsUnityPlugin.AdAlignPosition.center, IMobileSdkAdsUnityPlugin.AdValignPosition.bottom, true); // バナー広告

		// バナー広告を非表示にするだけならHide関数を利用する
		HideCompanyBanner();
		
		IMobileSdkAdsUnityPlugin.registerFullScreen("YOUR_IMOBILE_PUBLISHER_ID","YOUR_IMOBILE_MEDIA_ID","YOUR_IMOBILE_FULLSCREEN_SPOT_ID"); //AndroidのSpotID
		IMobileSdkAdsUnityPlugin.addObserver(this.gameObject.name);
		IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
	}

	public static void HideCompanyBanner()
	{
		IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
	}
	
	public static void ShowCompanyBanner()
	{
		IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
	}
	
	public static void ShowCompanyAd()
	{
		imobileSdkAdsSpotDidReady("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
	}

	private static void imobileSdkAdsSpotDidReady(string spotId){
		if(spotId == "YOUR_IMOBILE_FULLSCREEN_SPOT_ID"){
			IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
			return;
		}
	}

	public static bool watchMovie = false;

	// アプリをバックグラウンドにしたときに動画広告再生のためのコード
	private void OnApplicationPause(bool isPaused) {
		IronSource.Agent.onApplicationPause(isPaused);
		if (isPaused) {
			UserData.SetFlag("pause", true);
			Debug.Log("<color=red>onPause</color>");
		} else {
			if (UserData.GetFlag("Twetter")) {
				UserData.SetFlag("Twetter", false);
			} else {
				int pausedCount = UserData.GetInt("PausedCount");
				pausedCount += 1;
				UserData.SetInt("PausedCount", pausedCount);
			}
		}
	}

	public static void Check()
	{
		switch (Application.internetReachability)
		{
		case NetworkReachability.NotReachable:
			break;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			break;
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			break;
		}
	}
}
