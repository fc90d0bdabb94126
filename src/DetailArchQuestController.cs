/*
 * Runs a four-panel combination puzzle. Each panel click moves that panel's value from 1 to 4 and
 * then back to 1, saves it through UserData and swaps the panel sprite to match. When the view
 * opens, SetImage loads the saved values into answer before any click can change them. The OK
 * button compares answer with correctAnswer. A mismatch shows a failure text and sets every panel
 * back to 1; a match sets ArchQuestClear, which locks the panels and reopens the ArchPanel detail
 * one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailArchQuestController : LayoutController
{
    GameManager gameManager;
    /// <summary>
    /// Index 0 is padding, so panel numbers 1 to 4 index the array directly. It is 0 in both
    /// arrays, so it always matches in AnswerCheck.
    /// </summary>
    private int[] answer = { 0, 1, 1, 1, 1 };
    private int[] correctAnswer = { 0, 2, 4, 3, 2 };
    /// <summary>
    /// AnswerCheck sets this to false at the first mismatch, and only Reset sets it back to true,
    /// so each failure must go through Reset before the next check.
    /// </summary>
    private bool isEpual = true;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => 
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        for (int i = 1; i <= 4; i++)
        {
            // Copies the loop variable so each handler keeps its own panel number. Captured
            // directly, i would give every handler 5, the value the loop ends on.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (UserData.GetFlag("ArchQuestClear"))
            {
                ClearAfter();
            }
            else
            {
                AnswerCheck();
            }
        });

        SetImage();

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {

    }

    private void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1 };

        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetArchQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailArchQuest_Panel" + answer[i]);
        }

        isEpual = true;
    }

    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 means the panel was never set. It is saved as 1, so the sprite name
            // always ends in a value from 1 to 4.
            if (UserData.GetArchQuestAnswer(i) == 0)
            {
                UserData.SetArchQuestAnswer(i, 1);
            }

            answer[i] = UserData.GetArchQuestAnswer(i);

            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailArchQuest_Panel" + answer[i]);
        }
    }

    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("ArchQuestClear")) return;

        Sound.PlaySE("pyoko");

        // Example: a panel showing 2 moves to 3, and one showing 4 wraps to 1.
        if (answer[panelNumber] < 4)
        {
            answer[panelNumber] += 1;
        }
        else
        {
            answer[panelNumber] = 1;
        }

        UserData.SetArchQuestAnswer(panelNumber, answer[panelNumber]);

        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailArchQuest_Panel" + answer[panelNumber]);
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("ArchQuestClear")) return;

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

    private void AnswerJudge()
    {
        if (!isEpual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("ArchQuestClear", true);
            gameManager.ShowTapText("QuestClear");

            // Invoke finds ClearAfter by its name string, so renaming that method silently stops
            // this delayed call.
            Invoke("ClearAfter", 1.0f);
        }
    }

    private void ClearAfter()
    {
        gameManager.HideDetail();
        gameManager.ShowDetail("ArchPanel");
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
