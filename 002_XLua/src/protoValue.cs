/// <summary>
/// Talk ids InterClient.TranslateMsg.cs compares and switches on, for the windows that name no enum of their own
/// (wonderful activity, upgrade lottery, sacred beast, the instance dungeons, boss, the horse, wing,
/// fazhen and trace systems, material, guild boss and guild war, realm boss, escort, fly info). The
/// escort item data is 1: the escort switch lists it first and goes on with bare 2 to 6. Nothing gives
/// the others; they keep the order they are first met in. The wonderful activity switch also takes
/// protoMessages.ActivityMsgBack values (2 and 3), and its talk ids must not collide, so the numbering
/// starts past them, at 4.
/// </summary>
public static class protoValue
{
	public const int Msg_S_C_OpenPanelInfo = 4;
	public const int Msg_S_C_UpdateDilayPanelInfo = 5;
	public const int Msg_S_C_UpdateAwardPanel = 6;
	public const int Msg_S_C_UpdateMissionPanel = 7;
	public const int Msg_S_C_UpgradeLotteryOpenPanelInfo = 8;
	public const int Msg_S_C_UpgradeLotteryUpdateRecordPanel = 9;
	public const int Msg_S_C_ShouHuUpdateRp = 10;
	public const int Msg_S_C_ShouHuInfoList = 11;
	public const int Msg_S_C_ShouHuInfo = 12;
	public const int Msg_S_C_ShouHuRefreshFail = 13;
	public const int Msg_S_C_OpenTeamInfo = 14;
	public const int Msg_S_C_BossPanel = 15;
	public const int Msg_S_C_RefreshTimePanel = 16;
	public const int Msg_S_C_Notify_CanBeDamage = 17;
	public const int Msg_S_C_FriendSutffAutoShow = 18;
	public const int Msg_S_C_RequestChangeAvatar = 19;
	public const int Msg_S_C_GlodWindow = 20;
	public const int Msg_S_C_NotifyGlodnCount = 21;
	public const int Msg_S_C_ExpWindow = 22;
	public const int Msg_S_C_NotifyExpCount = 23;
	public const int Msg_S_C_StoryWindow = 24;
	public const int Msg_S_C_StoryCopyWindow = 25;
	public const int Msg_S_C_StoryCopyCount = 26;
	public const int NaturalSHenBing_Msg_S_C_MainPanel = 27;
	public const int NaturalSHenBing_Msg_S_C_MedicalResult = 28;
	public const int NaturalSHenBing_Msg_S_C_SetMainRe = 29;
	public const int NaturalSHenBing_Msg_S_C_AutoState = 30;
	public const int NaturalSHenBing_Msg_S_C_RightPanel = 31;
	public const int NaturalSHenBing_Msg_S_C_Appearance = 32;
	public const int NaturalSHenBing_Msg_S_C_SkillInfo = 33;
	public const int Msg_S_C_NaturalSHenBing_RP = 34;
	public const int Msg_S_C_Intensify_rt = 35;
	public const int Msg_S_Guild_Boss_Info = 36;
	public const int Msg_S_C_GuildWar_Info = 37;
	public const int Msg_S_C_GuildWar_Capable = 38;
	public const int Msg_S_C_GuildWar_WarInfo = 39;
	public const int Msg_S_C_GuildWar_RankInfo = 40;
	public const int Msg_S_C_GuildWar_Fighting = 41;
	public const int Msg_S_C_GuildWar_NPC = 42;
	public const int Msg_S_C_GuildWar_StartStatus = 43;
	public const int Msg_S_C_GuildWar_Help_Info = 44;
	public const int Msg_S_C_RealmBossInfo = 45;
	public const int Msg_S_C_To_Client_Escort_Item_Data_ = 1;
	public const int Msg_S_C_FlyInfo = 46;
	public const int Msg_S_C_UpdateSpiritRealmPanelInfo = 47;
}
