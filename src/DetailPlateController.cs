/*
 * Defines two close-ups of the left and right stone plates. Each activation marks a detail view,
 * collects the child objects, clears the arrow setting and wires a close button and a click on
 * Star. Selecting item 28 on Star calls UseItem(true) and makes Star's sprite fully opaque white.
 * ChangeImagesByFlag is empty in both classes, and no flag is written.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Left plate; its click handling matches DetailPlateRightController.
/// </summary>
public class DetailPlateLeftController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>//バツボタン
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Star"], () =>//土地
        {
            UseItemStonePlate();
        });


        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {

    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemStonePlate()
    {
        if (UserData.selectedItem != 28) //石板を選択しているか判定
        {
            return;
        }

        gameManager.UseItem(true); //アイテムを減らさない
        // Full white with alpha 1 shows the sprite in its own colours at full opacity.
        roomGO["Star"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }


}

/// <summary>
/// Right plate; apart from its name and its own static roomGO, the code matches
/// DetailPlateLeftController.
/// </summary>
public class DetailPlateRightController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>//バツボタン
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Star"], () =>//土地
        {
            UseItemStonePlate();
        });


        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// フラグによって画像(SetActive)を切り替える処理のみまとめる 
    /// </summary>
    private void ChangeImagesByFlag()
    {

    }


    /// <summary>
    /// アイテムを使用する処理
    /// </summary>
    private void UseItemStonePlate()
    {
        if (UserData.selectedItem != 28) //石板を選択しているか判定
        {
            return;
        }

        gameManager.UseItem(true); //アイテムを減らさない
        // The item stays in the inventory, so it can also be applied to the other plate.
        roomGO["Star"].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }


}
