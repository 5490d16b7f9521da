namespace AFMsgDef
{
	/// <summary>
	/// Values of AFMsgDef.eLuaEvent as BpActivetyItemView.cs and its neighbours use them. HttpEvent is
	/// the "enterguildmap" talk 100 that SystemOpenUtil.cs and UnionHallPanelData.cs send.
	/// </summary>
	public enum eLuaEvent
	{
		HttpEvent = 100
	}
}
