// Stand-in for the ironSource SDK (IronSource, IronSourceConfig, IronSourceEvents), an ad service:
// there is no ad network here. It keeps what the game asked of it; a rewarded video is available
// only when a caller of this stand-in, such as a test, makes one available, and showing it raises
// the reward event.
using System;

public class IronSourcePlacement
{
}

public static class IronSourceEvents
{
	public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;

	internal static void RaiseRewarded()
	{
		if (onRewardedVideoAdRewardedEvent != null) { onRewardedVideoAdRewardedEvent(new IronSourcePlacement()); }
	}
}

public class IronSourceConfig
{
	public static readonly IronSourceConfig Instance = new IronSourceConfig();

	public void setClientSideCallbacks(bool status)
	{
	}
}

public class IronSource
{
	public static readonly IronSource Agent = new IronSource();

	public string appKey;
	public bool interstitialLoaded;
	public int interstitialsShown;
	public bool bannerLoaded;
	public bool bannerShown;
	public bool rewardedVideoAvailable;

	public void reportAppStarted()
	{
	}

	public void init(string appKey)
	{
		this.appKey = appKey;
	}

	public void onApplicationPause(bool isPaused)
	{
	}

	public void loadInterstitial()
	{
		interstitialLoaded = true;
	}

	public void showInterstitial()
	{
		if (interstitialLoaded) { interstitialsShown++; }
	}

	public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position)
	{
		bannerLoaded = true;
	}

	public void displayBanner()
	{
		bannerShown = bannerLoaded;
	}

	public void hideBanner()
	{
		bannerShown = false;
	}

	public bool isRewardedVideoAvailable()
	{
		return rewardedVideoAvailable;
	}

	/// <summary>A video plays once: the reward is raised and the video is used up.</summary>
	public void showRewardedVideo()
	{
		if (!rewardedVideoAvailable) { return; }
		rewardedVideoAvailable = false;
		IronSourceEvents.RaiseRewarded();
	}
}
