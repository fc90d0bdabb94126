/*
 * Lets each of three skulls react to repeated taps through a per-skull counter kept in UserData.
 * The first tap slides the skull up, and the second swaps its front image for the back one. The
 * key grants item 16 and can only be collected once skull 1 has been tapped. Room7Controller sets
 * the counters back to 0 whenever its layout activates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailSkullController : LayoutController
{
    GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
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
            int i_copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Front" + i_copy], () => { OnClickSkull(i_copy); });
        }

        ClickEvent.SetOnClickEvent(roomGO["Key"], () => { GetItemKey(); });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemKey"))
        {
            roomGO["Key"].SetActive(false);
        }
    }

    void OnClickSkull(int number)
    {
        // The counter keys are OnClickSkull1 to OnClickSkull3; taps after the second still
        // increment the counter but trigger nothing.
        int myCount = UserData.GetInt("OnClickSkull" + number);
        myCount++;
        UserData.SetInt("OnClickSkull" + number, myCount);

        if(myCount == 1)
        {
            MoveSkull(number);
        }
        else if(myCount == 2)
        {
            ChangeSkull(number);
        }
    }

    void MoveSkull(int number)
    {
        // Moves the skull to local (0, 150, 0), in its parent's space, over one second.
        roomGO["Skull" + number].transform.DOLocalMove(new Vector3(0, 150, 0), 1f);
    }

    void ChangeSkull(int number)
    {
        roomGO["Front" + number].SetActive(false);
        roomGO["Back" + number].SetActive(true);
    }

    public void GetItemKey()
    {
        // Only skull 1 must have been tapped, not the other two; this counter check is the sole
        // guard.
        if (UserData.GetInt("OnClickSkull1") == 0)
        {
            return;
        }
        gameManager.GetItem(16, true);
        UserData.SetFlag("GetItemKey", true);
        gameManager.ShowTapText("GetItemKey");
        ChangeImagesByFlag();
    }
}
