namespace AFMsgDef
{
	/// <summary>
	/// Ids BpActivetyItemView.cs passes through MsgDispatch as AFMsgDef.eEvent. Nothing gives the
	/// others; they keep the order they are first met in, numbered upward from 2102000, above every id
	/// in use; no file sends or hears them under another number.
	/// OpenCommTip is 100095: sent with a TipParam, like every literal sender of 100095.
	/// </summary>
	public enum eEvent
	{
		BangPaiActivityShowRedPoint = 2102000,
		GuildSecretInThere = 2102001,
		OpenCommTip = 100095,
		GuildRaisePigs_FlyToderEarbornes = 2102003
	}
}
