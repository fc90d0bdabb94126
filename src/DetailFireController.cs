/*
 * Shows a close-up where tapping the iron grants item 24 and records GetItemIron, after which the
 * iron is hidden whenever this view is drawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailFireController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Iron"], () => { GetItemIron(); });

        // Hides the iron if it was collected on an earlier visit.
        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemIron"))
        {
            roomGO["Iron"].SetActive(false);
        }
    }

    public void GetItemIron()
    {
        // There is no precondition; the flag set here is what hides the iron, both now and on
        // later openings.
        gameManager.GetItem(24, true);
        UserData.SetFlag("GetItemIron", true);
        gameManager.ShowTapText("GetItemIron");
        ChangeImagesByFlag();
    }
}
