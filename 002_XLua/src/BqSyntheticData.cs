/// <summary>
/// 合成材料数据结构
/// </summary>
public class BqSyntheticData
{

    /// <summary>
    /// 类型
    /// </summary>
    public int typeId;

    /// <summary>
    /// 数量1
    /// </summary>
    public int num1;

    /// <summary>
    /// 数量2
    /// </summary>
    public int num2;

}  
