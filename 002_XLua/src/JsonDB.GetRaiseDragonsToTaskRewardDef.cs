/*
 * Looks up configuration rows by integer key, with one static getter per table and one static
 * dictionary behind each getter. Every getter first checks its own __Hotfix0_ hook; when that hook
 * is non-null, its result is cast to the row type and returned, and the dictionary is not read.
 * Otherwise the getter calls TryGetValue on the table's dictionary and returns the row, or null
 * when the key is absent. A miss is logged only when GameConfigManager.IS_AF_DEMO() returns true.
 * The dictionaries are shared static state and must be filled before any getter runs.
 */
using UnityEngine;
using LitJson;
using ProtoBuf;
using ProtoBuf.Meta;
public partial class JsonDB
{
	/// <summary>
	/// 	Description: 读取、查找RaiseDragonsCultureDB表的数据
	/// </summary>
	public static RaiseDragonsCultureDB Get_RaiseDragonsCultureDB(int key)
	{
		// A non-null hook replaces the whole lookup below: the key is passed straight to it, and
		// neither the dictionary nor the logger is touched. If the hook returns null, that null
		// passes the cast and reaches the caller unchanged.
		if (__Hotfix0_Get_RaiseDragonsCultureDB != null)
		{
			return (RaiseDragonsCultureDB)__Hotfix0_Get_RaiseDragonsCultureDB(key);
		}

		RaiseDragonsCultureDB raisedragonscultureDB = null;
		// On a miss, TryGetValue leaves the local at null, so the caller gets null rather than an
		// exception. Because && short-circuits, IS_AF_DEMO() is only evaluated for absent keys.
		// For example, key 7 missing with the flag true logs the table name followed by 7 and
		// still returns null.
		if(RaiseDragonsCultureDBDict.TryGetValue (key, out raisedragonscultureDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RaiseDragonsCultureDB表没有key: " + key);
		}
		return raisedragonscultureDB;
	}
	/// <summary>
	/// 	Description: 读取、查找RaiseDragonsOverviewDB表的数据
	/// </summary>
	public static RaiseDragonsOverviewDB Get_RaiseDragonsOverviewDB(int key)
	{
		// The hook is checked before the dictionary, so an assigned hook can answer keys that
		// RaiseDragonsOverviewDBDict does not contain.
		if (__Hotfix0_Get_RaiseDragonsOverviewDB != null)
		{
			return (RaiseDragonsOverviewDB)__Hotfix0_Get_RaiseDragonsOverviewDB(key);
		}

		RaiseDragonsOverviewDB raisedragonsoverviewDB = null;
		// The dictionary field must already be assigned; calling TryGetValue on a null field
		// throws NullReferenceException instead of yielding null.
		if(RaiseDragonsOverviewDBDict.TryGetValue (key, out raisedragonsoverviewDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RaiseDragonsOverviewDB表没有key: " + key);
		}
		// Null here means the key is not in the table. Callers must test for it, because the debug
		// log is the only other trace of the miss, and it appears only when IS_AF_DEMO() is true.
		return raisedragonsoverviewDB;
	}
	/// <summary>
	/// 	Description: 读取、查找RaiseDragonsUpGradeDB表的数据
	/// </summary>
	public static RaiseDragonsUpGradeDB Get_RaiseDragonsUpGradeDB(int key)
	{
		// If the hook returns an object of some other type, the explicit cast throws
		// InvalidCastException; there is no fallback to the dictionary.
		if (__Hotfix0_Get_RaiseDragonsUpGradeDB != null)
		{
			return (RaiseDragonsUpGradeDB)__Hotfix0_Get_RaiseDragonsUpGradeDB(key);
		}

		RaiseDragonsUpGradeDB raisedragonsupgradeDB = null;
		// If key 3 is present, the stored row comes back as-is. If key 3 is absent, the result is
		// null, and whether anything is logged depends on IS_AF_DEMO().
		if(RaiseDragonsUpGradeDBDict.TryGetValue (key, out raisedragonsupgradeDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RaiseDragonsUpGradeDB表没有key: " + key);
		}
		return raisedragonsupgradeDB;
	}
	/// <summary>
	/// 	Description: 读取、查找RaiseDragonsUpLevelDB表的数据
	/// </summary>
	public static RaiseDragonsUpLevelDB Get_RaiseDragonsUpLevelDB(int key)
	{
		// The same override order applies: hook first, dictionary second. An assigned hook
		// therefore hides every row in RaiseDragonsUpLevelDBDict.
		if (__Hotfix0_Get_RaiseDragonsUpLevelDB != null)
		{
			return (RaiseDragonsUpLevelDB)__Hotfix0_Get_RaiseDragonsUpLevelDB(key);
		}

		RaiseDragonsUpLevelDB raisedragonsupleveldb = null;
		// Zero and negative keys get no special handling; they are looked up like any other int
		// and simply miss when absent.
		if(RaiseDragonsUpLevelDBDict.TryGetValue (key, out raisedragonsupleveldb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RaiseDragonsUpLevelDB表没有key: " + key);
		}
		return raisedragonsupleveldb;
	}
	/// <summary>
	/// 	Description: 读取、查找RaiseDragonsWashDB表的数据
	/// </summary>
	public static RaiseDragonsWashDB Get_RaiseDragonsWashDB(int key)
	{
		// When the hook answers, no miss is ever logged for this table, even for keys the
		// dictionary lacks.
		if (__Hotfix0_Get_RaiseDragonsWashDB != null)
		{
			return (RaiseDragonsWashDB)__Hotfix0_Get_RaiseDragonsWashDB(key);
		}

		RaiseDragonsWashDB raisedragonswashDB = null;
		// The log line concatenates the int key in decimal; key -1, for instance, produces the
		// table name followed by -1.
		if(RaiseDragonsWashDBDict.TryGetValue (key, out raisedragonswashDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RaiseDragonsWashDB表没有key: " + key);
		}
		// The returned reference is the object held in the dictionary, so changes made through it
		// are visible to later calls with the same key.
		return raisedragonswashDB;
	}
	/// <summary>
	/// 	Description: 读取、查找ranking_baseDB表的数据
	/// </summary>
	public static ranking_baseDB Get_ranking_baseDB(int key)
	{
		// The hook's return value is cast to ranking_baseDB; a null from the hook is returned
		// without consulting ranking_baseDBDict.
		if (__Hotfix0_Get_ranking_baseDB != null)
		{
			return (ranking_baseDB)__Hotfix0_Get_ranking_baseDB(key);
		}

		ranking_baseDB ranking_basedb = null;
		// The dictionary read comes first, and the demo flag is only checked when that read fails,
		// so hits cost a single hash lookup.
		if(ranking_baseDBDict.TryGetValue (key, out ranking_basedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("ranking_baseDB表没有key: " + key);
		}
		return ranking_basedb;
	}
	/// <summary>
	/// 	Description: 读取、查找realmDB表的数据
	/// </summary>
	public static realmDB Get_realmDB(int key)
	{
		// A non-null hook short-circuits the realmDB lookup, so realmDBDict may be empty while the
		// hook is set without any visible effect.
		if (__Hotfix0_Get_realmDB != null)
		{
			return (realmDB)__Hotfix0_Get_realmDB(key);
		}

		realmDB realmdb = null;
		// When key 10 is absent, realmdb stays null and the method returns null; when it is
		// present, the stored row is returned.
		if(realmDBDict.TryGetValue (key, out realmdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("realmDB表没有key: " + key);
		}
		return realmdb;
	}
	/// <summary>
	/// 	Description: 读取、查找RechargeGradeDB表的数据
	/// </summary>
	public static RechargeGradeDB Get_RechargeGradeDB(int key)
	{
		// The hook takes the same int key the caller passed; no validation or range check is
		// applied before it is invoked.
		if (__Hotfix0_Get_RechargeGradeDB != null)
		{
			return (RechargeGradeDB)__Hotfix0_Get_RechargeGradeDB(key);
		}

		RechargeGradeDB rechargegradeDB = null;
		// Recharge grade keys are not bounded here; any int that is missing from
		// RechargeGradeDBDict yields null.
		if(RechargeGradeDBDict.TryGetValue (key, out rechargegradeDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("RechargeGradeDB表没有key: " + key);
		}
		return rechargegradeDB;
	}
	/// <summary>
	/// 	Description: 读取、查找red_packetDB表的数据
	/// </summary>
	public static red_packetDB Get_red_packetDB(int key)
	{
		// With the hook assigned, red_packetDBDict is never read for any key.
		if (__Hotfix0_Get_red_packetDB != null)
		{
			return (red_packetDB)__Hotfix0_Get_red_packetDB(key);
		}

		red_packetDB red_packetdb = null;
		// A miss with IS_AF_DEMO() false is silent: the method returns null, and nothing records
		// the missing key.
		if(red_packetDBDict.TryGetValue (key, out red_packetdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("red_packetDB表没有key: " + key);
		}
		return red_packetdb;
	}
	/// <summary>
	/// 	Description: 读取、查找refineSpirit_publicDB表的数据
	/// </summary>
	public static refineSpirit_publicDB Get_refineSpirit_publicDB(int key)
	{
		// The cast to refineSpirit_publicDB is the only check on what the hook returns.
		if (__Hotfix0_Get_refineSpirit_publicDB != null)
		{
			return (refineSpirit_publicDB)__Hotfix0_Get_refineSpirit_publicDB(key);
		}

		refineSpirit_publicDB refinespirit_publicdb = null;
		// Lookup and logging follow the same rule as every getter in this class: null on a miss,
		// and a debug log only when IS_AF_DEMO() is true.
		if(refineSpirit_publicDBDict.TryGetValue (key, out refinespirit_publicdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("refineSpirit_publicDB表没有key: " + key);
		}
		return refinespirit_publicdb;
	}
	/// <summary>
	/// 	Description: 读取、查找regressCumulativeRechargeCfgDB表的数据
	/// </summary>
	public static regressCumulativeRechargeCfgDB Get_regressCumulativeRechargeCfgDB(int key)
	{
		// The hook takes precedence, so a row present in regressCumulativeRechargeCfgDBDict can
		// still be replaced or hidden by it.
		if (__Hotfix0_Get_regressCumulativeRechargeCfgDB != null)
		{
			return (regressCumulativeRechargeCfgDB)__Hotfix0_Get_regressCumulativeRechargeCfgDB(key);
		}

		regressCumulativeRechargeCfgDB regresscumulativerechargecfgDB = null;
		// For key 2 present the row is returned; for key 2 absent the local stays null, and the
		// log fires only if IS_AF_DEMO() returns true.
		if(regressCumulativeRechargeCfgDBDict.TryGetValue (key, out regresscumulativerechargecfgDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("regressCumulativeRechargeCfgDB表没有key: " + key);
		}
		return regresscumulativerechargecfgDB;
	}
	/// <summary>
	/// 	Description: 读取、查找regressDailyLoginCfgDB表的数据
	/// </summary>
	public static regressDailyLoginCfgDB Get_regressDailyLoginCfgDB(int key)
	{
		// If the hook is assigned, its result is returned after the cast, whatever the dictionary
		// holds.
		if (__Hotfix0_Get_regressDailyLoginCfgDB != null)
		{
			return (regressDailyLoginCfgDB)__Hotfix0_Get_regressDailyLoginCfgDB(key);
		}

		regressDailyLoginCfgDB regressdailylogincfgDB = null;
		// IS_AF_DEMO() is not called when the key is found, so its cost and any side effects occur
		// only on misses.
		if(regressDailyLoginCfgDBDict.TryGetValue (key, out regressdailylogincfgDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("regressDailyLoginCfgDB表没有key: " + key);
		}
		return regressdailylogincfgDB;
	}
	/// <summary>
	/// 	Description: 读取、查找regressDailyRechargeCfgDB表的数据
	/// </summary>
	public static regressDailyRechargeCfgDB Get_regressDailyRechargeCfgDB(int key)
	{
		// The hook receives the raw key and owns the whole result, including nulls.
		if (__Hotfix0_Get_regressDailyRechargeCfgDB != null)
		{
			return (regressDailyRechargeCfgDB)__Hotfix0_Get_regressDailyRechargeCfgDB(key);
		}

		regressDailyRechargeCfgDB regressdailyrechargecfgDB = null;
		// Absent keys produce null, never an exception, as long as regressDailyRechargeCfgDBDict
		// itself is assigned.
		if(regressDailyRechargeCfgDBDict.TryGetValue (key, out regressdailyrechargecfgDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("regressDailyRechargeCfgDB表没有key: " + key);
		}
		return regressdailyrechargecfgDB;
	}
	/// <summary>
	/// 	Description: 读取、查找regressRewardBaseCfgDB表的数据
	/// </summary>
	public static regressRewardBaseCfgDB Get_regressRewardBaseCfgDB(int key)
	{
		// The hook comes first; the dictionary branch below runs only while it is null.
		if (__Hotfix0_Get_regressRewardBaseCfgDB != null)
		{
			return (regressRewardBaseCfgDB)__Hotfix0_Get_regressRewardBaseCfgDB(key);
		}

		regressRewardBaseCfgDB regressrewardbasecfgDB = null;
		// The row returned is the dictionary's own instance, not a copy made by this method.
		if(regressRewardBaseCfgDBDict.TryGetValue (key, out regressrewardbasecfgDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("regressRewardBaseCfgDB表没有key: " + key);
		}
		return regressrewardbasecfgDB;
	}
	/// <summary>
	/// 	Description: 读取、查找resource_recoverDB表的数据
	/// </summary>
	public static resource_recoverDB Get_resource_recoverDB(int key)
	{
		// A non-null hook makes the rest of this method unreachable for that call.
		if (__Hotfix0_Get_resource_recoverDB != null)
		{
			return (resource_recoverDB)__Hotfix0_Get_resource_recoverDB(key);
		}

		resource_recoverDB resource_recoverdb = null;
		// The key is not adjusted before the lookup; key 0 is matched only by an entry stored
		// under 0.
		if(resource_recoverDBDict.TryGetValue (key, out resource_recoverdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("resource_recoverDB表没有key: " + key);
		}
		return resource_recoverdb;
	}
	/// <summary>
	/// 	Description: 读取、查找sauna_boatDB表的数据
	/// </summary>
	public static sauna_boatDB Get_sauna_boatDB(int key)
	{
		// The hook result is cast to sauna_boatDB, and that cast throws when the hook returns
		// another type.
		if (__Hotfix0_Get_sauna_boatDB != null)
		{
			return (sauna_boatDB)__Hotfix0_Get_sauna_boatDB(key);
		}

		sauna_boatDB sauna_boatdb = null;
		// On a miss with the demo flag true, the message is the table name plus the key, for
		// example key 12 gives the table name followed by 12.
		if(sauna_boatDBDict.TryGetValue (key, out sauna_boatdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("sauna_boatDB表没有key: " + key);
		}
		return sauna_boatdb;
	}
	/// <summary>
	/// 	Description: 读取、查找sauna_miscDB表的数据
	/// </summary>
	public static sauna_miscDB Get_sauna_miscDB(int key)
	{
		// Once set, the hook handles every key, including keys that sauna_miscDBDict contains.
		if (__Hotfix0_Get_sauna_miscDB != null)
		{
			return (sauna_miscDB)__Hotfix0_Get_sauna_miscDB(key);
		}

		sauna_miscDB sauna_miscdb = null;
		// A hit returns the stored entry; a miss returns null, with an optional debug log.
		if(sauna_miscDBDict.TryGetValue (key, out sauna_miscdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("sauna_miscDB表没有key: " + key);
		}
		return sauna_miscdb;
	}
	/// <summary>
	/// 	Description: 读取、查找SecretBossDB表的数据
	/// </summary>
	public static SecretBossDB Get_SecretBossDB(int key)
	{
		// The hook check precedes the dictionary read, so SecretBossDBDict may be unfilled while
		// the hook is assigned, without error.
		if (__Hotfix0_Get_SecretBossDB != null)
		{
			return (SecretBossDB)__Hotfix0_Get_SecretBossDB(key);
		}

		SecretBossDB secretbossDB = null;
		// When the hook is null, SecretBossDBDict must be non-null, or this call throws
		// NullReferenceException.
		if(SecretBossDBDict.TryGetValue (key, out secretbossDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("SecretBossDB表没有key: " + key);
		}
		return secretbossDB;
	}
	/// <summary>
	/// 	Description: 读取、查找SelfCommonBossCfgDB表的数据
	/// </summary>
	public static SelfCommonBossCfgDB Get_SelfCommonBossCfgDB(int key)
	{
		// When assigned, the hook's return value is the method's result after the cast to
		// SelfCommonBossCfgDB.
		if (__Hotfix0_Get_SelfCommonBossCfgDB != null)
		{
			return (SelfCommonBossCfgDB)__Hotfix0_Get_SelfCommonBossCfgDB(key);
		}

		SelfCommonBossCfgDB selfcommonbosscfgDB = null;
		// Only missing keys reach IS_AF_DEMO(); found keys return immediately after the if.
		if(SelfCommonBossCfgDBDict.TryGetValue (key, out selfcommonbosscfgDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("SelfCommonBossCfgDB表没有key: " + key);
		}
		return selfcommonbosscfgDB;
	}
	/// <summary>
	/// 	Description: 读取、查找server_hornDB表的数据
	/// </summary>
	public static server_hornDB Get_server_hornDB(int key)
	{
		// The hook answers instead of server_hornDBDict whenever it is non-null.
		if (__Hotfix0_Get_server_hornDB != null)
		{
			return (server_hornDB)__Hotfix0_Get_server_hornDB(key);
		}

		server_hornDB server_horndb = null;
		// For an absent key the local stays at its null default from TryGetValue, and that null is
		// what is returned.
		if(server_hornDBDict.TryGetValue (key, out server_horndb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("server_hornDB表没有key: " + key);
		}
		return server_horndb;
	}
	/// <summary>
	/// 	Description: 读取、查找seven_days_rewardDB表的数据
	/// </summary>
	public static seven_days_rewardDB Get_seven_days_rewardDB(int key)
	{
		// The hook replaces the dictionary lookup and the miss logging together.
		if (__Hotfix0_Get_seven_days_rewardDB != null)
		{
			return (seven_days_rewardDB)__Hotfix0_Get_seven_days_rewardDB(key);
		}

		seven_days_rewardDB seven_days_rewarddb = null;
		// Each lookup is a single TryGetValue on seven_days_rewardDBDict; there is no caching or
		// fallback table.
		if(seven_days_rewardDBDict.TryGetValue (key, out seven_days_rewarddb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("seven_days_rewardDB表没有key: " + key);
		}
		return seven_days_rewarddb;
	}
	/// <summary>
	/// 	Description: 读取、查找shopDB表的数据
	/// </summary>
	public static shopDB Get_shopDB(int key)
	{
		// A hook that returns null yields null without the demo log, unlike a dictionary miss,
		// which may log.
		if (__Hotfix0_Get_shopDB != null)
		{
			return (shopDB)__Hotfix0_Get_shopDB(key);
		}

		shopDB shopdb = null;
		// For key 100 absent with IS_AF_DEMO() true, the table name and 100 are logged and null is
		// returned.
		if(shopDBDict.TryGetValue (key, out shopdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("shopDB表没有key: " + key);
		}
		return shopdb;
	}
	/// <summary>
	/// 	Description: 读取、查找shop_itemDB表的数据
	/// </summary>
	public static shop_itemDB Get_shop_itemDB(int key)
	{
		// The cast to shop_itemDB is applied to whatever the hook returns, and a mismatched type
		// throws.
		if (__Hotfix0_Get_shop_itemDB != null)
		{
			return (shop_itemDB)__Hotfix0_Get_shop_itemDB(key);
		}

		shop_itemDB shop_itemdb = null;
		// Keys are looked up exactly as given; a miss returns null, never a default row.
		if(shop_itemDBDict.TryGetValue (key, out shop_itemdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("shop_itemDB表没有key: " + key);
		}
		return shop_itemdb;
	}
	/// <summary>
	/// 	Description: 读取、查找skilldefDB表的数据
	/// </summary>
	public static skilldefDB Get_skilldefDB(int key)
	{
		// The hook has priority over skilldefDBDict for every key.
		if (__Hotfix0_Get_skilldefDB != null)
		{
			return (skilldefDB)__Hotfix0_Get_skilldefDB(key);
		}

		skilldefDB skilldefdb = null;
		// The row is returned only when TryGetValue succeeds; otherwise the result is null, and
		// any log depends on the demo flag.
		if(skilldefDBDict.TryGetValue (key, out skilldefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("skilldefDB表没有key: " + key);
		}
		return skilldefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找skilldef_descDB表的数据
	/// </summary>
	public static skilldef_descDB Get_skilldef_descDB(int key)
	{
		// If assigned, the hook alone decides the result for skilldef_descDB keys.
		if (__Hotfix0_Get_skilldef_descDB != null)
		{
			return (skilldef_descDB)__Hotfix0_Get_skilldef_descDB(key);
		}

		skilldef_descDB skilldef_descdb = null;
		// This table is keyed separately from skilldefDBDict; a key found in one is not looked up
		// in the other.
		if(skilldef_descDBDict.TryGetValue (key, out skilldef_descdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("skilldef_descDB表没有key: " + key);
		}
		return skilldef_descdb;
	}
	/// <summary>
	/// 	Description: 读取、查找skill_fly_pictureDB表的数据
	/// </summary>
	public static skill_fly_pictureDB Get_skill_fly_pictureDB(int key)
	{
		// The hook result passes through the cast to skill_fly_pictureDB.
		if (__Hotfix0_Get_skill_fly_pictureDB != null)
		{
			return (skill_fly_pictureDB)__Hotfix0_Get_skill_fly_pictureDB(key);
		}

		skill_fly_pictureDB skill_fly_picturedb = null;
		// A miss evaluates IS_AF_DEMO() once and logs at most one line for the call.
		if(skill_fly_pictureDBDict.TryGetValue (key, out skill_fly_picturedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("skill_fly_pictureDB表没有key: " + key);
		}
		return skill_fly_picturedb;
	}
	/// <summary>
	/// 	Description: 读取、查找slave_awakeDB表的数据
	/// </summary>
	public static slave_awakeDB Get_slave_awakeDB(int key)
	{
		// The dictionary path runs only while this hook is null.
		if (__Hotfix0_Get_slave_awakeDB != null)
		{
			return (slave_awakeDB)__Hotfix0_Get_slave_awakeDB(key);
		}

		slave_awakeDB slave_awakedb = null;
		// Absent keys return null; present keys return the stored slave_awakeDB instance.
		if(slave_awakeDBDict.TryGetValue (key, out slave_awakedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("slave_awakeDB表没有key: " + key);
		}
		return slave_awakedb;
	}
	/// <summary>
	/// 	Description: 读取、查找slave_publicDB表的数据
	/// </summary>
	public static slave_publicDB Get_slave_publicDB(int key)
	{
		// A non-null hook makes slave_publicDBDict irrelevant for the call.
		if (__Hotfix0_Get_slave_publicDB != null)
		{
			return (slave_publicDB)__Hotfix0_Get_slave_publicDB(key);
		}

		slave_publicDB slave_publicdb = null;
		// On a miss the log includes the key, which helps trace missing rows in builds where
		// IS_AF_DEMO() is true.
		if(slave_publicDBDict.TryGetValue (key, out slave_publicdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("slave_publicDB表没有key: " + key);
		}
		return slave_publicdb;
	}
	/// <summary>
	/// 	Description: 读取、查找special_noticeDB表的数据
	/// </summary>
	public static special_noticeDB Get_special_noticeDB(int key)
	{
		// The hook is invoked with the caller's key, and its result is cast to special_noticeDB.
		if (__Hotfix0_Get_special_noticeDB != null)
		{
			return (special_noticeDB)__Hotfix0_Get_special_noticeDB(key);
		}

		special_noticeDB special_noticedb = null;
		// A null return here signals that the key is missing; the method itself never throws for
		// an absent key.
		if(special_noticeDBDict.TryGetValue (key, out special_noticedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("special_noticeDB表没有key: " + key);
		}
		return special_noticedb;
	}
	/// <summary>
	/// 	Description: 读取、查找SpiritSymbolDB表的数据
	/// </summary>
	public static SpiritSymbolDB Get_SpiritSymbolDB(int key)
	{
		// The hook overrides SpiritSymbolDBDict for all keys while it is assigned.
		if (__Hotfix0_Get_SpiritSymbolDB != null)
		{
			return (SpiritSymbolDB)__Hotfix0_Get_SpiritSymbolDB(key);
		}

		SpiritSymbolDB spiritsymbolDB = null;
		// For key 4 present the stored row is returned; for key 4 absent the result is null.
		if(SpiritSymbolDBDict.TryGetValue (key, out spiritsymbolDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("SpiritSymbolDB表没有key: " + key);
		}
		return spiritsymbolDB;
	}
	/// <summary>
	/// 	Description: 读取、查找spirit_equip_purify_consumeDB表的数据
	/// </summary>
	public static spirit_equip_purify_consumeDB Get_spirit_equip_purify_consumeDB(int key)
	{
		// The hook takes precedence, and its value is cast to spirit_equip_purify_consumeDB.
		if (__Hotfix0_Get_spirit_equip_purify_consumeDB != null)
		{
			return (spirit_equip_purify_consumeDB)__Hotfix0_Get_spirit_equip_purify_consumeDB(key);
		}

		spirit_equip_purify_consumeDB spirit_equip_purify_consumedb = null;
		// This getter applies no consume-amount logic; it only reads the row stored under the key.
		if(spirit_equip_purify_consumeDBDict.TryGetValue (key, out spirit_equip_purify_consumedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("spirit_equip_purify_consumeDB表没有key: " + key);
		}
		return spirit_equip_purify_consumedb;
	}
	/// <summary>
	/// 	Description: 读取、查找spirit_petDB表的数据
	/// </summary>
	public static spirit_petDB Get_spirit_petDB(int key)
	{
		// If the hook is non-null, spirit_petDBDict is never read.
		if (__Hotfix0_Get_spirit_petDB != null)
		{
			return (spirit_petDB)__Hotfix0_Get_spirit_petDB(key);
		}

		spirit_petDB spirit_petdb = null;
		// Misses return null and log only when IS_AF_DEMO() returns true.
		if(spirit_petDBDict.TryGetValue (key, out spirit_petdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("spirit_petDB表没有key: " + key);
		}
		return spirit_petdb;
	}
	/// <summary>
	/// 	Description: 读取、查找StarPulseDB表的数据
	/// </summary>
	public static StarPulseDB Get_StarPulseDB(int key)
	{
		// The hook answers first; the cast throws if it returns a type other than StarPulseDB.
		if (__Hotfix0_Get_StarPulseDB != null)
		{
			return (StarPulseDB)__Hotfix0_Get_StarPulseDB(key);
		}

		StarPulseDB starpulseDB = null;
		// StarPulseDBDict must be assigned before this call when the hook is null.
		if(StarPulseDBDict.TryGetValue (key, out starpulseDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("StarPulseDB表没有key: " + key);
		}
		return starpulseDB;
	}
	/// <summary>
	/// 	Description: 读取、查找StarPulseAllAchieveDB表的数据
	/// </summary>
	public static StarPulseAllAchieveDB Get_StarPulseAllAchieveDB(int key)
	{
		// A non-null hook replaces the StarPulseAllAchieveDB lookup entirely.
		if (__Hotfix0_Get_StarPulseAllAchieveDB != null)
		{
			return (StarPulseAllAchieveDB)__Hotfix0_Get_StarPulseAllAchieveDB(key);
		}

		StarPulseAllAchieveDB starpulseallachieveDB = null;
		// An absent key gives null, and IS_AF_DEMO() is consulted only for that miss.
		if(StarPulseAllAchieveDBDict.TryGetValue (key, out starpulseallachieveDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("StarPulseAllAchieveDB表没有key: " + key);
		}
		return starpulseallachieveDB;
	}
	/// <summary>
	/// 	Description: 读取、查找storyConfigDB表的数据
	/// </summary>
	public static storyConfigDB Get_storyConfigDB(int key)
	{
		// The hook takes the key, and its result is cast to storyConfigDB.
		if (__Hotfix0_Get_storyConfigDB != null)
		{
			return (storyConfigDB)__Hotfix0_Get_storyConfigDB(key);
		}

		storyConfigDB storyconfigDB = null;
		// Hits return the dictionary entry; misses return null, and the demo flag governs the
		// debug line.
		if(storyConfigDBDict.TryGetValue (key, out storyconfigDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("storyConfigDB表没有key: " + key);
		}
		return storyconfigDB;
	}
	/// <summary>
	/// 	Description: 读取、查找storyline_debris_taskDB表的数据
	/// </summary>
	public static storyline_debris_taskDB Get_storyline_debris_taskDB(int key)
	{
		// Any assigned hook overrides storyline_debris_taskDBDict.
		if (__Hotfix0_Get_storyline_debris_taskDB != null)
		{
			return (storyline_debris_taskDB)__Hotfix0_Get_storyline_debris_taskDB(key);
		}

		storyline_debris_taskDB storyline_debris_taskdb = null;
		// Key 0 and negative keys are looked up like any other key; absent ones return null.
		if(storyline_debris_taskDBDict.TryGetValue (key, out storyline_debris_taskdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("storyline_debris_taskDB表没有key: " + key);
		}
		return storyline_debris_taskdb;
	}
	/// <summary>
	/// 	Description: 读取、查找story_copy_configDB表的数据
	/// </summary>
	public static story_copy_configDB Get_story_copy_configDB(int key)
	{
		// The hook is checked before the dictionary, and no log is written on that path.
		if (__Hotfix0_Get_story_copy_configDB != null)
		{
			return (story_copy_configDB)__Hotfix0_Get_story_copy_configDB(key);
		}

		story_copy_configDB story_copy_configdb = null;
		// The lookup has no side effects besides the optional debug log on a miss.
		if(story_copy_configDBDict.TryGetValue (key, out story_copy_configdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("story_copy_configDB表没有key: " + key);
		}
		return story_copy_configdb;
	}
	/// <summary>
	/// 	Description: 读取、查找StrongerButtonOrderOfPushDB表的数据
	/// </summary>
	public static StrongerButtonOrderOfPushDB Get_StrongerButtonOrderOfPushDB(int key)
	{
		// The hook result is cast to StrongerButtonOrderOfPushDB and returned directly.
		if (__Hotfix0_Get_StrongerButtonOrderOfPushDB != null)
		{
			return (StrongerButtonOrderOfPushDB)__Hotfix0_Get_StrongerButtonOrderOfPushDB(key);
		}

		StrongerButtonOrderOfPushDB strongerbuttonorderofpushDB = null;
		// Rows are found only by exact key; there is no ordering or nearest-key search in this
		// method.
		if(StrongerButtonOrderOfPushDBDict.TryGetValue (key, out strongerbuttonorderofpushDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("StrongerButtonOrderOfPushDB表没有key: " + key);
		}
		return strongerbuttonorderofpushDB;
	}
	/// <summary>
	/// 	Description: 读取、查找SummonDB表的数据
	/// </summary>
	public static SummonDB Get_SummonDB(int key)
	{
		// When set, the hook replaces the SummonDBDict lookup.
		if (__Hotfix0_Get_SummonDB != null)
		{
			return (SummonDB)__Hotfix0_Get_SummonDB(key);
		}

		SummonDB summonDB = null;
		// For key 9 absent with the flag false, nothing is logged and null is returned.
		if(SummonDBDict.TryGetValue (key, out summonDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("SummonDB表没有key: " + key);
		}
		return summonDB;
	}
	/// <summary>
	/// 	Description: 读取、查找supreme_bossDB表的数据
	/// </summary>
	public static supreme_bossDB Get_supreme_bossDB(int key)
	{
		// The hook runs first, and its return, including null, is the result.
		if (__Hotfix0_Get_supreme_bossDB != null)
		{
			return (supreme_bossDB)__Hotfix0_Get_supreme_bossDB(key);
		}

		supreme_bossDB supreme_bossdb = null;
		// A missing supreme_bossDB key yields null instead of an exception.
		if(supreme_bossDBDict.TryGetValue (key, out supreme_bossdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("supreme_bossDB表没有key: " + key);
		}
		return supreme_bossdb;
	}
	/// <summary>
	/// 	Description: 读取、查找system_openDB表的数据
	/// </summary>
	public static system_openDB Get_system_openDB(int key)
	{
		// The hook overrides system_openDBDict for every key while it is non-null.
		if (__Hotfix0_Get_system_openDB != null)
		{
			return (system_openDB)__Hotfix0_Get_system_openDB(key);
		}

		system_openDB system_opendb = null;
		// A null result for a missing key comes back without an exception or retry, so callers
		// decide how to handle it.
		if(system_openDBDict.TryGetValue (key, out system_opendb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("system_openDB表没有key: " + key);
		}
		return system_opendb;
	}
	/// <summary>
	/// 	Description: 读取、查找task150defDB表的数据
	/// </summary>
	public static task150defDB Get_task150defDB(int key)
	{
		// The hook's output is cast to task150defDB.
		if (__Hotfix0_Get_task150defDB != null)
		{
			return (task150defDB)__Hotfix0_Get_task150defDB(key);
		}

		task150defDB task150defdb = null;
		// Lookups on task150defDBDict are independent of task150RewardDBDict, which the next
		// getter reads.
		if(task150defDBDict.TryGetValue (key, out task150defdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("task150defDB表没有key: " + key);
		}
		return task150defdb;
	}
	/// <summary>
	/// 	Description: 读取、查找task150RewardDB表的数据
	/// </summary>
	public static task150RewardDB Get_task150RewardDB(int key)
	{
		// The hook replaces the task150RewardDB lookup whenever it is assigned.
		if (__Hotfix0_Get_task150RewardDB != null)
		{
			return (task150RewardDB)__Hotfix0_Get_task150RewardDB(key);
		}

		task150RewardDB task150rewarddb = null;
		// For key 1 present the stored reward row is returned; if absent, null is returned and the
		// miss may be logged.
		if(task150RewardDBDict.TryGetValue (key, out task150rewarddb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("task150RewardDB表没有key: " + key);
		}
		return task150rewarddb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskborderdefDB表的数据
	/// </summary>
	public static taskborderdefDB Get_taskborderdefDB(int key)
	{
		// The hook check comes first; taskborderdefDBDict is read only when the hook is null.
		if (__Hotfix0_Get_taskborderdefDB != null)
		{
			return (taskborderdefDB)__Hotfix0_Get_taskborderdefDB(key);
		}

		taskborderdefDB taskborderdefdb = null;
		// A miss logs only under IS_AF_DEMO(), and in every case returns null.
		if(taskborderdefDBDict.TryGetValue (key, out taskborderdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskborderdefDB表没有key: " + key);
		}
		return taskborderdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskbranchdefDB表的数据
	/// </summary>
	public static taskbranchdefDB Get_taskbranchdefDB(int key)
	{
		// If the hook returns a non-taskbranchdefDB object, the cast throws.
		if (__Hotfix0_Get_taskbranchdefDB != null)
		{
			return (taskbranchdefDB)__Hotfix0_Get_taskbranchdefDB(key);
		}

		taskbranchdefDB taskbranchdefdb = null;
		// The key is used unchanged; there is no mapping between task ids from different tables.
		if(taskbranchdefDBDict.TryGetValue (key, out taskbranchdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskbranchdefDB表没有key: " + key);
		}
		return taskbranchdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskctjqdefDB表的数据
	/// </summary>
	public static taskctjqdefDB Get_taskctjqdefDB(int key)
	{
		// The hook overrides taskctjqdefDBDict when it is non-null.
		if (__Hotfix0_Get_taskctjqdefDB != null)
		{
			return (taskctjqdefDB)__Hotfix0_Get_taskctjqdefDB(key);
		}

		taskctjqdefDB taskctjqdefdb = null;
		// Absent keys produce null; the flag only controls whether the miss is written to the
		// debug log.
		if(taskctjqdefDBDict.TryGetValue (key, out taskctjqdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskctjqdefDB表没有key: " + key);
		}
		return taskctjqdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskDailyDefDB表的数据
	/// </summary>
	public static taskDailyDefDB Get_taskDailyDefDB(int key)
	{
		// The hook's result is returned after the cast to taskDailyDefDB.
		if (__Hotfix0_Get_taskDailyDefDB != null)
		{
			return (taskDailyDefDB)__Hotfix0_Get_taskDailyDefDB(key);
		}

		taskDailyDefDB taskdailydefDB = null;
		// The row returned is the dictionary's stored object for that exact key.
		if(taskDailyDefDBDict.TryGetValue (key, out taskdailydefDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskDailyDefDB表没有key: " + key);
		}
		return taskdailydefDB;
	}
	/// <summary>
	/// 	Description: 读取、查找taskdefDB表的数据
	/// </summary>
	public static taskdefDB Get_taskdefDB(int key)
	{
		// A non-null hook bypasses taskdefDBDict and its miss logging.
		if (__Hotfix0_Get_taskdefDB != null)
		{
			return (taskdefDB)__Hotfix0_Get_taskdefDB(key);
		}

		taskdefDB taskdefdb = null;
		// For key 50 absent with IS_AF_DEMO() true, the table name and 50 are logged and null is
		// returned.
		if(taskdefDBDict.TryGetValue (key, out taskdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskdefDB表没有key: " + key);
		}
		return taskdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskenemyCydefDB表的数据
	/// </summary>
	public static taskenemyCydefDB Get_taskenemyCydefDB(int key)
	{
		// The hook answers instead of taskenemyCydefDBDict.
		if (__Hotfix0_Get_taskenemyCydefDB != null)
		{
			return (taskenemyCydefDB)__Hotfix0_Get_taskenemyCydefDB(key);
		}

		taskenemyCydefDB taskenemycydefDB = null;
		// taskenemyCydefDBDict must be assigned when the hook is null, or TryGetValue throws.
		if(taskenemyCydefDBDict.TryGetValue (key, out taskenemycydefDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskenemyCydefDB表没有key: " + key);
		}
		return taskenemycydefDB;
	}
	/// <summary>
	/// 	Description: 读取、查找taskfhlydefDB表的数据
	/// </summary>
	public static taskfhlydefDB Get_taskfhlydefDB(int key)
	{
		// The hook's output, cast to taskfhlydefDB, is the result.
		if (__Hotfix0_Get_taskfhlydefDB != null)
		{
			return (taskfhlydefDB)__Hotfix0_Get_taskfhlydefDB(key);
		}

		taskfhlydefDB taskfhlydefdb = null;
		// A miss returns null, and IS_AF_DEMO() is evaluated only in that case.
		if(taskfhlydefDBDict.TryGetValue (key, out taskfhlydefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskfhlydefDB表没有key: " + key);
		}
		return taskfhlydefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskGuarddefDB表的数据
	/// </summary>
	public static taskGuarddefDB Get_taskGuarddefDB(int key)
	{
		// When the hook is set, no lookup or logging happens for taskGuarddefDB.
		if (__Hotfix0_Get_taskGuarddefDB != null)
		{
			return (taskGuarddefDB)__Hotfix0_Get_taskGuarddefDB(key);
		}

		taskGuarddefDB taskguarddefDB = null;
		// Present keys return their stored row; absent keys return null.
		if(taskGuarddefDBDict.TryGetValue (key, out taskguarddefDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskGuarddefDB表没有key: " + key);
		}
		return taskguarddefDB;
	}
	/// <summary>
	/// 	Description: 读取、查找taskguilddefDB表的数据
	/// </summary>
	public static taskguilddefDB Get_taskguilddefDB(int key)
	{
		// The hook is invoked with the caller's key and overrides the dictionary.
		if (__Hotfix0_Get_taskguilddefDB != null)
		{
			return (taskguilddefDB)__Hotfix0_Get_taskguilddefDB(key);
		}

		taskguilddefDB taskguilddefdb = null;
		// Misses produce null plus an optional debug line with the key.
		if(taskguilddefDBDict.TryGetValue (key, out taskguilddefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskguilddefDB表没有key: " + key);
		}
		return taskguilddefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找tasknormalCydefDB表的数据
	/// </summary>
	public static tasknormalCydefDB Get_tasknormalCydefDB(int key)
	{
		// The hook result is cast to tasknormalCydefDB and returned without touching the
		// dictionary.
		if (__Hotfix0_Get_tasknormalCydefDB != null)
		{
			return (tasknormalCydefDB)__Hotfix0_Get_tasknormalCydefDB(key);
		}

		tasknormalCydefDB tasknormalcydefDB = null;
		// The lookup reads tasknormalCydefDBDict only and does not fall back to
		// taskenemyCydefDBDict or any other table.
		if(tasknormalCydefDBDict.TryGetValue (key, out tasknormalcydefDB) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("tasknormalCydefDB表没有key: " + key);
		}
		return tasknormalcydefDB;
	}
	/// <summary>
	/// 	Description: 读取、查找taskpublicdefDB表的数据
	/// </summary>
	public static taskpublicdefDB Get_taskpublicdefDB(int key)
	{
		// A non-null hook makes taskpublicdefDBDict unused for that call.
		if (__Hotfix0_Get_taskpublicdefDB != null)
		{
			return (taskpublicdefDB)__Hotfix0_Get_taskpublicdefDB(key);
		}

		taskpublicdefDB taskpublicdefdb = null;
		// An absent key returns null, and logging is gated by IS_AF_DEMO().
		if(taskpublicdefDBDict.TryGetValue (key, out taskpublicdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskpublicdefDB表没有key: " + key);
		}
		return taskpublicdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskqdtfdefDB表的数据
	/// </summary>
	public static taskqdtfdefDB Get_taskqdtfdefDB(int key)
	{
		// The hook's answer takes priority over taskqdtfdefDBDict.
		if (__Hotfix0_Get_taskqdtfdefDB != null)
		{
			return (taskqdtfdefDB)__Hotfix0_Get_taskqdtfdefDB(key);
		}

		taskqdtfdefDB taskqdtfdefdb = null;
		// The key goes to TryGetValue unchanged; there is no default row.
		if(taskqdtfdefDBDict.TryGetValue (key, out taskqdtfdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskqdtfdefDB表没有key: " + key);
		}
		return taskqdtfdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskqyzzdefDB表的数据
	/// </summary>
	public static taskqyzzdefDB Get_taskqyzzdefDB(int key)
	{
		// When assigned, the hook decides the taskqyzzdefDB result for every key.
		if (__Hotfix0_Get_taskqyzzdefDB != null)
		{
			return (taskqyzzdefDB)__Hotfix0_Get_taskqyzzdefDB(key);
		}

		taskqyzzdefDB taskqyzzdefdb = null;
		// A miss leaves the local null, and that null is returned.
		if(taskqyzzdefDBDict.TryGetValue (key, out taskqyzzdefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskqyzzdefDB表没有key: " + key);
		}
		return taskqyzzdefdb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskrateDB表的数据
	/// </summary>
	public static taskrateDB Get_taskrateDB(int key)
	{
		// The hook result is cast to taskrateDB; a wrong type throws InvalidCastException.
		if (__Hotfix0_Get_taskrateDB != null)
		{
			return (taskrateDB)__Hotfix0_Get_taskrateDB(key);
		}

		taskrateDB taskratedb = null;
		// The row is returned as stored; this getter does no rate calculation.
		if(taskrateDBDict.TryGetValue (key, out taskratedb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskrateDB表没有key: " + key);
		}
		return taskratedb;
	}
	/// <summary>
	/// 	Description: 读取、查找taskrewarddefDB表的数据
	/// </summary>
	public static taskrewarddefDB Get_taskrewarddefDB(int key)
	{
		// The hook overrides taskrewarddefDBDict whenever it is non-null.
		if (__Hotfix0_Get_taskrewarddefDB != null)
		{
			return (taskrewarddefDB)__Hotfix0_Get_taskrewarddefDB(key);
		}

		taskrewarddefDB taskrewarddefdb = null;
		// As in every getter here, a miss returns null and logs only when IS_AF_DEMO() is true;
		// for example, key 8 absent with the flag true logs the table name followed by 8.
		if(taskrewarddefDBDict.TryGetValue (key, out taskrewarddefdb) == false && GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug("taskrewarddefDB表没有key: " + key);
		}
		return taskrewarddefdb;
	}
}
