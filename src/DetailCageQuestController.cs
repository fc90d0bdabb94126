/*
 * Runs a five-press code lock. Each press of buttons 1 to 4 is recorded in order, and OK compares
 * the record with a fixed sequence. A match sets the CageQuestClear flag; a mismatch clears the
 * record. Once the flag is set, button presses are ignored and OK just closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailCageQuestController : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    int count;
    /// <summary>
    /// Slot 0 is never written and stays 0, matching correctAnswer[0]; presses fill slots 1 to 5.
    /// </summary>
    int[] answer = new int[6];
    /// <summary>
    /// With slot 0 fixed, the presses that pass are 1, 3, 4, 2, 3 in that order.
    /// </summary>
    int[] correctAnswer = { 0, 1, 3, 4, 2, 3 };
    bool isEpual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        //クリックイベント
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        for (int i = 1; i <= 4; i++)
        {
            // A for loop shares one variable across iterations, so each handler captures its own
            // copy; without it every button would report 5.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () => { OnClickButton(i_Copy); }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("CageQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        });

        // Each time the view opens, a partly entered sequence is discarded.
        Reset();

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
    }

    void Reset()
    {
        //リセット
        answer = new int[6];
        count = 0;
        isEpual = true;
    }

    void OnClickButton(int buttonNumber)
    {
        if (UserData.GetFlag("CageQuestClear")) { return; }

        Sound.PlaySE("pyoko");

        // A sixth press stores nothing but marks the attempt wrong, so pressing OK after more than
        // five presses fails even if the first five were right.
        if (count == 5)
        {
            isEpual = false;
            return;
        }

        count++;
        answer[count] = buttonNumber;
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("CageQuestClear")) { return; }

        // Fewer than five presses leave zeros in the later slots, which never match the nonzero
        // expected values, so the check fails.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                //間違
                isEpual = false;
                break;
            }
        }
        AnswerJudge();
    }

    void AnswerJudge()
    {
        if (isEpual)
        {
            //正解
            UserData.SetFlag("CageQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
        else
        {
            //間違い
            gameManager.ShowTapText("QuestFailure");
            // Clears the presses and the count so the next attempt starts again from slot 1.
            Reset();
        }
    }
}
