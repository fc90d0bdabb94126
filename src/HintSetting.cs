/*
 * Serves puzzle hint text in Japanese or English by hint ID. Each hint has a title, a first nudge
 * and a fuller explanation that usually gives the answer. The two static tables are shared by
 * every instance, and Initializer.language picks which one is read. GetHintData returns a fresh
 * copy of one hint. GetHintDataList returns one page of seven hints, and GetMaxPage says how many
 * such pages exist. Both paging methods depend on the same page size of seven and on hint keys
 * running from 1 upward without gaps.
 */
using UnityEngine;
using System.Collections.Generic;

public class HintSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese hint table keyed by hint ID 1 to 22. A new hint must take the next free number so
    /// the keys stay contiguous, because GetHintDataList treats the entry count as the highest key.
    /// It must also be added to hintSetting_Overseas under the same key, or English players get
    /// KeyNotFoundException for it.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting = new Dictionary<int, HintSettingBase>()
    {
        {1, new HintSettingBase(){hintTitle = "四角い箱の丸いくぼみ", hintDetail = "大きな扉の横にあるレバーを調べてみましょう", hintMoreDetail = "扉横のレバーを調べると「黄色い玉」が入手出来ます。四角い箱のどちらかのくぼみにはめましょう。"}},
        {2, new HintSettingBase(){hintTitle = "右側の空いた皿", hintDetail = "「こんぼう」で壊せそうなものはないですか？", hintMoreDetail = "「こんぼう」で右側の壺を破壊すると、床下に扉があります。中に「悪魔像」があるので右の皿に設置しましょう"}},
        {3, new HintSettingBase(){hintTitle = "びくともしない石柱", hintDetail = "悪魔像を設置したら、石柱の悪魔のマークが消えて、動くようになりました。", hintMoreDetail = "「こんぼう」で石柱を叩きましょう"}},
        {4, new HintSettingBase(){hintTitle = "悪魔象脇のパネルの謎", hintDetail = "どこかでパネルと似た色を見ませんでしたか？", hintMoreDetail = "鉄格子がついた窓の上の4つ並んだ丸の色がヒントです。答えは赤、灰、黒、赤"}},
        {5, new HintSettingBase(){hintTitle = "鏡の竜", hintDetail = "四角い箱の最後のくぼみに黄色い玉をはめ込むと、鏡が調べられるようになります", hintMoreDetail = "竜の眼のくぼみに「赤い玉」をはめ込みましょう"}},
        {6, new HintSettingBase(){hintTitle = "鉄格子右側のパネルの謎", hintDetail = "悪魔像が居なくなった皿に注目しましょう", hintMoreDetail = "鉄格子に結んである古い布で皿の汚れをふき取ります。答えは8463"}},
        {7, new HintSettingBase(){hintTitle = "プルプルした青い水晶", hintDetail = "どうやら、水晶ではなく生き物のようです。何かでくすぐると出てくるかも？", hintMoreDetail = "「火の魔術書」を氷の壺に使用すると溶けて「羽ぼうき」が入手できます。これを青い水晶に使いましょう"}},
        {8, new HintSettingBase(){hintTitle = "高所のアイテムの取り方", hintDetail = "隣の部屋の同じくらいの高さの場所に何かありませんか？", hintMoreDetail = "鏡の竜に「角笛」を使用しましょう"}},
        {9, new HintSettingBase(){hintTitle = "宝箱の開け方", hintDetail = "鏡の文字に注目しましょう", hintMoreDetail = "「鉄の剣」で右下の骸骨を三回斬ると「小さな鍵」が入手できます。この鍵で開けましょう"}},
        {10, new HintSettingBase(){hintTitle = "階段下のパネルの謎", hintDetail = "「天使の粉」を四隅のドクロに使用します。呪いが解けたら中にある「古い紙」を手に入れましょう", hintMoreDetail = "鉄格子に「古い紙」を使用すると数字が読み取れます。答えは「3658」"}},
        {11, new HintSettingBase(){hintTitle = "柱の水晶玉パネルの謎", hintDetail = "紫色の玉をはめると、階段のどこかに変化が…？", hintMoreDetail = "階段一番上の水晶玉に浮かんだ矢印の通りに水晶玉を押していきます。答えは右下、左下、右上、左上"}},
        {12, new HintSettingBase(){hintTitle = "扉を開く方法", hintDetail = "レバーの棒の上に何かをはめ込めそうな穴があいています", hintMoreDetail = "「赤い玉」をレバーに使用して、タップして下に降ろしましょう"}},
        {13, new HintSettingBase(){hintTitle = "鳥かごの謎", hintDetail = "石碑の下に書かれている文章をよく読んでみましょう", hintMoreDetail = "各ボタンは「fire」「water」「sun」「moon」の頭文字を示しています。答えはF・W・S・M・Wの順で押します。"}},
        {14, new HintSettingBase(){hintTitle = "武器部屋の扉の謎", hintDetail = "鳥かごから出た妖精が移動した場所の壁をよく探してみましょう", hintMoreDetail = "「ボタン」をくぼみにはめると謎が解けるようになります。武器の先端の向きがヒントになります。答えは（左から）右・上・右上・下"}},
        {15, new HintSettingBase(){hintTitle = "宝箱の開け方②", hintDetail = "壁の棚のドクロをよく調べてみましょう", hintMoreDetail = "一番左の髑髏の下から「鍵」が入手できます。この鍵で開けましょう"}},
        {16, new HintSettingBase(){hintTitle = "青水晶の取り方", hintDetail = "小さな星の石碑がある部屋の左側の木箱の周辺をよく探してみましょう", hintMoreDetail = "蜘蛛の巣に「木の杖」を使用して巣を壊し、床に落ちた「青水晶」を入手しましょう"}},
        {17, new HintSettingBase(){hintTitle = "牢脇の木箱の謎", hintDetail = "「魔法の粉」を使用すると消えかけた記号が復元します。どこかで似たような赤い模様を見ませんでしたか？", hintMoreDetail = "壁の棚のドクロをタップし、浮いた状態で更にタップすると裏返り、赤い模様が見えます。その模様と木箱の模様を組み合わせます。答えは「385」"}},
        {18, new HintSettingBase(){hintTitle = "丸石板の謎", hintDetail = "壁の棚のドクロをよく調べてみましょう", hintMoreDetail = "ドクロの大きさと裏側の模様がヒントです。答えは「外：下」「中：右」「内：左」に欠けた部分がくるように配置します"}},
        {19, new HintSettingBase(){hintTitle = "牢の鍵の開け方", hintDetail = "石碑のくぼみに3つの水晶を納めると地下通路に移動できるようになります。よく調べてみましょう", hintMoreDetail = "左の松明の皿から「鉄の破片」が入手できます。「鍵」と合成すると鍵の形状が変化して牢の扉を開くことが出来ます"}},
        {20, new HintSettingBase(){hintTitle = "星の石碑", hintDetail = "上の星型のくぼみに何かはめこめそうです", hintMoreDetail = "牢の中の女神像の台座から「星の指輪」を入手できます。石碑のくぼみに使用しましょう"}},
        {21, new HintSettingBase(){hintTitle = "邪気の消し方", hintDetail = "牢の中の女神像からは邪気を払う水が流れているようです。どうにかして持ち運べないでしょうか？", hintMoreDetail = "「瓶」を女神像に使用すると「聖水」入手できます。邪気に使用しましょう"}},
        {22, new HintSettingBase(){hintTitle = "ドラゴンの謎", hintDetail = "左右のドラゴンの台座を調べてみましょう", hintMoreDetail = "「星の石版」を「炎」と「水」の石版の間と「太陽」と「月」の石板の間に配置すると数字が読み取れます。その順番通りにボタンを押しましょう\n\n①②  ⑧⑤\n⑥③  ⑦④"}},
    };


    /// <summary>
    /// English hint table, read whenever the language is not Japanese. It holds the same 22 keys as
    /// hintSetting. GetMaxPage counts only the Japanese table, so both tables must keep the same
    /// number of entries for the English list to page correctly.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting_Overseas = new Dictionary<int, HintSettingBase>()
    {
        {1, new HintSettingBase(){hintTitle = "The round hollows in the square box", hintDetail = "Look at the lever beside the big door", hintMoreDetail = "Look at the lever beside the door to get the \"Yellow Ball\". Set it in either hollow of the square box."}},
        {2, new HintSettingBase(){hintTitle = "The empty dish on the right", hintDetail = "Is there anything you could break with the \"Club\"?", hintMoreDetail = "Break the pot on the right with the \"Club\" and there is a door in the floor. The \"Devil Statue\" is inside: place it on the right dish"}},
        {3, new HintSettingBase(){hintTitle = "The stone pillar that won't budge", hintDetail = "Once the devil statue was placed, the devil mark on the stone pillar vanished and it can move now.", hintMoreDetail = "Hit the stone pillar with the \"Club\""}},
        {4, new HintSettingBase(){hintTitle = "The panel puzzle beside the devil statues", hintDetail = "Haven't you seen colors like the panels' somewhere?", hintMoreDetail = "The colors of the four circles in a row above the barred window are the hint. The answer is red, gray, black, red"}},
        {5, new HintSettingBase(){hintTitle = "The dragon in the mirror", hintDetail = "Set a yellow ball in the last hollow of the square box and you can look at the mirror", hintMoreDetail = "Set the \"Red Ball\" in the hollow of the dragon's eye"}},
        {6, new HintSettingBase(){hintTitle = "The panel puzzle right of the iron bars", hintDetail = "Look closely at the dish the devil statue has left", hintMoreDetail = "Wipe the dirt off the dishes with the old cloth tied to the iron bars. The answer is 8463"}},
        {7, new HintSettingBase(){hintTitle = "The wobbly blue crystal", hintDetail = "It seems to be a living thing, not a crystal. Maybe it comes out if you tickle it with something?", hintMoreDetail = "Use the \"Book of Fire Magic\" on the ice pot and it melts, and you get the \"Feather Duster\". Use it on the blue crystal"}},
        {8, new HintSettingBase(){hintTitle = "How to get the item up high", hintDetail = "Isn't there something at about the same height in the next room?", hintMoreDetail = "Use the \"Horn\" on the dragon in the mirror"}},
        {9, new HintSettingBase(){hintTitle = "How to open the treasure chest", hintDetail = "Look closely at the letters in the mirror", hintMoreDetail = "Strike the skeleton at the lower right three times with the \"Iron Sword\" to get the \"Small Key\". Open the chest with this key"}},
        {10, new HintSettingBase(){hintTitle = "The panel puzzle under the stairs", hintDetail = "Use the \"Angel Powder\" on the skulls in the four corners. Once the curse is lifted, take the \"Old Paper\" inside", hintMoreDetail = "Use the \"Old Paper\" on the iron bars to read the numbers. The answer is \"3658\""}},
        {11, new HintSettingBase(){hintTitle = "The crystal ball panel puzzle on the pillar", hintDetail = "Set the purple ball, and something on the stairs changes...?", hintMoreDetail = "Press the crystal balls as the arrows in the crystal ball at the top of the stairs show. The answer is lower right, lower left, upper right, upper left"}},
        {12, new HintSettingBase(){hintTitle = "How to open the door", hintDetail = "On top of the lever's bar is a hole that something might fit in", hintMoreDetail = "Use the \"Red Ball\" on the lever, then tap it to pull it down"}},
        {13, new HintSettingBase(){hintTitle = "The birdcage puzzle", hintDetail = "Read the text written under the monument carefully", hintMoreDetail = "Each button shows the initial of \"fire\", \"water\", \"sun\" or \"moon\". The answer: press F, W, S, M, W in this order."}},
        {14, new HintSettingBase(){hintTitle = "The weapon room door puzzle", hintDetail = "Search the wall where the fairy went after leaving the birdcage", hintMoreDetail = "Set the \"Button\" in the hollow and the puzzle can be solved. The way the weapons' tips point is the hint. The answer is (from the left) right, up, upper right, down"}},
        {15, new HintSettingBase(){hintTitle = "How to open the treasure chest 2", hintDetail = "Look closely at the skulls on the wall shelf", hintMoreDetail = "You can get the \"Key\" from under the leftmost skull. Open the chest with this key"}},
        {16, new HintSettingBase(){hintTitle = "How to get the blue crystal", hintDetail = "Search around the wooden box on the left of the room with the small star monument", hintMoreDetail = "Use the \"Wooden Cane\" on the spider web to break it, and take the \"Blue Crystal\" that falls to the floor"}},
        {17, new HintSettingBase(){hintTitle = "The wooden box puzzle beside the prison", hintDetail = "Using the \"Magic Powder\" restores the fading symbols. Haven't you seen similar red patterns somewhere?", hintMoreDetail = "Tap a skull on the wall shelf, and tap it again while it floats: it turns over and shows a red pattern. Combine those patterns with the wooden box's. The answer is \"385\""}},
        {18, new HintSettingBase(){hintTitle = "The round stone tablet puzzle", hintDetail = "Look closely at the skulls on the wall shelf", hintMoreDetail = "The skulls' sizes and the patterns on their backs are the hint. The answer: place them so that the missing part is at \"outer: bottom\", \"middle: right\", \"inner: left\""}},
        {19, new HintSettingBase(){hintTitle = "How to unlock the prison", hintDetail = "Set the three crystals in the monument's hollows and you can go to the underground passage. Look around it carefully", hintMoreDetail = "You can get the \"Iron Piece\" from the dish of the left torch. Combine it with the \"Key\" and the key changes shape and can open the prison door"}},
        {20, new HintSettingBase(){hintTitle = "The star monument", hintDetail = "Something looks like it would fit in the star-shaped hollow at the top", hintMoreDetail = "You can get the \"Star Ring\" from the pedestal of the goddess statue in the prison. Use it on the monument's hollow"}},
        {21, new HintSettingBase(){hintTitle = "How to clear the evil aura", hintDetail = "Water that drives away evil seems to flow from the goddess statue in the prison. Is there some way to carry it?", hintMoreDetail = "Use the \"Bottle\" on the goddess statue to get the \"Holy Water\". Use it on the evil aura"}},
        {22, new HintSettingBase(){hintTitle = "The dragon puzzle", hintDetail = "Look at the pedestals of the dragons on the left and right", hintMoreDetail = "Place the \"Star Tablet\" between the \"Fire\" and \"Water\" tablets and between the \"Sun\" and \"Moon\" tablets to read the numbers. Press the buttons in that order\n\n①②  ⑧⑤\n⑥③  ⑦④"}},
    };
    

    /// <summary>
    /// ヒントデータの取得を行う
    /// </summary>
    public HintSettingBase GetHintData(int hintID)
    {
        // A new object is filled field by field, so the caller owns its copy and editing it leaves
        // the static table unchanged.
        HintSettingBase hintSettingBase = new HintSettingBase();
        // Only the exact string "Japanese" selects the Japanese table; any other value, null
        // included, falls through to the English one.
        if (Initializer.language == "Japanese")
        {
            // An ID that is not a key in the table makes the indexer throw KeyNotFoundException;
            // valid IDs are 1 to 22.
            hintSettingBase.hintTitle = HintSetting.hintSetting[hintID].hintTitle;
            hintSettingBase.hintDetail = HintSetting.hintSetting[hintID].hintDetail;
            hintSettingBase.hintMoreDetail = HintSetting.hintSetting[hintID].hintMoreDetail;
        }
        else
        {
            hintSettingBase.hintTitle = hintSetting_Overseas[hintID].hintTitle;
            hintSettingBase.hintDetail = hintSetting_Overseas[hintID].hintDetail;
            hintSettingBase.hintMoreDetail = hintSetting_Overseas[hintID].hintMoreDetail;
        }
        
        return hintSettingBase;
    }

    /// <summary>
    /// ヒントリストの取得を行う
    /// </summary>
    /// <param name="page">ページ</param>
    public Dictionary<int, HintSettingBase> GetHintDataList(int page)
    {
        // First hint ID on the requested page, at seven hints per page: page 1 starts at 1, page 2
        // at 8, page 3 at 15 and page 4 at 22.
        int count = (7 * (page - 1)) + 1;

        // Gathers the active language's entries into one dictionary so the loop below is the same
        // for both languages. The values are the very HintSettingBase objects held by the static
        // table, not copies.
        Dictionary<int, HintSettingBase> tmpSetting = new Dictionary<int, HintSettingBase>();

        if (Initializer.language == "Japanese")
        {
            foreach (var item in HintSetting.hintSetting)
            {
                tmpSetting[item.Key] = item.Value;
            }
        }
        else
        {
            foreach (var item in HintSetting.hintSetting_Overseas)
            {
                tmpSetting[item.Key] = item.Value;
            }
        }
        
        // Keyed by hint ID rather than by position on the page, so page 2 holds keys 8 to 14.
        Dictionary<int, HintSettingBase> hintSettingBase = new Dictionary<int, HintSettingBase>();
        // Walks the seven IDs from count to count + 6. With 22 hints, page 4 asks for 22 to 28,
        // adds hint 22 and stops at 23.
        for (var i = count; i <= (count + 6); i++)
        {
            // Stops at the first ID above the entry count. A page past the last one, such as page
            // 5 starting at 29, returns an empty dictionary. A page of 0 or less starts below 1,
            // for example -6 for page 0, and that key's lookup below throws KeyNotFoundException.
            if (i > tmpSetting.Count)
            {
                break;
            }
            // Stores the shared table object itself, so a caller that changes a field here also
            // changes what later calls return for that hint.
            hintSettingBase[i] = tmpSetting[i];
        }
        
        return hintSettingBase;
    }

    /// <summary>
    /// ヒントリストの最大ページ数の取得を行う
    /// </summary>
    public static int GetMaxPage()
    {
        // Static, unlike the other two methods, so it can be called without a HintSetting
        // instance. It counts only the Japanese table.
        int number;

        Dictionary<int, HintSettingBase> tmpSetting = new Dictionary<int, HintSettingBase>();

        foreach (var item in HintSetting.hintSetting)
        {
            tmpSetting[item.Key] = item.Value;
        }

        number = tmpSetting.Count;
        // Ceiling division by the page size of seven. 22 hints give 22 / 7 = 3 with remainder 1,
        // so the else branch returns 4 pages. 21 hints would divide evenly and give exactly 3.
        if (number % 7 == 0)
        {
            number = number / 7;
        }
        else
        {
            number = (number / 7) + 1;
        }
        
        return number;
    }
}

/// <summary>
/// Plain holder for one hint's three texts. GetHintData fills a new one per call, while
/// GetHintDataList hands out the table's own instances.
/// </summary>
public class HintSettingBase
{
    public string hintTitle;
    public string hintDetail;
    public string hintMoreDetail;
}
