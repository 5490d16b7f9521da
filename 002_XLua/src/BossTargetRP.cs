/// <summary>
/// Values of BossTargetRP as BossPrivilegeTargetPanelData.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum BossTargetRP
{
	RP_Bit_Exist_Target_Task,
	RP_Bit_Exist_Privilige_Task,
	RP_Bit_Exist_Can_Get_Treasure
}
