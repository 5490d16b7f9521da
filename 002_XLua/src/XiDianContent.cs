/*
 * Two plain data holders. XiDianContent carries refund amounts and a reset cost, and MiJiData
 * carries one list row's name, price, icon, owned count and skill ID for MiJiItem.Init.
 */
using System;

using UnityEngine;
using Object = UnityEngine.Object;
using DG.Tweening;
using InterMsg;

public class XiDianContent
{
    /// <summary>
    /// 退款元宝
    /// </summary>
    public int refundYuanbao = 0;

    /// <summary>
    /// 退款技能点
    /// </summary>
    public int refundJinengdian = 0;

    /// <summary>
    /// 退款银币
    /// </summary>
    public int refundYinbi = 0;

    /// <summary>
    /// 洗点消耗元宝
    /// </summary>
    public int Xidianxiaohao = 0;

    /// <summary>
    /// Arguments map in order to refund yuanbao, refund skill points, refund yinbi and reset cost.
    /// The empty constructor leaves all four at 0.
    /// </summary>
    public XiDianContent(int _ryb, int _rjnd, int _yb, int _xhd)
    {
        this.refundYuanbao = _ryb;
        this.refundJinengdian = _rjnd;
        this.refundYinbi = _yb;
        this.Xidianxiaohao = _xhd;
    }

    public XiDianContent() { }
}

public class MiJiData
{
    public string mijiName;

    public int mijiprice;

    public string mijiicon;

    public int mijinum = 0;

    /// <summary>
    /// 技能id
    /// </summary>
    public int skillId = 0;

    /// <summary>
    /// Arguments map in order to name, price, icon and owned count. skillId stays 0 and must be set
    /// separately, as SelectMiJiData.MakeItem does.
    /// </summary>
    public MiJiData(string _ryb, int _rjnd, string _yb, int _xhd)
    {
        this.mijiName = _ryb;
        this.mijiprice = _rjnd;
        this.mijiicon = _yb;
        this.mijinum = _xhd;
    }

    public MiJiData() { }
}
