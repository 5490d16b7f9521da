namespace DataLibrary
{
	/// <summary>
	/// Ids RewardTaskPanelView.cs passes through MsgDispatch as DataLibrary.InterfaceMgrID.
	/// TIP_SHOW_SINGLECHOOSE_DIALOG is 100095: sent with a TipParam, like every literal sender of
	/// 100095.
	/// </summary>
	public enum InterfaceMgrID
	{
		TIP_SHOW_SINGLECHOOSE_DIALOG = 100095
	}
}
