/*
 * Static lookup accessors for configuration tables kept on the JsonDB partial class, one per
 * table, keyed by int except the global_configDB and GuildDomainWarCfgDB tables, which take string
 * keys. Every accessor runs the same path: one TryGetValue on that table's static dictionary, a
 * debug log of the miss when GameConfigManager.IS_AF_DEMO() returns true, then a return of
 * whatever the lookup produced. No accessor here fills or changes a table, so the dictionaries
 * must be populated before any call. No accessor throws for an absent key, so callers must handle
 * a null result.
 */
using UnityEngine;
using System.Xml.Serialization;

public partial class JsonDB
{
    /// <summary>
    /// Returns the func_dynamic_openDB row for key, or null when the table holds no such key. A
    /// miss is not treated as an error here, so a caller that needs the row must test for null
    /// before reading any field of it.
    /// </summary>
    public static func_dynamic_openDB Get_func_dynamic_openDB(int key)
    {      
		// Starts as null so that the result on a miss is null. The out argument of TryGetValue
		// then overwrites it with the stored row on a hit, or with the default value, null, when a
		// Dictionary-backed table has no entry.
		func_dynamic_openDB data=null;
		// TryGetValue checks for the key and fetches the row in a single lookup. With a
		// Dictionary, reading through the indexer instead would throw KeyNotFoundException for an
		// absent key, and a ContainsKey check followed by the indexer would hash the key twice.
		if(!func_dynamic_openDBDict.TryGetValue(key, out data))
		{
		    // A miss is logged only while IS_AF_DEMO() returns true; otherwise it passes silently.
		    // The message is the table name, the literal 表没有key and the key appended by string
		    // concatenation. For example, Get_func_dynamic_openDB(42) with no row 42 logs
		    // "func_dynamic_openDB表没有key: 42".
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("func_dynamic_openDB表没有key: " + key, true);
		}    
		// Both the hit and the miss paths reach this return, so the method yields either the
		// stored row or null and never raises an error of its own.
		return data;
    }
    
