/*
 * Runs room 6, whose door opens the rotating-panel close-up until DoorQuestClear is set and
 * afterwards moves the player to room 8. The handler is chosen once, when the layout activates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Room6Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");

        if (!UserData.GetFlag("DoorQuestClear"))
        {
            ClickEvent.SetOnClickEvent(roomGO["Door"], () => //扉
            {
                gameManager.ShowDetail("DoorQuest");
            });
        }
        else
        {
            ClickEvent.SetOnClickEvent(roomGO["Door"], () => //扉(クイズやる前とやった後でイベント変更)
            {
                // The room number is stored in UserData first, and ChangeRoom is then given the
                // same value.
                UserData.nowRoomNumber = 8;
                gameManager.ChangeRoom(UserData.nowRoomNumber);
            });
        }

        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // UseItemButton is set in the door close-up; here it swaps DoorQuest1 for DoorQuest2.
        if (UserData.GetFlag("UseItemButton"))
        {
            roomGO["DoorQuest1"].SetActive(false);
            roomGO["DoorQuest2"].SetActive(true);
        }
    }

}
