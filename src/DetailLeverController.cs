/*
 * Close-up view of a lever puzzle. On activation it collects its child objects into roomGO, clears
 * the arrow, wires click handlers and redraws from saved flags. Each step (taking the yellow ball,
 * placing item 15 in the ball slot, pulling the lever) sets a UserData flag and then calls
 * ChangeImagesByFlag. The visible state is therefore rebuilt from the flags, not tracked in
 * fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailLeverController : LayoutController
{
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;

	public override IEnumerator OnActiveLayout(){
		UserData.isDetail = true;

		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		// The lookup into roomGO must be done before this point, because every handler below
		// indexes it by object name.
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow(string.Empty);

		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
		});

		ClickEvent.SetOnClickEvent(roomGO["YellowBall"], () =>
		{
			GetItemYellowBall();
		});

		ClickEvent.SetOnClickEvent(roomGO["BallCollider"], () =>
		{
			UseItemRedBall_Lever();
		});

		ClickEvent.SetOnClickEvent(roomGO["RedBall"], () =>
		{
			OnClickLever();
		});

		// フラグによって出す画像や当たり判定を変更
		ChangeImagesByFlag();

		yield return null;
	}

	/// <summary>
	/// フラグが立っているか
	/// </summary>
	private void ChangeImagesByFlag()
	{
		// The checks run in progress order and stack. With all three flags set, YellowBall and
		// BallCollider end up hidden, RedBall is shown and LeverUp is swapped for Lever2, so
		// reopening the view restores the same picture.
		if (UserData.GetFlag ("GetItemYellowBall")) {
			roomGO["YellowBall"].SetActive(false);
			roomGO["BallCollider"].SetActive(true);
		}

		if (UserData.GetFlag ("UseItemRedBall_Lever")) {
			roomGO["BallCollider"].SetActive(false);
			roomGO["RedBall"].SetActive(true);
		}

		if (UserData.GetFlag ("OnClickLever")) {
			roomGO["LeverUp"].SetActive(false);
			roomGO["Lever2"].SetActive(true);
		}
	}

	/// <summary>
	/// 黄色いボールを入手
	/// </summary>
	public void GetItemYellowBall()
	{
		gameManager.GetItem (1);
		UserData.SetFlag("GetItemYellowBall", true);
		gameManager.ShowTapText("GetItemYellowBall");
		ChangeImagesByFlag();
	}
	
	/// <summary>
	/// 研究所で赤いボールを使用
	/// </summary>
	private void UseItemRedBall_Lever()
	{
		// Any selected item other than 15 leaves the slot unchanged and only shows a hint text.
		if (UserData.selectedItem != 15) {
			gameManager.ShowTapText("GetItemYellowBallAfter");
			return;
		}
		gameManager.UseItem(false);
		UserData.SetFlag("UseItemRedBall_Lever", true);
		gameManager.ShowTapText("UseItemRedBall_Lever");
		ChangeImagesByFlag();
	}
	
	/// <summary>
	/// レバーを引く
	/// </summary>
	private void OnClickLever()
	{
		// No flag is checked here; the click comes from RedBall, which ChangeImagesByFlag
		// activates once UseItemRedBall_Lever is set.
		UserData.SetFlag("OnClickLever", true);
		gameManager.ShowTapText("OnClickLever");
		ChangeImagesByFlag();
	}
}
