using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Looks up a layout's objects by name. ObjectGO is shared: a layout that keeps its dictionary
/// calls HideDictionary after reading it, so the next layout fills a fresh one.
/// </summary>
public class ObjectController
{
	public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

	/// <summary>
	/// Every descendant of root goes in by name, inactive ones included; a name already there is
	/// overwritten.
	/// </summary>
	public static void GetAllGameObject(GameObject root)
	{
		foreach (Transform child in root.transform)
		{
			ObjectGO[child.gameObject.name] = child.gameObject;
			GetAllGameObject(child.gameObject);
		}
	}

	public static void HideDictionary()
	{
		ObjectGO = new Dictionary<string, GameObject>();
	}
}
