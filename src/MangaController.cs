using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The manga scene: the opening before the game, or the ending once GameClear is set (its
/// EndAnimationController plays "Owari"). A tap goes on to the game, or after the ending to the
/// title.
/// </summary>
public class MangaController : MonoBehaviour
{
	private Dictionary<string, GameObject> mangaGO = new Dictionary<string, GameObject>();

	void Start()
	{
		ObjectController.GetAllGameObject(this.gameObject);
		mangaGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		mangaGO["Opening"].SetActive(!UserData.GetFlag("GameClear"));
		mangaGO["Ending"].SetActive(UserData.GetFlag("GameClear"));
		ClickEvent.SetOnClickEvent(this.gameObject, OnClickManga);
	}

	private void OnClickManga()
	{
		LayoutController.ChangeScene(UserData.GetFlag("GameClear") ? "TitleScene" : "GameScene");
	}
}
