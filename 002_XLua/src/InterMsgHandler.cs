using System;

/// <summary>
/// The self-defined message steps InterClient's timer runs after the socket receive: the messages
/// defined on the script side, then the check whether the world-chat recommendation is due. As in
/// YouyiLuaFunc, the script fills the function fields it has; a step whose function is not set
/// does nothing. InterClient catches and logs what a step throws.
/// </summary>
public class InterMsgHandler
{
	private static InterMsgHandler instance;

	public static InterMsgHandler GetInstance()
	{
		if (instance == null)
		{
			instance = new InterMsgHandler();
		}
		return instance;
	}

	public Action processMyMsgDefined;
	public Action checkWorldChatRecommend;

	public void processMyMsgDefinedJustForJustDefine()
	{
		if (processMyMsgDefined != null)
		{
			processMyMsgDefined();
		}
	}

	public void checkShowWorldChatRecommendMsgTimer()
	{
		if (checkWorldChatRecommend != null)
		{
			checkWorldChatRecommend();
		}
	}
}
