/// <summary>
/// 神兵 武魂兵灵 tip 左右切换
/// </summary>
public class ShenBingLlingItemTipPanelData{
    public bool showIsRightBtn;
    public ShenBingLianLingItemData itemData;
    public bool showIsGuaZhenLingFuData;
    public bool isJiShouHang;
    public ShenBingLlingItemTipPanelData()
    {
        // Only this flag defaults to true. showIsRightBtn and isJiShouHang start false, and
        // itemData starts null.
        showIsGuaZhenLingFuData = true;
    }
}
