/*
 * Data holder passed between the upgrade panel and its item views.
 */
using Wing;

public class GwUpPanelItemData
{
	public int guaItemId;
	public int localPosId;
	public gossipArrayData data;
	public int expRefreshType = 0;
}
