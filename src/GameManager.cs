using UnityEngine;

/// <summary>
/// The player's stored state. Every value is kept in PlayerPrefs under its own key, so that it
/// lasts between games. Amounts that the scripts split into two random parts (coins, ammo,
/// trophies, task progress) are stored part by part, as they are given.
/// </summary>
public class GameManager
{
    /// <summary>
    /// Created on first use. It keeps no values of its own: every getter reads PlayerPrefs again,
    /// so a write from any caller is seen at once.
    /// </summary>
    private static GameManager instance;

    //第一次使用时创建
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns the second argument while the key has never been written, so that
    /// argument is each value's starting value.
    /// </summary>
    private int get(string key, int value)
    {
        return PlayerPrefs.GetInt(key, value);
    }

    private void set(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    //金币
    internal int getJinBi1() { return get("jinBi1", 0); }
    /// <summary>
    /// The coin total is getJinBi1() + getJinBi2(). Each setter replaces only its own part, so a
    /// change to the total must be made through one part.
    /// </summary>
    internal void setJinBi1(int value) { set("jinBi1", value); }
    internal int getJinBi2() { return get("jinBi2", 0); }
    internal void setJinBi2(int value) { set("jinBi2", value); }

    //第2到第6炮的炮弹数量
    internal int getPao2ShulLiang1() { return get("pao2ShuLiang1", 0); }
    /// <summary>
    /// Shown ammo is part 1 + part 2 of the same cannon, e.g. 150 and 50 show 200. Cannon 1 has no
    /// stored count.
    /// </summary>
    internal void setPao2ShulLiang1(int value) { set("pao2ShuLiang1", value); }
    internal int getPao2ShulLiang2() { return get("pao2ShuLiang2", 0); }
    internal void setPao2ShulLiang2(int value) { set("pao2ShuLiang2", value); }
    internal int getPao3ShulLiang1() { return get("pao3ShuLiang1", 0); }
    internal void setPao3ShulLiang1(int value) { set("pao3ShuLiang1", value); }
    internal int getPao3ShulLiang2() { return get("pao3ShuLiang2", 0); }
    internal void setPao3ShulLiang2(int value) { set("pao3ShuLiang2", value); }
    internal int getPao4ShulLiang1() { return get("pao4ShuLiang1", 0); }
    internal void setPao4ShulLiang1(int value) { set("pao4ShuLiang1", value); }
    internal int getPao4ShulLiang2() { return get("pao4ShuLiang2", 0); }
    internal void setPao4ShulLiang2(int value) { set("pao4ShuLiang2", value); }
    internal int getPao5ShulLiang1() { return get("pao5ShuLiang1", 0); }
    internal void setPao5ShulLiang1(int value) { set("pao5ShuLiang1", value); }
    internal int getPao5ShulLiang2() { return get("pao5ShuLiang2", 0); }
    internal void setPao5ShulLiang2(int value) { set("pao5ShuLiang2", value); }
    internal int getPao6ShulLiang1() { return get("pao6ShuLiang1", 0); }
    internal void setPao6ShulLiang1(int value) { set("pao6ShuLiang1", value); }
    internal int getPao6ShulLiang2() { return get("pao6ShuLiang2", 0); }
    internal void setPao6ShulLiang2(int value) { set("pao6ShuLiang2", value); }

    //奖杯数量
    internal int getJiangBeiShuLiang1() { return get("jiangBeiShuLiang1", 0); }
    internal void setJiangBeiShuLiang1(int value) { set("jiangBeiShuLiang1", value); }
    internal int getJiangBeiShuLiang2() { return get("jiangBeiShuLiang2", 0); }
    internal void setJiangBeiShuLiang2(int value) { set("jiangBeiShuLiang2", value); }

    //任务进度, 第1部分为-1时任务还没有开启
    internal int get6Renwu1() { return get("renwu6_1", -1); }
    internal void set6Renwu1(int value) { set("renwu6_1", value); }
    internal int get6Renwu2() { return get("renwu6_2", 0); }
    internal void set6Renwu2(int value) { set("renwu6_2", value); }
    internal int get10Renwu1() { return get("renwu10_1", -1); }
    internal void set10Renwu1(int value) { set("renwu10_1", value); }
    internal int get10Renwu2() { return get("renwu10_2", 0); }
    internal void set10Renwu2(int value) { set("renwu10_2", value); }
    internal int get11Renwu1() { return get("renwu11_1", -1); }
    internal void set11Renwu1(int value) { set("renwu11_1", value); }
    internal int get11Renwu2() { return get("renwu11_2", 0); }
    internal void set11Renwu2(int value) { set("renwu11_2", value); }
    internal int get12Renwu1() { return get("renwu12_1", -1); }
    internal void set12Renwu1(int value) { set("renwu12_1", value); }
    internal int get12Renwu2() { return get("renwu12_2", 0); }
    internal void set12Renwu2(int value) { set("renwu12_2", value); }
    internal int get13Renwu1() { return get("renwu13_1", -1); }
    internal void set13Renwu1(int value) { set("renwu13_1", value); }
    internal int get13Renwu2() { return get("renwu13_2", 0); }
    internal void set13Renwu2(int value) { set("renwu13_2", value); }
    internal int get14Renwu1() { return get("renwu14_1", -1); }
    internal void set14Renwu1(int value) { set("renwu14_1", value); }
    internal int get14Renwu2() { return get("renwu14_2", 0); }
    internal void set14Renwu2(int value) { set("renwu14_2", value); }
    internal int get15Renwu1() { return get("renwu15_1", -1); }
    internal void set15Renwu1(int value) { set("renwu15_1", value); }
    internal int get15Renwu2() { return get("renwu15_2", 0); }
    internal void set15Renwu2(int value) { set("renwu15_2", value); }
    /// <summary>
    /// Task 16 has only a first part here.
    /// </summary>
    internal int get16Renwu1() { return get("renwu16_1", -1); }
    internal void set16Renwu1(int value) { set("renwu16_1", value); }

    //每条线路显示的任务
    internal void setRenwuRoot1(int value) { set("renwuRoot1", value); }
    internal void setRenwuRoot2(int value) { set("renwuRoot2", value); }

    //炮类型, 1到6
    internal int getPaoLeiXing() { return get("paoLeiXing", 1); }
    internal void setPaoLeiXing(int value) { set("paoLeiXing", value); }

    //倍数
    internal int getBeiShuType() { return get("beiShuType", 0); }
    internal void setBeiShuType(int value) { set("beiShuType", value); }
    /// <summary>
    /// Read, add, write back with no range check; a negative value lowers the stored level.
    /// </summary>
    internal void addBeiShuType(int value) { setBeiShuType(getBeiShuType() + value); }

    //玩家等级和经验
    internal int getWanJiaLevel() { return get("wanJiaLevel", 1); }
    /// <summary>
    /// Starts at 1, so the first add of 1 stores 2.
    /// </summary>
    internal void addWanJiaLevel(int value) { set("wanJiaLevel", getWanJiaLevel() + value); }
    internal int getWanJiaJingyan() { return get("wanJiaJingyan", 0); }
    internal void setWanJiaJingyan(int value) { set("wanJiaJingyan", value); }

    //引导步骤, -1为引导还没有完成
    internal int getYindao() { return get("yindao", -1); }
    internal void setYindao(int value) { set("yindao", value); }

    //声音开关
    internal bool getSoundFlag() { return get("soundFlag", 1) == 1; }
    internal void setSoundFlag(bool value) { set("soundFlag", value ? 1 : 0); }

    //打到奖励
    internal void setDadaoJiangli(bool value) { set("dadaoJiangli", value ? 1 : 0); }

    //天台场景已购买
    internal void setTianTai(bool value) { set("tianTai", value ? 1 : 0); }

    //飞艇数量
    internal int getfeiTing() { return get("feiTing", 0); }
    /// <summary>
    /// Nothing here stops the count at zero: 0 minus 1 stores -1.
    /// </summary>
    internal void reducefeiTing(int value) { set("feiTing", getfeiTing() - value); }
}
