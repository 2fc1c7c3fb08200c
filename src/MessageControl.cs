/*
 * Picks the text for the status line. Hits and misses get random remarks drawn from four tiers of
 * phrase arrays, and shuffling, choosing, revival and game over get fixed texts. CupControl and
 * HpControl call the Set methods, while Good_Message and Fail_Message only index into the arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageControl : MonoBehaviour
{
    /// <summary>
    /// Hit tiers rise with level: SetGoodMessage uses tier 0 for levels 1 to 3, rising to tier 3
    /// from level 12.
    /// </summary>
    private string[] Victory_1_Arr = new string[] { "别着急，现在才刚开始", "简单难度了解一下", "不错不错!渐入佳境", "熟悉我的速度了吗？这只是个开始而已", "比心，biu~", "我觉得ok", "你这样还不能靠脸吃饭哦", "简单粗暴" };
    private string[] Victory_2_Arr = new string[] { "哦？有点意思", "还有这种操作？", "好像还不错，要试试更快一点吗？", "童鞋，我觉得ok", "请开始你的表演", "？？？！(滑稽)", "冲鸭！", "为你疯狂打call" };
    private string[] Victory_3_Arr = new string[] { "大...大佬", "别吧，兄dei，这么厉害的吗", "大吉大利，今晚吃鸡", "我可能钻进了假的杯子", "你也skr个人才，skr~~~~", "眼力爆表了", "牌面！", "瑟瑟发抖", "点名表扬", "无FUCK可说", "你有Freestyle吗?", "请开始你的表演" };
    private string[] Victory_4_Arr = new string[] { "老哥，稳", "我是你偶像", "黑人问号???", "不存在的", "静静的看着你装逼", "可还行？", "怎么肥四？？？", "因吹斯汀", "感觉身体被掏空", "厉害了我的哥", "城会玩", "你咋不上天呢!", "猴赛雷", "一脸懵逼", "我好方", "我猜是小球故意FA♂出声音的", "喔？这样都猜得到？", "大哥，喝冰阔落", "竟然如此的强大！", "啊!露馅了，是哪儿被看到了？", "一直赢你良心不会痛吗", "你也太碉堡了吧 ", "龟龟，这也太秀了8", "boy♂next♂door", "一直找我你良心不会痛吗", "这熟悉的车技，你是老司机？！", "我的内心几乎是崩溃的" };


    /// <summary>
    /// SetBadMessage picks the miss tier at random, whatever the level.
    /// </summary>
    private string[] Fail_1_Arr = new string[] { "流下了没技术的泪水", "才这样就不行了？", "拜托，才刚开始而已耶", "不是吧？我闭着眼都能猜到", "皮一下你很开心？", "嘴上笑嘻嘻，心里mmp", "我觉得不行" };
    private string[] Fail_2_Arr = new string[] { "被安排的明明白白", "确认过眼神，你是错的人", "不给力啊，兄dei", "不作死就不会死", "手滑了吗！", "惊喜不惊喜，意外不意外？" };
    private string[] Fail_3_Arr = new string[] { "溜了溜了", "这就很尴尬了", "哭唧唧~嘤嘤嘤~", "你就这样轻易的狗带了！", "没想到吧，我在这！", "好吧，实在是强人锁男♂", "凉凉夜色为你思念成河~", "扎铁了，老心", "不哭站起来撸" };
    private string[] Fail_4_Arr = new string[] { "最怕空气突然的安静", "他还是个小球，不要放过他", "男默女泪", "哭得像个两百斤的孩子", "爱小球人士表示强烈谴责", "有毒", "只想当个安静的美男子", "鬼知道我经历了什么", "辣眼睛", "友谊的小船", "我能怎么办，我也很绝望啊", "快乐就完事了！", "Duang~当场去世", "肥宅大哭ing", "我相信你已经用尽洪荒之力了", "你已经很bug了", "谢特，差点你就圆寂了", "老司机也有翻车的时候", "可以说是很厉害了", "确认过眼神，你是错的人", "嘴上笑嘻嘻，心里mmp" };

    public Text Message_txt;

    /// <summary>
    /// Maps tiers 0 to 3 onto the four hit arrays; any other tier returns an empty string. The
    /// index must lie inside the chosen array, or the lookup throws.
    /// </summary>
    public string Good_Message(int _Tier, int _Index)
    {
        string msg = string.Empty;
        switch (_Tier)
        {
            case 0:
                {
                    msg = Victory_1_Arr[_Index];
                    break;
                }
            case 1:
                {
                    msg = Victory_2_Arr[_Index];
                    break;
                }
            case 2:
                {
                    msg = Victory_3_Arr[_Index];
                    break;
                }
            case 3:
                {
                    msg = Victory_4_Arr[_Index];
                    break;
                }
        }
        return msg;
    }

    /// <summary>
    /// Same mapping over the four miss arrays, with the same rules for tier and index.
    /// </summary>
    public string Fail_Message(int _Tier, int _Index)
    {
        string msg = string.Empty;
        switch (_Tier)
        {
            case 0:
                {
                    msg = Fail_1_Arr[_Index];
                    break;
                }
            case 1:
                {
                    msg = Fail_2_Arr[_Index];
                    break;
                }
            case 2:
                {
                    msg = Fail_3_Arr[_Index];
                    break;
                }
            case 3:
                {
                    msg = Fail_4_Arr[_Index];
                    break;
                }
        }
        return msg;
    }

    public void SetGoodMessage(int _Level)
    {
        // Integer division moves up one tier every four levels, and the cap holds it at 3: level 5
        // gives 1, and level 20 gives 5, capped to 3.
        int Tier = _Level / 4;
        Tier = Tier > 3 ? 3 : Tier;
        int ArrayNum = 0;
        // The arrays differ in size, so the length for the tier is looked up before an index is
        // drawn.
        switch (Tier)
        {
            case 0:
                {
                    ArrayNum = Victory_1_Arr.Length;
                    break;
                }
            case 1:
                {
                    ArrayNum = Victory_2_Arr.Length;
                    break;
                }
            case 2:
                {
                    ArrayNum = Victory_3_Arr.Length;
                    break;
                }
            case 3:
                {
                    ArrayNum = Victory_4_Arr.Length;
                    break;
                }
        }
        // Random.Range with int bounds excludes the upper bound, so the index stays inside the
        // array; tier 0 has 8 phrases, so it draws 0 to 7.
        int RandomValue = UnityEngine.Random.Range(0, ArrayNum);
        Message_txt.text = Good_Message(Tier, RandomValue);

    }



    public void SetBadMessage(int _Level)
    {
        // The int overload returns 0 to 3, one of the four miss tiers; _Level is not used.
        int Tier = UnityEngine.Random.Range(0, 4);
        int ArrayNum = 0;
        switch (Tier)
        {
            case 0:
                {
                    ArrayNum = Fail_1_Arr.Length;
                    break;
                }
            case 1:
                {
                    ArrayNum = Fail_2_Arr.Length;
                    break;
                }
            case 2:
                {
                    ArrayNum = Fail_3_Arr.Length;
                    break;
                }
            case 3:
                {
                    ArrayNum = Fail_4_Arr.Length;
                    break;
                }
        }
        // Same exclusive bound: tier 1 has 6 phrases, so the index is 0 to 5.
        int RandomValue = UnityEngine.Random.Range(0, ArrayNum);
        Message_txt.text = Fail_Message(Tier, RandomValue);
    }

    /// <summary>
    /// CupControl calls this every frame while the cups move.
    /// </summary>
    public void SetWaitMessage()
    {
        Message_txt.text = "躲藏中...";
    }
    public void SetWhereMessage()
    {
        Message_txt.text = "小球在哪里？？";
    }
    public void SetRevivalMessage()
    {
        Message_txt.text = "竟然 复活啦~~";
    }
    /// <summary>
    /// Shows the same text whatever level is passed.
    /// </summary>
    public void SetDieMessage(int _Level)
    {
        Message_txt.text = "哈哈 找不到吧!!";
    }

}
