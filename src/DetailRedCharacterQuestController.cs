/*
 * Runs a four-panel number puzzle. Each panel tap steps that panel's digit and swaps its sprite
 * from the detail atlas. The digit is saved in UserData, so SetImage restores it on the next
 * visit. The OK button compares the four digits with correctAnswer: a mismatch shows a failure
 * text and clears all panels, and a match sets RedCharacterQuestClear. Once that flag is set,
 * panel taps are ignored and OK just closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class DetailRedCharacterQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    /// <summary>
    /// Slots 1 to 4 hold the panel digits. Slot 0 is never written and equals correctAnswer[0],
    /// which is 0.
    /// </summary>
    int[] answer = new int[5];
    int[] correctAnswer = new int[] { 0, 8, 4, 6, 3 };
    bool isEpual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("");
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });


        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("RedCharacterQuestClear"))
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

    void ChangeImagesByFlag()
    {
    }

    void Reset()
    {
        answer = new int[5];
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetRedCharacterQuestAnswer(i, 0);
            // answer was just replaced with zeros, so each panel gets the Number0 sprite.
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[i]);
        }
        isEpual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetRedCharacterQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[i]);
        }
    }

    void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("RedCharacterQuestClear")) { return; }
        Sound.PlaySE("pyoko");


        // Digits cycle from 1 to 9: a fresh panel goes from 0 to 1, and a panel showing 9 wraps
        // back to 1. So 0 appears only before the first tap or after a reset.
        if (answer[panelNumber] < 9)
        {
            answer[panelNumber] ++;
        }
        else
        {
            answer[panelNumber] = 1;
        }
        UserData.SetRedCharacterQuestAnswer(panelNumber, answer[panelNumber]);

        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[panelNumber]);
    }

    void AnswerCheck()
    {
        // Returns early after a clear, so the judgement cannot run twice.
        if (UserData.GetFlag("RedCharacterQuestClear")) { return; }

        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEpual = false;
                break;
            }
        }
        AnswerJudge();
    }

    void AnswerJudge()
    {
        if (!isEpual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("RedCharacterQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
