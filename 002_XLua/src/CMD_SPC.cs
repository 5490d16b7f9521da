/// <summary>
/// Scene notification ids passed through MsgDispatch, plus the skill type EST_BATTLE_TEAMTOKENSKILL.
/// 118, 704, 1089, 1098 and 1099 are the ids that other listeners of the same handlers use. Nothing
/// gives the rest; they keep the order SceneHeadNameItemData first names them in, numbered upward
/// from 2001000, above every id in use; no file sends or hears them under another number.
/// </summary>
public static class CMD_SPC
{
	public const int CMD_SPC_REBORN_DATA_NTF = 203;
	public const int CMD_SPC_REALMNAMEINFO_NTF = 1097;
	public const int CMD_SPC_USE_TITLE_RES = 1092;
	public const int CMD_SPC_VIP_MSG = 200;
	public const int CMD_SPC_DOUBLEMOUNT_STATE_NTF = 1098;
	public const int CMD_SPC_UPDATESHIP_STATE_NTF = 1099;
	public const int CMD_SPC_BATTLESTATE_NTF = 2001004;
	public const int CMD_SPC_UPDATE_NAME = 1093;
	public const int CMD_SPC_BOSSDIE_NTF = 1089;
	public const int CMD_SPC_RESOURCE_FLAG_PARAM = 2001006;
	public const int CMD_SPC_NPC_SHOWFLAGS_TYPE = 1078;
	public const int CMD_SPC_NPC_TALK = 704;
	public const int CMD_SPC_UPDATE_NAME_ADD = 1085;
	public const int CMD_RED_RESINFO_PLAYER = 118;
	public const int CMD_SPC_IMPROVEHPNOTIFY = 100215;
	public const int CMD_SPC_UPDATEHP = 100214;
	public const int CMD_SPC_DYNAMICOWNERINFO_CHANGE = 130;
	public const int EST_BATTLE_TEAMTOKENSKILL = 2001012;
}