   public static FusionSystemDB Get_FusionSystemDB(int key)
    {      
		FusionSystemDB data=null;
		// A zero or negative key gets no special handling. It is looked up like any other int and
		// misses, logging in demo mode, unless the table actually stores that key.
		if(!FusionSystemDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("FusionSystemDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static FusionTypeSystemDB Get_FusionTypeSystemDB(int key)
    {      
		FusionTypeSystemDB data=null;
		if(!FusionTypeSystemDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("FusionTypeSystemDB表没有key: " + key, true);
		}    
		return data;
    }
    
   /// <summary>
   /// Unlike most accessors here, this one is keyed by string, so the text must match the stored
   /// key exactly under the dictionary's comparer. With a Dictionary, a null key makes TryGetValue
   /// throw ArgumentNullException before the logging branch is reached.
   /// </summary>
   public static global_configDB Get_global_configDB(string key)
    {      
		global_configDB data=null;
		if(!global_configDBDict.TryGetValue(key, out data))
		{
		    // With a string key the log shows the key text as given. A missing key "abc" logs
		    // "global_configDB表没有key: abc", and an empty-string key leaves nothing after the
		    // colon.
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("global_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   /// <summary>
   /// The godBeast accessors from here on each read a separate table. A key present in godBeastDB
   /// implies nothing about godBeast_stageDB, godBeast_suitDB or godBeast_typeDB, and each lookup
   /// misses and logs independently.
   /// </summary>
   public static godBeastDB Get_godBeastDB(int key)
    {      
		godBeastDB data=null;
		if(!godBeastDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godBeastDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godBeast_stageDB Get_godBeast_stageDB(int key)
    {      
		godBeast_stageDB data=null;
		if(!godBeast_stageDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godBeast_stageDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godBeast_suitDB Get_godBeast_suitDB(int key)
    {      
		godBeast_suitDB data=null;
		if(!godBeast_suitDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godBeast_suitDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godBeast_typeDB Get_godBeast_typeDB(int key)
    {      
		godBeast_typeDB data=null;
		if(!godBeast_typeDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godBeast_typeDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godhood_consumeDB Get_godhood_consumeDB(int key)
    {      
		godhood_consumeDB data=null;
		if(!godhood_consumeDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godhood_consumeDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerBaseAttrTypeDB Get_GodPowerBaseAttrTypeDB(int key)
    {      
		GodPowerBaseAttrTypeDB data=null;
		// The GodPower accessors that follow each query their own dictionary. A caller combining
		// rows from several of them must null-check each result, because one table can hold a key
		// that another lacks.
		if(!GodPowerBaseAttrTypeDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerBaseAttrTypeDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerBossDB Get_GodPowerBossDB(int key)
    {      
		GodPowerBossDB data=null;
		if(!GodPowerBossDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerBossDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerEquipConfigDB Get_GodPowerEquipConfigDB(int key)
    {      
		GodPowerEquipConfigDB data=null;
		if(!GodPowerEquipConfigDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerEquipConfigDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerEquipPublicDB Get_GodPowerEquipPublicDB(int key)
    {      
		GodPowerEquipPublicDB data=null;
		if(!GodPowerEquipPublicDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerEquipPublicDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerEquipStrengthenDB Get_GodPowerEquipStrengthenDB(int key)
    {      
		GodPowerEquipStrengthenDB data=null;
		if(!GodPowerEquipStrengthenDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerEquipStrengthenDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerEquipSuitDB Get_GodPowerEquipSuitDB(int key)
    {      
		GodPowerEquipSuitDB data=null;
		if(!GodPowerEquipSuitDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerEquipSuitDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerShopDB Get_GodPowerShopDB(int key)
    {      
		GodPowerShopDB data=null;
		if(!GodPowerShopDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerShopDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerSubSystemDB Get_GodPowerSubSystemDB(int key)
    {      
		GodPowerSubSystemDB data=null;
		if(!GodPowerSubSystemDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerSubSystemDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GodPowerValueLevelDB Get_GodPowerValueLevelDB(int key)
    {      
		GodPowerValueLevelDB data=null;
		if(!GodPowerValueLevelDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GodPowerValueLevelDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godSkill_appearanceDB Get_godSkill_appearanceDB(int key)
    {      
		godSkill_appearanceDB data=null;
		if(!godSkill_appearanceDBDict.TryGetValue(key, out data))
		{
		    // The log condition is evaluated only after a miss, so on a hit IS_AF_DEMO() is not
		    // called at all and a successful lookup costs just the dictionary access.
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godSkill_appearanceDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_baseDB Get_godWeapon_baseDB(int key)
    {      
		godWeapon_baseDB data=null;
		if(!godWeapon_baseDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_baseDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_gossipArrayDB Get_godWeapon_gossipArrayDB(int key)
    {      
		godWeapon_gossipArrayDB data=null;
		if(!godWeapon_gossipArrayDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_gossipArrayDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_refineDB Get_godWeapon_refineDB(int key)
    {      
		godWeapon_refineDB data=null;
		if(!godWeapon_refineDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_refineDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_refineSpiritDB Get_godWeapon_refineSpiritDB(int key)
    {      
		godWeapon_refineSpiritDB data=null;
		if(!godWeapon_refineSpiritDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_refineSpiritDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_spiritSymbolDB Get_godWeapon_spiritSymbolDB(int key)
    {      
		godWeapon_spiritSymbolDB data=null;
		if(!godWeapon_spiritSymbolDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_spiritSymbolDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static godWeapon_strengthenDB Get_godWeapon_strengthenDB(int key)
    {      
		godWeapon_strengthenDB data=null;
		if(!godWeapon_strengthenDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("godWeapon_strengthenDB表没有key: " + key, true);
		}    
		return data;
    }
    
   /// <summary>
   /// GossipArrayDB is a separate table from godWeapon_gossipArrayDB above, with its own dictionary
   /// and its own log name. A miss in one is reported under that table's name only.
   /// </summary>
   public static GossipArrayDB Get_GossipArrayDB(int key)
    {      
		GossipArrayDB data=null;
		if(!GossipArrayDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GossipArrayDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static grab_flag_war_configDB Get_grab_flag_war_configDB(int key)
    {      
		grab_flag_war_configDB data=null;
		if(!grab_flag_war_configDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("grab_flag_war_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static grab_flag_war_rank_awardDB Get_grab_flag_war_rank_awardDB(int key)
    {      
		grab_flag_war_rank_awardDB data=null;
		if(!grab_flag_war_rank_awardDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("grab_flag_war_rank_awardDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static Group_configDB Get_Group_configDB(int key)
    {      
		Group_configDB data=null;
		// The table name written into the log string matches the dictionary being read. When
		// adding another accessor by copying this pattern, the type, the dictionary and the name
		// in the message all need changing together, or misses are reported under the wrong table.
		if(!Group_configDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("Group_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static group_copy_configDB Get_group_copy_configDB(int key)
    {      
		group_copy_configDB data=null;
		if(!group_copy_configDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("group_copy_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guide_configDB Get_guide_configDB(int key)
    {      
		guide_configDB data=null;
		if(!guide_configDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guide_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guide_step_configDB Get_guide_step_configDB(int key)
    {      
		guide_step_configDB data=null;
		if(!guide_step_configDBDict.TryGetValue(key, out data))
		{
		    // Nothing is cached or inserted on a miss. Calling again with the same absent key
		    // repeats the lookup and, in demo mode, logs the message again each time.
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guide_step_configDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildActCfgDB Get_GuildActCfgDB(int key)
    {      
		GuildActCfgDB data=null;
		if(!GuildActCfgDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildActCfgDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildDomainDailyExpDB Get_GuildDomainDailyExpDB(int key)
    {      
		GuildDomainDailyExpDB data=null;
		if(!GuildDomainDailyExpDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildDomainDailyExpDB表没有key: " + key, true);
		}    
		return data;
    }
    
   /// <summary>
   /// Keyed by string, while the neighbouring GuildDomainWarPublicCfgDB accessor takes an int. An
   /// id used for one cannot be passed to the other without converting it, and a converted value
   /// only hits if the stored keys use the same text.
   /// </summary>
   public static GuildDomainWarCfgDB Get_GuildDomainWarCfgDB(string key)
    {      
		GuildDomainWarCfgDB data=null;
		if(!GuildDomainWarCfgDBDict.TryGetValue(key, out data))
		{
		    // Because the key is concatenated as a string, a key with leading or trailing spaces
		    // appears in the log with those spaces. That makes a near-miss caused by stray
		    // whitespace visible in demo builds.
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildDomainWarCfgDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildDomainWarPublicCfgDB Get_GuildDomainWarPublicCfgDB(int key)
    {      
		GuildDomainWarPublicCfgDB data=null;
		if(!GuildDomainWarPublicCfgDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildDomainWarPublicCfgDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildMartialClubDB Get_GuildMartialClubDB(int key)
    {      
		GuildMartialClubDB data=null;
		if(!GuildMartialClubDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildMartialClubDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildMiscDB Get_GuildMiscDB(int key)
    {      
		GuildMiscDB data=null;
		if(!GuildMiscDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildMiscDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guildPrivilegeDB Get_guildPrivilegeDB(int key)
    {      
		guildPrivilegeDB data=null;
		if(!guildPrivilegeDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guildPrivilegeDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildRaisePigCopyDB Get_GuildRaisePigCopyDB(int key)
    {      
		GuildRaisePigCopyDB data=null;
		// The guild raise-pig accessors here and below read three distinct tables. A level number
		// valid in one gives no guarantee of a matching row in GuildRaisePigsLevelAwardDB or
		// GuildRaisePigsPublicDB.
		if(!GuildRaisePigCopyDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildRaisePigCopyDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildRaisePigsLevelAwardDB Get_GuildRaisePigsLevelAwardDB(int key)
    {      
		GuildRaisePigsLevelAwardDB data=null;
		if(!GuildRaisePigsLevelAwardDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildRaisePigsLevelAwardDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildRaisePigsPublicDB Get_GuildRaisePigsPublicDB(int key)
    {      
		GuildRaisePigsPublicDB data=null;
		if(!GuildRaisePigsPublicDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildRaisePigsPublicDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildSecretPlaceCfgDB Get_GuildSecretPlaceCfgDB(int key)
    {      
		GuildSecretPlaceCfgDB data=null;
		if(!GuildSecretPlaceCfgDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildSecretPlaceCfgDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildTitleDB Get_GuildTitleDB(int key)
    {      
		GuildTitleDB data=null;
		if(!GuildTitleDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildTitleDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildVaultDB Get_GuildVaultDB(int key)
    {      
		GuildVaultDB data=null;
		if(!GuildVaultDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildVaultDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildWelfareDB Get_GuildWelfareDB(int key)
    {      
		GuildWelfareDB data=null;
		// Returning null instead of throwing keeps a bad key from stopping the caller. The cost is
		// that the failure surfaces later, as a NullReferenceException wherever the result is
		// first used, if the caller skips the check.
		if(!GuildWelfareDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildWelfareDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildWineShopDB Get_GuildWineShopDB(int key)
    {      
		GuildWineShopDB data=null;
		if(!GuildWineShopDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildWineShopDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static GuildWingRoomDB Get_GuildWingRoomDB(int key)
    {      
		GuildWingRoomDB data=null;
		if(!GuildWingRoomDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("GuildWingRoomDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guild_assistDB Get_guild_assistDB(int key)
    {      
		guild_assistDB data=null;
		if(!guild_assistDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guild_assistDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static Guild_bossDB Get_Guild_bossDB(int key)
    {      
		Guild_bossDB data=null;
		if(!Guild_bossDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("Guild_bossDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guild_groupBuyDB Get_guild_groupBuyDB(int key)
    {      
		guild_groupBuyDB data=null;
		if(!guild_groupBuyDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guild_groupBuyDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static Guild_levelDB Get_Guild_levelDB(int key)
    {      
		Guild_levelDB data=null;
		if(!Guild_levelDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("Guild_levelDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guild_skillDB Get_guild_skillDB(int key)
    {      
		guild_skillDB data=null;
		// The key space is whatever the table was loaded with. Gaps in the ids are possible, and a
		// gap behaves exactly like an id past the end of the table: null is returned and the miss
		// is logged in demo mode.
		if(!guild_skillDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guild_skillDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static Guild_upgradeDB Get_Guild_upgradeDB(int key)
    {      
		Guild_upgradeDB data=null;
		if(!Guild_upgradeDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("Guild_upgradeDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guild_war_awardDB Get_guild_war_awardDB(int key)
    {      
		guild_war_awardDB data=null;
		if(!guild_war_awardDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guild_war_awardDB表没有key: " + key, true);
		}    
		return data;
    }
    
   public static guild_wine_shop_refreshDB Get_guild_wine_shop_refreshDB(int key)
    {      
		guild_wine_shop_refreshDB data=null;
		// This last accessor closes the partial class's portion kept in this file. It follows the
		// same contract as the rest: the stored row on a hit, and null plus an optional demo-mode
		// log on a miss.
		if(!guild_wine_shop_refreshDBDict.TryGetValue(key, out data))
		{
		    if(GameConfigManager.IS_AF_DEMO())   LoggerHelper.Debug("guild_wine_shop_refreshDB表没有key: " + key, true);
		}    
		return data;
    }
    
}
