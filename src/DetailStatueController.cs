/*
 * Runs the statue close-up. Using item 20 on the water consumes it, sets UseItemBottle and grants
 * item 26 in the same click through GetItemWater, while clicking the base only shows a hint. The
 * ring, item 27, can be taken only after Room5Controller has set OnClickPrisonDoor. Taking it
 * hides Ring2 here and, through Room5's refresh, in that room too.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailStatueController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>//バツボタン
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });


        ClickEvent.SetOnClickEvent(roomGO["Water"], () =>//水
        {
            UseItemBottle();
        });

        ClickEvent.SetOnClickEvent(roomGO["Ring2"], () =>//指輪
        {
            GetItemRing();
        });

        ClickEvent.SetOnClickEvent(roomGO["StatueBase"], () =>//土地
        {
            gameManager.ShowTapText("OnClickStatue");
        });


        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemRing"))
        {
            // Runs on entry and after pickup, so the ring stays gone on later visits.
            roomGO["Ring2"].SetActive(false);
        }
    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemBottle()
    {
        if (UserData.selectedItem != 20) //ビンを選択しているか判定
        {
            return;
        }

        gameManager.UseItem(false); //アイテムを減らす
        UserData.SetFlag("UseItemBottle", true);

        GetItemWater();
    }

    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemWater()
    {
        gameManager.GetItem(26); //水
        UserData.SetFlag("GetItemWater", true);
        gameManager.ShowTapText("GetItemWater");
    }


    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemRing()
    {
        // Room5's PrisonBase handler already needs this flag to open the close-up; this check also
        // guards the ring itself.
        if (!UserData.GetFlag("OnClickPrisonDoor"))
        {
            return;
        }

        gameManager.GetItem(27);
        UserData.SetFlag("GetItemRing", true);
        gameManager.ShowTapText("GetItemRing");

        ChangeImagesByFlag();
    }

}
