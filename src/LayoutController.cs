using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of every room, close-up and popup: OnActiveLayout draws the layout each time it is shown.
/// </summary>
public class LayoutController : MonoBehaviour
{
	public virtual IEnumerator OnActiveLayout()
	{
		yield return null;
	}

	public static void ChangeScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}

	/// <summary>
	/// Opens a popup or close-up: the template stays hidden in the scene and a copy of it is shown,
	/// which is destroyed when it closes.
	/// </summary>
	public static T OpenLayout<T>(GameObject template) where T : LayoutController
	{
		GameObject popup = Instantiate(template, template.transform.parent);
		popup.SetActive(true);
		T controller = popup.GetComponent<T>();
		controller.StartCoroutine(controller.OnActiveLayout());
		return controller;
	}
}
