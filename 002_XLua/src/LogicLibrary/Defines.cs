/// <summary>
/// Constants and small enums shared by the nation and main-UI code. ENTER_LOGIN_MSG is 100074, the
/// back-to-login id (LocalMsgType.BACKLOGIN) that the same Close handlers listen on elsewhere.
/// </summary>
public static class Defines
{
	public const int ENTER_LOGIN_MSG = 100074;

	/// <summary>
	/// Values of Defines.GrabMicType as LeftTopControllerLogic.cs and its neighbours use them; callers
	/// cast them to and from int. They are Send_GrabMic's tp: 1 takes the microphone, 0 releases it
	/// (NationSystemPanelViewData.cs, VoiceControllerPanelView.cs).
	/// </summary>
	public enum GrabMicType
	{
		operation = 1,
		outOperation = 0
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
	/// cast them to and from int. They are microphone channels: 9 the nation, 2 the guild, as
	/// NationSystemPanelViewData.ChangeOffice releases them; nothing gives the others, which follow
	/// (0 is no channel).
	/// </summary>
	public enum NationType
	{
		Guild = 2,
		Nation = 9,
		ChinaWide,
		Team
	}

	/// <summary>
	/// Values of Defines.VipWindowTalkId as LeftTopControllerLogic.cs and its neighbours use them;
	/// callers cast them to and from int. The numbers are the ones the comments beside each branch of
	/// LeftTopControllerLogic.cs give: 1 the vip info, 3 the level award, 5 the free vip grade info.
	/// </summary>
	public enum VipWindowTalkId
	{
		s_c_vip_info_res = 1,
		s_c_vip_get_level_award = 3,
		s_c_free_vip_grad_info = 5
	}
}
