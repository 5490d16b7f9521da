/// <summary>
/// Sort kinds of the bag sort request, as EquipBagView.cs uses them. The manual sort is the kind
/// 0 that the sort begin/end messages carry (DressEquipTipData reacts only to 0).
/// </summary>
public enum stMsgSortItem
{
	emSortType_Normal = 0
}
