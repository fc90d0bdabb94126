/*
 * Lets the player place three jewels, items 21, 22 and 23, into one shared tap area. Each
 * placement consumes the item, records its own flag and swaps that jewel's image. After each
 * placement, JewelAllSet checks whether all three flags are set; if so, it records JewelAllSet and
 * fades in the shine, and otherwise it plays a placement sound. Room7Controller reads the same
 * flags for the room view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailMonumentController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["JewelCollider"], () =>
        {
            // One collider serves all three sockets, so the selected item decides which jewel is
            // placed; other items are ignored.
            if (UserData.selectedItem == 21)
            {
                //UseItemJewelGreen
                UseItemJewelGreen();
            }
            else if (UserData.selectedItem == 22)
            {
                //UseItemJewelBlue
                UseItemJewelBlue();
            }
            else if (UserData.selectedItem == 23)
            {
                //UseItemJewelRed
                UseItemJewelRed();
            }
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemJewelGreen"))
        {
            roomGO["Green1"].SetActive(false);
            roomGO["Green2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemJewelBlue"))
        {
            roomGO["Blue1"].SetActive(false);
            roomGO["Blue2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemJewelRed"))
        {
            roomGO["Red1"].SetActive(false);
            roomGO["Red2"].SetActive(true);
        }

        if (UserData.GetFlag("JewelAllSet"))
        {
            roomGO["JewelCollider"].SetActive(false);
            roomGO["Shine"].SetActive(true);
            // On a later opening the shine is made fully opaque at once instead of fading, and the
            // collider is disabled so no further jewels can be placed.
            roomGO["Shine"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    void UseItemJewelGreen()
    {
        if (UserData.selectedItem != 21)
        {
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemJewelGreen", true);
        // The redraw runs before JewelAllSet, so on the final placement the JewelAllSet flag is
        // not yet set here, and the collider stays active until the view is reopened.
        ChangeImagesByFlag();
        JewelAllSet();
    }

    void UseItemJewelBlue()
    {
        if (UserData.selectedItem != 22)
        {
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemJewelBlue", true);
        ChangeImagesByFlag();
        JewelAllSet();
    }

    void UseItemJewelRed()
    {
        if (UserData.selectedItem != 23)
        {
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemJewelRed", true);
        ChangeImagesByFlag();
        JewelAllSet();
    }

    void JewelAllSet()
    {
        // The order of placement does not matter; whichever jewel goes in last triggers
        // completion. For example, green then red then blue completes on blue.
        if (UserData.GetFlag("UseItemJewelGreen") && UserData.GetFlag("UseItemJewelBlue") && UserData.GetFlag("UseItemJewelRed"))
        {
            UserData.SetFlag("JewelAllSet", true);
            gameManager.ShowTapText("JewelAllSet");

            roomGO["Shine"].SetActive(true);
            // Fades from the current alpha to fully opaque over 1.5 seconds.
            roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
        }
        else
        {
            Sound.PlaySE("mono_in");
        }
    }
}
