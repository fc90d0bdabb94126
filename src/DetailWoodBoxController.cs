/*
 * Holds two independent pickups: the cane grants item 19 and the bottle grants item 20. Each
 * records its own flag, which ChangeImagesByFlag uses to hide the taken object. Room8Controller
 * hides its own Bottle object from the same GetItemBottle flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWoodBoxController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Cane"], () =>
        {
            GetItemCane();
        });
        ClickEvent.SetOnClickEvent(roomGO["Bottle"], () =>
        {
            GetItemBottle();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Each object is hidden independently, so either can be taken first.
        if (UserData.GetFlag("GetItemCane"))
        {
            roomGO["Cane"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemBottle"))
        {
            roomGO["Bottle"].SetActive(false);
        }
    }

    public void GetItemCane()
    {
        gameManager.GetItem(19, true);
        UserData.SetFlag("GetItemCane", true);
        gameManager.ShowTapText("GetItemCane");
        ChangeImagesByFlag();
    }

    public void GetItemBottle()
    {
        // There is no precondition; the bottle can be taken as soon as this view opens.
        gameManager.GetItem(20, true);
        UserData.SetFlag("GetItemBottle", true);
        gameManager.ShowTapText("GetItemBottle");
        ChangeImagesByFlag();
    }
}
