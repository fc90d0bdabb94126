/*
 * Steps through a wall hole. Tapping the block records OnClickBlock and replaces the block with
 * the hole, and tapping the hole grants item 17 once. The fairy's text changes after that item is
 * taken. Room7Controller only opens this view after CageQuestClear and shows its own WallHole
 * object from the same OnClickBlock flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailWallHoleController : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        //クリックイベント
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Block"], () => { OnClickBlock(); });
        ClickEvent.SetOnClickEvent(roomGO["Hole"], () => { GetItemButton(); });
        ClickEvent.SetOnClickEvent(roomGO["Fairy"], () =>
        {
            if (!UserData.GetFlag("GetItemButton"))
            {
                // The fairy's text depends only on whether item 17 has been collected.
                gameManager.ShowTapText("OnClickFairyBefore");
            }
            else
            {
                gameManager.ShowTapText("OnClickFairyAfter");
            }
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Once the block flag is set, the hole is shown in place of the block on every opening.
        if (UserData.GetFlag("OnClickBlock"))
        {
            roomGO["Block"].SetActive(false);
            roomGO["Hole"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemButton"))
        {
            roomGO["Button"].SetActive(false);
        }
    }

    void OnClickBlock()
    {
        UserData.SetFlag("OnClickBlock", true);
        ChangeImagesByFlag();
    }

    public void GetItemButton()
    {
        // This flag makes the hole tap a one-time grant; later taps do nothing.
        if (UserData.GetFlag("GetItemButton"))
        {
            return;
        }
        gameManager.GetItem(17, true);
        UserData.SetFlag("GetItemButton", true);
        gameManager.ShowTapText("GetItemButton");
        ChangeImagesByFlag();
    }
}
