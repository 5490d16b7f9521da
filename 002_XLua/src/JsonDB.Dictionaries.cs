/*
 * Creates the shared lookup tables of the JsonDB class. Each field is a public static Dictionary
 * that maps a key to one record of a given type, and every table starts empty when the class's
 * static fields are initialized. Most tables use int keys, ten use string keys, and newJsonKeys
 * maps strings to ints. The declarations do no loading or reading themselves, so the code that
 * writes a table decides whether a duplicate key throws (Add) or overwrites (the indexer). The
 * fields are static and not readonly, so all callers share one instance per field until some code
 * assigns a new one.
 */
using System.Collections.Generic;
public partial class JsonDB
{
	/// <summary>
	/// With an int key, Add(7, a) then Add(7, b) throws ArgumentException and leaves a in place,
	/// while this[7] = b replaces a without any error. Reading this[8] when 8 was never stored
	/// throws KeyNotFoundException rather than returning null, so ids that may be absent call for
	/// TryGetValue.
	/// </summary>
	public static Dictionary<int, achievementDB> achievementDBDict = new Dictionary<int, achievementDB>();
	/// <summary>
	/// Every int is a legal key, including 0 and negative values: an entry stored under -1 is found
	/// by -1 like any other, and the table gives neither 0 nor any other key a special meaning.
	/// </summary>
	public static Dictionary<int, achievement_attrDB> achievement_attrDBDict = new Dictionary<int, achievement_attrDB>();
	public static Dictionary<int, achieve_amuletDB> achieve_amuletDBDict = new Dictionary<int, achieve_amuletDB>();
	/// <summary>
	/// Enumerating with foreach yields entries in an order the Dictionary does not promise to match
	/// insertion order or key order. Code that needs ids ascending, say 1, 2, 10 rather than
	/// whatever order the buckets give, has to sort the keys first.
	/// </summary>
	public static Dictionary<int, ActivitywindowDB> ActivitywindowDBDict = new Dictionary<int, ActivitywindowDB>();
	public static Dictionary<int, activity_name_configDB> activity_name_configDBDict = new Dictionary<int, activity_name_configDB>();
	/// <summary>
	/// Adding an entry while a foreach over the same table is running makes the next MoveNext throw
	/// InvalidOperationException. Copying the keys first, as new List&lt;int&gt;(table.Keys), gives
	/// a snapshot that can be walked while the table itself is changed.
	/// </summary>
	public static Dictionary<int, Activity_rewardDB> Activity_rewardDBDict = new Dictionary<int, Activity_rewardDB>();
	public static Dictionary<int, afwindow_panelDB> afwindow_panelDBDict = new Dictionary<int, afwindow_panelDB>();
	public static Dictionary<int, agreementURLDB> agreementURLDBDict = new Dictionary<int, agreementURLDB>();
	/// <summary>
	/// TryGetValue finds an entry with one hash lookup, while ContainsKey followed by the indexer
	/// does the same search twice. On a miss TryGetValue returns false and sets its out argument to
	/// the value type's default, so the bool, not the out value, tells whether the key was there.
	/// </summary>
	public static Dictionary<int, AnchorGiftDB> AnchorGiftDBDict = new Dictionary<int, AnchorGiftDB>();
	public static Dictionary<int, ani_dicDB> ani_dicDBDict = new Dictionary<int, ani_dicDB>();
	public static Dictionary<int, answer_configDB> answer_configDBDict = new Dictionary<int, answer_configDB>();
	/// <summary>
	/// Remove on an absent key returns false and changes nothing, so removing the same id twice is
	/// harmless; the second call simply reports false.
	/// </summary>
	public static Dictionary<int, auction_tag_defDB> auction_tag_defDBDict = new Dictionary<int, auction_tag_defDB>();
	public static Dictionary<int, AutoFusionDB> AutoFusionDBDict = new Dictionary<int, AutoFusionDB>();
	public static Dictionary<int, auto_push_functionDB> auto_push_functionDBDict = new Dictionary<int, auto_push_functionDB>();
	/// <summary>
	/// Clear empties this very instance, so any code that copied the field into a local or another
	/// field sees the table become empty. Assigning a fresh Dictionary to the field does not have
	/// that effect: earlier copies keep pointing at the old instance and its old entries.
	/// </summary>
	public static Dictionary<int, awakenDB> awakenDBDict = new Dictionary<int, awakenDB>();
	public static Dictionary<int, bag_slotDB> bag_slotDBDict = new Dictionary<int, bag_slotDB>();
	public static Dictionary<int, BeautyDB> BeautyDBDict = new Dictionary<int, BeautyDB>();
	/// <summary>
	/// Keys and Values are live views over the table, not copies. A count read from Keys after an
	/// Add already includes the new entry, and enumerating them falls under the same
	/// no-add-during-foreach rule as the table.
	/// </summary>
	public static Dictionary<int, Beauty_FateDB> Beauty_FateDBDict = new Dictionary<int, Beauty_FateDB>();
	public static Dictionary<int, Beauty_UpGradeDB> Beauty_UpGradeDBDict = new Dictionary<int, Beauty_UpGradeDB>();
	public static Dictionary<int, BecomeStrongInfoSubclassDB> BecomeStrongInfoSubclassDBDict = new Dictionary<int, BecomeStrongInfoSubclassDB>();
	/// <summary>
	/// The Dictionary never compares the key with anything inside the stored value. Nothing stops
	/// an object whose own id field says 6 from being stored under key 5, and lookups go by the key
	/// alone.
	/// </summary>
	public static Dictionary<int, BecomeStrongTotalDB> BecomeStrongTotalDBDict = new Dictionary<int, BecomeStrongTotalDB>();
	public static Dictionary<int, BecomeStrong_infoDB> BecomeStrong_infoDBDict = new Dictionary<int, BecomeStrong_infoDB>();
	public static Dictionary<int, bigdealDB> bigdealDBDict = new Dictionary<int, bigdealDB>();
	/// <summary>
	/// Lookups never create entries: a miss through TryGetValue or ContainsKey leaves Count
	/// unchanged, so probing many ids that are not present does not grow the table.
	/// </summary>
	public static Dictionary<int, ElreFenGiftDB> ElreFenGiftDBDict = new Dictionary<int, ElreFenGiftDB>();
	public static Dictionary<int, ElreFenLogInAwardsDB> ElreFenLogInAwardsDBDict = new Dictionary<int, ElreFenLogInAwardsDB>();
	public static Dictionary<int, ElreFenShopDB> ElreFenShopDBDict = new Dictionary<int, ElreFenShopDB>();
	public static Dictionary<int, ElreFenShopGoodsDB> ElreFenShopGoodsDBDict = new Dictionary<int, ElreFenShopGoodsDB>();
	/// <summary>
	/// A table created with the parameterless constructor starts with no preallocated room and
	/// resizes as it fills, rehashing every existing entry each time its capacity is exceeded. The
	/// cost of building a table therefore grows in steps with the number of entries added.
	/// </summary>
	public static Dictionary<int, BorderBossDB> BorderBossDBDict = new Dictionary<int, BorderBossDB>();
	public static Dictionary<int, BossTargetPrivilegeDB> BossTargetPrivilegeDBDict = new Dictionary<int, BossTargetPrivilegeDB>();
	public static Dictionary<int, BossTargetTaskDB> BossTargetTaskDBDict = new Dictionary<int, BossTargetTaskDB>();
	public static Dictionary<int, BossTargetTaskPanelDB> BossTargetTaskPanelDBDict = new Dictionary<int, BossTargetTaskPanelDB>();
	/// <summary>
	/// Dictionary lets several threads read at once only while no thread is writing; a write that
	/// overlaps a read on another thread can give wrong results or exceptions. Filling a table
	/// therefore has to finish before other threads read it, unless access is coordinated by a
	/// lock.
	/// </summary>
	public static Dictionary<int, BossTargetTreasureDB> BossTargetTreasureDBDict = new Dictionary<int, BossTargetTreasureDB>();
	public static Dictionary<int, bosswindowDB> bosswindowDBDict = new Dictionary<int, bosswindowDB>();
	public static Dictionary<int, buffdef_descDB> buffdef_descDBDict = new Dictionary<int, buffdef_descDB>();
	public static Dictionary<int, bufftriggerDB> bufftriggerDBDict = new Dictionary<int, bufftriggerDB>();
	/// <summary>
	/// An int's hash code is the value itself, so keys such as 1001, 1002 and 1003 spread across
	/// buckets without extra work, and a lookup stays near constant time however large the ids are.
	/// </summary>
	public static Dictionary<int, buff_msgDB> buff_msgDBDict = new Dictionary<int, buff_msgDB>();
	public static Dictionary<int, buff_tlakDB> buff_tlakDBDict = new Dictionary<int, buff_tlakDB>();
	public static Dictionary<int, buff_ui_effectDB> buff_ui_effectDBDict = new Dictionary<int, buff_ui_effectDB>();
	public static Dictionary<int, bulletinDB> bulletinDBDict = new Dictionary<int, bulletinDB>();
	/// <summary>
	/// Keys are 32-bit, so an id held as a long must be narrowed before use. An unchecked cast of
	/// 2147483648L gives -2147483648, which would address a different entry, while a checked cast
	/// throws OverflowException instead.
	/// </summary>
	public static Dictionary<int, buy_achieve_pointDB> buy_achieve_pointDBDict = new Dictionary<int, buy_achieve_pointDB>();
	public static Dictionary<int, buy_bag_slotDB> buy_bag_slotDBDict = new Dictionary<int, buy_bag_slotDB>();
	public static Dictionary<int, buy_depot_slotDB> buy_depot_slotDBDict = new Dictionary<int, buy_depot_slotDB>();
	/// <summary>
	/// This is the first of the string-keyed tables. The default comparer is ordinal and
	/// case-sensitive, so "Main" and "main" are two different keys and a trailing space makes a
	/// third. A null key makes Add, the indexer, ContainsKey and TryGetValue throw
	/// ArgumentNullException.
	/// </summary>
	public static Dictionary<string, camera_configDB> camera_configDBDict = new Dictionary<string, camera_configDB>();
	public static Dictionary<int, camera_shake_eff_configDB> camera_shake_eff_configDBDict = new Dictionary<int, camera_shake_eff_configDB>();
	public static Dictionary<int, CampWarPublicCfgDB> CampWarPublicCfgDBDict = new Dictionary<int, CampWarPublicCfgDB>();
	/// <summary>
	/// Count is kept up to date as entries are added and removed, so reading it costs no scan.
	/// Right after type initialization it is 0 for this and every other table, and code that runs
	/// before anything is stored sees only misses.
	/// </summary>
	public static Dictionary<int, card_baseDB> card_baseDBDict = new Dictionary<int, card_baseDB>();
	public static Dictionary<int, card_configDB> card_configDBDict = new Dictionary<int, card_configDB>();
	public static Dictionary<int, card_fateDB> card_fateDBDict = new Dictionary<int, card_fateDB>();
	public static Dictionary<int, card_itemDB> card_itemDBDict = new Dictionary<int, card_itemDB>();
	public static Dictionary<int, card_jhTrainDB> card_jhTrainDBDict = new Dictionary<int, card_jhTrainDB>();
	public static Dictionary<int, changejobDB> changejobDBDict = new Dictionary<int, changejobDB>();
	/// <summary>
	/// Whether a lookup hands back a shared object or a copy depends on whether the value type is a
	/// class or a struct. With a class, changing a field of the returned object changes the entry
	/// every other reader sees; with a struct, it changes only the caller's copy.
	/// </summary>
	public static Dictionary<int, character_attributeDB> character_attributeDBDict = new Dictionary<int, character_attributeDB>();
	public static Dictionary<int, chart_infoDB> chart_infoDBDict = new Dictionary<int, chart_infoDB>();
	public static Dictionary<int, checkpoints_copyDB> checkpoints_copyDBDict = new Dictionary<int, checkpoints_copyDB>();
	public static Dictionary<int, clfb_configDB> clfb_configDBDict = new Dictionary<int, clfb_configDB>();
	/// <summary>
	/// If the value type is a reference type, a null value can be stored, as with Add(3, null).
	/// TryGetValue then returns true with a null result, so a hit does not by itself promise a
	/// usable record.
	/// </summary>
	public static Dictionary<int, client_configDB> client_configDBDict = new Dictionary<int, client_configDB>();
	public static Dictionary<int, client_map_loadDB> client_map_loadDBDict = new Dictionary<int, client_map_loadDB>();
	public static Dictionary<int, client_redPoint_configDB> client_redPoint_configDBDict = new Dictionary<int, client_redPoint_configDB>();
	public static Dictionary<int, collect_fairyismDB> collect_fairyismDBDict = new Dictionary<int, collect_fairyismDB>();
	public static Dictionary<int, common_front_award_showDB> common_front_award_showDBDict = new Dictionary<int, common_front_award_showDB>();
	public static Dictionary<int, copy_common_configDB> copy_common_configDBDict = new Dictionary<int, copy_common_configDB>();
	/// <summary>
	/// Finding entries by anything other than the key, such as a field inside the stored value,
	/// needs a linear pass over Values. A table of 500 entries costs up to 500 checks per search,
	/// against one hash lookup by key.
	/// </summary>
	public static Dictionary<int, CountryMapDB> CountryMapDBDict = new Dictionary<int, CountryMapDB>();
	public static Dictionary<int, CountryNPCDB> CountryNPCDBDict = new Dictionary<int, CountryNPCDB>();
	public static Dictionary<int, country_baseDB> country_baseDBDict = new Dictionary<int, country_baseDB>();
	public static Dictionary<int, country_donateDB> country_donateDBDict = new Dictionary<int, country_donateDB>();
	/// <summary>
	/// Initializers for these static fields run in the order they are written, during type
	/// initialization and no later than the first read or write of one of the class's static
	/// fields. By the time any code can reach this field, it already holds an empty Dictionary
	/// rather than null.
	/// </summary>
	public static Dictionary<int, country_miscDB> country_miscDBDict = new Dictionary<int, country_miscDB>();
	public static Dictionary<int, country_officeDB> country_officeDBDict = new Dictionary<int, country_officeDB>();
	public static Dictionary<int, country_techLevelDB> country_techLevelDBDict = new Dictionary<int, country_techLevelDB>();
	public static Dictionary<int, country_techSkillDB> country_techSkillDBDict = new Dictionary<int, country_techSkillDB>();
	public static Dictionary<int, cross_fightwar_awardDB> cross_fightwar_awardDBDict = new Dictionary<int, cross_fightwar_awardDB>();
	public static Dictionary<int, cross_fightwar_king_panelDB> cross_fightwar_king_panelDBDict = new Dictionary<int, cross_fightwar_king_panelDB>();
	public static Dictionary<int, cross_play_guardDB> cross_play_guardDBDict = new Dictionary<int, cross_play_guardDB>();
	public static Dictionary<int, ctjqRewarddefDB> ctjqRewarddefDBDict = new Dictionary<int, ctjqRewarddefDB>();
	public static Dictionary<int, danmuDB> danmuDBDict = new Dictionary<int, danmuDB>();
	public static Dictionary<int, danmu_random_textDB> danmu_random_textDBDict = new Dictionary<int, danmu_random_textDB>();
	/// <summary>
	/// An entry stays reachable as long as it is in the table, even after every other reference to
	/// its value is dropped. Remove or Clear is what lets the runtime reclaim it, provided nothing
	/// else still refers to it.
	/// </summary>
	public static Dictionary<int, DeadHelpSysDB> DeadHelpSysDBDict = new Dictionary<int, DeadHelpSysDB>();
	public static Dictionary<int, death_reliveDB> death_reliveDBDict = new Dictionary<int, death_reliveDB>();
	public static Dictionary<int, DecomposeDB> DecomposeDBDict = new Dictionary<int, DecomposeDB>();
	public static Dictionary<int, depot_slotDB> depot_slotDBDict = new Dictionary<int, depot_slotDB>();
	public static Dictionary<int, DiamondTreasureHuntDB> DiamondTreasureHuntDBDict = new Dictionary<int, DiamondTreasureHuntDB>();
	public static Dictionary<int, DiGongGuaJiCfgDB> DiGongGuaJiCfgDBDict = new Dictionary<int, DiGongGuaJiCfgDB>();
	public static Dictionary<int, DragonBallCfgDB> DragonBallCfgDBDict = new Dictionary<int, DragonBallCfgDB>();
	public static Dictionary<int, DragonHoleCfgDB> DragonHoleCfgDBDict = new Dictionary<int, DragonHoleCfgDB>();
	public static Dictionary<int, DragonPulseCfgDB> DragonPulseCfgDBDict = new Dictionary<int, DragonPulseCfgDB>();
	public static Dictionary<int, dynamic_blocksDB> dynamic_blocksDBDict = new Dictionary<int, dynamic_blocksDB>();
	/// <summary>
	/// Each initializer calls new, so no two fields share an instance at start: adding to
	/// EquipCapeCultureDBDict leaves EquipCapeUpLevelDBDict and every other table untouched.
	/// </summary>
	public static Dictionary<int, EquipCapeCultureDB> EquipCapeCultureDBDict = new Dictionary<int, EquipCapeCultureDB>();
	public static Dictionary<int, EquipCapeUpLevelDB> EquipCapeUpLevelDBDict = new Dictionary<int, EquipCapeUpLevelDB>();
	public static Dictionary<int, EquipCapeWashDB> EquipCapeWashDBDict = new Dictionary<int, EquipCapeWashDB>();
	public static Dictionary<int, EquipFusionDB> EquipFusionDBDict = new Dictionary<int, EquipFusionDB>();
	public static Dictionary<int, EquipHardenDB> EquipHardenDBDict = new Dictionary<int, EquipHardenDB>();
	public static Dictionary<int, EquipHardenSuitDB> EquipHardenSuitDBDict = new Dictionary<int, EquipHardenSuitDB>();
	public static Dictionary<int, EquipHardenSuitBaseAttrDB> EquipHardenSuitBaseAttrDBDict = new Dictionary<int, EquipHardenSuitBaseAttrDB>();
	public static Dictionary<int, EquipImproveDB> EquipImproveDBDict = new Dictionary<int, EquipImproveDB>();
	public static Dictionary<int, EquipPublicDB> EquipPublicDBDict = new Dictionary<int, EquipPublicDB>();
	public static Dictionary<int, EquipQualitySuitDB> EquipQualitySuitDBDict = new Dictionary<int, EquipQualitySuitDB>();
	/// <summary>
	/// ContainsValue, unlike ContainsKey, walks every entry and compares with the value type's
	/// default equality. For a class without its own Equals, it finds only the very same object,
	/// not an equal-looking copy.
	/// </summary>
	public static Dictionary<int, EquipSignatureDB> EquipSignatureDBDict = new Dictionary<int, EquipSignatureDB>();
	public static Dictionary<int, EquipSignatureSuitDB> EquipSignatureSuitDBDict = new Dictionary<int, EquipSignatureSuitDB>();
	public static Dictionary<int, EquipTreasureHuntDB> EquipTreasureHuntDBDict = new Dictionary<int, EquipTreasureHuntDB>();
	public static Dictionary<int, EquipUpgradeDB> EquipUpgradeDBDict = new Dictionary<int, EquipUpgradeDB>();
	public static Dictionary<int, EquipUpLevelDB> EquipUpLevelDBDict = new Dictionary<int, EquipUpLevelDB>();
	public static Dictionary<int, EscortCarCfgDB> EscortCarCfgDBDict = new Dictionary<int, EscortCarCfgDB>();
	public static Dictionary<int, EscortItemPublicDB> EscortItemPublicDBDict = new Dictionary<int, EscortItemPublicDB>();
	public static Dictionary<int, EscortPrincessPublicDB> EscortPrincessPublicDBDict = new Dictionary<int, EscortPrincessPublicDB>();
	public static Dictionary<int, EscortPrincessRankAwardsDB> EscortPrincessRankAwardsDBDict = new Dictionary<int, EscortPrincessRankAwardsDB>();
	public static Dictionary<int, fashionpartDB> fashionpartDBDict = new Dictionary<int, fashionpartDB>();
	/// <summary>
	/// A LINQ ToList or ToArray over the table copies entries at the moment it runs, and later
	/// changes to the table do not reach that copy. This differs from the live Keys and Values
	/// views.
	/// </summary>
	public static Dictionary<int, fashionsuitDB> fashionsuitDBDict = new Dictionary<int, fashionsuitDB>();
	public static Dictionary<int, fashionsystemDB> fashionsystemDBDict = new Dictionary<int, fashionsystemDB>();
	public static Dictionary<int, fashionsystem_attri_csv_jsonDB> fashionsystem_attri_csv_jsonDBDict = new Dictionary<int, fashionsystem_attri_csv_jsonDB>();
	public static Dictionary<int, fbleftdisplyDB> fbleftdisplyDBDict = new Dictionary<int, fbleftdisplyDB>();
	public static Dictionary<int, fb_find_wayDB> fb_find_wayDBDict = new Dictionary<int, fb_find_wayDB>();
	public static Dictionary<int, flower_systemDB> flower_systemDBDict = new Dictionary<int, flower_systemDB>();
	public static Dictionary<int, FlyingShoesDB> FlyingShoesDBDict = new Dictionary<int, FlyingShoesDB>();
	public static Dictionary<int, flyUpRoad_confDB> flyUpRoad_confDBDict = new Dictionary<int, flyUpRoad_confDB>();
	public static Dictionary<int, flyUpRoad_TaskDespDB> flyUpRoad_TaskDespDBDict = new Dictionary<int, flyUpRoad_TaskDespDB>();
	public static Dictionary<int, free_vip_gradeDB> free_vip_gradeDBDict = new Dictionary<int, free_vip_gradeDB>();
	public static Dictionary<int, function_showDB> function_showDBDict = new Dictionary<int, function_showDB>();
	public static Dictionary<int, func_dynamic_openDB> func_dynamic_openDBDict = new Dictionary<int, func_dynamic_openDB>();
	public static Dictionary<int, FusionSystemDB> FusionSystemDBDict = new Dictionary<int, FusionSystemDB>();
	public static Dictionary<int, FusionTypeSystemDB> FusionTypeSystemDBDict = new Dictionary<int, FusionTypeSystemDB>();
	/// <summary>
	/// Keys here are matched exactly, character by character, so a key that arrives with
	/// surrounding whitespace, " x" against "x", misses. Inserting and looking up must normalize
	/// keys the same way on both sides.
	/// </summary>
	public static Dictionary<string, global_configDB> global_configDBDict = new Dictionary<string, global_configDB>();
	public static Dictionary<int, godBeastDB> godBeastDBDict = new Dictionary<int, godBeastDB>();
	public static Dictionary<int, godBeast_stageDB> godBeast_stageDBDict = new Dictionary<int, godBeast_stageDB>();
	public static Dictionary<int, godBeast_suitDB> godBeast_suitDBDict = new Dictionary<int, godBeast_suitDB>();
	public static Dictionary<int, godBeast_typeDB> godBeast_typeDBDict = new Dictionary<int, godBeast_typeDB>();
	public static Dictionary<int, godhood_consumeDB> godhood_consumeDBDict = new Dictionary<int, godhood_consumeDB>();
	public static Dictionary<int, GodPowerBaseAttrTypeDB> GodPowerBaseAttrTypeDBDict = new Dictionary<int, GodPowerBaseAttrTypeDB>();
	public static Dictionary<int, GodPowerBossDB> GodPowerBossDBDict = new Dictionary<int, GodPowerBossDB>();
	public static Dictionary<int, GodPowerEquipConfigDB> GodPowerEquipConfigDBDict = new Dictionary<int, GodPowerEquipConfigDB>();
	public static Dictionary<int, GodPowerEquipPublicDB> GodPowerEquipPublicDBDict = new Dictionary<int, GodPowerEquipPublicDB>();
	public static Dictionary<int, GodPowerEquipStrengthenDB> GodPowerEquipStrengthenDBDict = new Dictionary<int, GodPowerEquipStrengthenDB>();
	public static Dictionary<int, GodPowerEquipSuitDB> GodPowerEquipSuitDBDict = new Dictionary<int, GodPowerEquipSuitDB>();
	public static Dictionary<int, GodPowerShopDB> GodPowerShopDBDict = new Dictionary<int, GodPowerShopDB>();
	public static Dictionary<int, GodPowerSubSystemDB> GodPowerSubSystemDBDict = new Dictionary<int, GodPowerSubSystemDB>();
	public static Dictionary<int, GodPowerValueLevelDB> GodPowerValueLevelDBDict = new Dictionary<int, GodPowerValueLevelDB>();
	public static Dictionary<int, godSkill_appearanceDB> godSkill_appearanceDBDict = new Dictionary<int, godSkill_appearanceDB>();
	/// <summary>
	/// int.TryParse sets its result to 0 on failure. A lookup that uses that result without
	/// checking the returned bool searches for key 0, and finds a record if one was stored under 0.
	/// </summary>
	public static Dictionary<int, godWeapon_baseDB> godWeapon_baseDBDict = new Dictionary<int, godWeapon_baseDB>();
	public static Dictionary<int, godWeapon_gossipArrayDB> godWeapon_gossipArrayDBDict = new Dictionary<int, godWeapon_gossipArrayDB>();
	public static Dictionary<int, godWeapon_refineDB> godWeapon_refineDBDict = new Dictionary<int, godWeapon_refineDB>();
	public static Dictionary<int, godWeapon_refineSpiritDB> godWeapon_refineSpiritDBDict = new Dictionary<int, godWeapon_refineSpiritDB>();
	public static Dictionary<int, godWeapon_spiritSymbolDB> godWeapon_spiritSymbolDBDict = new Dictionary<int, godWeapon_spiritSymbolDB>();
	public static Dictionary<int, godWeapon_strengthenDB> godWeapon_strengthenDBDict = new Dictionary<int, godWeapon_strengthenDB>();
	public static Dictionary<int, GossipArrayDB> GossipArrayDBDict = new Dictionary<int, GossipArrayDB>();
	public static Dictionary<int, grab_flag_war_configDB> grab_flag_war_configDBDict = new Dictionary<int, grab_flag_war_configDB>();
	public static Dictionary<int, grab_flag_war_rank_awardDB> grab_flag_war_rank_awardDBDict = new Dictionary<int, grab_flag_war_rank_awardDB>();
	public static Dictionary<int, Group_configDB> Group_configDBDict = new Dictionary<int, Group_configDB>();
	public static Dictionary<int, group_copy_configDB> group_copy_configDBDict = new Dictionary<int, group_copy_configDB>();
	public static Dictionary<int, guide_configDB> guide_configDBDict = new Dictionary<int, guide_configDB>();
	public static Dictionary<int, guide_step_configDB> guide_step_configDBDict = new Dictionary<int, guide_step_configDB>();
	public static Dictionary<int, GuildActCfgDB> GuildActCfgDBDict = new Dictionary<int, GuildActCfgDB>();
	public static Dictionary<int, GuildDomainDailyExpDB> GuildDomainDailyExpDBDict = new Dictionary<int, GuildDomainDailyExpDB>();
	/// <summary>
	/// This table is keyed by string, although GuildDomainWarPublicCfgDBDict below uses int. An int
	/// id must be turned into text first: 12.ToString() gives "12", which matches, while a padded
	/// "012" does not.
	/// </summary>
	public static Dictionary<string, GuildDomainWarCfgDB> GuildDomainWarCfgDBDict = new Dictionary<string, GuildDomainWarCfgDB>();
	public static Dictionary<int, GuildDomainWarPublicCfgDB> GuildDomainWarPublicCfgDBDict = new Dictionary<int, GuildDomainWarPublicCfgDB>();
	public static Dictionary<int, GuildMartialClubDB> GuildMartialClubDBDict = new Dictionary<int, GuildMartialClubDB>();
	public static Dictionary<int, GuildMiscDB> GuildMiscDBDict = new Dictionary<int, GuildMiscDB>();
	public static Dictionary<int, guildPrivilegeDB> guildPrivilegeDBDict = new Dictionary<int, guildPrivilegeDB>();
	public static Dictionary<int, GuildRaisePigCopyDB> GuildRaisePigCopyDBDict = new Dictionary<int, GuildRaisePigCopyDB>();
	public static Dictionary<int, GuildRaisePigsLevelAwardDB> GuildRaisePigsLevelAwardDBDict = new Dictionary<int, GuildRaisePigsLevelAwardDB>();
	public static Dictionary<int, GuildRaisePigsPublicDB> GuildRaisePigsPublicDBDict = new Dictionary<int, GuildRaisePigsPublicDB>();
	public static Dictionary<int, GuildSecretPlaceCfgDB> GuildSecretPlaceCfgDBDict = new Dictionary<int, GuildSecretPlaceCfgDB>();
	public static Dictionary<int, GuildTitleDB> GuildTitleDBDict = new Dictionary<int, GuildTitleDB>();
	public static Dictionary<int, GuildVaultDB> GuildVaultDBDict = new Dictionary<int, GuildVaultDB>();
	public static Dictionary<int, GuildWelfareDB> GuildWelfareDBDict = new Dictionary<int, GuildWelfareDB>();
	public static Dictionary<int, GuildWineShopDB> GuildWineShopDBDict = new Dictionary<int, GuildWineShopDB>();
	public static Dictionary<int, GuildWingRoomDB> GuildWingRoomDBDict = new Dictionary<int, GuildWingRoomDB>();
	public static Dictionary<int, guild_assistDB> guild_assistDBDict = new Dictionary<int, guild_assistDB>();
	/// <summary>
	/// Field names here append Dict to the value type's name, as Guild_bossDB becomes
	/// Guild_bossDBDict. Keeping that pattern when a table is added keeps each field's name
	/// predictable from its record type.
	/// </summary>
	public static Dictionary<int, Guild_bossDB> Guild_bossDBDict = new Dictionary<int, Guild_bossDB>();
	public static Dictionary<int, guild_groupBuyDB> guild_groupBuyDBDict = new Dictionary<int, guild_groupBuyDB>();
	public static Dictionary<int, Guild_levelDB> Guild_levelDBDict = new Dictionary<int, Guild_levelDB>();
	public static Dictionary<int, guild_skillDB> guild_skillDBDict = new Dictionary<int, guild_skillDB>();
	public static Dictionary<int, Guild_upgradeDB> Guild_upgradeDBDict = new Dictionary<int, Guild_upgradeDB>();
	public static Dictionary<int, guild_war_awardDB> guild_war_awardDBDict = new Dictionary<int, guild_war_awardDB>();
	public static Dictionary<int, guild_wine_shop_refreshDB> guild_wine_shop_refreshDBDict = new Dictionary<int, guild_wine_shop_refreshDB>();
	public static Dictionary<int, handbook_seedeDB> handbook_seedeDBDict = new Dictionary<int, handbook_seedeDB>();
	public static Dictionary<int, headiconDB> headiconDBDict = new Dictionary<int, headiconDB>();
	public static Dictionary<int, HelpDB> HelpDBDict = new Dictionary<int, HelpDB>();
	public static Dictionary<int, helpSystemXSCfgDB> helpSystemXSCfgDBDict = new Dictionary<int, helpSystemXSCfgDB>();
	public static Dictionary<int, HeroCfgDB> HeroCfgDBDict = new Dictionary<int, HeroCfgDB>();
	public static Dictionary<int, HeroOfficialPositionDB> HeroOfficialPositionDBDict = new Dictionary<int, HeroOfficialPositionDB>();
	public static Dictionary<int, HeroRecruitRuleDB> HeroRecruitRuleDBDict = new Dictionary<int, HeroRecruitRuleDB>();
	public static Dictionary<int, HeroUpLevelDB> HeroUpLevelDBDict = new Dictionary<int, HeroUpLevelDB>();
	public static Dictionary<int, HeroUpStarDB> HeroUpStarDBDict = new Dictionary<int, HeroUpStarDB>();
	public static Dictionary<int, hiddenWeapon_baseDB> hiddenWeapon_baseDBDict = new Dictionary<int, hiddenWeapon_baseDB>();
	public static Dictionary<int, hiddenWeapon_publicDB> hiddenWeapon_publicDBDict = new Dictionary<int, hiddenWeapon_publicDB>();
	public static Dictionary<int, hiddenWeapon_superAttrDB> hiddenWeapon_superAttrDBDict = new Dictionary<int, hiddenWeapon_superAttrDB>();
	public static Dictionary<int, hjwq_make_configDB> hjwq_make_configDBDict = new Dictionary<int, hjwq_make_configDB>();
	/// <summary>
	/// Enumerating Values gives the stored objects without their keys. When both are needed,
	/// enumerate the table itself, whose items are KeyValuePair entries with Key and Value.
	/// </summary>
	public static Dictionary<int, housePet_baseDB> housePet_baseDBDict = new Dictionary<int, housePet_baseDB>();
	public static Dictionary<int, housePet_levelDB> housePet_levelDBDict = new Dictionary<int, housePet_levelDB>();
	public static Dictionary<int, housePet_refineDB> housePet_refineDBDict = new Dictionary<int, housePet_refineDB>();
	public static Dictionary<int, housePet_starDB> housePet_starDBDict = new Dictionary<int, housePet_starDB>();
	public static Dictionary<int, huodongzhouDB> huodongzhouDBDict = new Dictionary<int, huodongzhouDB>();
	public static Dictionary<int, itemdefDB> itemdefDBDict = new Dictionary<int, itemdefDB>();
	public static Dictionary<int, jinjie_fb_configDB> jinjie_fb_configDBDict = new Dictionary<int, jinjie_fb_configDB>();
	public static Dictionary<int, jobskilldefDB> jobskilldefDBDict = new Dictionary<int, jobskilldefDB>();
	public static Dictionary<int, jqfb_configDB> jqfb_configDBDict = new Dictionary<int, jqfb_configDB>();
	public static Dictionary<int, jumpmapDB> jumpmapDBDict = new Dictionary<int, jumpmapDB>();
	/// <summary>
	/// An int-keyed table holds at most one value per id, so Count equals the number of distinct
	/// keys. Writing three records under the same key with the indexer leaves Count at 1, holding
	/// only the last.
	/// </summary>
	public static Dictionary<int, jumpmapdataDB> jumpmapdataDBDict = new Dictionary<int, jumpmapdataDB>();
	public static Dictionary<int, jyfb_configDB> jyfb_configDBDict = new Dictionary<int, jyfb_configDB>();
	public static Dictionary<int, KillDevilCfgDB> KillDevilCfgDBDict = new Dictionary<int, KillDevilCfgDB>();
	public static Dictionary<int, kingkneelDB> kingkneelDBDict = new Dictionary<int, kingkneelDB>();
	public static Dictionary<int, kufuconfigDB> kufuconfigDBDict = new Dictionary<int, kufuconfigDB>();
	public static Dictionary<int, level_bag_slotDB> level_bag_slotDBDict = new Dictionary<int, level_bag_slotDB>();
	public static Dictionary<int, level_noticeDB> level_noticeDBDict = new Dictionary<int, level_noticeDB>();
	public static Dictionary<int, level_rewardDB> level_rewardDBDict = new Dictionary<int, level_rewardDB>();
	public static Dictionary<int, lieximoku_award_configDB> lieximoku_award_configDBDict = new Dictionary<int, lieximoku_award_configDB>();
	public static Dictionary<int, lieximoku_configDB> lieximoku_configDBDict = new Dictionary<int, lieximoku_configDB>();
	public static Dictionary<int, lightWeaponCfgDB> lightWeaponCfgDBDict = new Dictionary<int, lightWeaponCfgDB>();
	public static Dictionary<int, lightWeaponInscriptionDB> lightWeaponInscriptionDBDict = new Dictionary<int, lightWeaponInscriptionDB>();
	public static Dictionary<int, lightWeaponInscriptionSuitDB> lightWeaponInscriptionSuitDBDict = new Dictionary<int, lightWeaponInscriptionSuitDB>();
	public static Dictionary<int, lightWeaponLevelDB> lightWeaponLevelDBDict = new Dictionary<int, lightWeaponLevelDB>();
	public static Dictionary<int, lightWeaponPublicDB> lightWeaponPublicDBDict = new Dictionary<int, lightWeaponPublicDB>();
	public static Dictionary<int, lightWeaponSkillDB> lightWeaponSkillDBDict = new Dictionary<int, lightWeaponSkillDB>();
	public static Dictionary<int, lightWeaponStepDB> lightWeaponStepDBDict = new Dictionary<int, lightWeaponStepDB>();
	public static Dictionary<int, love_value_addDB> love_value_addDBDict = new Dictionary<int, love_value_addDB>();
	public static Dictionary<int, main_btn_configDB> main_btn_configDBDict = new Dictionary<int, main_btn_configDB>();
	public static Dictionary<int, mapconnectDB> mapconnectDBDict = new Dictionary<int, mapconnectDB>();
	public static Dictionary<int, MapHealDB> MapHealDBDict = new Dictionary<int, MapHealDB>();
	/// <summary>
	/// This table is keyed by string while MapHealDBDict just above and MapLightRingDBDict just
	/// below are keyed by int. A number used against those two must be converted to text before it
	/// can be looked up here, and passing an int to this table does not compile.
	/// </summary>
	public static Dictionary<string, mapinfoDB> mapinfoDBDict = new Dictionary<string, mapinfoDB>();
	public static Dictionary<int, MapLightRingDB> MapLightRingDBDict = new Dictionary<int, MapLightRingDB>();
	/// <summary>
	/// String keys are hashed over every character on each lookup, so lookup cost here grows with
	/// key length, unlike the fixed-cost hashing of the int tables.
	/// </summary>
	public static Dictionary<string, MapUnitySizeDB> MapUnitySizeDBDict = new Dictionary<string, MapUnitySizeDB>();
	/// <summary>
	/// String keys compare by content, not identity. Two separately built strings holding the same
	/// characters find the same entry, so a key assembled at runtime by concatenation matches one
	/// stored earlier with the same text.
	/// </summary>
	public static Dictionary<string, map_cdnDB> map_cdnDBDict = new Dictionary<string, map_cdnDB>();
	public static Dictionary<int, marriageDB> marriageDBDict = new Dictionary<int, marriageDB>();
	public static Dictionary<int, marriage_ring_attri_csv_jsonDB> marriage_ring_attri_csv_jsonDBDict = new Dictionary<int, marriage_ring_attri_csv_jsonDB>();
	public static Dictionary<int, meal_configDB> meal_configDBDict = new Dictionary<int, meal_configDB>();
	public static Dictionary<int, MeditationPublicCfgDB> MeditationPublicCfgDBDict = new Dictionary<int, MeditationPublicCfgDB>();
	public static Dictionary<int, model_colliderDB> model_colliderDBDict = new Dictionary<int, model_colliderDB>();
	public static Dictionary<int, ModulesNameConfigDB> ModulesNameConfigDBDict = new Dictionary<int, ModulesNameConfigDB>();
	public static Dictionary<int, mondefDB> mondefDBDict = new Dictionary<int, mondefDB>();
	/// <summary>
	/// mongenDBDict is keyed by string while mondefDBDict just above is keyed by int, so the two
	/// are looked up with different key types and an int key cannot be passed here unchanged.
	/// </summary>
	public static Dictionary<string, mongenDB> mongenDBDict = new Dictionary<string, mongenDB>();
	public static Dictionary<int, MonthAndWeekCardDB> MonthAndWeekCardDBDict = new Dictionary<int, MonthAndWeekCardDB>();
	public static Dictionary<int, mood_rank_awardDB> mood_rank_awardDBDict = new Dictionary<int, mood_rank_awardDB>();
	public static Dictionary<int, MountAdvancedCfgDB> MountAdvancedCfgDBDict = new Dictionary<int, MountAdvancedCfgDB>();
	public static Dictionary<int, MountBloodlineCfgDB> MountBloodlineCfgDBDict = new Dictionary<int, MountBloodlineCfgDB>();
	public static Dictionary<int, MountBossDB> MountBossDBDict = new Dictionary<int, MountBossDB>();
	public static Dictionary<int, mounting_yDB> mounting_yDBDict = new Dictionary<int, mounting_yDB>();
	public static Dictionary<int, MountLevelCfgDB> MountLevelCfgDBDict = new Dictionary<int, MountLevelCfgDB>();
	public static Dictionary<int, MountPublicCfgDB> MountPublicCfgDBDict = new Dictionary<int, MountPublicCfgDB>();
	public static Dictionary<int, MountSkillCfgDB> MountSkillCfgDBDict = new Dictionary<int, MountSkillCfgDB>();
	public static Dictionary<int, MountWashingMarrowCfgDB> MountWashingMarrowCfgDBDict = new Dictionary<int, MountWashingMarrowCfgDB>();
	public static Dictionary<int, name_libraryDB> name_libraryDBDict = new Dictionary<int, name_libraryDB>();
	public static Dictionary<int, npcdefDB> npcdefDBDict = new Dictionary<int, npcdefDB>();
	public static Dictionary<int, npcgenDB> npcgenDBDict = new Dictionary<int, npcgenDB>();
	public static Dictionary<int, npc_bjzg_funcDB> npc_bjzg_funcDBDict = new Dictionary<int, npc_bjzg_funcDB>();
	public static Dictionary<int, online_rewardDB> online_rewardDBDict = new Dictionary<int, online_rewardDB>();
	public static Dictionary<int, optional_skillDB> optional_skillDBDict = new Dictionary<int, optional_skillDB>();
	public static Dictionary<int, peakedness_fight_configDB> peakedness_fight_configDBDict = new Dictionary<int, peakedness_fight_configDB>();
	/// <summary>
	/// The table keeps no history. Overwriting an entry replaces the stored value for every later
	/// reader, and the earlier record is gone from the table.
	/// </summary>
	public static Dictionary<int, peakedness_fight_rank_awardDB> peakedness_fight_rank_awardDBDict = new Dictionary<int, peakedness_fight_rank_awardDB>();
	public static Dictionary<int, personal_shop_baseDB> personal_shop_baseDBDict = new Dictionary<int, personal_shop_baseDB>();
	public static Dictionary<int, personal_shop_itemDB> personal_shop_itemDBDict = new Dictionary<int, personal_shop_itemDB>();
	public static Dictionary<int, PetArenaAwardsDB> PetArenaAwardsDBDict = new Dictionary<int, PetArenaAwardsDB>();
	public static Dictionary<int, PetArenaDailyRankAwardsDB> PetArenaDailyRankAwardsDBDict = new Dictionary<int, PetArenaDailyRankAwardsDB>();
	public static Dictionary<int, PetPassBarrieMiscConfigDB> PetPassBarrieMiscConfigDBDict = new Dictionary<int, PetPassBarrieMiscConfigDB>();
	public static Dictionary<int, PetPassBarrierChapterConfigDB> PetPassBarrierChapterConfigDBDict = new Dictionary<int, PetPassBarrierChapterConfigDB>();
	public static Dictionary<int, PetPassBarrierConfigDB> PetPassBarrierConfigDBDict = new Dictionary<int, PetPassBarrierConfigDB>();
	public static Dictionary<int, PetPassBarrierTeamRuleDB> PetPassBarrierTeamRuleDBDict = new Dictionary<int, PetPassBarrierTeamRuleDB>();
	public static Dictionary<int, pet_baseDB> pet_baseDBDict = new Dictionary<int, pet_baseDB>();
	public static Dictionary<int, pet_embattleDB> pet_embattleDBDict = new Dictionary<int, pet_embattleDB>();
	public static Dictionary<int, pet_equip_evolutionDB> pet_equip_evolutionDBDict = new Dictionary<int, pet_equip_evolutionDB>();
	public static Dictionary<int, pet_equip_hole_act_cfgDB> pet_equip_hole_act_cfgDBDict = new Dictionary<int, pet_equip_hole_act_cfgDB>();
	public static Dictionary<int, pet_equip_infoDB> pet_equip_infoDBDict = new Dictionary<int, pet_equip_infoDB>();
	public static Dictionary<int, pet_equip_main_attrDB> pet_equip_main_attrDBDict = new Dictionary<int, pet_equip_main_attrDB>();
	public static Dictionary<int, pet_feedDB> pet_feedDBDict = new Dictionary<int, pet_feedDB>();
	public static Dictionary<int, pet_feed_unlockDB> pet_feed_unlockDBDict = new Dictionary<int, pet_feed_unlockDB>();
	public static Dictionary<int, pet_fetterDB> pet_fetterDBDict = new Dictionary<int, pet_fetterDB>();
	public static Dictionary<int, pet_formationDB> pet_formationDBDict = new Dictionary<int, pet_formationDB>();
	public static Dictionary<int, pet_levelDB> pet_levelDBDict = new Dictionary<int, pet_levelDB>();
	/// <summary>
	/// Count reports the number of entries, not the highest key. With keys 1, 2 and 50, Count is 3,
	/// so a for loop from 0 to Count - 1 through the indexer would throw on 0 and never reach 50.
	/// </summary>
	public static Dictionary<int, pet_raceDB> pet_raceDBDict = new Dictionary<int, pet_raceDB>();
	public static Dictionary<int, pet_scene_heightDB> pet_scene_heightDBDict = new Dictionary<int, pet_scene_heightDB>();
	public static Dictionary<int, pet_skillDB> pet_skillDBDict = new Dictionary<int, pet_skillDB>();
	public static Dictionary<int, plant_posDB> plant_posDBDict = new Dictionary<int, plant_posDB>();
	public static Dictionary<int, playerSystemSkillDB> playerSystemSkillDBDict = new Dictionary<int, playerSystemSkillDB>();
	public static Dictionary<int, playersystem_attri_csv_jsonDB> playersystem_attri_csv_jsonDBDict = new Dictionary<int, playersystem_attri_csv_jsonDB>();
	public static Dictionary<int, playersystem_lua_jsonDB> playersystem_lua_jsonDBDict = new Dictionary<int, playersystem_lua_jsonDB>();
	public static Dictionary<int, player_red_packetDB> player_red_packetDBDict = new Dictionary<int, player_red_packetDB>();
	public static Dictionary<int, player_sys_eqp_expDB> player_sys_eqp_expDBDict = new Dictionary<int, player_sys_eqp_expDB>();
	public static Dictionary<int, player_sys_eqp_strengthenDB> player_sys_eqp_strengthenDBDict = new Dictionary<int, player_sys_eqp_strengthenDB>();
	public static Dictionary<int, player_sys_eqp_suitDB> player_sys_eqp_suitDBDict = new Dictionary<int, player_sys_eqp_suitDB>();
	/// <summary>
	/// Because string keys are ordinal, culture never affects matching. "I" and "i" differ here
	/// under every culture setting, and no locale change alters which entry a key finds.
	/// </summary>
	public static Dictionary<string, plugin_posDB> plugin_posDBDict = new Dictionary<string, plugin_posDB>();
	public static Dictionary<int, powerbossDB> powerbossDBDict = new Dictionary<int, powerbossDB>();
	public static Dictionary<int, preload_audioDB> preload_audioDBDict = new Dictionary<int, preload_audioDB>();
	public static Dictionary<int, private_notificationDB> private_notificationDBDict = new Dictionary<int, private_notificationDB>();
	public static Dictionary<int, protectCyHeroCfgDB> protectCyHeroCfgDBDict = new Dictionary<int, protectCyHeroCfgDB>();
	public static Dictionary<int, QiTianLeDB> QiTianLeDBDict = new Dictionary<int, QiTianLeDB>();
	public static Dictionary<int, QiTianLeProgressAwardsDB> QiTianLeProgressAwardsDBDict = new Dictionary<int, QiTianLeProgressAwardsDB>();
	public static Dictionary<int, QiTianLePublicDB> QiTianLePublicDBDict = new Dictionary<int, QiTianLePublicDB>();
	public static Dictionary<int, question_databaseDB> question_databaseDBDict = new Dictionary<int, question_databaseDB>();
	public static Dictionary<int, question_sunday_awardDB> question_sunday_awardDBDict = new Dictionary<int, question_sunday_awardDB>();
	public static Dictionary<int, RaiseDragonsCultureDB> RaiseDragonsCultureDBDict = new Dictionary<int, RaiseDragonsCultureDB>();
	public static Dictionary<int, RaiseDragonsOverviewDB> RaiseDragonsOverviewDBDict = new Dictionary<int, RaiseDragonsOverviewDB>();
	public static Dictionary<int, RaiseDragonsUpGradeDB> RaiseDragonsUpGradeDBDict = new Dictionary<int, RaiseDragonsUpGradeDB>();
	public static Dictionary<int, RaiseDragonsUpLevelDB> RaiseDragonsUpLevelDBDict = new Dictionary<int, RaiseDragonsUpLevelDB>();
	public static Dictionary<int, RaiseDragonsWashDB> RaiseDragonsWashDBDict = new Dictionary<int, RaiseDragonsWashDB>();
	public static Dictionary<int, ranking_baseDB> ranking_baseDBDict = new Dictionary<int, ranking_baseDB>();
	public static Dictionary<int, realmDB> realmDBDict = new Dictionary<int, realmDB>();
	public static Dictionary<int, RechargeGradeDB> RechargeGradeDBDict = new Dictionary<int, RechargeGradeDB>();
	public static Dictionary<int, red_packetDB> red_packetDBDict = new Dictionary<int, red_packetDB>();
	/// <summary>
	/// A value read out of a table stays with the caller after the entry is removed. Remove drops
	/// only the table's own reference, and a caller already holding the value keeps it.
	/// </summary>
	public static Dictionary<int, refineSpirit_publicDB> refineSpirit_publicDBDict = new Dictionary<int, refineSpirit_publicDB>();
	public static Dictionary<int, regressCumulativeRechargeCfgDB> regressCumulativeRechargeCfgDBDict = new Dictionary<int, regressCumulativeRechargeCfgDB>();
	public static Dictionary<int, regressDailyLoginCfgDB> regressDailyLoginCfgDBDict = new Dictionary<int, regressDailyLoginCfgDB>();
	public static Dictionary<int, regressDailyRechargeCfgDB> regressDailyRechargeCfgDBDict = new Dictionary<int, regressDailyRechargeCfgDB>();
	public static Dictionary<int, regressRewardBaseCfgDB> regressRewardBaseCfgDBDict = new Dictionary<int, regressRewardBaseCfgDB>();
	public static Dictionary<int, resource_recoverDB> resource_recoverDBDict = new Dictionary<int, resource_recoverDB>();
	public static Dictionary<int, sauna_boatDB> sauna_boatDBDict = new Dictionary<int, sauna_boatDB>();
	public static Dictionary<int, sauna_miscDB> sauna_miscDBDict = new Dictionary<int, sauna_miscDB>();
	public static Dictionary<int, SecretBossDB> SecretBossDBDict = new Dictionary<int, SecretBossDB>();
	public static Dictionary<int, SelfCommonBossCfgDB> SelfCommonBossCfgDBDict = new Dictionary<int, SelfCommonBossCfgDB>();
	public static Dictionary<int, server_hornDB> server_hornDBDict = new Dictionary<int, server_hornDB>();
	public static Dictionary<int, seven_days_rewardDB> seven_days_rewardDBDict = new Dictionary<int, seven_days_rewardDB>();
	/// <summary>
	/// shopDBDict and shop_itemDBDict just below are independent tables, and nothing ties a key in
	/// one to a key in the other. Code relating the two must look each up separately and handle a
	/// miss in either.
	/// </summary>
	public static Dictionary<int, shopDB> shopDBDict = new Dictionary<int, shopDB>();
	public static Dictionary<int, shop_itemDB> shop_itemDBDict = new Dictionary<int, shop_itemDB>();
	public static Dictionary<int, skilldefDB> skilldefDBDict = new Dictionary<int, skilldefDB>();
	public static Dictionary<int, skilldef_descDB> skilldef_descDBDict = new Dictionary<int, skilldef_descDB>();
	public static Dictionary<int, skill_fly_pictureDB> skill_fly_pictureDBDict = new Dictionary<int, skill_fly_pictureDB>();
	public static Dictionary<int, slave_awakeDB> slave_awakeDBDict = new Dictionary<int, slave_awakeDB>();
	public static Dictionary<int, slave_publicDB> slave_publicDBDict = new Dictionary<int, slave_publicDB>();
	public static Dictionary<int, special_noticeDB> special_noticeDBDict = new Dictionary<int, special_noticeDB>();
	public static Dictionary<int, SpiritSymbolDB> SpiritSymbolDBDict = new Dictionary<int, SpiritSymbolDB>();
	public static Dictionary<int, spirit_equip_purify_consumeDB> spirit_equip_purify_consumeDBDict = new Dictionary<int, spirit_equip_purify_consumeDB>();
	public static Dictionary<int, spirit_petDB> spirit_petDBDict = new Dictionary<int, spirit_petDB>();
	public static Dictionary<int, StarPulseDB> StarPulseDBDict = new Dictionary<int, StarPulseDB>();
	public static Dictionary<int, StarPulseAllAchieveDB> StarPulseAllAchieveDBDict = new Dictionary<int, StarPulseAllAchieveDB>();
	public static Dictionary<int, storyConfigDB> storyConfigDBDict = new Dictionary<int, storyConfigDB>();
	public static Dictionary<int, storyline_debris_taskDB> storyline_debris_taskDBDict = new Dictionary<int, storyline_debris_taskDB>();
	public static Dictionary<int, story_copy_configDB> story_copy_configDBDict = new Dictionary<int, story_copy_configDB>();
	public static Dictionary<int, StrongerButtonOrderOfPushDB> StrongerButtonOrderOfPushDBDict = new Dictionary<int, StrongerButtonOrderOfPushDB>();
	public static Dictionary<int, SummonDB> SummonDBDict = new Dictionary<int, SummonDB>();
	/// <summary>
	/// Changing a table's key type from int to string, or back, changes the signature of every Add,
	/// indexer and TryGetValue call against it. Callers then fail to compile rather than misbehave
	/// silently.
	/// </summary>
	public static Dictionary<int, supreme_bossDB> supreme_bossDBDict = new Dictionary<int, supreme_bossDB>();
	public static Dictionary<int, system_openDB> system_openDBDict = new Dictionary<int, system_openDB>();
	public static Dictionary<int, task150defDB> task150defDBDict = new Dictionary<int, task150defDB>();
	public static Dictionary<int, task150RewardDB> task150RewardDBDict = new Dictionary<int, task150RewardDB>();
	public static Dictionary<int, taskborderdefDB> taskborderdefDBDict = new Dictionary<int, taskborderdefDB>();
	public static Dictionary<int, taskbranchdefDB> taskbranchdefDBDict = new Dictionary<int, taskbranchdefDB>();
	public static Dictionary<int, taskctjqdefDB> taskctjqdefDBDict = new Dictionary<int, taskctjqdefDB>();
	public static Dictionary<int, taskDailyDefDB> taskDailyDefDBDict = new Dictionary<int, taskDailyDefDB>();
	public static Dictionary<int, taskdefDB> taskdefDBDict = new Dictionary<int, taskdefDB>();
	public static Dictionary<int, taskenemyCydefDB> taskenemyCydefDBDict = new Dictionary<int, taskenemyCydefDB>();
	/// <summary>
	/// Key collisions cannot occur across tables: key 1 in taskfhlydefDBDict and key 1 in
	/// taskGuarddefDBDict are unrelated entries, so ids need only be unique within one table.
	/// </summary>
	public static Dictionary<int, taskfhlydefDB> taskfhlydefDBDict = new Dictionary<int, taskfhlydefDB>();
	public static Dictionary<int, taskGuarddefDB> taskGuarddefDBDict = new Dictionary<int, taskGuarddefDB>();
	public static Dictionary<int, taskguilddefDB> taskguilddefDBDict = new Dictionary<int, taskguilddefDB>();
	public static Dictionary<int, tasknormalCydefDB> tasknormalCydefDBDict = new Dictionary<int, tasknormalCydefDB>();
	public static Dictionary<int, taskpublicdefDB> taskpublicdefDBDict = new Dictionary<int, taskpublicdefDB>();
	public static Dictionary<int, taskqdtfdefDB> taskqdtfdefDBDict = new Dictionary<int, taskqdtfdefDB>();
	public static Dictionary<int, taskqyzzdefDB> taskqyzzdefDBDict = new Dictionary<int, taskqyzzdefDB>();
	public static Dictionary<int, taskrateDB> taskrateDBDict = new Dictionary<int, taskrateDB>();
	public static Dictionary<int, taskrewarddefDB> taskrewarddefDBDict = new Dictionary<int, taskrewarddefDB>();
	public static Dictionary<int, taskrewardrateDB> taskrewardrateDBDict = new Dictionary<int, taskrewardrateDB>();
	public static Dictionary<int, taskringrewardDB> taskringrewardDBDict = new Dictionary<int, taskringrewardDB>();
	public static Dictionary<int, taskRunBusinessDB> taskRunBusinessDBDict = new Dictionary<int, taskRunBusinessDB>();
	public static Dictionary<int, taskRunBusinessExtraAwardDB> taskRunBusinessExtraAwardDBDict = new Dictionary<int, taskRunBusinessExtraAwardDB>();
	public static Dictionary<int, taskRunBusinessRateDB> taskRunBusinessRateDBDict = new Dictionary<int, taskRunBusinessRateDB>();
	public static Dictionary<int, task_directDB> task_directDBDict = new Dictionary<int, task_directDB>();
	public static Dictionary<int, task_EscortCarDB> task_EscortCarDBDict = new Dictionary<int, task_EscortCarDB>();
	public static Dictionary<int, task_gcldDB> task_gcldDBDict = new Dictionary<int, task_gcldDB>();
	/// <summary>
	/// Unlike task_gcldDBDict just above, which uses int keys, this table is keyed by string. A
	/// value used with one cannot be passed to the other without converting it.
	/// </summary>
	public static Dictionary<string, task_gcld_monDB> task_gcld_monDBDict = new Dictionary<string, task_gcld_monDB>();
	public static Dictionary<int, task_GuildRaisePigDB> task_GuildRaisePigDBDict = new Dictionary<int, task_GuildRaisePigDB>();
	public static Dictionary<int, tehui_libaoDB> tehui_libaoDBDict = new Dictionary<int, tehui_libaoDB>();
	public static Dictionary<int, Tips_PanelDB> Tips_PanelDBDict = new Dictionary<int, Tips_PanelDB>();
	public static Dictionary<int, titleDB> titleDBDict = new Dictionary<int, titleDB>();
	public static Dictionary<int, TitleRewardDB> TitleRewardDBDict = new Dictionary<int, TitleRewardDB>();
	public static Dictionary<int, TreasureHuntPublicDB> TreasureHuntPublicDBDict = new Dictionary<int, TreasureHuntPublicDB>();
	public static Dictionary<int, TreasureWareCfgDB> TreasureWareCfgDBDict = new Dictionary<int, TreasureWareCfgDB>();
	public static Dictionary<int, TreasureWareFusionDB> TreasureWareFusionDBDict = new Dictionary<int, TreasureWareFusionDB>();
	public static Dictionary<int, TreasureWareLevelDB> TreasureWareLevelDBDict = new Dictionary<int, TreasureWareLevelDB>();
	public static Dictionary<int, TreasureWareSpiritDB> TreasureWareSpiritDBDict = new Dictionary<int, TreasureWareSpiritDB>();
	public static Dictionary<int, TreasureWareStarDB> TreasureWareStarDBDict = new Dictionary<int, TreasureWareStarDB>();
	public static Dictionary<int, TreasureWareSuitDB> TreasureWareSuitDBDict = new Dictionary<int, TreasureWareSuitDB>();
	/// <summary>
	/// The static fields are reached through the class itself, as JsonDB.UIWindowPreloadDBDict,
	/// with no JsonDB instance. Creating JsonDB objects does not create new tables, since static
	/// fields exist once per class rather than once per object.
	/// </summary>
	public static Dictionary<int, UIWindowPreloadDB> UIWindowPreloadDBDict = new Dictionary<int, UIWindowPreloadDB>();
	public static Dictionary<int, ui_model_settingDB> ui_model_settingDBDict = new Dictionary<int, ui_model_settingDB>();
	public static Dictionary<int, UpLevelTurntableDB> UpLevelTurntableDBDict = new Dictionary<int, UpLevelTurntableDB>();
	public static Dictionary<int, vipfuncDB> vipfuncDBDict = new Dictionary<int, vipfuncDB>();
	public static Dictionary<int, vipuiDB> vipuiDBDict = new Dictionary<int, vipuiDB>();
	public static Dictionary<int, WarAdvanceGiveALikeDB> WarAdvanceGiveALikeDBDict = new Dictionary<int, WarAdvanceGiveALikeDB>();
	public static Dictionary<int, washSpiritDB> washSpiritDBDict = new Dictionary<int, washSpiritDB>();
	public static Dictionary<int, wedding_bookDB> wedding_bookDBDict = new Dictionary<int, wedding_bookDB>();
	public static Dictionary<int, wedding_partyDB> wedding_partyDBDict = new Dictionary<int, wedding_partyDB>();
	public static Dictionary<int, week_sign_inDB> week_sign_inDBDict = new Dictionary<int, week_sign_inDB>();
	public static Dictionary<int, WingDB> WingDBDict = new Dictionary<int, WingDB>();
	/// <summary>
	/// Only exact keys match: a key "abc" is found by "abc" alone, never by "ab" or "ABC". Prefix
	/// or partial searches have to scan Keys, one comparison per entry.
	/// </summary>
	public static Dictionary<string, words_configDB> words_configDBDict = new Dictionary<string, words_configDB>();
	public static Dictionary<int, WorldBossDB> WorldBossDBDict = new Dictionary<int, WorldBossDB>();
	public static Dictionary<int, worldmapDB> worldmapDBDict = new Dictionary<int, worldmapDB>();
	public static Dictionary<int, xluasysDB> xluasysDBDict = new Dictionary<int, xluasysDB>();
	public static Dictionary<int, zdfb_configDB> zdfb_configDBDict = new Dictionary<int, zdfb_configDB>();
	/// <summary>
	/// This table maps strings to ints, so on a miss TryGetValue returns false with its out value
	/// set to 0. A caller that ignores the bool cannot tell a missing key from a key stored with 0,
	/// and the indexer throws KeyNotFoundException instead.
	/// </summary>
	public static Dictionary<string, int> newJsonKeys = new Dictionary<string, int>();
	/// <summary>
	/// This field's type is constructed with its parameterless constructor as the last step of
	/// static field initialization, after every table above exists. An exception thrown there would
	/// surface as TypeInitializationException on the first use of JsonDB's static fields, and on
	/// every later use as well.
	/// </summary>
	public static ClientConfigDBDictSerializableDictionary newJson = new ClientConfigDBDictSerializableDictionary();

}
