/*
 * Each time room 9 is shown, it reads its objects by name, shows only the back arrow (which
 * GameManager maps to room 7), binds taps on the fire, the aura and the way, and redraws from the
 * UseItemWater flag. Using item 26 on the aura takes it from the bag, sets the flag and reveals
 * the way, whose tap moves to room 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Main view of room 9, below room 7's floor hole; the evil aura blocks the way to room 10 until
/// the holy water (item 26) purifies it.
/// </summary>
public class Room9Controller : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("B");

        //クリックイベント
        ClickEvent.SetOnClickEvent(roomGO["Fire"], () =>
        {
            // Taps on the fire are ignored while an animation runs.
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Fire");
        });
        ClickEvent.SetOnClickEvent(roomGO["EvilAura"], () =>
        {
            UseItemWater();
        });
        ClickEvent.SetOnClickEvent(roomGO["Way"], () =>
        {
            // Setting nowRoomNumber before ChangeRoom keeps the arrows' room arithmetic pointing
            // at room 10.
            UserData.nowRoomNumber = 10;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Without the flag nothing changes, so the template's own state stands: the aura shown and
        // "-Way" hidden.
        if (UserData.GetFlag("UseItemWater"))
        {
            roomGO["EvilAura"].SetActive(false);
            roomGO["Way"].SetActive(true);
        }
    }

    void UseItemWater()
    {
        // With no item (0) or another item selected, only the "before" text shows and nothing
        // changes.
        if (UserData.selectedItem != 26)
        {
            gameManager.ShowTapText("UseItemWaterBefore");
            return;
        }

        // Removes item 26 from the bag and clears the selection.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemWater", true);
        gameManager.ShowTapText("UseItemWater");
        ChangeImagesByFlag();
    }
}
