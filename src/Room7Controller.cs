/*
 * Sets up room 7. It marks the room as a non-detail view, resets the three skull counters, and
 * wires taps that open detail views or move to room 9. The fairy's Animator is set from
 * CageQuestClear and MoveFairy. ChangeImagesByFlag then mirrors progress from the detail views,
 * such as the opened cage door, the placed jewels and the wall hole, onto the room's own objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room7Controller : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    public override IEnumerator OnActiveLayout()
    {
        // This is false here, unlike in the detail controllers, since this is a room rather than a
        // close-up.
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");

        // Set on every activation of this room.
        UserData.SetFlag("ShowNewCat2", true);

        for (int i = 1; i <= 3; i++)
        {
            // Zeroing the counters restarts the skull sequence in DetailSkullController, so its
            // key again requires a fresh tap on skull 1.
            UserData.SetInt("OnClickSkull" + i, 0);
        }

        //クリックイベント
        ClickEvent.SetOnClickEvent(roomGO["FloorHole"], () =>
        {
            // The floor hole only becomes active once JewelAllSet is set, in ChangeImagesByFlag.
            UserData.nowRoomNumber = 9;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        ClickEvent.SetOnClickEvent(roomGO["CageDoorClose"], () =>
        {
            // Detail views are blocked while an animation runs; the floor hole and the cat do not
            // check this.
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("CageQuest");
        });
        ClickEvent.SetOnClickEvent(roomGO["MonumentBase"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Monument");
        });
        ClickEvent.SetOnClickEvent(roomGO["MonumentText"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("MonumentText");
        });
        ClickEvent.SetOnClickEvent(roomGO["Skull"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Skull");
        });
        ClickEvent.SetOnClickEvent(roomGO["WallHoleCollider"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            // The wall hole stays closed until the cage puzzle has been solved.
            if (!UserData.GetFlag("CageQuestClear"))
            {
                return;
            }
            gameManager.ShowDetail("WallHole");
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("WhiteCatR7");
        });

        // When the cage is cleared but MoveFairy is not, the fairy wanders. Once both hold, the
        // Animator is disabled so the fixed position set in ChangeImagesByFlag is not driven by
        // animation. Before the cage is cleared, neither branch runs.
        if (UserData.GetFlag("CageQuestClear") && !UserData.GetFlag("MoveFairy"))
        {
            //ウロウロ
            roomGO["Fairy"].GetComponent<Animator>().SetTrigger("Move");
        }
        else if (UserData.GetFlag("CageQuestClear") && UserData.GetFlag("MoveFairy"))
        {
            //動かない
            roomGO["Fairy"].GetComponent<Animator>().enabled = false;
        }

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("ShowNewCat3"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }

        if (UserData.GetFlag("CageQuestClear"))
        {
            //扉オープン
            roomGO["CageDoorClose"].SetActive(false);
            roomGO["CageDoorOpen"].SetActive(true);
        }

        if (UserData.GetFlag("MoveFairy"))
        {
            // Keeps the current z, so only the 2D placement changes.
            roomGO["Fairy"].transform.localPosition = new Vector3(300, -150, roomGO["Fairy"].transform.localPosition.z);
        }

        if (UserData.GetFlag("OnClickBlock"))
        {
            roomGO["WallHole"].SetActive(true);
        }


        // These are the same jewel flags DetailMonumentController sets, so the room view matches
        // the close-up.
        if (UserData.GetFlag("UseItemJewelGreen"))
        {
            roomGO["MonumentGreen1"].SetActive(false);
            roomGO["MonumentGreen2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemJewelBlue"))
        {
            roomGO["MonumentBlue1"].SetActive(false);
            roomGO["MonumentBlue2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemJewelRed"))
        {
            roomGO["MonumentRed1"].SetActive(false);
            roomGO["MonumentRed2"].SetActive(true);
        }

        if (UserData.GetFlag("JewelAllSet"))
        {
            roomGO["MonumentShine"].SetActive(true);
            roomGO["FloorHole"].SetActive(true);
            // Raises the monument base to y = 40, again keeping z.
            roomGO["MonumentBase"].transform.localPosition = new Vector3(0, 40, roomGO["MonumentBase"].transform.localPosition.z);
        }
    }
}
