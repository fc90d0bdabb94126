using UnityEngine;

/// <summary>
/// The system language that texts and popups choose their wording by.
/// </summary>
public class Initializer
{
	/// <summary>
	/// "Japanese" on a Japanese system, otherwise that system language's name.
	/// </summary>
	public static string language {
		get { return Application.systemLanguage.ToString(); }
	}
}
