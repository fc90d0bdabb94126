/*
 * Close-up of a pillar puzzle with two item steps and a four-button sequence. Using item 8 on the
 * Slime reveals ButtonHole; using item 14 there reveals Button4 and fades in the Shine sprite.
 * Button presses are ignored until that flag is set. Presses are recorded into answer, and the
 * fourth press compares it with correctAnswer, either setting PillarQuestClear or showing a
 * failure text and clearing the attempt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailPillarQuestController : LayoutController
{
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;

	private int buttonCount;
	/// <summary>
	/// Index 0 is never written, so it stays 0; presses fill slots 1 to 4.
	/// </summary>
	private int[] answer = new int[5];
	/// <summary>
	/// The leading 0 matches answer's unused slot 0; the required press order is Button4, Button3,
	/// Button2, Button1.
	/// </summary>
	private int[] correctAnswer = new int[5]  {0,4,3,2,1};

	/// <summary>
	/// Starts true and is cleared only by a mismatch in AnswerCheck; Reset sets it back for the
	/// next try.
	/// </summary>
	private bool isEpual = true;

	public override IEnumerator OnActiveLayout(){
		UserData.isDetail = true;

		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow(string.Empty);

		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
		});

		ClickEvent.SetOnClickEvent(roomGO["Slime"], () =>
		{
			UseItemWing();
		});

		ClickEvent.SetOnClickEvent(roomGO["ButtonHole"], () =>
		{
			UseItemPurpleBall();
		});

		for (int i = 1; i <= 4; i++) {
			// Copying i gives each handler its own value; capturing the loop variable directly
			// would make every handler see its final value, 5.
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(roomGO["Button"+i_Copy], () =>
			{
				OnClickButton(i_Copy);
			}, true);
		}

		// フラグによって出す画像や当たり判定を変更
		ChangeImagesByFlag();

		yield return null;
	}

	/// <summary>
	/// フラグが立っているか
	/// </summary>
	private void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("UseItemWing")) {
			roomGO["Slime"].SetActive(false);
			roomGO["ButtonHole"].SetActive(true);
		}

		if (UserData.GetFlag ("UseItemPurpleBall")) {
			roomGO["ButtonHole"].SetActive(false);
			roomGO["Button4"].SetActive(true);
		}

		// Setting full alpha here keeps Shine lit when the view is reopened after the fade has
		// finished.
		if(UserData.GetFlag("BlueDiaShine")){
			roomGO["Shine"].GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
	}

	private void UseItemWing()
	{
		if (UserData.selectedItem != 8) {
			gameManager.ShowTapText("UseItemWingBefore");
			return;
		}
		gameManager.UseItem (false);
		UserData.SetFlag ("UseItemWing", true);
		gameManager.ShowTapText("UseItemWing");
		ChangeImagesByFlag();
	}

	private void UseItemPurpleBall()
	{
		if (UserData.selectedItem != 14) {
			return;
		}
		gameManager.UseItem (false);
		UserData.SetFlag ("UseItemPurpleBall", true);
		Sound.PlaySE("mono_in");
		ChangeImagesByFlag();
		BlueDiaShine();
	}

	private void BlueDiaShine()
	{
		UserData.SetFlag("BlueDiaShine", true);
		// The fade runs for 1.5 seconds, and the delayed ChangeImagesByFlag at 1.7 seconds then
		// sets the colour to full alpha directly.
		roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(1, 1.5f);
		Invoke("ChangeImagesByFlag", 1.7f);
	}

	private void Reset()
	{
		answer = new int[5];
		buttonCount = 0;
		isEpual = true;
	}

	private void OnClickButton(int buttonNumber)
	{
		// After the quest is cleared, any numbered button just closes the view instead of
		// recording a press.
		if (!UserData.GetFlag("UseItemPurpleBall")) {
			return;
		}
		if (UserData.GetFlag("PillarQuestClear")) {
			gameManager.HideDetail();
			return;
		}
		buttonCount++;
		Sound.PlaySE("pyoko");
		// buttonCount is incremented before indexing, so the first press lands in answer[1] and
		// the fourth in answer[4]. For example, presses 4,3,2,1 give {0,4,3,2,1}, which equals
		// correctAnswer.
		answer[buttonCount] = buttonNumber;
		if (buttonCount == 4) {// 最後のボタンを押したら判定
			AnswerCheck();
		}
	}

	private void AnswerCheck()
	{
		if (UserData.GetFlag("PillarQuestClear")) {
			return;
		}
		// All five slots are compared; the first mismatch clears isEpual and stops the loop.
		for (int i = 0; i <= (answer.Length - 1); i++) {
			if(!correctAnswer[i].Equals(answer[i])){
				isEpual = false;
				break;
			}
		}
		AnswerJudge();
	}

	private void AnswerJudge()
	{
		if (!isEpual) {
			gameManager.ShowTapText("QuestFailure");
			Reset();
		} else {
			UserData.SetFlag ("PillarQuestClear", true);
			gameManager.ShowTapText("QuestClear");
		}
	}

}
