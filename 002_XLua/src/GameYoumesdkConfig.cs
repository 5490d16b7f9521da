/*
 * Builds the identifiers and profile data passed to the YIMEngine voice and chat calls. It
 * produces a user ID and the server IM, command and guild channel IDs, each prefixed with the
 * platform channel from GetChannelD, plus gift display parameters. The values are read from global
 * config and the main character, so those must be loaded before these methods are called. Each
 * method runs its static hotfix delegate in place of its body when one is set.
 */
using AllaNor;

public class GameYoumesdkConfig
{
	public static int mAppIDbody = 0;
	public static string mAnchorChannelID = "";
	public static string mIMChannelID = "";

	public static string strAppKey = "YOUR_APP_KEY";
	public static string strSecrect = "YOUR_APP_SECRET";

	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetJoinServerIMChannelID;
	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetChannelD;
	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetUserID;
	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetJoinAnchorChannelID;
	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetJoinCommandChannelID;
	private static XLua.__XLua_Gen_Delegate96 __Hotfix0_GetJoinGuildChannelID;
	private static XLua.__XLua_Gen_Delegate1586 __Hotfix0_GetGifParam;
	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public GameYoumesdkConfig()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}

	public static string GetJoinServerIMChannelID()
	{
		var __Hotfix = __Hotfix0_GetJoinServerIMChannelID;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		// With channel "abc" and server 5 this returns "abc_im_5".
		return string.Format("{0}_im_{1}", GetChannelD(), config.serverThisID);
	}

	public static string GetChannelD()
	{
		var __Hotfix = __Hotfix0_GetChannelD;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		// merge_spid is used first; when it is null or empty, the SDK's channel is used instead.
		var strspid = GameHttpManager._instance.merge_spid;
		if (string.IsNullOrEmpty(strspid))
		{
			strspid = GameSdkManager._instance.GetChannel();
		}

		return strspid;
	}

	private static bool useTest = false;

	public static string GetUserID()
	{
		var __Hotfix = __Hotfix0_GetUserID;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		// When useTest is on, the fixed mTestUserID is returned instead of the computed ID.
		if (useTest)
		{
			return mTestUserID;
		}

		var strspid = GetChannelD();

		// The format is channel_server_role, for example "abc_5_" followed by the role ID.
		return string.Format("{0}_{1}_{2}", strspid, config.serverThisID, GameSdkManager.GetRoleID());
	}

	public static string GetJoinAnchorChannelID()
	{
		var __Hotfix = __Hotfix0_GetJoinAnchorChannelID;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		return mAnchorChannelID;
	}

	public static string GetJoinCommandChannelID()
	{
		var __Hotfix = __Hotfix0_GetJoinCommandChannelID;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		var strspid = GetChannelD();
		// Uses the character's origin server, not config.serverThisID, so characters with the same
		// origin server and nation share one channel.
		return string.Format("{0}_server_{1}_{2}", strspid, Global.mInterClient.mMainCharacter.mFromServerID,
			Global.mInterClient.mMainCharacter.mNation);
	}

	public static string GetJoinGuildChannelID()
	{
		var __Hotfix = __Hotfix0_GetJoinGuildChannelID;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		var strspid = GetChannelD();
		// Adding the guild ID gives a separate channel for each guild within a given server and
		// nation.
		return string.Format("{0}_guild_{1}_{2}_{3}", strspid, Global.mInterClient.mMainCharacter.mFromServerID,
			Global.mInterClient.mMainCharacter.mNation, Global.mInterClient.mMainCharacter.mGuildId);
	}

	public static YIMEngine.ExtraGifParam mTestExtraGifParam = null;

	public static YIMEngine.ExtraGifParam GetGifParam()
	{
		var __Hotfix = __Hotfix0_GetGifParam;
		if (__Hotfix != null)
		{
			return __Hotfix();
		}

		if (useTest)
		{
			return mTestExtraGifParam;
		}

		// Only the name, server and nation are filled in; Score, Level and VipLevel are sent as 0
		// and Extra as an empty string.
		var extraGifParam = new YIMEngine.ExtraGifParam()
		{
			NickName = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName),
			ServerArea = config.serverThisID.ToString(),
			Location = Global.mInterClient.mMainCharacter.mNation.ToString(),
			Score = 0,
			Level = 0,
			VipLevel = 0,
			Extra = ""
		};

		return extraGifParam;
	}

	public static string mTestUserID = "test_1_10000000001";
}
