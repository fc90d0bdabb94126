/*
 * Handles the left devil close-up. Using item 6 on the dirt fades the dirt out and fades in a
 * second dirt image and a number. The PolishingLeft flag restores that end state when the view is
 * reopened. The handler records its own cloth flag and checks the right statue's flag to choose
 * how UseItem is called.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailDevilLeftController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Dirt1"], () =>
        {
            UseItemCloth_DevilLeft();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("PolishingLeft"))
        {
            roomGO["Dirt1"].SetActive(false);
            roomGO["Dirt2"].SetActive(true);
            roomGO["NumberLeft"].SetActive(true);
            // Sets full opacity directly, since the fades in Polishing run only at the moment of
            // polishing, not on reopening.
            roomGO["Dirt2"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            roomGO["NumberLeft"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
    }

    private void UseItemCloth_DevilLeft()
    {
        if (UserData.selectedItem != 6) return;

        // UseItem gets true only while the right statue's cloth flag is unset; whichever side is
        // polished second calls it with no argument.
        if (!UserData.GetFlag("UseItemCloth_DevilRight"))
        {
            gameManager.UseItem(true);
        }
        else
        {
            gameManager.UseItem();
        }

        UserData.SetFlag("UseItemCloth_DevilLeft", true);
        Sound.PlaySE("polishing");

        Polishing();
    }

    private void Polishing()
    {
        UserData.SetFlag("PolishingLeft", true);
        // Dirt2 and NumberLeft are activated first so their 1.5 second fades to alpha 1 are
        // visible while Dirt1 fades to 0.
        roomGO["Dirt2"].SetActive(true);
        roomGO["NumberLeft"].SetActive(true);
        roomGO["Dirt1"].GetComponent<SpriteRenderer>().DOFade(0f, 1.5f);
        roomGO["Dirt2"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
        roomGO["NumberLeft"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
