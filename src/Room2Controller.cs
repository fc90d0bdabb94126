/*
 * Sets up the second room and logs an analytics event each time it becomes active. Taps open the
 * floor door, wall quest and window close-ups, or try item uses on the vases. Each success saves a
 * flag and redraws through ChangeImagesByFlag, which also reflects flags set in the window and
 * red-character close-ups. The chain runs from the rod on the vases, to the magic book from the
 * cleared wall quest used on the ice vase, to the wing taken from the changed ice vase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Analytics;

public class Room2Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        Analytics.CustomEvent("Room2");

        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("LR");
        ClickEvent.SetOnClickEvent(roomGO["FloorDoor"], () =>
        {
            gameManager.ShowDetail("FloorDoor");
        });
        ClickEvent.SetOnClickEvent(roomGO["WallQuest"], () =>
        {
            // Once the red-character quest is cleared, this tap does nothing; WallQuest2 is shown
            // instead and hands out the magic book.
            if (UserData.GetFlag("RedCharacterQuestClear")) { return; }
            gameManager.ShowDetail("RedCharacterQuest");
        });
        ClickEvent.SetOnClickEvent(roomGO["WindowBase"], () =>
        {
            gameManager.ShowDetail("Window");
        });

        ClickEvent.SetOnClickEvent(roomGO["VaseLeft1"], () =>
        {
            UseItemRod_VaseLeft();
        });
        ClickEvent.SetOnClickEvent(roomGO["VaseRight1"], () =>
        {
            UseItemRod_VaseRight();
        });
        ClickEvent.SetOnClickEvent(roomGO["VaseIce1"], () =>
        {
            UseItemMagicBook();
        });
        ClickEvent.SetOnClickEvent(roomGO["WallQuest2"], () =>
        {
            GetItemMagicBook();
        });
        ClickEvent.SetOnClickEvent(roomGO["VaseIce2"], () =>
        {
            GetItemWing();
        });

        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemRod_VaseLeft"))
        {
            roomGO["VaseLeft1"].SetActive(false);
            roomGO["VaseLeft2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemRod_VaseRight"))
        {
            roomGO["VaseRight1"].SetActive(false);
            roomGO["VaseRight2"].SetActive(true);
            // Using the rod on the right vase is what reveals the FloorDoor tap target.
            roomGO["FloorDoor"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemCloth"))
        {
            roomGO["Window1"].SetActive(false);
            roomGO["Window2"].SetActive(true);
        }
        if (UserData.GetFlag("RedCharacterQuestClear"))
        {
            roomGO["WallQuest1"].SetActive(false);
            roomGO["WallQuest2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemMagicBook"))
        {
            roomGO["WallQuest2"].SetActive(false);
            roomGO["WallQuest3"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemMagicBook"))
        {
            roomGO["VaseIce1"].SetActive(false);
            roomGO["VaseIce2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemWing"))
        {
            roomGO["VaseIce2"].SetActive(false);
            roomGO["VaseIce3"].SetActive(true);
        }
        // This is checked after GetItemCloth, so the poster stage replaces the window stage that
        // the cloth pickup showed.
        if (UserData.GetFlag("UseItemPoster"))
        {
            roomGO["Window2"].SetActive(false);
            roomGO["Window3"].SetActive(true);
        }
    }

    void UseItemRod_VaseLeft()
    {
        // Only item 2 is accepted; any other selection shows a text and changes nothing.
        if(UserData.selectedItem != 2)
        {
            gameManager.ShowTapText("UseItemRod_VaseBefore");
            return;
        }

        // UseItem(true) is passed for both vases, while the magic-book use below passes false.
        gameManager.UseItem(true);
        UserData.SetFlag("UseItemRod_VaseLeft", true);
        gameManager.ShowTapText("UseItemRod_Vase");
        ChangeImagesByFlag();
    }

    void UseItemRod_VaseRight()
    {
        if (UserData.selectedItem != 2)
        {
            gameManager.ShowTapText("UseItemRod_VaseBefore");
            return;
        }

        gameManager.UseItem(true);
        UserData.SetFlag("UseItemRod_VaseRight", true);
        gameManager.ShowTapText("UseItemRod_Vase");
        ChangeImagesByFlag();
    }

    public void GetItemMagicBook()
    {
        gameManager.GetItem(7, true);
        UserData.SetFlag("GetItemMagicBook", true);
        gameManager.ShowTapText("GetItemMagicBook");
        ChangeImagesByFlag();
    }

    void UseItemMagicBook()
    {
        // Item 2 is checked first, so it gets its own text on the ice vase before the general
        // wrong-item text.
        if(UserData.selectedItem == 2)
        {
            gameManager.ShowTapText("UseItemRod_Ice");
            return;
        }
        if(UserData.selectedItem != 7)
        {
            gameManager.ShowTapText("UseItemMagicBookBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemMagicBook", true);
        Sound.PlaySE("magic_fire");
        ChangeImagesByFlag();
    }

    public void GetItemWing()
    {
        // Item 8 is granted on each call. The tap target VaseIce2 is hidden once GetItemWing is
        // set, which keeps it from being tapped again.
        gameManager.GetItem(8, true);
        UserData.SetFlag("GetItemWing", true);
        gameManager.ShowTapText("GetItemWing");
        ChangeImagesByFlag();
    }
}
