/*
 * Runs an eight-button order puzzle. Each tap records which button was pressed at the next
 * position and swaps that button to its pushed sprite. The position and the running count are
 * saved in UserData, so a partly entered sequence survives leaving the view. When the eighth press
 * lands, the sequence is compared with correctAnswer. A mismatch shows a failure text and clears
 * everything; a match sets LightningQuestClear and closes the view after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class DetailLightningQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    int count = 0;
    /// <summary>
    /// Indexed by press position 1 to 8. Slot 0 stays 0, which matches correctAnswer[0], also 0.
    /// </summary>
    int[] answer = new int[9];
    int[] correctAnswer = new int[] { 0, 1,2,4,8,6,3,7,5 };
    /// <summary>
    /// Set to false by any mismatch in AnswerCheck, and set back to true only in Reset.
    /// </summary>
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

        // i_Copy gives each lambda its own button number; capturing i directly would make every
        // handler see the loop's final value.
        for (int i = 1; i <= 8; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }


        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
    }

    void Reset()
    {
        answer = new int[9];
        count = 0;
        UserData.SetInt("LightningCount", count);
        for(int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetLightningQuestAnswer(i,0);
            roomGO["Button" + i].SetActive(true);
            roomGO["ButtonPush" + i].SetActive(false);
        }
        isEpual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetLightningQuestAnswer(i);
            // Restores the saved press count, so the next tap writes to the right position.
            count = UserData.GetInt("LightningCount");
            Debug.Log("ボタンセット___" + i+ "_____" + answer[i]);
            if(answer[i] != 0)
            {
                roomGO["ButtonPush" + answer[i]].SetActive(true);
                roomGO["Button" + answer[i]].SetActive(false);
            }
        }
        
    }

    void OnClickButton(int buttonNumber)
    {
        if (UserData.GetFlag("LightningQuestClear")) { return; }
        Sound.PlaySE("pyoko");

        count++;
        UserData.SetInt("LightningCount", count);

        // Example: with a saved count of 3, the next tap raises it to 4 and stores the button
        // number in answer[4] and in saved slot 4.
        answer[count] = buttonNumber;
        UserData.SetLightningQuestAnswer(count, buttonNumber);
        roomGO["Button" + buttonNumber].SetActive(false);
        roomGO["ButtonPush" + buttonNumber].SetActive(true);
        Debug.Log("ボタン___" + count + "_____" + answer[count]);
        if (count == 8)
        {
            AnswerCheck();
        }
    }
    
    void AnswerCheck()
    {
        if (UserData.GetFlag("LightningQuestClear")) { return; }

        for(int i = 0; i <= answer.Length - 1; i++)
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
            UserData.SetFlag("LightningQuestClear", true);
            gameManager.ShowTapText("LightningQuestClear");
            Invoke("HideDetail", 1.5f);
        }
    }

    void HideDetail()
    {
        gameManager.HideDetail();
    }
}
