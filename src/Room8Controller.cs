/*
 * Sets up room 8. Taps on three objects open the wood box, circle puzzle and second monument
 * detail views, while the boxes handle the key and the red powder directly. ChangeImagesByFlag
 * swaps staged images so the room reflects flags set here and in those detail views.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room8Controller : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["WoodBox"], () => { gameManager.ShowDetail("WoodBox"); });
        ClickEvent.SetOnClickEvent(roomGO["CircleQuest"], () => { gameManager.ShowDetail("CircleQuest"); });
        ClickEvent.SetOnClickEvent(roomGO["MonumentBase"], () => { gameManager.ShowDetail("Monument2"); });
        // Without the key (item 16) selected, tapping only shows a hint text.
        ClickEvent.SetOnClickEvent(roomGO["Box1"], () => { UseItemKey(); });
        // Box2 is activated by ChangeImagesByFlag only after the key has been used; taking the
        // powder has no other check.
        ClickEvent.SetOnClickEvent(roomGO["Box2"], () => { GetItemRedPowder(); });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemKey"))
        {
            roomGO["Box1"].SetActive(false);
            roomGO["Box2"].SetActive(true);
        }
        // This runs after the key block, so when both flags are set Box2 is switched on and then
        // off again, leaving Box3.
        if (UserData.GetFlag("GetItemRedPowder"))
        {
            roomGO["Box2"].SetActive(false);
            roomGO["Box3"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemBottle"))
        {
            roomGO["Bottle"].SetActive(false);
        }
        if (UserData.GetFlag("CircleQuestClear"))
        {
            roomGO["CircleQuest1"].SetActive(false);
            roomGO["CircleQuest3"].SetActive(true);
        }
        // Likewise, this follows the CircleQuestClear block, so collecting the jewel leaves only
        // CircleQuest4 visible of the two.
        if (UserData.GetFlag("GetItemJewelGreen"))
        {
            roomGO["CircleQuest3"].SetActive(false);
            roomGO["CircleQuest4"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemStonePlate"))
        {
            roomGO["Ring1"].SetActive(false);
            roomGO["Ring2"].SetActive(true);
            roomGO["Plate1"].SetActive(false);
            roomGO["Plate2"].SetActive(true);
        }
    }

    void UseItemKey()
    {
        if (UserData.selectedItem != 16)
        {
            gameManager.ShowTapText("UseItemKeyBefore");
            return;
        }
        gameManager.UseItem(true);
        UserData.SetFlag("UseItemKey", true);
        // Plays the opening sound only on a successful key use; the failure branch above shows
        // text instead.
        Sound.PlaySE("key_open");
        ChangeImagesByFlag();
    }

    public void GetItemRedPowder()
    {
        gameManager.GetItem(18, true);
        UserData.SetFlag("GetItemRedPowder", true);
        gameManager.ShowTapText("GetItemRedPowder");
        ChangeImagesByFlag();
    }
}
