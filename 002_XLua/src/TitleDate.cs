/// <summary>
/// 称号数据
/// </summary>
public class TitleDate{
    //称号状态
    public int t_state;
    //排序
    public int t_paixu;
    //时间
    public int t_ostime;

    //数据库对应表格
    public titleDB _DB;

    /// <summary>
    /// The table row is required at creation; state, order and time are filled in afterwards.
    /// </summary>
    public TitleDate(titleDB jd) {
        _DB = jd;
    }
}
