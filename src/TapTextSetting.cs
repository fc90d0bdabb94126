/*
 * Holds two tables of tap-message settings keyed by text ID, one Japanese and one English, and
 * hands out copies of single entries. The constructor fills both tables, and after that nothing in
 * this class changes them. GetTapTextData compares Initializer.language with "Japanese" to choose
 * a table. It then copies roomNumber, text, iconImage, se and continuation from the entry into a
 * new TapTextSettingBase and stamps the requested ID on it. An ID therefore has to exist under the
 * same key in both tables to work in every language. TapTextSettingBase is the plain record used
 * both for the stored entries and for the returned copies.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The tables depend on no Unity message such as Awake or Start; they are complete as soon as the
/// constructor returns, so GetTapTextData can be called on any constructed instance.
/// </summary>
public class TapTextSetting : MonoBehaviour {

	/// <summary>
	/// Japanese table, keyed by text ID. The field is public, so other code can add, remove or edit
	/// entries, and because GetTapTextData reads the stored objects on every call, such edits show
	/// up in later results.
	/// </summary>
	public Dictionary<string, TapTextSettingBase> tapTextSetting;
	/// <summary>
	/// English table, used for every language value other than "Japanese". A key present only in
	/// the Japanese table works in Japanese but throws KeyNotFoundException here, and the reverse
	/// also holds.
	/// </summary>
	public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas;

	/// <summary>
	/// Built entirely with Dictionary.Add, which throws ArgumentException on a key that is already
	/// present. A repeated ID in either table therefore makes the constructor throw instead of
	/// replacing the earlier entry. No entry sets id; that field is filled only by GetTapTextData.
	/// </summary>
	public TapTextSetting()
	{
		// The default string comparer is ordinal and case-sensitive, so lookups must use the exact
		// spelling of each key, for example "QuestClear" and not "questclear".
		tapTextSetting = new Dictionary<string, TapTextSettingBase> ();
		// QuestClear and QuestFailure use room 0, unlike the room-specific entries below.
		tapTextSetting.Add ("QuestClear", new TapTextSettingBase {	roomNumber = 0,	text = "正解にゃ",		iconImage = string.Empty,	se = "answer",		continuation = false});
		tapTextSetting.Add ("QuestFailure", new TapTextSettingBase {	roomNumber = 0,	text = "ハズレにゃ",		iconImage = string.Empty,	se = "hazure",		continuation = false});

		// Room 1 entries. In every entry of both tables, iconImage is string.Empty and
		// continuation is false. se holds either a sound name or string.Empty, never null, and
		// each of these values is passed to the caller unchanged.
		tapTextSetting.Add ("GetItemYellowBall", new TapTextSettingBase { roomNumber = 1,	text = "黄色い玉を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		// The same key in the English table has the same roomNumber and se. Only the text differs
		// between the two tables, and that holds for every key.
		tapTextSetting.Add ("GetItemYellowBallAfter", new TapTextSettingBase { roomNumber = 1,	text = "レバーは固くて動かない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemRedBall_Lever", new TapTextSettingBase { roomNumber = 1,	text = "ぴったりはまった",			iconImage = string.Empty,	se = "mono_in",		continuation = false});
		tapTextSetting.Add ("OnClickLever", new TapTextSettingBase { roomNumber = 1,	text = "扉が開いた",			iconImage = string.Empty,	se = "door_open",		continuation = false});
		tapTextSetting.Add ("UseItemWingBefore", new TapTextSettingBase { roomNumber = 1,	text = "プルプルしている。生きているのか？",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemWing", new TapTextSettingBase { roomNumber = 1,	text = "何かが飛び出てきた",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemRedBall", new TapTextSettingBase { roomNumber = 1,	text = "赤い玉を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemHorn", new TapTextSettingBase { roomNumber = 1,	text = "角笛を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("OnClickDoorClose", new TapTextSettingBase { roomNumber = 1,	text = "開かないようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		// Room 2 entries. Keys are plain strings with no structure checked by this class; a
		// "Before" or "After" suffix is only part of the key, and choosing which key to show is up
		// to the caller.
		tapTextSetting.Add ("UseItemRod_VaseBefore", new TapTextSettingBase { roomNumber = 2,	text = "ゲームだとこういった壺は・・・",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemRod_Vase", new TapTextSettingBase { roomNumber = 2,	text = "壺を割った",			iconImage = string.Empty,	se = "stone-break",		continuation = false});
		tapTextSetting.Add ("GetItemDevil", new TapTextSettingBase { roomNumber = 2,	text = "悪魔像を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemCloth", new TapTextSettingBase { roomNumber = 2,	text = "布を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemMagicBook", new TapTextSettingBase { roomNumber = 2,	text = "火の魔術書を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		// This entry and UseItemMagicBookBefore have different keys and different texts, and
		// neither shares a sound name with any other entry; se is empty for both.
		tapTextSetting.Add ("UseItemRod_Ice", new TapTextSettingBase { roomNumber = 2,	text = "割れないようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemMagicBookBefore", new TapTextSettingBase { roomNumber = 2,	text = "氷のようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemWing", new TapTextSettingBase { roomNumber = 2,	text = "羽ぼうきを手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Room 3 entries. Several keys here share their wording with keys in later rooms but
		// remain separate entries, so editing one text never changes another.
		tapTextSetting.Add ("FireBefore", new TapTextSettingBase { roomNumber = 3,	text = "手が届かない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemDevilBefore", new TapTextSettingBase { roomNumber = 3,	text = "不気味な石柱が立っている",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemDevilAfter", new TapTextSettingBase { roomNumber = 3,	text = "動きそうだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemDevil", new TapTextSettingBase { roomNumber = 3,	text = "背後から物音がした",			iconImage = string.Empty,	se = "put",		continuation = false});
		tapTextSetting.Add ("GetItemSword", new TapTextSettingBase { roomNumber = 3,	text = "鉄の剣を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Its text is identical to UseItemIronKeyBefore and UseItemKeyBefore. The three keys are
		// stored separately, so rewording one leaves the other two as they are.
		tapTextSetting.Add ("UseItemSmallKeyBefore", new TapTextSettingBase { roomNumber = 3,	text = "鍵がかかっているようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemAngelPowder", new TapTextSettingBase { roomNumber = 3,	text = "天使の粉を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Room 4 entries. UseItemYellowBall_FirstTime and UseItemYellowBall_SecondTime are
		// distinct keys with different texts and sounds; this class keeps no count, so the caller
		// decides which of the two to request.
		tapTextSetting.Add ("UseItemYellowBall_FirstTime", new TapTextSettingBase { roomNumber = 4,	text = "台座が開いた",			iconImage = string.Empty,	se = "stone_door",		continuation = false});
		tapTextSetting.Add ("GetItemRod", new TapTextSettingBase { roomNumber = 4,	text = "こんぼうを手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("UseItemRedBall_Stand", new TapTextSettingBase { roomNumber = 4,	text = "うまくはまらない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemYellowBall_SecondTime", new TapTextSettingBase { roomNumber = 4,	text = "台座が！！",			iconImage = string.Empty,	se = "ground_rumble",		continuation = false});
		tapTextSetting.Add ("GetItemPurpleBall", new TapTextSettingBase { roomNumber = 4,	text = "紫色の玉を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		// UseItemRedBall (room 4) and UseItemRedBall_Lever (room 1) are unrelated keys because
		// matching is exact, so removing the suffix selects a different entry in a different room.
		tapTextSetting.Add ("UseItemRedBall", new TapTextSettingBase { roomNumber = 4,	text = "まわりの雰囲気が変わった",			iconImage = string.Empty,	se = "holy",		continuation = false});

		// The skull group: UseItemSword and UseItemSwordLast both use se "sword", while
		// UseItemSwordOther has no sound. Which of the three applies is not decided here.
		tapTextSetting.Add ("UseItemBefore", new TapTextSettingBase { roomNumber = 4,	text = "ドクロは呪われているようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemSword", new TapTextSettingBase { roomNumber = 4,	text = "攻撃がきいているようだ",			iconImage = string.Empty,	se = "sword",		continuation = false});
		tapTextSetting.Add ("UseItemSwordLast", new TapTextSettingBase { roomNumber = 4,	text = "ドクロが壊れた",			iconImage = string.Empty,	se = "sword",		continuation = false});
		tapTextSetting.Add ("UseItemSwordOther", new TapTextSettingBase { roomNumber = 4,	text = "何も起こらなかった",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemAngelPowder", new TapTextSettingBase { roomNumber = 4,	text = "ドクロを浄化した",			iconImage = string.Empty,	se = "holy",		continuation = false});

		tapTextSetting.Add ("GetItemSmallKey", new TapTextSettingBase { roomNumber = 4,	text = "小さな鍵を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemPoster", new TapTextSettingBase { roomNumber = 4,	text = "古い紙を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Room 5 entries. The three crystal keys in rooms 5 and 8 are the only entries whose se is
		// "special".
		tapTextSetting.Add ("UseItemCaneBefore", new TapTextSettingBase { roomNumber = 5,	text = "高くて手が届かない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemCane", new TapTextSettingBase { roomNumber = 5,	text = "蜘蛛の巣が壊れた",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemJewelBlue", new TapTextSettingBase { roomNumber = 5,	text = "青水晶を手に入れた！",			iconImage = string.Empty,	se = "special",		continuation = false});
		tapTextSetting.Add ("UseItemRedPowderBefore", new TapTextSettingBase { roomNumber = 5,	text = "何か書いてあるようだが読めない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		tapTextSetting.Add ("SelectItemKey", new TapTextSettingBase { roomNumber = 5,	text = "ここの鍵ではないようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemIronKeyBefore", new TapTextSettingBase { roomNumber = 5,	text = "鍵がかかっているようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemIronKey", new TapTextSettingBase { roomNumber = 5,	text = "鍵が開いた",			iconImage = string.Empty,	se = "key_open",		continuation = false});

		tapTextSetting.Add ("OnClickStatue", new TapTextSettingBase { roomNumber = 5,	text = "女神像からは聖なる力を感じる",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemWater", new TapTextSettingBase { roomNumber = 5,	text = "聖水を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemRing", new TapTextSettingBase { roomNumber = 5,	text = "星の指輪を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemJewelRed", new TapTextSettingBase { roomNumber = 5,	text = "赤水晶を手に入れた！",			iconImage = string.Empty,	se = "special",		continuation = false});

		// Room 7 follows room 5 directly; no entry in either table has roomNumber 6, so code that
		// asks for room 6 data finds nothing here.
		tapTextSetting.Add ("GetItemButton", new TapTextSettingBase { roomNumber = 7,	text = "これは何だろう？",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemKey", new TapTextSettingBase { roomNumber = 7,	text = "鍵を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		// Same text and same se "ground_rumble" as UseItemYellowBall_SecondTime, but in room 7
		// instead of room 4.
		tapTextSetting.Add ("JewelAllSet", new TapTextSettingBase { roomNumber = 7,	text = "台座が！！",			iconImage = string.Empty,	se = "ground_rumble",		continuation = false});

		tapTextSetting.Add ("OnClickFairyBefore", new TapTextSettingBase { roomNumber = 7,	text = "何かを伝えたいようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("OnClickFairyAfter", new TapTextSettingBase { roomNumber = 7,	text = "感謝しているようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		// Room 8 entries, starting with another of the three identical locked-door texts.
		tapTextSetting.Add ("UseItemKeyBefore", new TapTextSettingBase { roomNumber = 8,	text = "鍵がかかっているようだ",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("GetItemRedPowder", new TapTextSettingBase { roomNumber = 8,	text = "魔法の粉を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemJewelGreen", new TapTextSettingBase { roomNumber = 8,	text = "緑水晶を手に入れた！",			iconImage = string.Empty,	se = "special",		continuation = false});
		tapTextSetting.Add ("GetItemCane", new TapTextSettingBase { roomNumber = 8,	text = "木の杖を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("GetItemBottle", new TapTextSettingBase { roomNumber = 8,	text = "瓶を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("UseItemRing", new TapTextSettingBase { roomNumber = 8,	text = "石碑が反応した！",			iconImage = string.Empty,	se = "flash",		continuation = false});
		tapTextSetting.Add ("GetItemStonePlate", new TapTextSettingBase { roomNumber = 8,	text = "星の石板を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Room 9 entries. SynthesisItemIronKey has the same text as GetItemKey but roomNumber 9
		// instead of 7, so the two keys cannot be merged without changing the room reported for
		// one of them.
		tapTextSetting.Add ("UseItemWaterBefore", new TapTextSettingBase { roomNumber = 9,	text = "邪気が邪魔して進めない",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting.Add ("UseItemWater", new TapTextSettingBase { roomNumber = 9,	text = "邪気が浄化された",			iconImage = string.Empty,	se = "holy",		continuation = false});
		tapTextSetting.Add ("GetItemIron", new TapTextSettingBase { roomNumber = 9,	text = "鉄の破片を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting.Add ("SynthesisItemIronKey", new TapTextSettingBase { roomNumber = 9,	text = "鍵を手に入れた",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// se values are copied as written, so "Dragon" reaches the caller with its capital letter,
		// unlike the lower-case sound names elsewhere.
		tapTextSetting.Add ("LightningQuestClear", new TapTextSettingBase { roomNumber = 10,	text = "ドラゴンが叫んだ",			iconImage = string.Empty,	se = "Dragon",		continuation = false});

		// In each WhiteCat key the number after "R" equals the entry's roomNumber (1, 4, 7 and
		// 10). The lookup still goes only by the full key, so each new room needs its own explicit
		// entry.
		tapTextSetting.Add ("WhiteCatR1", new TapTextSettingBase { roomNumber = 1,	text = "世界を守るにゃ～！",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		tapTextSetting.Add ("WhiteCatR4", new TapTextSettingBase { roomNumber = 4,	text = "ちょっと怖くなってきたにゃ〜",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		tapTextSetting.Add ("WhiteCatR7", new TapTextSettingBase { roomNumber = 7,	text = "全くわからんにゃ～",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		tapTextSetting.Add ("WhiteCatR10", new TapTextSettingBase { roomNumber = 10,	text = "疲れたにゃ～",			iconImage = string.Empty,		se = string.Empty,		continuation = false});

		// 海外用テキスト
		tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase> ();
		// GetTapTextData reads this table for every language other than Japanese, so it holds every
		// ID of tapTextSetting.
		tapTextSetting_Overseas.Add ("QuestClear", new TapTextSettingBase {	roomNumber = 0,	text = "Correct!",			iconImage = string.Empty,	se = "answer",		continuation = false});
		// The English entries repeat the Japanese keys in the same order. GetTapTextData takes
		// every field, not only text, from whichever table it chooses, so a roomNumber or se
		// changed in only one table will make results differ by language.
		tapTextSetting_Overseas.Add ("QuestFailure", new TapTextSettingBase {	roomNumber = 0,	text = "Miss!!",			iconImage = string.Empty,	se = "hazure",		continuation = false});

		// English room 1 entries. Their roomNumber and se values match the Japanese lines with the
		// same keys.
		tapTextSetting_Overseas.Add ("GetItemYellowBall", new TapTextSettingBase { roomNumber = 1,	text = "You got the yellow ball",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemYellowBallAfter", new TapTextSettingBase { roomNumber = 1,	text = "The lever is stiff and won't move",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRedBall_Lever", new TapTextSettingBase { roomNumber = 1,	text = "It fits perfectly",			iconImage = string.Empty,	se = "mono_in",		continuation = false});
		tapTextSetting_Overseas.Add ("OnClickLever", new TapTextSettingBase { roomNumber = 1,	text = "The door opened",			iconImage = string.Empty,	se = "door_open",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemWingBefore", new TapTextSettingBase { roomNumber = 1,	text = "It's wobbling. Is it alive?",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemWing", new TapTextSettingBase { roomNumber = 1,	text = "Something jumped out",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemRedBall", new TapTextSettingBase { roomNumber = 1,	text = "You got the red ball",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemHorn", new TapTextSettingBase { roomNumber = 1,	text = "You got the horn",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("OnClickDoorClose", new TapTextSettingBase { roomNumber = 1,	text = "It doesn't seem to open",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		// English room 2 entries.
		tapTextSetting_Overseas.Add ("UseItemRod_VaseBefore", new TapTextSettingBase { roomNumber = 2,	text = "In games, pots like these...",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRod_Vase", new TapTextSettingBase { roomNumber = 2,	text = "You broke the pot",			iconImage = string.Empty,	se = "stone-break",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemDevil", new TapTextSettingBase { roomNumber = 2,	text = "You got the devil statue",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemCloth", new TapTextSettingBase { roomNumber = 2,	text = "You got the cloth",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemMagicBook", new TapTextSettingBase { roomNumber = 2,	text = "You got the book of fire magic",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRod_Ice", new TapTextSettingBase { roomNumber = 2,	text = "It doesn't seem to break",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemMagicBookBefore", new TapTextSettingBase { roomNumber = 2,	text = "It seems to be ice",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemWing", new TapTextSettingBase { roomNumber = 2,	text = "You got the feather duster",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// English room 3 entries.
		tapTextSetting_Overseas.Add ("FireBefore", new TapTextSettingBase { roomNumber = 3,	text = "You can't reach it",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemDevilBefore", new TapTextSettingBase { roomNumber = 3,	text = "An eerie stone pillar stands here",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemDevilAfter", new TapTextSettingBase { roomNumber = 3,	text = "It looks like it could move",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemDevil", new TapTextSettingBase { roomNumber = 3,	text = "You heard a noise behind you",			iconImage = string.Empty,	se = "put",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemSword", new TapTextSettingBase { roomNumber = 3,	text = "You got the iron sword",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// "It seems to be locked" is also used for UseItemIronKeyBefore and UseItemKeyBefore,
		// matching the Japanese table, where the three keys also share one text.
		tapTextSetting_Overseas.Add ("UseItemSmallKeyBefore", new TapTextSettingBase { roomNumber = 3,	text = "It seems to be locked",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemAngelPowder", new TapTextSettingBase { roomNumber = 3,	text = "You got the angel powder",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// English room 4 entries. The two yellow-ball keys keep the same sounds as their Japanese
		// counterparts, "stone_door" and "ground_rumble".
		tapTextSetting_Overseas.Add ("UseItemYellowBall_FirstTime", new TapTextSettingBase { roomNumber = 4,	text = "The pedestal opened",			iconImage = string.Empty,	se = "stone_door",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemRod", new TapTextSettingBase { roomNumber = 4,	text = "You got the club",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRedBall_Stand", new TapTextSettingBase { roomNumber = 4,	text = "It doesn't fit",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemYellowBall_SecondTime", new TapTextSettingBase { roomNumber = 4,	text = "The pedestal...!!",			iconImage = string.Empty,	se = "ground_rumble",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemPurpleBall", new TapTextSettingBase { roomNumber = 4,	text = "You got the purple ball",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRedBall", new TapTextSettingBase { roomNumber = 4,	text = "The air around you changed",			iconImage = string.Empty,	se = "holy",		continuation = false});

		tapTextSetting_Overseas.Add ("UseItemBefore", new TapTextSettingBase { roomNumber = 4,	text = "The skull seems to be cursed",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemSword", new TapTextSettingBase { roomNumber = 4,	text = "The attack seems to be working",			iconImage = string.Empty,	se = "sword",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemSwordLast", new TapTextSettingBase { roomNumber = 4,	text = "The skull broke",			iconImage = string.Empty,	se = "sword",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemSwordOther", new TapTextSettingBase { roomNumber = 4,	text = "Nothing happened",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemAngelPowder", new TapTextSettingBase { roomNumber = 4,	text = "You purified the skull",			iconImage = string.Empty,	se = "holy",		continuation = false});

		tapTextSetting_Overseas.Add ("GetItemSmallKey", new TapTextSettingBase { roomNumber = 4,	text = "You got the small key",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemPoster", new TapTextSettingBase { roomNumber = 4,	text = "You got the old paper",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// English room 5 entries.
		tapTextSetting_Overseas.Add ("UseItemCaneBefore", new TapTextSettingBase { roomNumber = 5,	text = "It's too high to reach",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemCane", new TapTextSettingBase { roomNumber = 5,	text = "The spider web broke",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemJewelBlue", new TapTextSettingBase { roomNumber = 5,	text = "You got the blue crystal!",			iconImage = string.Empty,	se = "special",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRedPowderBefore", new TapTextSettingBase { roomNumber = 5,	text = "Something seems to be written here, but you can't read it",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		tapTextSetting_Overseas.Add ("SelectItemKey", new TapTextSettingBase { roomNumber = 5,	text = "It doesn't seem to be the key for this",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemIronKeyBefore", new TapTextSettingBase { roomNumber = 5,	text = "It seems to be locked",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemIronKey", new TapTextSettingBase { roomNumber = 5,	text = "It unlocked",			iconImage = string.Empty,	se = "key_open",		continuation = false});

		tapTextSetting_Overseas.Add ("OnClickStatue", new TapTextSettingBase { roomNumber = 5,	text = "You sense a holy power from the goddess statue",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemWater", new TapTextSettingBase { roomNumber = 5,	text = "You got the holy water",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemRing", new TapTextSettingBase { roomNumber = 5,	text = "You got the star ring",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemJewelRed", new TapTextSettingBase { roomNumber = 5,	text = "You got the red crystal!",			iconImage = string.Empty,	se = "special",		continuation = false});

		// English room 7 entries. As in the Japanese table, there is no room 6 entry.
		tapTextSetting_Overseas.Add ("GetItemButton", new TapTextSettingBase { roomNumber = 7,	text = "What could this be?",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemKey", new TapTextSettingBase { roomNumber = 7,	text = "You got the key",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		// Shares its text and sound with UseItemYellowBall_SecondTime, matching the pairing in the
		// Japanese table.
		tapTextSetting_Overseas.Add ("JewelAllSet", new TapTextSettingBase { roomNumber = 7,	text = "The pedestal...!!",			iconImage = string.Empty,	se = "ground_rumble",		continuation = false});

		tapTextSetting_Overseas.Add ("OnClickFairyBefore", new TapTextSettingBase { roomNumber = 7,	text = "It seems to want to tell you something",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("OnClickFairyAfter", new TapTextSettingBase { roomNumber = 7,	text = "It seems to be grateful",			iconImage = string.Empty,	se = string.Empty,		continuation = false});

		// English room 8 entries.
		tapTextSetting_Overseas.Add ("UseItemKeyBefore", new TapTextSettingBase { roomNumber = 8,	text = "It seems to be locked",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemRedPowder", new TapTextSettingBase { roomNumber = 8,	text = "You got the magic powder",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemJewelGreen", new TapTextSettingBase { roomNumber = 8,	text = "You got the green crystal!",			iconImage = string.Empty,	se = "special",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemCane", new TapTextSettingBase { roomNumber = 8,	text = "You got the wooden cane",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemBottle", new TapTextSettingBase { roomNumber = 8,	text = "You got the bottle",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemRing", new TapTextSettingBase { roomNumber = 8,	text = "The monument reacted!",			iconImage = string.Empty,	se = "flash",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemStonePlate", new TapTextSettingBase { roomNumber = 8,	text = "You got the star tablet",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// English room 9 entries. SynthesisItemIronKey and GetItemKey share the text "You got the
		// key" but keep different rooms.
		tapTextSetting_Overseas.Add ("UseItemWaterBefore", new TapTextSettingBase { roomNumber = 9,	text = "An evil aura blocks the way",			iconImage = string.Empty,	se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("UseItemWater", new TapTextSettingBase { roomNumber = 9,	text = "The evil aura was purified",			iconImage = string.Empty,	se = "holy",		continuation = false});
		tapTextSetting_Overseas.Add ("GetItemIron", new TapTextSettingBase { roomNumber = 9,	text = "You got the iron piece",			iconImage = string.Empty,	se = "item_get",		continuation = false});
		tapTextSetting_Overseas.Add ("SynthesisItemIronKey", new TapTextSettingBase { roomNumber = 9,	text = "You got the key",			iconImage = string.Empty,	se = "item_get",		continuation = false});

		// Room 10 quest entry, with the same capitalized "Dragon" sound name as its Japanese line.
		tapTextSetting_Overseas.Add ("LightningQuestClear", new TapTextSettingBase { roomNumber = 10,	text = "The dragon roared",			iconImage = string.Empty,	se = "Dragon",		continuation = false});

		// English WhiteCat lines. The rooms match both the numbers in the keys and the Japanese
		// entries.
		tapTextSetting_Overseas.Add ("WhiteCatR1", new TapTextSettingBase { roomNumber = 1,	text = "I'll protect the world, meow!",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("WhiteCatR4", new TapTextSettingBase { roomNumber = 4,	text = "I'm getting a little scared, meow...",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		tapTextSetting_Overseas.Add ("WhiteCatR7", new TapTextSettingBase { roomNumber = 7,	text = "I have no idea at all, meow...",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
		// The last Add. Once it returns, both tables are complete and are only read from then on.
		tapTextSetting_Overseas.Add ("WhiteCatR10", new TapTextSettingBase { roomNumber = 10,	text = "I'm tired, meow...",			iconImage = string.Empty,		se = string.Empty,		continuation = false});
	}

	/// <summary>
	/// Returns a new object built from one table entry; the stored entry itself is never handed
	/// out. Example: with language "Japanese" and textID "GetItemRod", the result has id
	/// "GetItemRod", roomNumber 4, se "item_get" and continuation false. With any other language,
	/// the same call returns the text "You got the club". An unknown textID throws
	/// KeyNotFoundException, and a null textID throws ArgumentNullException, before anything is
	/// returned.
	/// </summary>
	public TapTextSettingBase GetTapTextData(string textID)
	{
		// A fresh copy lets callers change the returned fields without altering the shared tables.
		TapTextSettingBase tapTextSettingBase = new TapTextSettingBase ();
		// Set from the argument rather than from the table, because no stored entry has an id;
		// this is the only place id gets a value.
		tapTextSettingBase.id = textID;

		// 言語に合わせて取得するデータを修正する (暫定的に日本語のみ、それ以外は英語固定で対応する)
		if (Initializer.language == "Japanese") {
			// This branch runs only when the language string equals "Japanese" exactly, compared
			// case-sensitively. "japanese", an empty string or null all go to the English branch.
			// Each of the five assignments looks textID up again in the table.
			tapTextSettingBase.roomNumber	= tapTextSetting[textID].roomNumber;
			tapTextSettingBase.text			= tapTextSetting[textID].text;
			tapTextSettingBase.iconImage	= tapTextSetting[textID].iconImage;
			tapTextSettingBase.se			= tapTextSetting[textID].se;
			tapTextSettingBase.continuation	= tapTextSetting[textID].continuation;
		} else {
			// The first failing lookup throws, so a missing key ends the call before any other
			// field is copied and no partial result is returned.
			tapTextSettingBase.roomNumber	= tapTextSetting_Overseas[textID].roomNumber;
			tapTextSettingBase.text			= tapTextSetting_Overseas[textID].text;
			tapTextSettingBase.iconImage	= tapTextSetting_Overseas[textID].iconImage;
			tapTextSettingBase.se			= tapTextSetting_Overseas[textID].se;
			tapTextSettingBase.continuation	= tapTextSetting_Overseas[textID].continuation;
		}

		// The caller gets its own object; nothing in this class keeps a reference to it.
		return tapTextSettingBase;
	}

}

/// <summary>
/// A plain data holder with public fields and no logic. new TapTextSettingBase() leaves the strings
/// null, roomNumber 0 and continuation false. The table entries set every field except id.
/// </summary>
public class TapTextSettingBase
{
	/// <summary>
	/// Null in every stored table entry; only copies returned by GetTapTextData carry the ID.
	/// </summary>
	public string id;			// テキストのID
	/// <summary>
	/// In both tables the values are 0 through 5 and 7 through 10.
	/// </summary>
	public int roomNumber;		// どこの部屋で使われるか
	public string text;			// テキスト本体
	/// <summary>
	/// string.Empty in every entry of both tables.
	/// </summary>
	public string iconImage;	// 画像のファイル名
	/// <summary>
	/// A sound name or string.Empty, never null in the stored entries.
	/// </summary>
	public string se;			// SE
	/// <summary>
	/// False in every entry of both tables.
	/// </summary>
	public bool continuation;	// テキストが続くかどうか ⇒ タップでテキストを閉じないようにする変数として扱う
}
