/// <summary>
/// Values of PropertyDefine as Global.cs and its neighbours use them; callers cast them to and from
/// int. The numbers are the attribute types the callers give: NormalItemTipsView and
/// EquipSignaturePanelView draw keys 2 and 3 as one attack row, 2's value first, and StringHelper
/// names a min-max attack range by attribute 2, so min_atk is 2 and max_atk is 3.
/// </summary>
public enum PropertyDefine
{
	min_atk = 2,
	max_atk = 3
}
