namespace cmd
{
	/// <summary>
	/// Ids AwakePanelData.cs passes through MsgDispatch as cmd.CMD. Where nothing gives a number,
	/// members keep the order they are first met in, numbered upward from 2902000, above every id in
	/// use; no file sends or hears them under another number.
	/// UIMSG_CREATE_COMMTIP is 100095: sent with a TipParam, like every literal sender of 100095.
	/// </summary>
	public enum CMD
	{
		UIMSG_CREATE_COMMTIP = 100095,
		MSG_INTER_SERVER_PLAYER_GRADE_CHANGE = 2902001
	}
}
