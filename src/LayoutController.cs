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
	/// ポップアップを開く: the template stays hidden in the scene and a copy of it is shown, so the
	/// popup's Hide can destroy its own object.
	/// </summary>
	public static T OpenPopup<T>(GameObject template) where T : LayoutController
	{
		GameObject popup = Instantiate(template, template.transform.parent);
		popup.SetActive(true);
		T controller = popup.GetComponent<T>();
		controller.StartCoroutine(controller.OnActiveLayout());
		return controller;
	}
}
