namespace Typedef
{
	/// <summary>
	/// Ids DressEquipTipData.cs passes through MsgDispatch as Typedef.MSGID. Members whose handler
	/// another listener registers under a literal id have that id (MSGID_LevelUp_Bind 100018,
	/// MSGID_Socket_DisConnect 1000001, MSGID_Item_Change 1000003, MSGID_Item_Sort_Begin 141,
	/// MSGID_Item_Sort_End 142). Where nothing gives a number, members keep the order they are first
	/// met in, numbered upward from 2100000, above every id in use; no file sends or hears
	/// them under another number.
	/// </summary>
	public enum MSGID
	{
		MSGID_LIGAlterCoin_Ack = 2100000,
		MSGID_BindCoin_Ack = 2100001,
		MSGID_LevelUp_Bind = 100018,
		MSGID_Socket_DisConnect = 1000001,
		MSGID_Character_GetWealth = 2100002,
		MSGID_Item_Change = 1000003,
		MSGID_AF_ShowWindow = 2100003,
		MSGID_Item_Sort_Begin = 141,
		MSGID_Item_Sort_End = 142,
		MSGID_GODSYSTEM_DRESSEQUIP = 2100004
	}
}
