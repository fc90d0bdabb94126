/*
 * Handles the right devil close-up, mirroring the left one. Item 6 on the dirt fades it away and
 * reveals a number. The PolishingRight flag restores the revealed state on reopening. The cloth
 * handler sets its own flag and reads the left statue's flag to pick the UseItem call.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailDevilRightController : LayoutController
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
            UseItemCloth_DevilRight();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("PolishingRight"))
        {
            roomGO["Dirt1"].SetActive(false);
            roomGO["Dirt2"].SetActive(true);
            roomGO["NumberRight"].SetActive(true);
            // Full alpha is set directly because the Polishing tweens do not replay when the view
            // is reopened.
            roomGO["Dirt2"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            roomGO["NumberRight"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
    }

    private void UseItemCloth_DevilRight()
    {
        if (UserData.selectedItem != 6) return;

        // Passes true to UseItem only if the left statue has not yet used the cloth; the later of
        // the two uses calls UseItem without an argument.
        if (!UserData.GetFlag("UseItemCloth_DevilLeft"))
        {
            gameManager.UseItem(true);
        }
        else
        {
            gameManager.UseItem();
        }

        UserData.SetFlag("UseItemCloth_DevilRight", true);
        Sound.PlaySE("polishing");

        Polishing();
    }

    private void Polishing()
    {
        UserData.SetFlag("PolishingRight", true);
        // Activates Dirt2 and NumberRight before fading them in over 1.5 seconds, in step with
        // Dirt1 fading out.
        roomGO["Dirt2"].SetActive(true);
        roomGO["NumberRight"].SetActive(true);
        roomGO["Dirt1"].GetComponent<SpriteRenderer>().DOFade(0f, 1.5f);
        roomGO["Dirt2"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
        roomGO["NumberRight"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
