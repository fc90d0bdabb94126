/*
 * Keeps game state in two places. Static fields hold in-memory state for the current run. The
 * methods read and write PlayerPrefs keys for progress flags, bag slots, the play count, a popup
 * choice and each puzzle's entries. Bools are stored as 1 or 0 through GetBool and SetBool, and a
 * key that was never written reads as 0 or false.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
	/// <summary>
	/// These static fields live only in memory, start from these values when the class loads, and
	/// are not written to PlayerPrefs.
	/// </summary>
	public static int nowRoomNumber = 0;

    public static int selectedItem = 0;

    public static bool isDetail = false;

    public static bool isDetail2 = false;

    public static bool showPopup = false;
    
    public static bool isAnimation = false;
    
    public static bool GetFlag(string progress)
    {
        // A progress flag that was never set reads as false.
        return UserData.GetBool(string.Empty + progress, false);
    }

    public static void SetFlag(string progress, bool flag = true)
    {
        UserData.SetBool(string.Empty + progress, flag);
    }

    public static int GetInt(string name)
    {
        return PlayerPrefs.GetInt(name);
    }

    public static void SetInt(string name, int number)
    {
        PlayerPrefs.SetInt(name, number);
    }
    
    /// <summary>
    /// Bag slot n is stored under "Item" + n, so slot 3 uses Item3. An empty slot reads 0, which is
    /// not a key in ItemSetting's tables.
    /// </summary>
    public static int GetItemNumber(int itemBagNumber)
    {
        return PlayerPrefs.GetInt("Item" + itemBagNumber);
    }

    public static void SetItemNumber(int itemBagNumber, int itemNumber)
    {
        PlayerPrefs.SetInt("Item" + itemBagNumber, itemNumber);
    }

    public static int GetPlayCount()
    {
        return PlayerPrefs.GetInt("PlayCount");
    }

    public static void SetPlayCount()
    {
        // Adds one to the stored count; the first call moves it from 0 to 1, since an unset key
        // reads 0.
        PlayerPrefs.SetInt("PlayCount", GetPlayCount() + 1);
    }
    
    public static bool IsGetNoReviewPopup()
    {
        return UserData.GetBool("GetNoReviewPopup", false);
    }

    public static void SetGetNoReviewPopup(bool flag = true)
    {
        UserData.SetBool("GetNoReviewPopup", flag);
    }
    
    /// <summary>
    /// Each puzzle stores entry n under its own prefix plus n, e.g. ArchQuestNumber2; an entry
    /// never set reads 0.
    /// </summary>
    public static int GetArchQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("ArchQuestNumber" + number);
    }

    public static void SetArchQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("ArchQuestNumber" + number, count);
    }
    
    public static int GetRedCharacterQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("RedCharacterQuestNumber" + number);
    }

    public static void SetRedCharacterQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("RedCharacterQuestNumber" + number, count);
    }
    
    public static int GetStairsQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("StairsQuestNumber" + number);
    }

    public static void SetStairsQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("StairsQuestNumber" + number, count);
    }
    
    public static int GetDoorQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("DoorQuestNumber" + number);
    }

    public static void SetDoorQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("DoorQuestNumber" + number, count);
    }
    
    public static int GetCircleQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("CircleQuestNumber" + number);
    }

    public static void SetCircleQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("CircleQuestNumber" + number, count);
    }
    
    public static int GetWoodBoxQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("WoodBoxQuestNumber" + number);
    }

    public static void SetWoodBoxQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("WoodBoxQuestNumber" + number, count);
    }
    
    public static int GetLightningQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("LightningQuestNumber" + number);
    }

    public static void SetLightningQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("LightningQuestNumber" + number, count);
    }
    
    private static bool GetBool(string key, bool defalutValue)
    {
        // The default only matters when the key is absent. Any stored value other than 1 reads as
        // false.
        return PlayerPrefs.GetInt(key, defalutValue ? 1 : 0) == 1;
    }

    /// <summary>
    /// PlayerPrefsの状態をbool型から変更する
    /// </summary>
    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
