/*
 * Runs a four-digit panel puzzle. Each panel click steps that panel's value up to 9 and then wraps
 * it to 1, saves it through UserData and shows the matching number sprite. SetImage loads the
 * saved values when the view opens, so a panel never set shows 0. OK compares the digits with
 * correctAnswer: a failure resets all four to 0, and success sets StairsQuestClear. After that,
 * panels ignore clicks and OK only closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStairsQuestController : LayoutController
{
    GameManager gameManager;
    private int[] answer = new int[5];
    /// <summary>
    /// Index 0 is padding kept at 0 in both arrays, so panel numbers 1 to 4 index directly and
    /// index 0 always matches.
    /// </summary>
    private int[] correctAnswer = { 0, 3, 6, 5, 8 };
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
            // Per-iteration copy, so each panel handler captures its own number instead of the
            // loop's final value 5.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (UserData.GetFlag("StairsQuestClear"))
            {
                gameManager.HideDetail();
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
        answer = new int[5];

        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetStairsQuestAnswer(i, 0);
            // Values go back to 0, not 1, so after a failure each panel shows sprite 0 and its
            // first click moves it to 1.
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[i]);
        }

        isEpual = true;
    }

    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetStairsQuestAnswer(i);

            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[i]);
        }
    }

    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("StairsQuestClear")) return;

        Sound.PlaySE("pyoko");

        // Example: 8 moves to 9, and 9 wraps to 1, so 0 only appears before a panel's first click.
        if (answer[panelNumber] < 9)
        {
            answer[panelNumber] += 1;
        }
        else
        {
            answer[panelNumber] = 1;
        }

        UserData.SetStairsQuestAnswer(panelNumber, answer[panelNumber]);

        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.detailAtlasSprite.GetSprite("DetailRedCharacterQuest_Number" + answer[panelNumber]);
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("StairsQuestClear")) return;

        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                // Stays false until Reset runs; a later matching check cannot set it back to true
                // by itself.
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
            UserData.SetFlag("StairsQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
