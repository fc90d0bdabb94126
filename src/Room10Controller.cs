/*
 * Sets up the final room. Taps open the lightning, left statue and right statue close-ups, and the
 * white cat shows a tap text. The closed escape door opens only after LightningQuestClear; the
 * open door then sets GameClear and switches to MangaScene. Entering the room always sets
 * ShowNewCat3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Room10Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("B");
        UserData.SetFlag("ShowNewCat3", true);
        ClickEvent.SetOnClickEvent(roomGO["LightningQuest"], () =>
        {
            gameManager.ShowDetail("LightningQuest");
        });
        ClickEvent.SetOnClickEvent(roomGO["StatueStandLeft"], () =>
        {
            gameManager.ShowDetail("StatueLeft");
        });
        ClickEvent.SetOnClickEvent(roomGO["StatueStandRight"], () =>
        {
            gameManager.ShowDetail("StatueRight");
        });
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            OnClickEscapeDoor();
        });
        ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () =>
        {
            GameClear();
        });
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("WhiteCatR10");
        });

        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Clearing the lightning quest removes both the pre-clear overlay and the white cat from
        // the room.
        if (UserData.GetFlag("LightningQuestClear"))
        {
            roomGO["QuestClearBefore"].SetActive(false);
            roomGO["WhiteCat"].SetActive(false);
        }
        if (UserData.GetFlag("OnClickEscapeDoor"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }
    }

    void OnClickEscapeDoor()
    {
        // Taps before the quest is cleared do nothing, so the door stays shut and GameClear stays
        // out of reach.
        if (!UserData.GetFlag("LightningQuestClear")) { return; }

        UserData.SetFlag("OnClickEscapeDoor", true);
        Sound.PlaySE("door_open");
        ChangeImagesByFlag();
    }

    void GameClear()
    {
        UserData.SetFlag("GameClear", true);
        ChangeScene("MangaScene");
    }
}
