/*
 * Runs the window close-up. Tapping the cloth picks up item 6 and hides the cloth, and tapping the
 * front with item 13 selected uses up that item and shows the poster. Each action saves a flag and
 * then redraws through ChangeImagesByFlag, which also restores the same visuals on later visits.
 * Room2 reads these same two flags to change its window sprites.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DetailWindowController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Cloth"], () =>
        {
            GetItemCloth();
        });

        ClickEvent.SetOnClickEvent(roomGO["Front"], () =>
        {
            UseItemPoster();
        });

        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemCloth"))
        {
            roomGO["Cloth"].SetActive(false);
        }
        if (UserData.GetFlag("UseItemPoster"))
        {
            // The poster is only ever shown here, never hidden, so the flag's effect stays in
            // place.
            roomGO["Poster"].SetActive(true);
        }
    }

    public void GetItemCloth()
    {
        gameManager.GetItem(6, true);
        UserData.SetFlag("GetItemCloth", true);
        gameManager.ShowTapText("GetItemCloth");
        ChangeImagesByFlag();
    }

    void UseItemPoster()
    {
        // Any other selected item makes the tap do nothing, and no message is shown.
        if (UserData.selectedItem != 13)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemPoster", true);
        Sound.PlaySE("mono_in");
        ChangeImagesByFlag();
    }
}
