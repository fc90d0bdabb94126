/*
 * Runs the floor-door close-up. Tapping the closed door opens it and reveals the Devil object, and
 * tapping the Devil picks up item 3. Both actions save a flag before redrawing, and
 * ChangeImagesByFlag rebuilds the same state from those flags when the view is opened again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailFloorDoorController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("");

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            OnClickFloorDoor();
        });

        ClickEvent.SetOnClickEvent(roomGO["Devil"], () =>
        {
            GetItemDevil();
        });

        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("OnClickFloorDoor"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO["Devil"].SetActive(true);
        }
        // This is checked after OnClickFloorDoor, so once the item is taken, the Devil shown by
        // the open door is hidden again.
        if (UserData.GetFlag("GetItemDevil"))
        {
            roomGO["Devil"].SetActive(false);
        }
    }

    void OnClickFloorDoor()
    {
        UserData.SetFlag("OnClickFloorDoor", true);
        Sound.PlaySE("door_open");
        ChangeImagesByFlag();
    }

    public void GetItemDevil()
    {
        // Item 3 is the item that the arch view's right devil accepts, which sets UseItemDevil.
        gameManager.GetItem(3, true);
        UserData.SetFlag("GetItemDevil", true);
        gameManager.ShowTapText("GetItemDevil");
        ChangeImagesByFlag();
    }
}
