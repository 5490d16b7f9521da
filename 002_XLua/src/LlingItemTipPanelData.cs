/// <summary>
/// Holds the item data and two boolean flags passed to an item tip panel.
/// </summary>
public class LlingItemTipPanelData
{
    public bool showIsRightBtn;
    public LianLingItemData itemData;
    public bool isJiShouHang;
}
