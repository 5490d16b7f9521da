/// <summary>
/// Values of EnumCTGGuildSubMsgId as UnionBagItemData.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum EnumCTGGuildSubMsgId
{
	NetMsgNid_C_S_Depot_Deposit_Item_Req,
	NetMsgNid_C_S_Depot_Extract_Item_Req
}
