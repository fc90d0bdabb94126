// Stand-in for the i-mobile SDK (IMobileSdkAdsUnityPlugin), an ad service: there is no ad network
// here. It keeps the spots registered and started, and each ad shown with its visibility.
using System.Collections.Generic;

public class IMobileSdkAdsUnityPlugin
{
	public enum AdType { inline }

	public enum AdAlignPosition { center }

	public enum AdValignPosition { bottom }

	public static readonly List<string> startedSpots = new List<string>();
	public static readonly List<string> shownSpots = new List<string>();
	public static readonly Dictionary<int, bool> visibleViews = new Dictionary<int, bool>();
	public static string observer;
	private static readonly List<string> registeredSpots = new List<string>();

	public static void registerInline(string publisherId, string mediaId, string spotId)
	{
		registeredSpots.Add(spotId);
	}

	public static void registerFullScreen(string publisherId, string mediaId, string spotId)
	{
		registeredSpots.Add(spotId);
	}

	public static void start(string spotId)
	{
		if (registeredSpots.Contains(spotId)) { startedSpots.Add(spotId); }
	}

	public static void addObserver(string gameObjectName)
	{
		observer = gameObjectName;
	}

	/// <summary>Shows a full-screen ad of a started spot.</summary>
	public static void show(string spotId)
	{
		if (startedSpots.Contains(spotId)) { shownSpots.Add(spotId); }
	}

	/// <summary>Shows an inline ad of a started spot and gives its view id.</summary>
	public static int show(string spotId, AdType adType, AdAlignPosition alignPosition, AdValignPosition valignPosition, bool sizeAdjust)
	{
		if (!startedSpots.Contains(spotId)) { return -1; }
		int viewId = visibleViews.Count + 1;
		visibleViews[viewId] = true;
		return viewId;
	}

	public static void setVisibility(int viewId, bool visible)
	{
		if (visibleViews.ContainsKey(viewId)) { visibleViews[viewId] = visible; }
	}
}
