/// <summary>
/// Constants and small enums shared by the nation and main-UI code. ENTER_LOGIN_MSG is 100074, the
/// back-to-login id (LocalMsgType.BACKLOGIN) that the same Close handlers listen on elsewhere.
/// </summary>
public static class Defines
{
	public const int ENTER_LOGIN_MSG = 100074;

	/// <summary>
	/// Values of Defines.GrabMicType as LeftTopControllerLogic.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum GrabMicType
	{
		operation,
		outOperation
	}

	/// <summary>
	/// Values of Defines.GrassroundsMicType as LeftTopControllerLogic.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum GrassroundsMicType
	{
		worldCountry,
		country,
		guild
	}

	/// <summary>
	/// Values of Defines.LuaWindowEnum as LeftTopControllerLogic.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum LuaWindowEnum
	{
		Vipwindow
	}

	/// <summary>
	/// Values of Defines.NationType as LeftTopControllerLogic.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum NationType
	{
		Guild,
		Nation,
		ChinaWide,
		Team
	}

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
