/// <summary>
/// Values of EnumCTGGuildSubMsgId as UnionBagItemData.cs and its neighbours use them; callers cast
/// them to and from int. They are the "guild" talk ids UnionDepotOperatePanelData.cs sends the same
/// requests with: 112 deposit, 113 extract.
/// </summary>
public enum EnumCTGGuildSubMsgId
{
	NetMsgNid_C_S_Depot_Deposit_Item_Req = 112,
	NetMsgNid_C_S_Depot_Extract_Item_Req = 113
}
