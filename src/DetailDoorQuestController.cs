/*
 * Runs a door close-up where four panels must be turned to set angles. Using item 17 on the hole
 * sets UseItemButton, which hides the hole and reveals Panel2; until then, panel clicks and OK do
 * nothing. Each panel holds an index from 1 to 8 into rotate, saved through UserData on every
 * change and animated with DOTween. OK compares the indices with correctAnswer: a miss spins all
 * panels back to index 1, while a match sets DoorQuestClear, which Room6Controller reads to turn
 * its door into a route to room 8.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class DetailDoorQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;


    /// <summary>
    /// Index 0 is filler so that panel numbers 1 to 4 index the array directly; it is never changed
    /// and always matches correctAnswer[0].
    /// </summary>
    private int[] answer = new int[] { 0, 1, 1, 1, 1 };
    /// <summary>
    /// Example: panel 1 must sit at index 3, which rotate maps to -90 degrees; panels 2, 3 and 4
    /// need 0, -45 and -180 degrees.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 3, 1, 2, 5 };
    /// <summary>
    /// Indices 1 to 8 step by -45 degrees, so index 1 is upright and index 8 is -315; after
    /// SetImage has run, panels never use entry 0.
    /// </summary>
    private float[] rotate = new float[] { 0, 0, -45, -90, -135, -180, -225, -270, -315 };

    private bool isEpual = true;//正誤判定結果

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


        ClickEvent.SetOnClickEvent(roomGO["Hole"], () =>//穴クリック
        {
            UseItemButton();
        });


        // The copy gives each handler its own panel number; the shared loop variable would read 5
        // by the time any click runs.
        for (var i = 1; i <= 4; i++)//部屋を移動するときに使用されてしまうため、ローカル変数に格納して使用する
        {
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>//パネル
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>//OKボタン
        {
            if (!UserData.GetFlag("DoorQuestClear"))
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
        if(UserData.GetFlag("UseItemButton"))
        {
            roomGO["Hole"].SetActive(false);
            roomGO["Panel2"].SetActive(true);
        }
    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemButton()
    {
        if (UserData.selectedItem != 17) //ボタンを選択しているか判定
        {
            return;
        }

        gameManager.UseItem(false); //アイテムを減らす
        UserData.SetFlag("UseItemButton", true);
        Sound.PlaySE("mono_in");
        ChangeImagesByFlag();
    }


    /// <summary>
    /// 不正解によるパネルリセット処理
    /// </summary>
    private void Reset()
    {
        // Index 1 for every panel, which rotate maps to 0 degrees, and the same value is saved so
        // the reset persists after leaving.
        answer = new int[] { 0, 1, 1, 1, 1 };
        for (var cnt = 1; cnt <= answer.Length - 1; cnt++)
        {
            UserData.SetDoorQuestAnswer(cnt, answer[cnt]);
            roomGO["Panel" + cnt].transform.DORotate(new Vector3(0, 0, rotate[answer[cnt]]), 0.5f);
        }
        isEpual = true;

    }

    /// <summary>
    /// 入室時，パネルの向きを引き継いで表示
    /// </summary>
    private void SetImage()
    {
        for (var cnt = 1; cnt <= answer.Length - 1; cnt++)
        {
            // A stored 0 is replaced by 1 so the saved value falls inside the 1 to 8 cycle that
            // OnClickPanel and correctAnswer use.
            if (UserData.GetDoorQuestAnswer(cnt) == 0)
            {
                UserData.SetDoorQuestAnswer(cnt, 1);
            }

            answer[cnt] = UserData.GetDoorQuestAnswer(cnt);
            roomGO["Panel" + cnt].transform.eulerAngles = new Vector3(0, 0, rotate[answer[cnt]]);
        }
    }

    /// <summary>
    /// パネルをクリックしたときに，45度回転させるメソッド
    /// </summary>
    private void OnClickPanel(int panelNumber)
    {
        if (!UserData.GetFlag("UseItemButton"))
        {
            return;
        }

        if(UserData.GetFlag("DoorQuestClear"))
        {
            return;
        }

        // Reads the saved index, which SetImage copied into answer on entry; 7 steps to 8 and 8
        // wraps to 1, completing a full turn in 45-degree steps.
        if (UserData.GetDoorQuestAnswer(panelNumber) < 8)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }

        UserData.SetDoorQuestAnswer(panelNumber, answer[panelNumber]);
        Sound.PlaySE("pyoko");
        roomGO["Panel" + panelNumber].transform.DORotate(new Vector3(0, 0, rotate[UserData.GetDoorQuestAnswer(panelNumber)]), 0.5f);
    }

    /// <summary>
    /// 回答をチェックするメソッド
    /// </summary>
    private void AnswerCheck()
    {
        if (!UserData.GetFlag("UseItemButton"))
        {
            return;
        }

        if (UserData.GetFlag("DoorQuestClear"))
        {
            return;
        }

        for (var cnt = 0; cnt <= answer.Length - 1; cnt++)
        {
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
            Reset();
        }
        else
        {
            UserData.SetFlag("DoorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
