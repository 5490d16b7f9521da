namespace Function
{
	/// <summary>
	/// Function-module notification ids passed through MsgDispatch. CMD_SPC_USEFUNC_NTF opens the NPC
	/// talk window, InterProtocol.cResNPCTalkWindow 704, which the other NpcTalkWindow listeners hear.
	/// </summary>
	public static class CMD_SPC
	{
		public const int CMD_SPC_USEFUNC_NTF = 704;
	}
}
