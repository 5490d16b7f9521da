/// <summary>
/// Ids BossHeadControllerLogic.cs passes through MsgDispatch as Message_Flag. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2203000, above every id
/// in use; no file sends or hears them under another number.
/// </summary>
public static class Message_Flag
{
	public const int BossHeadControllerLogic_Awake = 2203000;
	public const int BossHeadControllerLogic_Destroy = 2203001;
	public const int BossHeadControllerLogic_OnDisable = 2203002;
	public const int BossHeadControllerLogic_InitData = 2203003;
	public const int BossHeadControllerLogic_UpdateBossBlood = 2203004;
	public const int BossHeadControllerLogic_ShowPlayerMsg = 2203005;
}
