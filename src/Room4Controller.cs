/*
 * Drives room 4, whose objects change through a long chain of saved flags. OnActiveLayout wires
 * clicks that either open close-ups through gameManager.ShowDetail or call item methods. Each item
 * method checks UserData.selectedItem, writes a flag and calls ChangeImagesByFlag, which rebuilds
 * visibility from all flags so the room looks the same on re-entry. Some steps are delayed through
 * Unity's Invoke: after the powder reaches a skull, a check 0.5 s later fades the barrier once all
 * three skulls are done. The sword needs three separate hits, counted in a saved integer.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class Room4Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// Working copy only; the persistent count lives in UserData under UseSwordNumber.
    /// </summary>
    private int useSwordNumber;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");


        // Set on every visit to this room.
        UserData.SetFlag("ShowNewCat1", true);

        ClickEvent.SetOnClickEvent(roomGO["Mirror"], () => //新しい猫渡し前
        {
            // The mirror close-up stays closed until the second yellow-ball step is done.
            if (!UserData.GetFlag("UseItemYellowBall_SecondTime"))
            {
                gameManager.ShowTapText("FireBefore");
                return;
            }
            gameManager.ShowDetail("Mirror");
        });


        // The locked first step and the stairs top both open the StairsTop close-up.
        ClickEvent.SetOnClickEvent(roomGO["FirstStepBase"], () =>//階段(錠前状態)クリック
        {
            gameManager.ShowDetail("StairsTop");
        });

        ClickEvent.SetOnClickEvent(roomGO["StairsTop"], () => //階段頂上
        {
            gameManager.ShowDetail("StairsTop");
        });

        ClickEvent.SetOnClickEvent(roomGO["Quest1"], () =>//謎解き階段
        {
            gameManager.ShowDetail("StairsQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["Rod"], () => //メリケンサック
        {
            GetItemRod();
        });

        ClickEvent.SetOnClickEvent(roomGO["SkullShine4"], () => //剣悪魔像
        {
            UseItemSword();
        });

        ClickEvent.SetOnClickEvent(roomGO["Key1"], () => //小さな鍵
        {
            GetItemSmallKey();
        });


        // Copying i gives each skull handler its own number from 1 to 3; the shared loop variable
        // would read 4 when clicked, which is a flag BarrierBreak never checks.
        for (var i = 1; i <= 3; i++) //部屋を移動するときに使用されてしまうため、ローカル変数に格納して使用する
        {
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["SkullShine" + i_Copy], () => //聖水
            {
                UseItemAngelPowder(i_Copy);
            });
        }


        ClickEvent.SetOnClickEvent(roomGO["BarrierPoster"], () => //ポスター
        {
            GetItemPoster();
        });

        ClickEvent.SetOnClickEvent(roomGO["Quest2"], () => //紫の玉
        {
            GetItemPurpleBall();
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => // ネコ
        {
            gameManager.ShowTapText("WhiteCatR4");
        });



        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("ShowNewCat2"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }

        // Order matters where two flags touch one object: this block shows Rod and GetItemRod
        // further down hides it again; Key1, Mirror2 and Quest2 follow the same pattern.
        if (UserData.GetFlag("UseItemYellowBall_FirstTime"))
        {
            roomGO["Door"].SetActive(false);
            roomGO["Rod"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemRod"))
        {
            roomGO["Rod"].SetActive(false); //アイテムを持って行ったかどうか
        }

        if (UserData.GetFlag("UseItemYellowBall_SecondTime"))
        {
            roomGO["FirstStep"].SetActive(false);
            roomGO["Stairs"].SetActive(true);
        }

        // Mirror1 becomes Mirror2 after the red ball, and Mirror3 then replaces Mirror2 after the
        // horn.
        if (UserData.GetFlag("UseItemRedBall"))
        {
            roomGO["Mirror1"].SetActive(false);
            roomGO["Mirror2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemSword"))
        {
            roomGO["SkullShine4"].SetActive(false);
            roomGO["SkullBreak"].SetActive(true);
            roomGO["Key1"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemSmallKey"))
        {
            roomGO["Key1"].SetActive(false);
            roomGO["Key2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemHorn"))
        {
            roomGO["Mirror2"].SetActive(false);
            roomGO["Mirror3"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemAngelPowder1"))
        {
            roomGO["SkullShine1"].SetActive(false);
            roomGO["SkullDark1"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemAngelPowder2"))
        {
            roomGO["SkullShine2"].SetActive(false);
            roomGO["SkullDark2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemAngelPowder3"))
        {
            roomGO["SkullShine3"].SetActive(false);
            roomGO["SkullDark3"].SetActive(true);
        }

        if (UserData.GetFlag("BarrierBreak"))
        {
            roomGO["Barrier"].SetActive(false);
        }

        if (UserData.GetFlag("GetItemPoster"))
        {
            roomGO["BarrierPoster"].SetActive(false);
        }

        if (UserData.GetFlag("StairsQuestClear"))
        {
            roomGO["Quest1"].SetActive(false);
            roomGO["Quest2"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemPurpleBall"))
        {
            roomGO["Quest2"].SetActive(false);
            roomGO["Quest3"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemPurpleBall"))
        {
            roomGO["StairsTop1"].SetActive(false);
            roomGO["StairsTop2"].SetActive(true);
        }
    }



    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemRod()
    {
        gameManager.GetItem(2);
        UserData.SetFlag("GetItemRod", true);
        gameManager.ShowTapText("GetItemRod");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemSword()
    {
        if (UserData.selectedItem != 10) //剣を選択しているか判定
        {
            gameManager.ShowTapText("UseItemBefore");
            return;
        }

        // Example: stored counts 0 and 1 become 1 and 2 and only shake the skull; the third hit
        // makes 3, calls UseItem(false) and sets UseItemSword, after which SkullShine4 is hidden
        // so no fourth hit can happen.
        useSwordNumber = UserData.GetInt("UseSwordNumber");
        useSwordNumber++;
        UserData.SetInt("UseSwordNumber", useSwordNumber);

        // The punch tween plays on every hit, including the third.
        roomGO["SkullShine4"].transform.DOPunchPosition(new Vector3(1f, -1f, 0), 1f); //DOTweenアニメ剣が当たったときのアニメ

        // Compares against the value just stored, so hits made on earlier visits count toward the
        // three.
        if (UserData.GetInt("UseSwordNumber") == 3)
        {
            gameManager.UseItem(false); //渡さない
            UserData.SetFlag("UseItemSword", true);
            gameManager.ShowTapText("UseItemSwordLast");
            ChangeImagesByFlag();
        }
        else
        {
            gameManager.ShowTapText("UseItemSword");
        }
    }

    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemSmallKey()
    {
        gameManager.GetItem(11);
        UserData.SetFlag("GetItemSmallKey", true);
        gameManager.ShowTapText("GetItemSmallKey");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemAngelPowder(int skullNumber)
    {
        if (UserData.selectedItem != 12) //聖水を選択しているか判定
        {
            // Item 10 gets its own hint, separate from every other wrong selection.
            if (UserData.selectedItem == 10)
            {
                gameManager.ShowTapText("UseItemSwordOther");
            }
            else
            {
                gameManager.ShowTapText("UseItemBefore");
            }
            return;
        }

        // Marks only this skull; whether the barrier breaks is decided later in BarrierBreak.
        UserData.SetFlag("UseItemAngelPowder" + skullNumber, true);
        gameManager.ShowTapText("UseItemAngelPowder");
        ChangeImagesByFlag();

        // Invoke finds the method by its name string, so renaming BarrierBreak would stop the
        // barrier check without any compile error.
        Invoke("BarrierBreak", 0.5f);
    }

    /// <summary>
    /// 聖水を使用した0.5秒後に実行（画像切り替えは削除）
    /// </summary>
    private void BarrierBreak()
    {
        // Runs after each application but acts only when all three skull flags are set, so the
        // third application is the one that calls UseItem(false).
        if(UserData.GetFlag("UseItemAngelPowder1") && UserData.GetFlag("UseItemAngelPowder2") && UserData.GetFlag("UseItemAngelPowder3"))
        {
            gameManager.UseItem(false);
            UserData.SetFlag("BarrierBreak", true);
            // The barrier fades over 1 s, and ChangeImagesByFlag is delayed to 1.3 s so Barrier is
            // deactivated only after the fade has finished.
            roomGO["Barrier"].GetComponent<SpriteRenderer>().DOFade(0, 1.0f);
            Invoke("ChangeImagesByFlag", 1.3f);
        }
    }

    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemPoster()
    {
        if (!UserData.GetFlag("BarrierBreak")) //0.5秒後に壁がなくなることで、狡して手に入れられてしまわないよう、ここでreturnする
        {
            return;
        }

        gameManager.GetItem(13);
        UserData.SetFlag("GetItemPoster", true);
        gameManager.ShowTapText("GetItemPoster");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemPurpleBall()
    {
        gameManager.GetItem(14);
        UserData.SetFlag("GetItemPurpleBall", true);
        gameManager.ShowTapText("GetItemPurpleBall");
        ChangeImagesByFlag();
    }

}
