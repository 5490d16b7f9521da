namespace Defines
{
	/// <summary>
	/// Values of Defines.VipWindowTalkId as LeftTopControllerLogic.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum VipWindowTalkId
	{
		s_c_vip_info_res,
		s_c_vip_get_level_award,
		s_c_free_vip_grad_info
	}
}
