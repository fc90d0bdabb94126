/*
 * Runs a close-up of a wooden box that opens with a three-digit plate code. OnActiveLayout
 * collects the layout's objects into roomGO and wires the clicks. It then restores the saved plate
 * digits with SetImage and applies progress flags with ChangeImagesByFlag. Plates respond only
 * after the UseItemRedPowder flag is set, and every click writes the new digit to UserData. OK
 * runs AnswerCheck, which passes its verdict to AnswerJudge through the isEpual field: a miss
 * shows a failure text and zeroes the plates, while a match sets WoodBoxQuestClear and opens the
 * box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailBoxQuestController : LayoutController
{
    /// <summary>
    /// Static, so every instance shares it; it is reassigned from ObjectController.ObjectGO on each
    /// activation, and looking up a name the layout lacks throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// Slot 0 is never written by clicks, SetImage or Reset beyond zeroing, so it stays 0 and
    /// always matches correctAnswer[0]; slots 1 to 3 belong to Plate1 to Plate3.
    /// </summary>
    private int[] answer = new int[4];
    private int[] correctAnswer = new int[] { 0, 3, 8, 5 };

    /// <summary>
    /// AnswerCheck sets this false on the first mismatch and only Reset sets it back to true, so it
    /// must start true for a correct first attempt to pass.
    /// </summary>
    private bool isEpual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>//バツボタン
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });


        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>//土地
        {
            UseItemRedPowder();
        });

        ClickEvent.SetOnClickEvent(roomGO["JewelRed"], () =>//赤い玉
        {
            GetItemJewelRed();
        });


        // A C# for loop shares one variable across iterations, so without the copy every handler
        // would read i after the loop ended (4) and index past the plates.
        for (var i = 1; i <= 3; i++)//部屋を移動するときに使用されてしまうため、ローカル変数に格納して使用する
        {
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Plate" + i_Copy], () =>//パネル
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>//OKボタン
        {
            // Once WoodBoxQuestClear is set, the OK button closes the close-up.
            if (!UserData.GetFlag("WoodBoxQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        });

        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemRedPowder"))
        {
            roomGO["Paint"].SetActive(true);
            roomGO["Plate1"].SetActive(true);
            roomGO["Plate2"].SetActive(true);
            roomGO["Plate3"].SetActive(true);
        }

        if (UserData.GetFlag("WoodBoxQuestClear"))
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["ButtonOK"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemJewelRed"))
        {
            roomGO["JewelRed"].SetActive(false);
        }
    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemRedPowder()
    {
        // After the powder has been applied the base ignores further clicks, so the item cannot be
        // spent twice.
        if (UserData.GetFlag("UseItemRedPowder"))
        {
            return;
        }

        if (UserData.selectedItem != 18) //赤い粉を選択しているか判定
        {
            gameManager.ShowTapText("UseItemRedPowderBefore");
            return;
        }

        gameManager.UseItem(false); //アイテムを減らす
        UserData.SetFlag("UseItemRedPowder", true);
        Sound.PlaySE("flash");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// アイテムを取得する処理
    /// </summary>
    public void GetItemJewelRed()
    {
        gameManager.GetItem(23);
        UserData.SetFlag("GetItemJewelRed", true);
        gameManager.ShowTapText("GetItemJewelRed");
        ChangeImagesByFlag();
    }


    /// <summary>
    /// 不正解によるパネルリセット処理
    /// </summary>
    private void Reset()
    {
        // The new array zeroes all four slots, and each plate then stores 0 and shows the Number0
        // sprite, so the next click on a plate shows 1.
        answer = new int[4];
        for (var cnt = 1; cnt <= answer.Length - 1; cnt++)
        {
            UserData.SetWoodBoxQuestAnswer(cnt, 0);
            roomGO["Plate" + cnt].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[cnt]);
        }
        isEpual = true;

    }

    /// <summary>
    /// 入室時，パスワード保存結果を引き継いで表示する
    /// </summary>
    private void SetImage()
    {
        for (var cnt = 1; cnt <= answer.Length - 1; cnt++)
        {
            answer[cnt] = UserData.GetWoodBoxQuestAnswer(cnt);
            roomGO["Plate" + cnt].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[cnt]);
        }
    }

    /// <summary>
    /// パネルをクリックしたときに，数字を加算するメソッド
    /// </summary>
    private void OnClickPanel(int panelNumber)
    {
        if (!UserData.GetFlag("UseItemRedPowder"))
        {
            return;
        }

        if (UserData.GetFlag("WoodBoxQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Digits cycle 1 through 9, with 8 becoming 9 and 9 wrapping to 1; 0 appears only as a
        // starting or reset value.
        if (answer[panelNumber] < 9)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }

        UserData.SetWoodBoxQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Plate" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[panelNumber]);
    }

    /// <summary>
    /// 回答をチェックするメソッド
    /// </summary>
    private void AnswerCheck()
    {
        if (!UserData.GetFlag("UseItemRedPowder"))
        {
            return;
        }

        if (UserData.GetFlag("WoodBoxQuestClear"))
        {
            return;
        }

        for (var cnt = 0; cnt <= answer.Length - 1; cnt++)
        {
            // Example: plates showing 3, 8 and 5 give answer {0,3,8,5}, which equals correctAnswer
            // at every index, so isEpual stays true; plates showing 3, 8 and 6 fail at index 3.
            if (!correctAnswer[cnt].Equals(answer[cnt]))
            {
                isEpual = false;
                break;
            }
        }

        AnswerJudge();
    }

    /// <summary>
    /// 回答を判定するメソッド
    /// </summary>
    private void AnswerJudge()
    {
        if (!isEpual)
        {
            gameManager.ShowTapText("QuestFailure");
            // After a wrong guess all three plates return to 0, and the player must enter every
            // digit again.
            Reset();
        }
        else
        {
            UserData.SetFlag("WoodBoxQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }

}
