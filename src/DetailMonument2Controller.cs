/*
 * Handles a two-step close-up. Using item 27 on the first ring records UseItemRing, which swaps
 * the ring image and tilts the plate. Only then can the plate be taken as item 28. Flags are
 * reapplied by ChangeImagesByFlag on every opening, so the view matches progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailMonument2Controller : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Ring1"], () => { UseItemRing(); });
        ClickEvent.SetOnClickEvent(roomGO["Plate1"], () => { GetItemStonePlate(); });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemRing"))
        {
            roomGO["Ring1"].SetActive(false);
            roomGO["Ring2"].SetActive(true);
            // Tilts the plate -10 degrees about z as the visible sign that the ring step is done.
            roomGO["Plate1"].transform.eulerAngles = new Vector3(0, 0, -10);
        }

        if (UserData.GetFlag("GetItemStonePlate"))
        {
            // This check runs after the ring block, so a taken plate stays hidden even though the
            // tilt above still runs.
            roomGO["Plate1"].SetActive(false);
        }
    }

    void UseItemRing()
    {
        // Any other selected item leaves the ring untouched.
        if (UserData.selectedItem != 27)
        {
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemRing", true);
        gameManager.ShowTapText("UseItemRing");
        ChangeImagesByFlag();
    }

    public void GetItemStonePlate()
    {
        // Tapping the plate before the ring step does nothing.
        if (!UserData.GetFlag("UseItemRing"))
        {
            return;
        }
        gameManager.GetItem(28, true);
        UserData.SetFlag("GetItemStonePlate", true);
        gameManager.ShowTapText("GetItemStonePlate");
        ChangeImagesByFlag();
    }
}
