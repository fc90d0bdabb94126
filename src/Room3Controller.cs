/*
 * Sets up the room view: left and right arrows, a button that opens the ArchPanel detail, and
 * click handlers for the pillar, rod, swords and treasure boxes. Each handler checks the selected
 * item or gives an item, sets a UserData flag, then calls ChangeImagesByFlag. That method rebuilds
 * the visible objects from all saved flags, including flags set in other views such as
 * UseItemDevil, ArchQuestClear, UseItemRedBall and UseItemHorn. Unlike the detail views, this one
 * sets isDetail to false and does not call HideDictionary.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Room3Controller : LayoutController
{
    GameManager gameManager;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");

        ClickEvent.SetOnClickEvent(roomGO["ArchPanel"], () => 
        {
            gameManager.ShowDetail("ArchPanel");
        });

        ClickEvent.SetOnClickEvent(roomGO["Pillar1"], () =>
        {
            UseItemRod_Pillar();
        });

        ClickEvent.SetOnClickEvent(roomGO["Rod1"], () =>
        {
            GetItemRedBall();
        });

        ClickEvent.SetOnClickEvent(roomGO["Sword2"], () =>
        {
            GetItemSword();
        });

        ClickEvent.SetOnClickEvent(roomGO["TreasureBox2"], () =>
        {
            UseItemSmallKey();
        });

        ClickEvent.SetOnClickEvent(roomGO["TreasureBox3"], () =>
        {
            GetItemAngelPowder();
        });

        // The first sword and the first box only show the FireBefore text; neither changes any
        // flag.
        ClickEvent.SetOnClickEvent(roomGO["Sword1"], () =>
        {
            gameManager.ShowTapText("FireBefore");
        });

        ClickEvent.SetOnClickEvent(roomGO["TreasureBox1"], () =>
        {
            gameManager.ShowTapText("FireBefore");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// The checks run in a fixed order and later ones override earlier ones. ArchQuest goes from 1
    /// to 2 to 3 to 4 as UseItemDevil, ArchQuestClear and GetItemYellowBall2 are set.
    /// UseItemRedBall restores both devils' first images even after UseItemDevil swapped the right
    /// one.
    /// </summary>
    public void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemRod_Pillar"))
        {
            roomGO["Pillar1"].SetActive(false);
            roomGO["Pillar2"].SetActive(true);
            roomGO["Rod1"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemRedBall"))
        {
            roomGO["Rod1"].SetActive(false);
            roomGO["Rod2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemDevil"))
        {
            roomGO["DevilRight1"].SetActive(false);
            roomGO["DevilRight2"].SetActive(true);
            roomGO["ArchQuest1"].SetActive(false);
            roomGO["ArchQuest2"].SetActive(true);
            roomGO["PillarDevilFace"].SetActive(false);
        }

        if (UserData.GetFlag("ArchQuestClear"))
        {
            roomGO["ArchQuest2"].SetActive(false);
            roomGO["ArchQuest3"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemYellowBall2"))
        {
            roomGO["ArchQuest3"].SetActive(false);
            roomGO["ArchQuest4"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemRedBall"))
        {
            roomGO["DevilRight1"].SetActive(true);
            roomGO["DevilRight2"].SetActive(false);
            roomGO["DevilLeft1"].SetActive(true);
            roomGO["DevilLeft2"].SetActive(false);
        }

        if (UserData.GetFlag("UseItemHorn"))
        {
            roomGO["FireBefore"].SetActive(false);
            roomGO["FireAfter"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemSword"))
        {
            roomGO["Sword2"].SetActive(false);
        }

        if (UserData.GetFlag("UseItemSmallKey"))
        {
            roomGO["TreasureBox2"].SetActive(false);
            roomGO["TreasureBox3"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemAngelPowder"))
        {
            roomGO["TreasureBox3"].SetActive(false);
            roomGO["TreasureBox4"].SetActive(true);
        }
    }

    private void UseItemRod_Pillar()
    {
        // Without item 2, the text shown depends only on UseItemDevil. With item 2, the pillar
        // breaks only once that flag is set.
        if (UserData.selectedItem != 2)
        {
            if (!UserData.GetFlag("UseItemDevil"))
            {
                gameManager.ShowTapText("UseItemDevilBefore");
            }
            else
            {
                gameManager.ShowTapText("UseItemDevilAfter");
            }

            return;
        }

        if (!UserData.GetFlag("UseItemDevil"))
        {
            gameManager.ShowTapText("UseItemDevilBefore");
            return;
        }

        gameManager.UseItem();
        UserData.SetFlag("UseItemRod_Pillar", true);

        // Shakes this view's own transform by up to 10 units on x and y for 1 second with 10
        // vibrations.
        transform.DOPunchPosition(new Vector3(10f, 10f, 0f), 1f, 10);
        Sound.PlaySE("explosion");

        ChangeImagesByFlag();
    }

    /// <summary>
    /// No item has to be selected. It gives item 4, and ChangeImagesByFlag then replaces Rod1 with
    /// Rod2.
    /// </summary>
    public void GetItemRedBall()
    {
        gameManager.GetItem(4);
        UserData.SetFlag("GetItemRedBall", true);
        gameManager.ShowTapText("GetItemRedBall");

        ChangeImagesByFlag();
    }

    public void GetItemSword()
    {
        gameManager.GetItem(10);
        UserData.SetFlag("GetItemSword", true);
        gameManager.ShowTapText("GetItemSword");

        ChangeImagesByFlag();
    }

    /// <summary>
    /// Item 11 turns TreasureBox2 into TreasureBox3. Clicking TreasureBox3 then gives item 12 and
    /// shows TreasureBox4.
    /// </summary>
    private void UseItemSmallKey()
    {
        if (UserData.selectedItem != 11)
        {
            gameManager.ShowTapText("UseItemSmallKeyBefore");
            return;
        }

        gameManager.UseItem();
        UserData.SetFlag("UseItemSmallKey", true);
        Sound.PlaySE("key_open");

        ChangeImagesByFlag();
    }

    public void GetItemAngelPowder()
    {
        gameManager.GetItem(12);
        UserData.SetFlag("GetItemAngelPowder", true);
        gameManager.ShowTapText("GetItemAngelPowder");

        ChangeImagesByFlag();
    }

    /// <summary>
    /// Static, so every instance of this class shares it, and it is replaced with
    /// ObjectController.ObjectGO each time the layout activates.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
