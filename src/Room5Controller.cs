/*
 * Runs room 5, which holds the box, the two stone plates, the prison and the statue behind it.
 * OnActiveLayout records stage number 2 and wires clicks, and most of its handlers return while
 * UserData.isAnimation is set. The cane fades the spider net, and 0.5 s later Invoke triggers the
 * blue jewel's Drop animation. On later visits the JewelDrop flag turns off the Animator and
 * ChangeImagesByFlag places the jewel at its landing spot. The prison door takes two clicks: the
 * first uses item 25 and sets UseItemIronKey, the next sets OnClickPrisonDoor, which opens the
 * door and unlocks the statue close-up and the ring.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class Room5Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("R");

        UserData.SetInt("nowStageNumber", 2);

        ClickEvent.SetOnClickEvent(roomGO["BoxRight"], () => //木箱下クリック
        {
            if (UserData.isAnimation)
            {
                return;
            }

            gameManager.ShowDetail("BoxQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["PlateLeft"], () => //石板左
        {
            if (UserData.isAnimation)
            {
                return;
            }

            gameManager.ShowDetail("PlateLeft");
        });

        ClickEvent.SetOnClickEvent(roomGO["PlateRight"], () => //石板右
        {
            if (UserData.isAnimation)
            {
                return;
            }

            gameManager.ShowDetail("PlateRight");
        });

        ClickEvent.SetOnClickEvent(roomGO["PrisonBase"], () => //像
        {
            // Until the door has been opened, clicks on the prison do nothing.
            if (!UserData.GetFlag("OnClickPrisonDoor"))
            {
                return;
            }

            if (UserData.isAnimation)
            {
                return;
            }

            gameManager.ShowDetail("Statue");
        });

        ClickEvent.SetOnClickEvent(roomGO["SpiderNet1"], () => //クモの巣
        {
            UseItemCane();
        });

        ClickEvent.SetOnClickEvent(roomGO["JewelBlue1"], () => //青い宝石
        {
            if (UserData.isAnimation)
            {
                return;
            }

            GetItemJewelBlue();
        });

        ClickEvent.SetOnClickEvent(roomGO["PrisonDoorClose"], () => //牢獄の扉
        {
            if (UserData.isAnimation)
            {
                return;
            }

            // The first successful click only uses the key; a later click, with the flag already
            // set, opens the door.
            if (!UserData.GetFlag("UseItemIronKey"))
            {
                UseItemIronKey();
            }
            else
            {
                OnClickPrisonDoor();
            }
        });

        // JewelDrop is derived only here on entry, never in UseItemCane, so during the visit in
        // which the cane is used the jewel falls by animation instead.
        if (UserData.GetFlag("UseItemCane"))
        {
            UserData.SetFlag("JewelDrop", true);
        }

        if (UserData.GetFlag("JewelDrop"))
        {
            // With the Animator off, the Drop animation does not replay, and ChangeImagesByFlag
            // then sets the jewel's fixed position.
            roomGO["JewelBlue1"].GetComponent<Animator>().enabled = false;
        }

        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {
        ClickEvent.SetOnClickEvent(roomGO["SpiderNet1"], () => //クモの巣
        {
            UseItemCane();
        });

        if (UserData.GetFlag("UseItemCane"))
        {
            roomGO["SpiderNet1"].SetActive(false);
        }
        
        if (UserData.GetFlag("JewelDrop"))
        {
            // Only x and y are set to the resting place after the drop; z keeps its current value.
            roomGO["JewelBlue1"].transform.localPosition = new Vector3(100, -680, roomGO["JewelBlue1"].transform.localPosition.z);
        }
        
        if (UserData.GetFlag("GetItemJewelBlue"))
        {
            roomGO["JewelBlue1"].SetActive(false);
        }

        if (UserData.GetFlag("OnClickPrisonDoor"))
        {
            roomGO["PrisonDoorClose"].SetActive(false);
            roomGO["PrisonDoorOpen"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemRing"))
        {
            // GetItemRing is set in the statue close-up, so this also hides the room's own Ring2.
            roomGO["Ring2"].SetActive(false);
        }
    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemCane()
    {
        if (UserData.selectedItem != 19) //杖を選択しているか判定
        {
            gameManager.ShowTapText("UseItemCaneBefore");
            return;
        }

        gameManager.UseItem(false); //アイテムを減らす
        UserData.SetFlag("UseItemCane", true);
        gameManager.ShowTapText("UseItemCane");
        // The net fades over 1 s and is deactivated when the tween completes; on later entries
        // ChangeImagesByFlag hides it instead.
        roomGO["SpiderNet1"].GetComponent<SpriteRenderer>().DOFade(0, 1.0f).OnComplete(() => roomGO["SpiderNet1"].SetActive(false));
        // The jewel starts dropping halfway through the fade; Invoke calls JewelDrop by its name.
        Invoke("JewelDrop", 0.5f);
    }

    /// <summary>
    /// 宝石が落ちる
    /// </summary>
    private void JewelDrop()
    {
        roomGO["JewelBlue1"].GetComponent<Animator>().SetTrigger("Drop");
    }

    /// <summary>
    /// アイテムを取得する
    /// </summary>
    private void GetItemJewelBlue()
    {
        // Before the cane has been used, clicking the jewel does nothing.
        if (!UserData.GetFlag("UseItemCane"))
        {
            return;
        }

        gameManager.GetItem(22);
        UserData.SetFlag("GetItemJewelBlue", true);
        gameManager.ShowTapText("GetItemJewelBlue");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 鉄の鍵を使用する
    /// </summary>
    private void UseItemIronKey()
    {
        if (UserData.selectedItem != 25) //鉄の鍵を選択しているか判定
        {
            // Item 16 gets its own hint, separate from other wrong selections.
            if (UserData.selectedItem == 16) //鍵を選択しているかどうか判定
            {
                gameManager.ShowTapText("SelectItemKey");
            }
            else
            {
                gameManager.ShowTapText("UseItemIronKeyBefore");
            }
            return;
        }

        gameManager.UseItem(false); //アイテムを減らす
        UserData.SetFlag("UseItemIronKey", true);
        gameManager.ShowTapText("UseItemIronKey");
    }

    /// <summary>
    /// クリックで牢獄の扉を開ける
    /// </summary>
    private void OnClickPrisonDoor()
    {
        UserData.SetFlag("OnClickPrisonDoor", true);
        ChangeImagesByFlag();
    }
}
