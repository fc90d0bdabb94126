/*
 * Fills the two holes at the top of the stairs. The first placement needs item 1 and fills
 * whichever hole was clicked; the second needs item 5 and fills both. The
 * UseItemYellowBall_FirstTime flag routes every hole click to FirstTime or SecondTime. A wrong
 * item only shows a text, and only when it is item 4. Each time the view opens, ChangeImagesByFlag
 * turns the saved flags back into hole, Before and After objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStairsTopController : LayoutController
{
    GameManager gameManager;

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

        ClickEvent.SetOnClickEvent(roomGO["Hole2"], () =>
        {
            UseItemYellowBall("Left");
        });

        ClickEvent.SetOnClickEvent(roomGO["Hole3"], () =>
        {
            UseItemYellowBall("Right");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // FirstTime runs once, so at most one side flag is ever set and this if/else picks the
        // single filled hole.
        if (UserData.GetFlag("ShowYellowBallLeft"))
        {
            roomGO["Hole2"].SetActive(false);
            roomGO["Before2"].SetActive(true);
        }
        else if (UserData.GetFlag("ShowYellowBallRight"))
        {
            roomGO["Hole3"].SetActive(false);
            roomGO["Before3"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemYellowBall_SecondTime"))
        {
            roomGO["Hole2"].SetActive(false);
            roomGO["Before2"].SetActive(true);
            roomGO["Hole3"].SetActive(false);
            roomGO["Before3"].SetActive(true);
        }

        // UseItemPurpleBall is not set in this view. When it is set, all four Before objects
        // switch to After, whatever the hole flags above chose.
        if (UserData.GetFlag("UseItemPurpleBall"))
        {
            roomGO["Before1"].SetActive(false);
            roomGO["Before2"].SetActive(false);
            roomGO["Before3"].SetActive(false);
            roomGO["Before4"].SetActive(false);
            roomGO["After1"].SetActive(true);
            roomGO["After2"].SetActive(true);
            roomGO["After3"].SetActive(true);
            roomGO["After4"].SetActive(true);
        }
    }

    private void UseItemYellowBall(string circleName)
    {
        if (!UserData.GetFlag("UseItemYellowBall_FirstTime"))
        {
            FirstTime(circleName);
        }
        else
        {
            SecondTime();
        }
    }

    private void FirstTime(string circleName)
    {
        // Any other item goes to the item 4 check and returns without using anything.
        if (UserData.selectedItem != 1)
        {
            UseItemRedBall_Stand();
            return;
        }

        gameManager.UseItem();
        UserData.SetFlag("UseItemYellowBall_FirstTime", true);
        // Builds ShowYellowBallLeft or ShowYellowBallRight from the side passed by the clicked
        // hole's handler.
        UserData.SetFlag("ShowYellowBall" + circleName, true);
        gameManager.ShowTapText("UseItemYellowBall_FirstTime");

        ChangeImagesByFlag();
    }

    private void SecondTime()
    {
        if (UserData.selectedItem != 5)
        {
            UseItemRedBall_Stand();
            return;
        }

        gameManager.UseItem();
        UserData.SetFlag("UseItemYellowBall_SecondTime", true);
        gameManager.ShowTapText("UseItemYellowBall_SecondTime");

        ChangeImagesByFlag();
    }

    private void UseItemRedBall_Stand()
    {
        if (UserData.selectedItem == 4)
        {
            gameManager.ShowTapText("UseItemRedBall_Stand");
        }
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
