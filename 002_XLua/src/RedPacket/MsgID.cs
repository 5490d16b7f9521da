namespace RedPacket
{
	/// <summary>
	/// Ids SendRedPacketPanelLogic.cs passes through MsgDispatch as RedPacket.MsgID. Where nothing
	/// gives a number, members keep the order they are first met in, numbered upward from 2500000,
	/// above every id in use; no file sends or hears them under another number.
	/// </summary>
	public static class MsgID
	{
		public const int Msg_C2S_RedPacket_Notify_List_VALUE = 2500000;
		public const int Msg_C2S_RedPacket_Notify_Add_VALUE = 2500001;
		public const int Msg_C2S_RedPacket_Notify_Get_VALUE = 2500002;
		public const int Msg_C2S_RedPacket_Notify_History_VALUE = 2500003;
		public const int Msg_C2S_RedPacket_Notify_Thank_VALUE = 2500004;
		public const int Msg_C2S_RedPacket_GetLeftTime_VALUE = 2500005;
	}
}
