/// <summary>
/// Values of CSLuaProtoType as CardSystemViewData.Requests.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum CSLuaProtoType
{
	CS_GetCardPanel,
	CS_GetFatePanel,
	CS_FateActive,
	CS_GetOpenBagItemPanel,
	CS_CardDecompose,
	CS_CardCompound,
	CS_CardResolveCard,
	CS_CardTravelOpenPanel,
	CS_CardTravelPlay
}
