/*
 * Defines every inventory item by number 1 to 28: its name, the resource names of its images, and
 * whether it can be combined with another item. The data is held in a Japanese table and an
 * English table. GetItemData copies the entry for the active language, chosen by
 * Initializer.language, into a new object. The combining fields link items in pairs: items 16 and
 * 24 each name the other as partner and both name 25 as the result. Unlike HintSetting, the tables
 * are instance fields, so each ItemSetting component builds its own pair when it is created.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ItemSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese item table keyed by item number, where each entry's itemNumber equals its key.
    /// Names are not unique: items 1 and 5, 4 and 15, and 16 and 25 share a name, so code must tell
    /// items apart by number. Items 21 to 28 all carry the image names Item_20 and ItemGet_20, the
    /// same as item 20. Number 0 is not a key, so looking it up throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting = new Dictionary<int, ItemSettingBase>()
    {
        {1, new ItemSettingBase(){itemNumber = 1, itemName = "黄色い玉", itemText = "", itemImage = "Item_1", itemGetImage = "ItemGet_1", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {2, new ItemSettingBase(){itemNumber = 2, itemName = "こんぼう", itemText = "", itemImage = "Item_2", itemGetImage = "ItemGet_2", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {3, new ItemSettingBase(){itemNumber = 3, itemName = "悪魔像", itemText = "", itemImage = "Item_3", itemGetImage = "ItemGet_3", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {4, new ItemSettingBase(){itemNumber = 4, itemName = "赤い玉", itemText = "", itemImage = "Item_4", itemGetImage = "ItemGet_4", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {5, new ItemSettingBase(){itemNumber = 5, itemName = "黄色い玉", itemText = "", itemImage = "Item_5", itemGetImage = "ItemGet_5", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {6, new ItemSettingBase(){itemNumber = 6, itemName = "古い布", itemText = "", itemImage = "Item_6", itemGetImage = "ItemGet_6", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {7, new ItemSettingBase(){itemNumber = 7, itemName = "火の魔術書", itemText = "", itemImage = "Item_7", itemGetImage = "ItemGet_7", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {8, new ItemSettingBase(){itemNumber = 8, itemName = "羽ぼうき", itemText = "", itemImage = "Item_8", itemGetImage = "ItemGet_8", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {9, new ItemSettingBase(){itemNumber = 9, itemName = "角笛", itemText = "", itemImage = "Item_9", itemGetImage = "ItemGet_9", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {10, new ItemSettingBase(){itemNumber = 10, itemName = "鉄の剣", itemText = "", itemImage = "Item_10", itemGetImage = "ItemGet_10", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {11, new ItemSettingBase(){itemNumber = 11, itemName = "小さな鍵", itemText = "", itemImage = "Item_11", itemGetImage = "ItemGet_11", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {12, new ItemSettingBase(){itemNumber = 12, itemName = "天使の粉", itemText = "", itemImage = "Item_12", itemGetImage = "ItemGet_12", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {13, new ItemSettingBase(){itemNumber = 13, itemName = "古い紙", itemText = "", itemImage = "Item_13", itemGetImage = "ItemGet_13", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {14, new ItemSettingBase(){itemNumber = 14, itemName = "紫色の玉", itemText = "", itemImage = "Item_14", itemGetImage = "ItemGet_14", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {15, new ItemSettingBase(){itemNumber = 15, itemName = "赤い玉", itemText = "", itemImage = "Item_15", itemGetImage = "ItemGet_15", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {16, new ItemSettingBase(){itemNumber = 16, itemName = "鍵", itemText = "", itemImage = "Item_16", itemGetImage = "ItemGet_16", face = "", isSynthesis = true, synthesisNumber = 24, completionNumber = 25}},
        {17, new ItemSettingBase(){itemNumber = 17, itemName = "ボタン", itemText = "", itemImage = "Item_17", itemGetImage = "ItemGet_17", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {18, new ItemSettingBase(){itemNumber = 18, itemName = "魔法の粉", itemText = "", itemImage = "Item_18", itemGetImage = "ItemGet_18", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {19, new ItemSettingBase(){itemNumber = 19, itemName = "木の杖", itemText = "", itemImage = "Item_19", itemGetImage = "ItemGet_19", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {20, new ItemSettingBase(){itemNumber = 20, itemName = "瓶", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {21, new ItemSettingBase(){itemNumber = 21, itemName = "緑水晶", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {22, new ItemSettingBase(){itemNumber = 22, itemName = "青水晶", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {23, new ItemSettingBase(){itemNumber = 23, itemName = "赤水晶", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {24, new ItemSettingBase(){itemNumber = 24, itemName = "鉄の破片", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = true, synthesisNumber = 16, completionNumber = 25}},
        {25, new ItemSettingBase(){itemNumber = 25, itemName = "鍵", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {26, new ItemSettingBase(){itemNumber = 26, itemName = "聖水", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {27, new ItemSettingBase(){itemNumber = 27, itemName = "星の指輪", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {28, new ItemSettingBase(){itemNumber = 28, itemName = "星の石板", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
    };


    /// <summary>
    /// English table with the same keys, image names and combining fields as itemSetting; only
    /// itemName differs. An item added to one table needs a matching entry here under the same key,
    /// since GetItemData reads both tables for the same ID.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting_Overseas = new Dictionary<int, ItemSettingBase>()
    {
        {1, new ItemSettingBase(){itemNumber = 1, itemName = "Yellow Ball", itemText = "", itemImage = "Item_1", itemGetImage = "ItemGet_1", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {2, new ItemSettingBase(){itemNumber = 2, itemName = "Club", itemText = "", itemImage = "Item_2", itemGetImage = "ItemGet_2", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {3, new ItemSettingBase(){itemNumber = 3, itemName = "Devil Statue", itemText = "", itemImage = "Item_3", itemGetImage = "ItemGet_3", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {4, new ItemSettingBase(){itemNumber = 4, itemName = "Red Ball", itemText = "", itemImage = "Item_4", itemGetImage = "ItemGet_4", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {5, new ItemSettingBase(){itemNumber = 5, itemName = "Yellow Ball", itemText = "", itemImage = "Item_5", itemGetImage = "ItemGet_5", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {6, new ItemSettingBase(){itemNumber = 6, itemName = "Old Cloth", itemText = "", itemImage = "Item_6", itemGetImage = "ItemGet_6", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {7, new ItemSettingBase(){itemNumber = 7, itemName = "Book of Fire Magic", itemText = "", itemImage = "Item_7", itemGetImage = "ItemGet_7", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {8, new ItemSettingBase(){itemNumber = 8, itemName = "Feather Duster", itemText = "", itemImage = "Item_8", itemGetImage = "ItemGet_8", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {9, new ItemSettingBase(){itemNumber = 9, itemName = "Horn", itemText = "", itemImage = "Item_9", itemGetImage = "ItemGet_9", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {10, new ItemSettingBase(){itemNumber = 10, itemName = "Iron Sword", itemText = "", itemImage = "Item_10", itemGetImage = "ItemGet_10", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {11, new ItemSettingBase(){itemNumber = 11, itemName = "Small Key", itemText = "", itemImage = "Item_11", itemGetImage = "ItemGet_11", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {12, new ItemSettingBase(){itemNumber = 12, itemName = "Angel Powder", itemText = "", itemImage = "Item_12", itemGetImage = "ItemGet_12", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {13, new ItemSettingBase(){itemNumber = 13, itemName = "Old Paper", itemText = "", itemImage = "Item_13", itemGetImage = "ItemGet_13", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {14, new ItemSettingBase(){itemNumber = 14, itemName = "Purple Ball", itemText = "", itemImage = "Item_14", itemGetImage = "ItemGet_14", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {15, new ItemSettingBase(){itemNumber = 15, itemName = "Red Ball", itemText = "", itemImage = "Item_15", itemGetImage = "ItemGet_15", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {16, new ItemSettingBase(){itemNumber = 16, itemName = "Key", itemText = "", itemImage = "Item_16", itemGetImage = "ItemGet_16", face = "", isSynthesis = true, synthesisNumber = 24, completionNumber = 25}},
        {17, new ItemSettingBase(){itemNumber = 17, itemName = "Button", itemText = "", itemImage = "Item_17", itemGetImage = "ItemGet_17", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {18, new ItemSettingBase(){itemNumber = 18, itemName = "Magic Powder", itemText = "", itemImage = "Item_18", itemGetImage = "ItemGet_18", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {19, new ItemSettingBase(){itemNumber = 19, itemName = "Wooden Cane", itemText = "", itemImage = "Item_19", itemGetImage = "ItemGet_19", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {20, new ItemSettingBase(){itemNumber = 20, itemName = "Bottle", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {21, new ItemSettingBase(){itemNumber = 21, itemName = "Green Crystal", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {22, new ItemSettingBase(){itemNumber = 22, itemName = "Blue Crystal", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {23, new ItemSettingBase(){itemNumber = 23, itemName = "Red Crystal", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {24, new ItemSettingBase(){itemNumber = 24, itemName = "Iron Piece", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = true, synthesisNumber = 16, completionNumber = 25}},
        {25, new ItemSettingBase(){itemNumber = 25, itemName = "Key", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {26, new ItemSettingBase(){itemNumber = 26, itemName = "Holy Water", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {27, new ItemSettingBase(){itemNumber = 27, itemName = "Star Ring", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
        {28, new ItemSettingBase(){itemNumber = 28, itemName = "Star Tablet", itemText = "", itemImage = "Item_20", itemGetImage = "ItemGet_20", face = "", isSynthesis = false, synthesisNumber = -1, completionNumber = -1}},
    };
    

    /// <summary>
    /// アイテムデータの取得を行う
    /// </summary>
    public ItemSettingBase GetItemData(int itemID)
    {
        // A new object is filled field by field, so callers can change the result without altering
        // either table.
        ItemSettingBase itemSettingBase = new ItemSettingBase();
        // The same exact-match test on "Japanese" as in HintSetting; any other value uses the
        // English table.
        if (Initializer.language == "Japanese")
        {
            // An itemID outside 1 to 28 throws KeyNotFoundException on this first lookup.
            itemSettingBase.itemNumber = itemSetting[itemID].itemNumber;
            itemSettingBase.itemName = itemSetting[itemID].itemName;
            itemSettingBase.itemText = itemSetting[itemID].itemText;
            itemSettingBase.itemImage = itemSetting[itemID].itemImage;
            itemSettingBase.itemGetImage = itemSetting[itemID].itemGetImage;
            itemSettingBase.face = itemSetting[itemID].face;
            // With isSynthesis true, synthesisNumber is the partner item and completionNumber is
            // the item produced. Item 16 with partner 24 yields 25, and item 24 with partner 16
            // also yields 25, so either order gives the same result. Every other item carries
            // false and -1 for both numbers.
            itemSettingBase.isSynthesis = itemSetting[itemID].isSynthesis;
            itemSettingBase.synthesisNumber = itemSetting[itemID].synthesisNumber;
            itemSettingBase.completionNumber = itemSetting[itemID].completionNumber;
        }
        else
        {
            // Name, text, face and combining fields come from the English table. The two image
            // fields below are read from itemSetting.
            itemSettingBase.itemNumber = itemSetting_Overseas[itemID].itemNumber;
            itemSettingBase.itemName = itemSetting_Overseas[itemID].itemName;
            itemSettingBase.itemText = itemSetting_Overseas[itemID].itemText;
            itemSettingBase.itemImage = itemSetting[itemID].itemImage;
            itemSettingBase.itemGetImage = itemSetting[itemID].itemGetImage;
            itemSettingBase.face = itemSetting_Overseas[itemID].face;
            itemSettingBase.isSynthesis = itemSetting_Overseas[itemID].isSynthesis;
            itemSettingBase.synthesisNumber = itemSetting_Overseas[itemID].synthesisNumber;
            itemSettingBase.completionNumber = itemSetting_Overseas[itemID].completionNumber;
        }
        
        // The returned object is detached from the tables.
        return itemSettingBase;
    }
}

/// <summary>
/// One item's definition. GetItemData returns a fresh instance of it, while the two dictionaries
/// hold the stored ones.
/// </summary>
public class ItemSettingBase
{
    /// <summary>
    /// Always equal to the item's dictionary key in both tables.
    /// </summary>
    public int itemNumber;
    public string itemName;
    public string itemText;
    /// <summary>
    /// Resource name of the item image, e.g. "Item_7" for item 7. itemGetImage follows the
    /// "ItemGet_" pattern the same way.
    /// </summary>
    public string itemImage;
    public string itemGetImage;
    public string face;
    /// <summary>
    /// True for items 16 and 24 only; when true, the two fields below name the partner and the
    /// result.
    /// </summary>
    public bool isSynthesis;
    /// <summary>
    /// -1 when the item cannot be combined. For item 16 it is 24, and for item 24 it is 16.
    /// </summary>
    public int synthesisNumber;
    /// <summary>
    /// The item produced by combining, 25 for both 16 and 24; -1 when there is none.
    /// </summary>
    public int completionNumber;
}
