/// <summary>
/// Window ids of server messages, as InterClient.TranslateMsg switches on them. The ids 21, 33, 41,
/// 48, 49, 51, 61, 101, 102 and 2009 are the ones the modules handling those windows check for or
/// keep themselves. Nothing gives the others; they are numbered in the order TranslateMsg lists
/// them, skipping the known ids and the ids TranslateMsg's switch names as plain numbers (7, 17,
/// 30, 35, 36, 39, 65, 72, 77, 84, 96, ...), and must be checked against the server before they
/// are relied on.
/// </summary>
public static class MessageTypes
{
	/// <summary>
	/// As a const, each value is compiled into the code that reads it, so a changed number only
	/// takes effect once those callers are rebuilt. The values must also stay distinct, because a
	/// switch with two case labels of the same value does not compile.
	/// </summary>
	public const int MSG_TYPE_GUILD_ACTIVITY = 61;
	/// <summary>
	/// The numbered run starts at 1 and climbs in listing order.
	/// </summary>
	public const int MSG_TYPE_WONDERFUL_ACTIVITY = 1;
	public const int MSG_TYPE_UPGRADE_LOTTERY = 2;
	public const int MSG_TYPE_SACRED_BEAST = 3;
	public const int MSG_TYPE_SECRET_WEAPON = 4;
	public const int MSG_TYPE_SOUL_WEAPON = 5;
	public const int MSG_TYPE_CUSTOM_BUILT_WELFARE = 6;
	/// <summary>
	/// 7 is skipped here because TranslateMsg's switch already names it as a plain number.
	/// </summary>
	public const int MSG_TYPE_INSTANCE_DUNGEON = 8;
	public const int MSG_TYPE_BOSS_SYSTEM = 9;
	public const int MSG_TYPE_INSTANCE_DUNGEON_CARD = 10;
	public const int MSG_TYPE_INSTANCE_DUNGEON_GLOD = 11;
	public const int MSG_TYPE_INSTANCE_DUNGEON_EXP = 12;
	public const int MSG_TYPE_INSTANCE_DUNGEON_STORY = 13;
	public const int MSG_TYPE_INSTANCE_DUNGEON_JUQING = 14;
	public const int MSG_TYPE_NATION_SYSTEM = 15;
	public const int MSG_TYPE_PET_SYSTEM = 16;
	/// <summary>
	/// 17 is skipped the same way, so the run goes 16 to 18.
	/// </summary>
	public const int MSG_TYPE_TREASURE_HUNT = 18;
	public const int MSG_TYPE_RAISEDRAGON_SYSTEM = 19;
	/// <summary>
	/// This is a known id sitting inside the run, so the next unknown entry carries on from 19 with
	/// 20.
	/// </summary>
	public const int MSG_TYPE_SHOP_SYSTEM = 101;
	public const int MSG_TYPE_CARD_SYSTEM = 20;
	public const int MSG_TYPE_MOUNT_SYSTEM = 21;
	public const int MSG_TYPE_GOSSIP = 22;
	public const int MSG_TYPE_WASHSPIRIT = 23;
	public const int MSG_TYPE_HORSESYSTEM = 24;
	public const int MSG_TYPE_WINGSYSTEM = 25;
	public const int MSG_TYPE_FAZHEN = 26;
	public const int MSG_TYPE_TARCESYSTEM = 27;
	public const int MSG_TYPE_VIP = 28;
	public const int MSG_TYPE_MATERIAL_SYSTEM = 29;
	/// <summary>
	/// 30 is skipped because the switch already names it.
	/// </summary>
	public const int MSG_TYPE_ACHIEVE = 31;
	public const int MSG_TYPE_FASHION = 32;
	public const int MSG_TYPE_TITLE = 34;
	/// <summary>
	/// 35 and 36 are both skipped, so the run jumps from 34 to 37.
	/// </summary>
	public const int MSG_TYPE_MEIREN = 37;
	public const int MSG_TYPE_SKILL = 38;
	public const int MSG_TYPE_GUILDBOSS = 40;
	public const int MSG_TYPE_GUILDWAR = 42;
	public const int MSG_TYPE_SOUL = 43;
	public const int MSG_TYPE_CHIBI = 44;
	public const int MSG_TYPE_FDT = 45;
	public const int MSG_TYPE_LRZY = 46;
	/// <summary>
	/// 48, 49 and 51 are known ids, so ONLINE below resumes the run at 47 rather than 52.
	/// </summary>
	public const int MSG_TYPE_GUILDREADPACKET = 48;
	public const int MSG_TYPE_NEWSEVENSIGN = 49;
	public const int MSG_TYPE_GRADE_GIFT = 51;
	/// <summary>
	/// The run continues after 47 with 50, because 48 and 49 are already taken by known ids.
	/// </summary>
	public const int MSG_TYPE_ONLINE = 47;
	public const int MSG_TYPE_XIANLIRECOVER = 50;
	public const int MSG_TYPE_BIGNEWICON = 52;
	public const int MSG_TYPE_TREANSURE_MAP = 53;
	public const int MSG_TYPE_REALMBOSS = 54;
	public const int MSG_TYPE_QUAN_MIN_DA_TI = 55;
	public const int MSG_TYPE_3DSOCIAL = 56;
	public const int MSG_TYPE_APF = 57;
	public const int MSG_TYPE_TALISMAN = 58;
	public const int MSG_TYPE_INNATE_SKILL = 59;
	public const int MSG_TYPE_ATTRIBUTE = 60;
	public const int MSG_TYPE_INTOFORWARD = 62;
	/// <summary>
	/// This known id appears later in the listing than its number suggests; 33 was left out of the
	/// run above for that reason.
	/// </summary>
	public const int MSG_TYPE_GUILDSYSTEM = 33;
	public const int MSG_JIUDAGE = 63;
	public const int MSG_FLOWERS = 64;
	public const int MSG_MARRIAGESYSTEM = 102;
	/// <summary>
	/// 65 is skipped because the switch names it, so WEDDINGSYSTEM takes 66.
	/// </summary>
	public const int MSG_WEDDINGSYSTEM = 66;
	public const int MSG_GODWEAPONSYSTEM = 67;
	public const int MSG_BARRAGE = 68;
	public const int MSG_JADESYSTEM = 69;
	public const int MSG_PIFENGSYSTEM = 70;
	public const int MSG_normal_SHenBing = 71;
	/// <summary>
	/// 72 is skipped the same way, as are 77 and 84 further down.
	/// </summary>
	public const int MSG_WARSOUL_EQUIP = 73;
	public const int MSG_SYN = 74;
	public const int MSG_InnateGodWeaponSystem = 75;
	public const int MSG_BIAOCHE = 76;
	public const int MSG_HORSE_SYSTEM = 78;
	public const int MSG_BANGPAIDUIZHAN = 79;
	public const int MSG_INSTANCE_RESOURCES = 80;
	public const int MSG_INSTANCE_DUNGEON_INSTANCE = 81;
	public const int MSG_INSTANCE_DUNGEON_NUM = 82;
	public const int MSG_DailyTask = 83;
	public const int MSG_GOD_SKILL = 85;
	public const int MSG_INSTANCE_DUNGEON_REALM = 86;
	public const int MSG_RESORT = 87;
	public const int MSG_TASKINFO_lianyun = 88;
	/// <summary>
	/// This is a known id placed inside the run, so NEW_BOSS_SYSTEM below continues from 88 with
	/// 89.
	/// </summary>
	public const int MSG_CROSS_BOSS_SYSTEM = 41;
	public const int MSG_NEW_BOSS_SYSTEM = 89;
	public const int MSG_MRANDTASK_SECRET_BOSS = 90;
	public const int MSG_MRANDTASK_SELECT_BOSS = 91;
	public const int MSG_MRANDTASK_MOUNT_BOSS = 92;
	public const int MSG_MRANDTASK_POWER_BOSS = 93;
	public const int MSG_WD_BOSS = 94;
	public const int MSG_SUPREME_BOSS = 95;
	public const int MSG_HELPUPGRADE = 97;
	public const int MSG_GUIDEMANAGER = 98;
	/// <summary>
	/// 96 is skipped before HELPUPGRADE at 97; this final value is a known id outside the numbered
	/// run.
	/// </summary>
	public const int MSG_2009 = 2009;
}
