/*
 * Drives the mirror close-up in two steps. Item 4 on the eye reveals the horn slot and fades in
 * the first text. Item 9 on the horn slot then fades the first text out and the second text and
 * the Still image in. Each step sets flags, then calls ChangeImagesByFlag, which rebuilds the
 * active objects from all four flags so a reopened view shows the same state without tweens.
 * Clicking Still fades it out.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailMirrorController : LayoutController
{
    GameManager gameManager;
    SpriteRenderer mirrorText1;
    SpriteRenderer mirrorText2;
    SpriteRenderer still;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        mirrorText1 = roomGO["Text1"].GetComponent<SpriteRenderer>();
        mirrorText2 = roomGO["Text2"].GetComponent<SpriteRenderer>();
        still = roomGO["Still"].GetComponent<SpriteRenderer>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => 
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Eye1"], () =>
        {
            UseItemRedBall();
        });

        ClickEvent.SetOnClickEvent(roomGO["HornCollider"], () =>
        {
            UseItemHorn();
        });

        ClickEvent.SetOnClickEvent(roomGO["Still"], () =>
        {
            OnClickStill();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemRedBall"))
        {
            roomGO["Eye1"].SetActive(false);
            roomGO["Eye2"].SetActive(true);
            roomGO["Text1"].SetActive(true);
            roomGO["HornCollider"].SetActive(true);
        }
        if (UserData.GetFlag("ShowText1"))
        {
            mirrorText1.color = new Color(1f, 1f, 1f, 1f);
        }
        if (UserData.GetFlag("UseItemHorn"))
        {
            roomGO["Horn"].SetActive(true);
            roomGO["HornCollider"].SetActive(false);
            roomGO["Text2"].SetActive(true);
            roomGO["Still"].SetActive(true);
        }
        // This branch runs last, so it hides Text1 and Still even though the UseItemHorn branch
        // just above has activated Still.
        if (UserData.GetFlag("ShowText2"))
        {
            roomGO["Text1"].SetActive(false);
            roomGO["Still"].SetActive(false);
            mirrorText2.color = new Color(1f, 1f, 1f, 1f);
        }
    }
    
    private void UseItemRedBall()
    {
        if (UserData.selectedItem != 4) return;

        gameManager.UseItem();
        UserData.SetFlag("UseItemRedBall", true);
        gameManager.ShowTapText("UseItemRedBall");

        // Runs before ShowText1 sets its flag, so Text1 is activated at its current colour and the
        // fade in ShowText1 brings it to full alpha.
        ChangeImagesByFlag();

        ShowText1();
    }

    private void ShowText1()
    {
        UserData.SetFlag("ShowText1", true);
        mirrorText1.DOFade(1.0f, 1.0f);
    }

    private void UseItemHorn()
    {
        if (UserData.selectedItem != 9) return;

        gameManager.UseItem();
        UserData.SetFlag("UseItemHorn", true);

        // Runs while ShowText2 is still unset, so Still stays active for the fade started in
        // ShowText2. With that flag set first, the last branch would deactivate Still.
        ChangeImagesByFlag();

        ShowText2();
    }

    private void ShowText2()
    {
        UserData.SetFlag("ShowText2", true);
        mirrorText1.DOFade(0.0f, 1.0f);
        mirrorText2.DOFade(1.0f, 1.0f);
        still.DOFade(1.0f, 1.0f);
        Sound.PlaySE("magic_fire");
    }

    private void OnClickStill()
    {
        // Only fades the image; no flag is saved. After ShowText2, reopening the view deactivates
        // Still anyway.
        still.DOFade(0.0f, 1.0f);
    }

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
}
