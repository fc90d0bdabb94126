/*
 * Drives a three-gear dial puzzle. Each tapped gear steps through four positions, its position is
 * saved in UserData and shown as a rotation, and after each turn the three positions are compared
 * with a fixed target. A match sets CircleQuestClear and slides Gear3 aside, after which the green
 * jewel (item 21) can be collected. SetImage restores saved positions instantly when the view
 * opens, while taps animate with DOTween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailCircleQuestController : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Slot 0 is a placeholder equal to correctAnswer[0]; slots 1 to 3 hold the gear positions 1 to
    /// 4.
    /// </summary>
    int[] answer = new int[4] { 0, 1, 1, 1 };
    /// <summary>
    /// The target positions 3, 2, 4 mean rotations of -180, -90 and -270 degrees; from the start
    /// position 1 that takes two, one and three taps on gears 1, 2 and 3.
    /// </summary>
    int[] correctAnswer = new int[4] { 0, 3, 2, 4 };
    /// <summary>
    /// Indexed by position, so position 1 is unrotated and each further step adds -90 degrees about
    /// z; index 0 only serves the placeholder.
    /// </summary>
    float[] rotate = { 0, 0, -90, -180, -270 };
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

        for (int i = 1; i <= 3; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () => { OnClickPanel(i_Copy); }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["JewelGreen"], () => { GetItemJewelGreen(); },true);

        SetImage();

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("CircleQuestClear"))
        {
            roomGO["Gear3"].transform.localPosition = new Vector3(0, -125, -12);
        }

        if (UserData.GetFlag("GetItemJewelGreen"))
        {
            roomGO["JewelGreen"].SetActive(false);
        }
    }

    public void GetItemJewelGreen()
    {
        // The jewel can only be collected once the puzzle is solved.
        if (!UserData.GetFlag("CircleQuestClear"))
        {
            return;
        }
        gameManager.GetItem(21, true);
        UserData.SetFlag("GetItemJewelGreen", true);
        gameManager.ShowTapText("GetItemJewelGreen");
        ChangeImagesByFlag();
    }

    void Reset()
    {
        //リセット
        answer = new int[4] { 0, 1, 1, 1 };
        // Returns every gear to position 1 and animates it back to zero rotation; it does not
        // write UserData.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            roomGO["Gear" + i].transform.DORotate(new Vector3(0, 0, rotate[answer[i]]), 0.5f);
        }
        isEpual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 means the gear has never been set, so it is saved as position 1 before
            // being read.
            if (UserData.GetCircleQuestAnswer(i) == 0)
            {
                UserData.SetCircleQuestAnswer(i,1);
            }
            answer[i] = UserData.GetCircleQuestAnswer(i);

            // Sets the angle directly rather than tweening, so reopening the view shows the saved
            // state at once.
            roomGO["Gear" + i].transform.eulerAngles = new Vector3(0, 0, rotate[answer[i]]);
        }
    }

    void OnClickPanel(int panelNumber)
    {
        if (!UserData.GetFlag("UseItemButton"))
        {
            return;
        }

        if (UserData.GetFlag("CircleQuestClear")) { return; }

        // Reads the saved value but increments the in-memory copy; both agree because SetImage
        // loaded the array from UserData. For example, a saved 4 wraps to 1 and a saved 2 becomes
        // 3.
        if (UserData.GetCircleQuestAnswer(panelNumber) < 4)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }
        UserData.SetCircleQuestAnswer(panelNumber, answer[panelNumber]);

        Sound.PlaySE("pyoko");

        roomGO["Gear" + panelNumber].transform.DORotate(new Vector3(0, 0, rotate[UserData.GetCircleQuestAnswer(panelNumber)]), 0.5f);
        // The delay runs past the 0.5 second rotation, so the check happens after the gear has
        // finished turning.
        Invoke(nameof(AnswerCheck), 0.6f);
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("CircleQuestClear")) { return; }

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
        // A mismatch only restores isEpual so the next check starts fresh; the gears keep their
        // positions.
        if (isEpual)
        {
            //正解
            UserData.SetFlag("CircleQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            // Gear3 slides down one second after the clear text appears; when the view is
            // reopened, ChangeImagesByFlag places it at the same spot directly.
            Invoke(nameof(PanelMove), 1f);
        }
        else
        {
            //間違い
            isEpual = true;
        }
    }

    void PanelMove()
    {
        roomGO["Gear3"].transform.DOLocalMove(new Vector3(0, -125, -12), 1.5f);
    }
}
