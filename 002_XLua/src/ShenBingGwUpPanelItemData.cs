public class ShenBingGwUpPanelItemData{
    public int guaItemId;
    public int localPosId;
    public GodWeapon.gossipArrayData data;
    /// <summary>
    ///表示刷新条件 0表示主动刷新  1表示宝具结算刷新  2
    /// </summary>
    public int expRefreshType;
}
