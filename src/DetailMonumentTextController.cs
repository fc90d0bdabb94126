/*
 * Shows a read-only close-up whose only interaction is the close button, which hides the detail
 * view and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailMonumentTextController : LayoutController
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

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// This method is empty, so the call in OnActiveLayout changes nothing in this view.
    /// </summary>
    void ChangeImagesByFlag()
    {
    }
}
