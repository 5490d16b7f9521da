/// <summary>
/// Ids GWDespData.cs passes through MsgDispatch as RefreshUiMsgType. RefrshUIMsgType_PubBg is
/// 100202: sent with a PubBgPrefabParam, like every literal sender of 100202.
/// </summary>
public enum RefreshUiMsgType
{
	RefrshUIMsgType_PubBg = 100202
}
