using UnityEngine;

/// <summary>
/// Addresses the game opens.
/// </summary>
public class URL
{
	/// <summary>
	/// このアプリのストアページ
	/// </summary>
	public static string GetStoreURL()
	{
		return "https://play.google.com/store/apps/details?id=" + Application.identifier;
	}
}
