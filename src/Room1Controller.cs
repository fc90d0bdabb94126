/*
 * Sets up the first room, whose objects step through several sprite stages driven by saved flags.
 * Taps on the pillar, lever, horn, closed door and cat are ignored while UserData.isAnimation is
 * set, and the open door moves the player to room 5. On entry, the slime animation is started or
 * stopped depending on UseItemWing and EscapeSlime. ChangeImagesByFlag then applies every flag in
 * turn to pick the visible stage of each object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Room1Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("R");
        ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () =>
        {
            // The room number is stored in UserData before ChangeRoom is called with it.
            UserData.nowRoomNumber = 5;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        ClickEvent.SetOnClickEvent(roomGO["PillarQuest"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            // Before the pillar quest is cleared, the tap opens its close-up. Afterwards, it
            // collects the red ball, which GetItemRedBall2 hands out only once.
            if (!UserData.GetFlag("PillarQuestClear"))
            {
                gameManager.ShowDetail("PillarQuest");
            }
            else
            {
                GetItemRedBall2();
            }
        });
        ClickEvent.SetOnClickEvent(roomGO["Lever"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Lever");
        });
        ClickEvent.SetOnClickEvent(roomGO["Horn"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            OnClickSlime();
        });
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowTapText("OnClickDoorClose");
        });
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowTapText("WhiteCatR1");
        });

        // If the wing has been used but the slime has not yet escaped, the Move animation is
        // triggered. Once EscapeSlime is also set, the Animator is switched off instead.
        if (UserData.GetFlag("UseItemWing") && !UserData.GetFlag("EscapeSlime"))
        {
            roomGO["SlimeAnimation"].GetComponent<Animator>().SetTrigger("Move");
        }
        else if (UserData.GetFlag("UseItemWing") && UserData.GetFlag("EscapeSlime"))
        {
            roomGO["SlimeAnimation"].GetComponent<Animator>().enabled = false;
        }
        ChangeImagesByFlag();
        yield return null;
    }

    /// <summary>
    /// Order matters here, because each stage hides the previous one. PillarQuest goes from 1 to 5
    /// as UseItemWing, UseItemPurpleBall, PillarQuestClear and GetItemRedBall2 are set. Lever goes
    /// from 1 to 4 through GetItemYellowBall, UseItemRedBall_Lever and OnClickLever. Example: with
    /// only UseItemWing and UseItemPurpleBall set, PillarQuest3 ends up visible.
    /// </summary>
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("ShowNewCat1"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemYellowBall"))
        {
            roomGO["Lever1"].SetActive(false);
            roomGO["Lever2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemWing"))
        {
            roomGO["PillarQuest1"].SetActive(false);
            roomGO["PillarQuest2"].SetActive(true);
            roomGO["Slime"].SetActive(true);
        }
        if (UserData.GetFlag("EscapeSlime"))
        {
            roomGO["Slime"].SetActive(false);
            roomGO["Horn"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHorn"))
        {
            roomGO["SlimeAnimation"].SetActive(false);
        }
        if (UserData.GetFlag("UseItemPurpleBall"))
        {
            roomGO["PillarQuest2"].SetActive(false);
            roomGO["PillarQuest3"].SetActive(true);
        }
        if (UserData.GetFlag("PillarQuestClear"))
        {
            roomGO["PillarQuest3"].SetActive(false);
            roomGO["PillarQuest4"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemRedBall2"))
        {
            roomGO["PillarQuest4"].SetActive(false);
            roomGO["PillarQuest5"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemRedBall_Lever"))
        {
            roomGO["Lever2"].SetActive(false);
            roomGO["Lever3"].SetActive(true);
        }
        // Pulling the lever is also what swaps the closed door for the open one that leads to room
        // 5.
        if (UserData.GetFlag("OnClickLever"))
        {
            roomGO["Lever3"].SetActive(false);
            roomGO["Lever4"].SetActive(true);
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }
    }

    void OnClickSlime()
    {
        // This flag is set even when the horn has already been taken; GetItemHorn returns early in
        // that case.
        UserData.SetFlag("OnClickSlime", true);
        GetItemHorn();
    }

    public void GetItemHorn()
    {
        // Returns early once GetItemHorn is set, so item 9 is granted at most once.
        if (UserData.GetFlag("GetItemHorn")) { return; }
        gameManager.GetItem(9, true);
        UserData.SetFlag("GetItemHorn", true);
        gameManager.ShowTapText("GetItemHorn");
        ChangeImagesByFlag();
    }

    public void GetItemRedBall2()
    {
        if (UserData.GetFlag("GetItemRedBall2")) { return; }
        gameManager.GetItem(15, true);
        UserData.SetFlag("GetItemRedBall2", true);
        gameManager.ShowTapText("GetItemRedBall");
        ChangeImagesByFlag();
    }
}
