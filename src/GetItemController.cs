/*
 * Popup shown when an item is obtained. On activation it reads gameManager.popItemNumber, looks
 * that item up in ItemSetting and shows its ItemGet_ sprite and name. Items marked isSynthesis get
 * a press handler on their image. If the selected item equals the item's synthesisNumber, the
 * popup closes, both parts are removed, the completion item is given and becomes the new
 * popItemNumber.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using EasingCore;
using UnityEngine.EventSystems;

public class GetItemController : LayoutController
{
	private GameManager gameManager;
	private Room1Controller roomController;
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
	private ItemSettingBase itemData;
	private ItemSetting itemSetting;

	private Image itemImage;
	private TextMeshProUGUI itemName;
	private TextMeshProUGUI itemText;
	private int count;

	public void View(int _itemNumber)
	{
	}

	public void Hide()
	{
		gameManager.GO["TextArea"].SetActive(false);
		UserData.showPopup = false;
		// Item 13 also closes the detail view behind the popup.
		if (gameManager.popItemNumber == 13) {
			gameManager.HideDetail();
		}
		Destroy(this.gameObject);
	}

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

		itemImage = popupGO["Item"].GetComponent<Image>();
		itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

		ChangeImage(gameManager.popItemNumber);

		yield return null;
	}

	private void ChangeImage(int _itemNumber)
	{
		itemData = itemSetting.GetItemData(_itemNumber);
		// The sprite name is built from the number; for example, item 7 loads ItemGet_7.
		// SetNativeSize then resizes the Image to that sprite.
		itemImage.sprite = GameManager.iconAtlasSprite.GetSprite("ItemGet_" + _itemNumber);
		itemImage.SetNativeSize();

		itemName.text = itemData.itemName;

		if (itemData.isSynthesis) {
			AddClickEvent();
		}
	}

	private void AddClickEvent()
	{
		// The EventTrigger is added at runtime, and its PointerDown entry fires on press, not on
		// release.
		EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
		trigger.triggers = new List<EventTrigger.Entry>();
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = EventTriggerType.PointerDown;
		entry.callback.AddListener((x) => OnClickEvent());
		trigger.triggers.Add(entry);
	}

	private void OnClickEvent()
	{
		ItemSynthesis();
	}

	private void ItemSynthesis()
	{
		// Any other selection leaves the popup open and the inventory unchanged.
		if (UserData.selectedItem != itemData.synthesisNumber) {
			return;
		}
		// Destroy inside Hide takes effect at the end of the frame, so the item exchange below
		// still runs.
		Hide();
		gameManager.LostItem(itemData.itemNumber);
		gameManager.LostItem(itemData.synthesisNumber);
		gameManager.GetItem(itemData.completionNumber);
		// The flag name embeds the result; for example, completionNumber 25 sets
		// ItemSynthesis25Get.
		UserData.SetFlag ("ItemSynthesis" + itemData.completionNumber + "Get", true);
		gameManager.popItemNumber = itemData.completionNumber;
		if (itemData.completionNumber == 25) {
			gameManager.ShowTapText("SynthesisItemIronKey");
		}
	}
}
