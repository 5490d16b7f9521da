using System.Collections.Generic;

/// <summary>
/// 美人数据类
/// </summary>
public class MeiRenData
{
    /// <summary>
    /// 状态
    /// </summary>
    public int t_state;

    /// <summary>
    /// 美人战斗力
    /// </summary>
    public int t_zhanVlue;

    /// <summary>
    /// 美人等级
    /// </summary>
    public int t_lv;

    /// <summary>
    /// 美人经验
    /// </summary>
    public int t_exp;

    /// <summary>
    /// 美人id
    /// </summary>
    public int t_id;

    /// <summary>
    /// 缘分美人id
    /// </summary>
    public List<int> firendList;

    /// <summary>
    /// 美人表
    /// </summary>
    public BeautyDB _beautyDb;
    
    /// <summary>
    /// 构造函数
    /// </summary>
    public MeiRenData(BeautyDB db)
    {
        // -1 falls outside state 2, so a new entry shows as locked until a state is assigned.
        t_state = -1;
        t_lv = 1;
        firendList = new List<int>();
        _beautyDb = db;
        // The id is copied from the table row, so db must not be null here.
        t_id = _beautyDb._id;
    }
}
