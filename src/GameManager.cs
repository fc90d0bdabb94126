using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The game screen: it joins the rooms, their close-ups, the tap texts, the item bag and the
/// popups. Its object holds them all by name (GO), the popups as hidden templates.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static AtlasSprite detailAtlasSprite;
	public static AtlasSprite iconAtlasSprite;

	public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

	public int popItemNumber;

	/// <summary>
	/// Back arrows lead to the room that leads here.
	/// </summary>
	private Dictionary<int, int> backRoomNumber = new Dictionary<int, int>() { { 8, 6 }, { 9, 7 }, { 10, 9 } };

	private TapTextSetting tapTextSetting;
	private ItemSetting itemSetting;
	private TapTextSettingBase tapText;
	private GameObject room;
	private GameObject detail;
	private int itemBagCount;

	void Start()
	{
		detailAtlasSprite = new AtlasSprite("Images/Detail_Texture");
		iconAtlasSprite = new AtlasSprite("Images/Item_Texture");

		ObjectController.GetAllGameObject(this.gameObject);
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		tapTextSetting = GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>();
		itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

		ClickEvent.SetOnClickEvent(GO["ArrowLeft"], () => MoveRoom(UserData.nowRoomNumber - 1));
		ClickEvent.SetOnClickEvent(GO["ArrowRight"], () => MoveRoom(UserData.nowRoomNumber + 1));
		ClickEvent.SetOnClickEvent(GO["ArrowBack"], () => MoveRoom(backRoomNumber[UserData.nowRoomNumber]));
		ClickEvent.SetOnClickEvent(GO["TextArea"], HideTapText);
		ClickEvent.SetOnClickEvent(GO["ButtonHint"], () => LayoutController.OpenLayout<HintController>(GO["PopupHint"]));
		// The bag has as many slots as the screen holds, Item1, Item2, ...
		while (GO.ContainsKey("Item" + (itemBagCount + 1))) {
			itemBagCount++;
		}
		// Each slot keeps its own number, as the rooms do with i_Copy.
		for (int i = 1; i <= itemBagCount; i++) {
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(GO["Item" + i_Copy], () => OnClickItem(i_Copy));
		}

		GO["TextArea"].SetActive(false);
		UserData.selectedItem = 0;
		DrawItemBag();

		// Room5 saves stage 2, so a continued game starts there.
		MoveRoom(UserData.GetInt("nowStageNumber") == 2 ? 5 : 1);

		if (!UserData.GetFlag("TutorialFinish")) {
			UserData.showPopup = true;
			Tutorial1Controller tutorial = LayoutController.OpenLayout<Tutorial1Controller>(GO["PopupTutorial1"]);
			ClickEvent.SetOnClickEvent(tutorial.gameObject, tutorial.OnClickTutorial);
		}
	}

	/// <summary>
	/// 矢印の表示: L, R and B show the left, right and back arrows; "" hides them all.
	/// </summary>
	public void SetArrow(string arrow)
	{
		GO["ArrowLeft"].SetActive(arrow.Contains("L"));
		GO["ArrowRight"].SetActive(arrow.Contains("R"));
		GO["ArrowBack"].SetActive(arrow.Contains("B"));
	}

	private void MoveRoom(int roomNumber)
	{
		UserData.nowRoomNumber = roomNumber;
		ChangeRoom(UserData.nowRoomNumber);
	}

	public void ChangeRoom(int roomNumber)
	{
		CloseDetail();
		if (room != null) {
			room.SetActive(false);
		}
		room = GO["Room" + roomNumber];
		ShowLayout(room);
	}

	/// <summary>
	/// A close-up starts anew from its template on every visit; what it keeps comes from the flags.
	/// </summary>
	public void ShowDetail(string detailName)
	{
		CloseDetail();
		detail = LayoutController.OpenLayout<LayoutController>(GO["Detail" + detailName]).gameObject;
	}

	/// <summary>
	/// The room is drawn again from the flags, which also sets its arrows back.
	/// </summary>
	public void HideDetail()
	{
		CloseDetail();
		ShowLayout(room);
	}

	private void CloseDetail()
	{
		if (detail != null) {
			Destroy(detail);
			detail = null;
		}
	}

	private void ShowLayout(GameObject layout)
	{
		layout.SetActive(true);
		LayoutController controller = layout.GetComponent<LayoutController>();
		StartCoroutine(controller.OnActiveLayout());
	}

	public void ShowTapText(string textID)
	{
		tapText = tapTextSetting.GetTapTextData(textID);
		GO["TextArea"].GetComponent<TextMeshProUGUI>().text = tapText.text;
		GO["TextArea"].SetActive(true);
		if (tapText.se != string.Empty) {
			Sound.PlaySE(tapText.se);
		}
	}

	private void HideTapText()
	{
		if (!tapText.continuation) {
			GO["TextArea"].SetActive(false);
		}
	}

	/// <summary>
	/// The item goes into the first empty slot; with none, the ItemMax popup opens instead.
	/// </summary>
	public void GetItem(int itemNumber, bool isPopup = false)
	{
		int emptyBagNumber = 1;
		while (emptyBagNumber <= itemBagCount && UserData.GetItemNumber(emptyBagNumber) != 0) {
			emptyBagNumber++;
		}
		if (emptyBagNumber > itemBagCount) {
			ItemMaxController itemMax = LayoutController.OpenLayout<ItemMaxController>(GO["PopupItemMax"]);
			ClickEvent.SetOnClickEvent(itemMax.gameObject, itemMax.Hide);
			return;
		}
		UserData.SetItemNumber(emptyBagNumber, itemNumber);
		DrawItemBag();
		if (isPopup) {
			popItemNumber = itemNumber;
			OpenPopupGetItem();
		}
	}

	/// <summary>
	/// isKeep leaves the used item in the bag, still selected.
	/// </summary>
	public void UseItem(bool isKeep = false)
	{
		if (!isKeep) {
			LostItem(UserData.selectedItem);
		}
	}

	/// <summary>
	/// The later slots move up one.
	/// </summary>
	public void LostItem(int itemNumber)
	{
		for (int i = 1; i <= itemBagCount; i++) {
			if (UserData.GetItemNumber(i) == itemNumber) {
				for (int j = i; j < itemBagCount; j++) {
					UserData.SetItemNumber(j, UserData.GetItemNumber(j + 1));
				}
				UserData.SetItemNumber(itemBagCount, 0);
				break;
			}
		}
		if (UserData.selectedItem == itemNumber) {
			UserData.selectedItem = 0;
		}
		DrawItemBag();
	}

	/// <summary>
	/// A tap selects the slot's item; a tap on the item already selected shows it in the GetItem
	/// popup, where it can be combined with the item selected next.
	/// </summary>
	private void OnClickItem(int itemBagNumber)
	{
		int itemNumber = UserData.GetItemNumber(itemBagNumber);
		if (itemNumber == 0) {
			return;
		}
		if (UserData.selectedItem == itemNumber && !UserData.showPopup) {
			popItemNumber = itemNumber;
			OpenPopupGetItem();
			return;
		}
		UserData.selectedItem = itemNumber;
		DrawItemBag();
	}

	private void OpenPopupGetItem()
	{
		UserData.showPopup = true;
		GetItemController getItem = LayoutController.OpenLayout<GetItemController>(GO["PopupGetItem"]);
		ClickEvent.SetOnClickEvent(getItem.transform.Find("ButtonBatsu").gameObject, getItem.Hide);
	}

	private void DrawItemBag()
	{
		for (int i = 1; i <= itemBagCount; i++) {
			int itemNumber = UserData.GetItemNumber(i);
			Image image = GO["Item" + i].GetComponent<Image>();
			image.sprite = itemNumber == 0 ? null : iconAtlasSprite.GetSprite(itemSetting.GetItemData(itemNumber).itemImage);
			// 選択中のアイテムは黄色く表示する
			image.color = itemNumber != 0 && itemNumber == UserData.selectedItem ? new Color(1f, 1f, 0.5f, 1f) : new Color(1f, 1f, 1f, 1f);
		}
	}
}
