/*
 * Drives the arch close-up view. On activation it looks up the view's child objects by name, wires
 * the tap handlers and restores the visuals from saved flags. Every action writes a flag through
 * UserData first and then calls ChangeImagesByFlag, so the view can be rebuilt from flags alone on
 * the next visit. Using item 3 on the right devil sets UseItemDevil. That flag unlocks the
 * QuestBase tap and, half a second later, fades out the quest panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class DetailArchPanelController : LayoutController
{
    /// <summary>
    /// Name-to-object lookup, refilled from ObjectController on each activation. It is static, so
    /// every instance of this class shares it.
    /// </summary>
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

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
        ClickEvent.SetOnClickEvent(roomGO["QuestBase"], () =>
        {
            if (!UserData.GetFlag("UseItemDevil")) { return; }
            gameManager.ShowDetail("ArchQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["BallYellow"], () =>
        {
            GetItemYellowBall2();
        });

        ClickEvent.SetOnClickEvent(roomGO["DevilLeft"], () =>
        {
            // Tapping the left devil does nothing until UseItemRedBall is set; after that, the tap
            // opens the DevilRight detail.
            if (!UserData.GetFlag("UseItemRedBall")) { }
            else { gameManager.ShowDetail("DevilRight"); }
        });
        ClickEvent.SetOnClickEvent(roomGO["DevilRight"], () =>
        {
            // Before UseItemRedBall, the right devil is where item 3 is used; after it, the tap
            // opens the DevilLeft detail instead.
            if (!UserData.GetFlag("UseItemRedBall")) { UseItemDevil(); }
            else { gameManager.ShowDetail("DevilLeft"); }
        });

        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemDevil"))
        {
            roomGO["DevilRight1"].SetActive(false);
            roomGO["DevilRight2"].SetActive(true);
        }

        if (UserData.GetFlag("ChangeQuestPanel"))
        {
            roomGO["QuestPanel1"].SetActive(false);
        }

        // These checks run in order, so GetItemYellowBall2 must come after ArchQuestClear: the
        // clear shows the yellow ball, and the pickup flag then hides it again.
        if (UserData.GetFlag("ArchQuestClear"))
        {
            roomGO["PanelFront"].SetActive(false);
            roomGO["BallYellow"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemYellowBall2"))
        {
            roomGO["BallYellow"].SetActive(false);
        }
        if (UserData.GetFlag("UseItemRedBall"))
        {
            roomGO["DevilRight1"].SetActive(true);
            roomGO["DevilRight2"].SetActive(false);
            roomGO["DevilLeft1"].SetActive(true);
            roomGO["DevilLeft2"].SetActive(false);
        }
    }

    void UseItemDevil()
    {
        if(UserData.selectedItem != 3)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemDevil", true);
        ChangeImagesByFlag();
        Invoke("ChangeQuestPanel", 0.5f);
    }

    void ChangeQuestPanel()
    {
        UserData.SetFlag("ChangeQuestPanel", true);
        
        roomGO["QuestPanel1"].GetComponent<SpriteRenderer>().DOFade(0, 1.5f);

        gameManager.ShowTapText("UseItemDevil");
    }

    public void GetItemYellowBall2()
    {
        gameManager.GetItem(5, true);
        UserData.SetFlag("GetItemYellowBall2", true);
        gameManager.ShowTapText("GetItemYellowBall");
        ChangeImagesByFlag();
    }
}
