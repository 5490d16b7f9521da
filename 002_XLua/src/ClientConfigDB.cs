/*
 * Stores client configuration tables in one Unity ScriptableObject asset, with one serialized list
 * for each record type. Loose records are sorted into those lists by type name. A caller passes
 * AddToList the record's type name as a string and the record itself as object; the switch finds
 * the case whose string equals that name, casts the object to the list's element type and appends
 * it. Lists only grow by appending, so the order of calls becomes the stored row order, and a
 * record added twice appears twice. A name with no case is logged and dropped, and no list
 * changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class derives from ScriptableObject, so Unity saves each instance as an asset and serializes
/// its public fields by name. Renaming any list field below makes existing assets lose that list's
/// stored rows, unless the old name is mapped with FormerlySerializedAs.
/// </summary>
[Serializable]
public class ClientConfigDB : ScriptableObject
{

    /// <summary>
    /// The initializer gives every list an empty instance on a fresh object, so AddToList can call
    /// Add without a null check. When an existing asset loads, Unity overwrites these fields with
    /// the stored rows, and a list saved empty comes back as an empty list, not null.
    /// </summary>
    public List<achievementDBPair> achievementDBPairList = new List<achievementDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// Unity serializes these fields and shows them in the Inspector in declaration order.
    /// Reordering the declarations only moves them in the Inspector, because stored data and
    /// AddToList both find a list by its name, not its position.
    /// </summary>
    public List<achievement_attrDBPair> achievement_attrDBPairList = new List<achievement_attrDBPair>();//name字段可能是重复的 ，通过for循环
    public List<achieve_amuletDBPair> achieve_amuletDBPairList = new List<achieve_amuletDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// This list is reached only through the exact string "ActivitywindowDBPair".
    /// "activitywindowDBPair" differs by one capital letter and matches no case, so rows passed
    /// under it are logged and dropped.
    /// </summary>
    public List<ActivitywindowDBPair> ActivitywindowDBPairList = new List<ActivitywindowDBPair>();//name字段可能是重复的 ，通过for循环
    public List<activity_name_configDBPair> activity_name_configDBPairList = new List<activity_name_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Activity_rewardDBPair> Activity_rewardDBPairList = new List<Activity_rewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<afwindow_panelDBPair> afwindow_panelDBPairList = new List<afwindow_panelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<agreementURLDBPair> agreementURLDBPairList = new List<agreementURLDBPair>();//name字段可能是重复的 ，通过for循环
    public List<AnchorGiftDBPair> AnchorGiftDBPairList = new List<AnchorGiftDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// A List&lt;T&gt; field serializes each element as T. If an element were a subclass of T,
    /// Unity would store only the fields that T declares unless SerializeReference were used, so
    /// rows appended here keep only their T-level data in the saved asset.
    /// </summary>
    public List<ani_dicDBPair> ani_dicDBPairList = new List<ani_dicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<answer_configDBPair> answer_configDBPairList = new List<answer_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<auction_tag_defDBPair> auction_tag_defDBPairList = new List<auction_tag_defDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// AutoFusionDBPair starts with a capital letter and auto_push_functionDBPair on the next line
    /// does not. Nothing normalises the name before the switch, so each caller must use the casing
    /// the type itself has.
    /// </summary>
    public List<AutoFusionDBPair> AutoFusionDBPairList = new List<AutoFusionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<auto_push_functionDBPair> auto_push_functionDBPairList = new List<auto_push_functionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<awakenDBPair> awakenDBPairList = new List<awakenDBPair>();//name字段可能是重复的 ，通过for循环
    public List<bag_slotDBPair> bag_slotDBPairList = new List<bag_slotDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// BeautyDBPair, Beauty_FateDBPair and Beauty_UpGradeDBPair each have their own list. A row is
    /// placed only by the name passed with it, never by inspecting the row's content.
    /// </summary>
    public List<BeautyDBPair> BeautyDBPairList = new List<BeautyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Beauty_FateDBPair> Beauty_FateDBPairList = new List<Beauty_FateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Beauty_UpGradeDBPair> Beauty_UpGradeDBPairList = new List<Beauty_UpGradeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BecomeStrongInfoSubclassDBPair> BecomeStrongInfoSubclassDBPairList = new List<BecomeStrongInfoSubclassDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BecomeStrongTotalDBPair> BecomeStrongTotalDBPairList = new List<BecomeStrongTotalDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BecomeStrong_infoDBPair> BecomeStrong_infoDBPairList = new List<BecomeStrong_infoDBPair>();//name字段可能是重复的 ，通过for循环
    public List<bigdealDBPair> bigdealDBPairList = new List<bigdealDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// The ElreFen lists sit between bigdeal and BorderBoss rather than in alphabetical order.
    /// Unity matches stored data by field name, so moving these declarations keeps existing assets
    /// intact, while renaming them does not.
    /// </summary>
    public List<ElreFenGiftDBPair> ElreFenGiftDBPairList = new List<ElreFenGiftDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ElreFenLogInAwardsDBPair> ElreFenLogInAwardsDBPairList = new List<ElreFenLogInAwardsDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ElreFenShopDBPair> ElreFenShopDBPairList = new List<ElreFenShopDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ElreFenShopGoodsDBPair> ElreFenShopGoodsDBPairList = new List<ElreFenShopGoodsDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BorderBossDBPair> BorderBossDBPairList = new List<BorderBossDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BossTargetPrivilegeDBPair> BossTargetPrivilegeDBPairList = new List<BossTargetPrivilegeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BossTargetTaskDBPair> BossTargetTaskDBPairList = new List<BossTargetTaskDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BossTargetTaskPanelDBPair> BossTargetTaskPanelDBPairList = new List<BossTargetTaskPanelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<BossTargetTreasureDBPair> BossTargetTreasureDBPairList = new List<BossTargetTreasureDBPair>();//name字段可能是重复的 ，通过for循环
    public List<bosswindowDBPair> bosswindowDBPairList = new List<bosswindowDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// buffdef_descDBPair, bufftriggerDBPair and the buff_ lists that follow are distinct types
    /// with distinct lists. The switch compares whole strings, so a shared prefix never routes rows
    /// from one of them into another.
    /// </summary>
    public List<buffdef_descDBPair> buffdef_descDBPairList = new List<buffdef_descDBPair>();//name字段可能是重复的 ，通过for循环
    public List<bufftriggerDBPair> bufftriggerDBPairList = new List<bufftriggerDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buff_msgDBPair> buff_msgDBPairList = new List<buff_msgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buff_tlakDBPair> buff_tlakDBPairList = new List<buff_tlakDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buff_ui_effectDBPair> buff_ui_effectDBPairList = new List<buff_ui_effectDBPair>();//name字段可能是重复的 ，通过for循环
    public List<bulletinDBPair> bulletinDBPairList = new List<bulletinDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buy_achieve_pointDBPair> buy_achieve_pointDBPairList = new List<buy_achieve_pointDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buy_bag_slotDBPair> buy_bag_slotDBPairList = new List<buy_bag_slotDBPair>();//name字段可能是重复的 ，通过for循环
    public List<buy_depot_slotDBPair> buy_depot_slotDBPairList = new List<buy_depot_slotDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// When Unity loads this ScriptableObject it deserializes all of these fields together. Every
    /// table takes up memory as soon as the asset is loaded, even one whose rows are never read.
    /// </summary>
    public List<camera_configDBPair> camera_configDBPairList = new List<camera_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<camera_shake_eff_configDBPair> camera_shake_eff_configDBPairList = new List<camera_shake_eff_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<CampWarPublicCfgDBPair> CampWarPublicCfgDBPairList = new List<CampWarPublicCfgDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// Appending does not check for duplicates, by reference or by any key. For example, calling
    /// AddToList with "card_baseDBPair" for rows a, b, a leaves card_baseDBPairList as [a, b, a]
    /// with Count 3, and a for loop over it visits a twice.
    /// </summary>
    public List<card_baseDBPair> card_baseDBPairList = new List<card_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<card_configDBPair> card_configDBPairList = new List<card_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<card_fateDBPair> card_fateDBPairList = new List<card_fateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<card_itemDBPair> card_itemDBPairList = new List<card_itemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<card_jhTrainDBPair> card_jhTrainDBPairList = new List<card_jhTrainDBPair>();//name字段可能是重复的 ，通过for循环
    public List<changejobDBPair> changejobDBPairList = new List<changejobDBPair>();//name字段可能是重复的 ，通过for循环
    public List<character_attributeDBPair> character_attributeDBPairList = new List<character_attributeDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// When an element type is a class, Add stores the reference that was passed in. Changing that
    /// row object after AddToList therefore also changes what this list holds.
    /// </summary>
    public List<chart_infoDBPair> chart_infoDBPairList = new List<chart_infoDBPair>();//name字段可能是重复的 ，通过for循环
    public List<checkpoints_copyDBPair> checkpoints_copyDBPairList = new List<checkpoints_copyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<clfb_configDBPair> clfb_configDBPairList = new List<clfb_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<client_configDBPair> client_configDBPairList = new List<client_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<client_map_loadDBPair> client_map_loadDBPairList = new List<client_map_loadDBPair>();//name字段可能是重复的 ，通过for循环
    public List<client_redPoint_configDBPair> client_redPoint_configDBPairList = new List<client_redPoint_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<collect_fairyismDBPair> collect_fairyismDBPairList = new List<collect_fairyismDBPair>();//name字段可能是重复的 ，通过for循环
    public List<common_front_award_showDBPair> common_front_award_showDBPairList = new List<common_front_award_showDBPair>();//name字段可能是重复的 ，通过for循环
    public List<copy_common_configDBPair> copy_common_configDBPairList = new List<copy_common_configDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// A list may stay empty. Nothing here requires any table to receive rows, so code reading
    /// country_baseDBPairList or any other list must handle Count 0.
    /// </summary>
    public List<CountryMapDBPair> CountryMapDBPairList = new List<CountryMapDBPair>();//name字段可能是重复的 ，通过for循环
    public List<CountryNPCDBPair> CountryNPCDBPairList = new List<CountryNPCDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_baseDBPair> country_baseDBPairList = new List<country_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_donateDBPair> country_donateDBPairList = new List<country_donateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_miscDBPair> country_miscDBPairList = new List<country_miscDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_officeDBPair> country_officeDBPairList = new List<country_officeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_techLevelDBPair> country_techLevelDBPairList = new List<country_techLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<country_techSkillDBPair> country_techSkillDBPairList = new List<country_techSkillDBPair>();//name字段可能是重复的 ，通过for循环
    public List<cross_fightwar_awardDBPair> cross_fightwar_awardDBPairList = new List<cross_fightwar_awardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<cross_fightwar_king_panelDBPair> cross_fightwar_king_panelDBPairList = new List<cross_fightwar_king_panelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<cross_play_guardDBPair> cross_play_guardDBPairList = new List<cross_play_guardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ctjqRewarddefDBPair> ctjqRewarddefDBPairList = new List<ctjqRewarddefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<danmuDBPair> danmuDBPairList = new List<danmuDBPair>();//name字段可能是重复的 ，通过for循环
    public List<danmu_random_textDBPair> danmu_random_textDBPairList = new List<danmu_random_textDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DeadHelpSysDBPair> DeadHelpSysDBPairList = new List<DeadHelpSysDBPair>();//name字段可能是重复的 ，通过for循环
    public List<death_reliveDBPair> death_reliveDBPairList = new List<death_reliveDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DecomposeDBPair> DecomposeDBPairList = new List<DecomposeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<depot_slotDBPair> depot_slotDBPairList = new List<depot_slotDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DiamondTreasureHuntDBPair> DiamondTreasureHuntDBPairList = new List<DiamondTreasureHuntDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DiGongGuaJiCfgDBPair> DiGongGuaJiCfgDBPairList = new List<DiGongGuaJiCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DragonBallCfgDBPair> DragonBallCfgDBPairList = new List<DragonBallCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DragonHoleCfgDBPair> DragonHoleCfgDBPairList = new List<DragonHoleCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<DragonPulseCfgDBPair> DragonPulseCfgDBPairList = new List<DragonPulseCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<dynamic_blocksDBPair> dynamic_blocksDBPairList = new List<dynamic_blocksDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// Adding a new table takes two edits: a List field here, and a case in AddToList whose string
    /// is the identical type name. A field without a case can never be filled through AddToList,
    /// and a case whose list field does not exist will not compile.
    /// </summary>
    public List<EquipCapeCultureDBPair> EquipCapeCultureDBPairList = new List<EquipCapeCultureDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipCapeUpLevelDBPair> EquipCapeUpLevelDBPairList = new List<EquipCapeUpLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipCapeWashDBPair> EquipCapeWashDBPairList = new List<EquipCapeWashDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipFusionDBPair> EquipFusionDBPairList = new List<EquipFusionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipHardenDBPair> EquipHardenDBPairList = new List<EquipHardenDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipHardenSuitDBPair> EquipHardenSuitDBPairList = new List<EquipHardenSuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipHardenSuitBaseAttrDBPair> EquipHardenSuitBaseAttrDBPairList = new List<EquipHardenSuitBaseAttrDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipImproveDBPair> EquipImproveDBPairList = new List<EquipImproveDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipPublicDBPair> EquipPublicDBPairList = new List<EquipPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipQualitySuitDBPair> EquipQualitySuitDBPairList = new List<EquipQualitySuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipSignatureDBPair> EquipSignatureDBPairList = new List<EquipSignatureDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipSignatureSuitDBPair> EquipSignatureSuitDBPairList = new List<EquipSignatureSuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipTreasureHuntDBPair> EquipTreasureHuntDBPairList = new List<EquipTreasureHuntDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipUpgradeDBPair> EquipUpgradeDBPairList = new List<EquipUpgradeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EquipUpLevelDBPair> EquipUpLevelDBPairList = new List<EquipUpLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EscortCarCfgDBPair> EscortCarCfgDBPairList = new List<EscortCarCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EscortItemPublicDBPair> EscortItemPublicDBPairList = new List<EscortItemPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EscortPrincessPublicDBPair> EscortPrincessPublicDBPairList = new List<EscortPrincessPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<EscortPrincessRankAwardsDBPair> EscortPrincessRankAwardsDBPairList = new List<EscortPrincessRankAwardsDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// fashionsystem_attri_csv_jsonDBPair uses its full name as both the field prefix and the case
    /// string. The switch compares the whole text, so a name missing any segment, such as "_csv",
    /// finds no list.
    /// </summary>
    public List<fashionpartDBPair> fashionpartDBPairList = new List<fashionpartDBPair>();//name字段可能是重复的 ，通过for循环
    public List<fashionsuitDBPair> fashionsuitDBPairList = new List<fashionsuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<fashionsystemDBPair> fashionsystemDBPairList = new List<fashionsystemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<fashionsystem_attri_csv_jsonDBPair> fashionsystem_attri_csv_jsonDBPairList = new List<fashionsystem_attri_csv_jsonDBPair>();//name字段可能是重复的 ，通过for循环
    public List<fbleftdisplyDBPair> fbleftdisplyDBPairList = new List<fbleftdisplyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<fb_find_wayDBPair> fb_find_wayDBPairList = new List<fb_find_wayDBPair>();//name字段可能是重复的 ，通过for循环
    public List<flower_systemDBPair> flower_systemDBPairList = new List<flower_systemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<FlyingShoesDBPair> FlyingShoesDBPairList = new List<FlyingShoesDBPair>();//name字段可能是重复的 ，通过for循环
    public List<flyUpRoad_confDBPair> flyUpRoad_confDBPairList = new List<flyUpRoad_confDBPair>();//name字段可能是重复的 ，通过for循环
    public List<flyUpRoad_TaskDespDBPair> flyUpRoad_TaskDespDBPairList = new List<flyUpRoad_TaskDespDBPair>();//name字段可能是重复的 ，通过for循环
    public List<free_vip_gradeDBPair> free_vip_gradeDBPairList = new List<free_vip_gradeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<function_showDBPair> function_showDBPairList = new List<function_showDBPair>();//name字段可能是重复的 ，通过for循环
    public List<func_dynamic_openDBPair> func_dynamic_openDBPairList = new List<func_dynamic_openDBPair>();//name字段可能是重复的 ，通过for循环
    public List<FusionSystemDBPair> FusionSystemDBPairList = new List<FusionSystemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<FusionTypeSystemDBPair> FusionTypeSystemDBPairList = new List<FusionTypeSystemDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// A loaded ScriptableObject asset is one shared instance, so rows appended at runtime are
    /// visible to every holder of a reference to it. In a built player those changes stay in memory
    /// and are not written back to the asset file.
    /// </summary>
    public List<global_configDBPair> global_configDBPairList = new List<global_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godBeastDBPair> godBeastDBPairList = new List<godBeastDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godBeast_stageDBPair> godBeast_stageDBPairList = new List<godBeast_stageDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godBeast_suitDBPair> godBeast_suitDBPairList = new List<godBeast_suitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godBeast_typeDBPair> godBeast_typeDBPairList = new List<godBeast_typeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godhood_consumeDBPair> godhood_consumeDBPairList = new List<godhood_consumeDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// The GodPower lists are matched independently of one another. AddToList never reads a row's
    /// fields, so a GodPowerEquipConfigDBPair row reaches its list only when the caller passes the
    /// string "GodPowerEquipConfigDBPair".
    /// </summary>
    public List<GodPowerBaseAttrTypeDBPair> GodPowerBaseAttrTypeDBPairList = new List<GodPowerBaseAttrTypeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerBossDBPair> GodPowerBossDBPairList = new List<GodPowerBossDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerEquipConfigDBPair> GodPowerEquipConfigDBPairList = new List<GodPowerEquipConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerEquipPublicDBPair> GodPowerEquipPublicDBPairList = new List<GodPowerEquipPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerEquipStrengthenDBPair> GodPowerEquipStrengthenDBPairList = new List<GodPowerEquipStrengthenDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerEquipSuitDBPair> GodPowerEquipSuitDBPairList = new List<GodPowerEquipSuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerShopDBPair> GodPowerShopDBPairList = new List<GodPowerShopDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerSubSystemDBPair> GodPowerSubSystemDBPairList = new List<GodPowerSubSystemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GodPowerValueLevelDBPair> GodPowerValueLevelDBPairList = new List<GodPowerValueLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godSkill_appearanceDBPair> godSkill_appearanceDBPairList = new List<godSkill_appearanceDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_baseDBPair> godWeapon_baseDBPairList = new List<godWeapon_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_gossipArrayDBPair> godWeapon_gossipArrayDBPairList = new List<godWeapon_gossipArrayDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_refineDBPair> godWeapon_refineDBPairList = new List<godWeapon_refineDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_refineSpiritDBPair> godWeapon_refineSpiritDBPairList = new List<godWeapon_refineSpiritDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_spiritSymbolDBPair> godWeapon_spiritSymbolDBPairList = new List<godWeapon_spiritSymbolDBPair>();//name字段可能是重复的 ，通过for循环
    public List<godWeapon_strengthenDBPair> godWeapon_strengthenDBPairList = new List<godWeapon_strengthenDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// GossipArrayDBPair and godWeapon_gossipArrayDBPair are separate lists. Rows for the second
    /// need the godWeapon_ prefix and the lowercase "gossip" exactly as written there.
    /// </summary>
    public List<GossipArrayDBPair> GossipArrayDBPairList = new List<GossipArrayDBPair>();//name字段可能是重复的 ，通过for循环
    public List<grab_flag_war_configDBPair> grab_flag_war_configDBPairList = new List<grab_flag_war_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<grab_flag_war_rank_awardDBPair> grab_flag_war_rank_awardDBPairList = new List<grab_flag_war_rank_awardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Group_configDBPair> Group_configDBPairList = new List<Group_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<group_copy_configDBPair> group_copy_configDBPairList = new List<group_copy_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guide_configDBPair> guide_configDBPairList = new List<guide_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guide_step_configDBPair> guide_step_configDBPairList = new List<guide_step_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildActCfgDBPair> GuildActCfgDBPairList = new List<GuildActCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildDomainDailyExpDBPair> GuildDomainDailyExpDBPairList = new List<GuildDomainDailyExpDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildDomainWarCfgDBPair> GuildDomainWarCfgDBPairList = new List<GuildDomainWarCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildDomainWarPublicCfgDBPair> GuildDomainWarPublicCfgDBPairList = new List<GuildDomainWarPublicCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildMartialClubDBPair> GuildMartialClubDBPairList = new List<GuildMartialClubDBPair>();//name字段可能是重复的 ，通过for循环
        /// <summary>
        /// The Guild lists mix casing and separators: GuildMiscDBPair, guildPrivilegeDBPair,
        /// Guild_bossDBPair, guild_skillDBPair. The switch compares case-sensitively, so each name
        /// must be passed exactly as declared.
        /// </summary>
        public List<GuildMiscDBPair> GuildMiscDBPairList = new List<GuildMiscDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guildPrivilegeDBPair> guildPrivilegeDBPairList = new List<guildPrivilegeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildRaisePigCopyDBPair> GuildRaisePigCopyDBPairList = new List<GuildRaisePigCopyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildRaisePigsLevelAwardDBPair> GuildRaisePigsLevelAwardDBPairList = new List<GuildRaisePigsLevelAwardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildRaisePigsPublicDBPair> GuildRaisePigsPublicDBPairList = new List<GuildRaisePigsPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildSecretPlaceCfgDBPair> GuildSecretPlaceCfgDBPairList = new List<GuildSecretPlaceCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildTitleDBPair> GuildTitleDBPairList = new List<GuildTitleDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildVaultDBPair> GuildVaultDBPairList = new List<GuildVaultDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildWelfareDBPair> GuildWelfareDBPairList = new List<GuildWelfareDBPair>();//name字段可能是重复的 ，通过for循环
    public List<GuildWineShopDBPair> GuildWineShopDBPairList = new List<GuildWineShopDBPair>();//name字段可能是重复的 ，通过for循环
        public List<GuildWingRoomDBPair> GuildWingRoomDBPairList = new List<GuildWingRoomDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guild_assistDBPair> guild_assistDBPairList = new List<guild_assistDBPair>();//name字段可能是重复的 ，通过for循环
        public List<Guild_bossDBPair> Guild_bossDBPairList = new List<Guild_bossDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guild_groupBuyDBPair> guild_groupBuyDBPairList = new List<guild_groupBuyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Guild_levelDBPair> Guild_levelDBPairList = new List<Guild_levelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guild_skillDBPair> guild_skillDBPairList = new List<guild_skillDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Guild_upgradeDBPair> Guild_upgradeDBPairList = new List<Guild_upgradeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guild_war_awardDBPair> guild_war_awardDBPairList = new List<guild_war_awardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<guild_wine_shop_refreshDBPair> guild_wine_shop_refreshDBPairList = new List<guild_wine_shop_refreshDBPair>();//name字段可能是重复的 ，通过for循环
    public List<handbook_seedeDBPair> handbook_seedeDBPairList = new List<handbook_seedeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<headiconDBPair> headiconDBPairList = new List<headiconDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HelpDBPair> HelpDBPairList = new List<HelpDBPair>();//name字段可能是重复的 ，通过for循环
    public List<helpSystemXSCfgDBPair> helpSystemXSCfgDBPairList = new List<helpSystemXSCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HeroCfgDBPair> HeroCfgDBPairList = new List<HeroCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HeroOfficialPositionDBPair> HeroOfficialPositionDBPairList = new List<HeroOfficialPositionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HeroRecruitRuleDBPair> HeroRecruitRuleDBPairList = new List<HeroRecruitRuleDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HeroUpLevelDBPair> HeroUpLevelDBPairList = new List<HeroUpLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<HeroUpStarDBPair> HeroUpStarDBPairList = new List<HeroUpStarDBPair>();//name字段可能是重复的 ，通过for循环
    public List<hiddenWeapon_baseDBPair> hiddenWeapon_baseDBPairList = new List<hiddenWeapon_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<hiddenWeapon_publicDBPair> hiddenWeapon_publicDBPairList = new List<hiddenWeapon_publicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<hiddenWeapon_superAttrDBPair> hiddenWeapon_superAttrDBPairList = new List<hiddenWeapon_superAttrDBPair>();//name字段可能是重复的 ，通过for循环
    public List<hjwq_make_configDBPair> hjwq_make_configDBPairList = new List<hjwq_make_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<housePet_baseDBPair> housePet_baseDBPairList = new List<housePet_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<housePet_levelDBPair> housePet_levelDBPairList = new List<housePet_levelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<housePet_refineDBPair> housePet_refineDBPairList = new List<housePet_refineDBPair>();//name字段可能是重复的 ，通过for循环
    public List<housePet_starDBPair> housePet_starDBPairList = new List<housePet_starDBPair>();//name字段可能是重复的 ，通过for循环
    public List<huodongzhouDBPair> huodongzhouDBPairList = new List<huodongzhouDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// For example, if itemdefDBPairList holds 10 rows and AddToList("itemdefDBPair", row) is
    /// called, Count becomes 11 and the new row sits at index 10. No other list changes.
    /// </summary>
    public List<itemdefDBPair> itemdefDBPairList = new List<itemdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jinjie_fb_configDBPair> jinjie_fb_configDBPairList = new List<jinjie_fb_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jobskilldefDBPair> jobskilldefDBPairList = new List<jobskilldefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jqfb_configDBPair> jqfb_configDBPairList = new List<jqfb_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jumpmapDBPair> jumpmapDBPairList = new List<jumpmapDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jumpmapdataDBPair> jumpmapdataDBPairList = new List<jumpmapdataDBPair>();//name字段可能是重复的 ，通过for循环
    public List<jyfb_configDBPair> jyfb_configDBPairList = new List<jyfb_configDBPair>();//name字段可能是重复的 ，通过for循环
        public List<KillDevilCfgDBPair> KillDevilCfgDBPairList = new List<KillDevilCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<kingkneelDBPair> kingkneelDBPairList = new List<kingkneelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<kufuconfigDBPair> kufuconfigDBPairList = new List<kufuconfigDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// level_bag_slotDBPair, bag_slotDBPair and buy_bag_slotDBPair are three separate lists. Which
    /// one a row lands in depends only on the full name string passed with it.
    /// </summary>
    public List<level_bag_slotDBPair> level_bag_slotDBPairList = new List<level_bag_slotDBPair>();//name字段可能是重复的 ，通过for循环
    public List<level_noticeDBPair> level_noticeDBPairList = new List<level_noticeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<level_rewardDBPair> level_rewardDBPairList = new List<level_rewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lieximoku_award_configDBPair> lieximoku_award_configDBPairList = new List<lieximoku_award_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lieximoku_configDBPair> lieximoku_configDBPairList = new List<lieximoku_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lightWeaponCfgDBPair> lightWeaponCfgDBPairList = new List<lightWeaponCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<lightWeaponInscriptionDBPair> lightWeaponInscriptionDBPairList = new List<lightWeaponInscriptionDBPair>();//name字段可能是重复的 ，通过for循环
        public List<lightWeaponInscriptionSuitDBPair> lightWeaponInscriptionSuitDBPairList = new List<lightWeaponInscriptionSuitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lightWeaponLevelDBPair> lightWeaponLevelDBPairList = new List<lightWeaponLevelDBPair>();//name字段可能是重复的 ，通过for循环
        public List<lightWeaponPublicDBPair> lightWeaponPublicDBPairList = new List<lightWeaponPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lightWeaponSkillDBPair> lightWeaponSkillDBPairList = new List<lightWeaponSkillDBPair>();//name字段可能是重复的 ，通过for循环
    public List<lightWeaponStepDBPair> lightWeaponStepDBPairList = new List<lightWeaponStepDBPair>();//name字段可能是重复的 ，通过for循环
    public List<love_value_addDBPair> love_value_addDBPairList = new List<love_value_addDBPair>();//name字段可能是重复的 ，通过for循环
    public List<main_btn_configDBPair> main_btn_configDBPairList = new List<main_btn_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<mapconnectDBPair> mapconnectDBPairList = new List<mapconnectDBPair>();//name字段可能是重复的 ，通过for循环
            public List<MapHealDBPair> MapHealDBPairList = new List<MapHealDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// mapinfoDBPair is lowercase, while MapHealDBPair, MapLightRingDBPair and MapUnitySizeDBPair
    /// around it begin with a capital. "MapinfoDBPair" matches no case.
    /// </summary>
    public List<mapinfoDBPair> mapinfoDBPairList = new List<mapinfoDBPair>();//name字段可能是重复的 ，通过for循环
                public List<MapLightRingDBPair> MapLightRingDBPairList = new List<MapLightRingDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MapUnitySizeDBPair> MapUnitySizeDBPairList = new List<MapUnitySizeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<map_cdnDBPair> map_cdnDBPairList = new List<map_cdnDBPair>();//name字段可能是重复的 ，通过for循环
    public List<marriageDBPair> marriageDBPairList = new List<marriageDBPair>();//name字段可能是重复的 ，通过for循环
    public List<marriage_ring_attri_csv_jsonDBPair> marriage_ring_attri_csv_jsonDBPairList = new List<marriage_ring_attri_csv_jsonDBPair>();//name字段可能是重复的 ，通过for循环
    public List<meal_configDBPair> meal_configDBPairList = new List<meal_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<MeditationPublicCfgDBPair> MeditationPublicCfgDBPairList = new List<MeditationPublicCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<model_colliderDBPair> model_colliderDBPairList = new List<model_colliderDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ModulesNameConfigDBPair> ModulesNameConfigDBPairList = new List<ModulesNameConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<mondefDBPair> mondefDBPairList = new List<mondefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<mongenDBPair> mongenDBPairList = new List<mongenDBPair>();//name字段可能是重复的 ，通过for循环
    public List<MonthAndWeekCardDBPair> MonthAndWeekCardDBPairList = new List<MonthAndWeekCardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<mood_rank_awardDBPair> mood_rank_awardDBPairList = new List<mood_rank_awardDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountAdvancedCfgDBPair> MountAdvancedCfgDBPairList = new List<MountAdvancedCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountBloodlineCfgDBPair> MountBloodlineCfgDBPairList = new List<MountBloodlineCfgDBPair>();//name字段可能是重复的 ，通过for循环
                public List<MountBossDBPair> MountBossDBPairList = new List<MountBossDBPair>();//name字段可能是重复的 ，通过for循环
    public List<mounting_yDBPair> mounting_yDBPairList = new List<mounting_yDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountLevelCfgDBPair> MountLevelCfgDBPairList = new List<MountLevelCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountPublicCfgDBPair> MountPublicCfgDBPairList = new List<MountPublicCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountSkillCfgDBPair> MountSkillCfgDBPairList = new List<MountSkillCfgDBPair>();//name字段可能是重复的 ，通过for循环
        public List<MountWashingMarrowCfgDBPair> MountWashingMarrowCfgDBPairList = new List<MountWashingMarrowCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<name_libraryDBPair> name_libraryDBPairList = new List<name_libraryDBPair>();//name字段可能是重复的 ，通过for循环
    public List<npcdefDBPair> npcdefDBPairList = new List<npcdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<npcgenDBPair> npcgenDBPairList = new List<npcgenDBPair>();//name字段可能是重复的 ，通过for循环
        public List<npc_bjzg_funcDBPair> npc_bjzg_funcDBPairList = new List<npc_bjzg_funcDBPair>();//name字段可能是重复的 ，通过for循环
    public List<online_rewardDBPair> online_rewardDBPairList = new List<online_rewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<optional_skillDBPair> optional_skillDBPairList = new List<optional_skillDBPair>();//name字段可能是重复的 ，通过for循环
    public List<peakedness_fight_configDBPair> peakedness_fight_configDBPairList = new List<peakedness_fight_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<peakedness_fight_rank_awardDBPair> peakedness_fight_rank_awardDBPairList = new List<peakedness_fight_rank_awardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<personal_shop_baseDBPair> personal_shop_baseDBPairList = new List<personal_shop_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<personal_shop_itemDBPair> personal_shop_itemDBPairList = new List<personal_shop_itemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<PetArenaAwardsDBPair> PetArenaAwardsDBPairList = new List<PetArenaAwardsDBPair>();//name字段可能是重复的 ，通过for循环
    public List<PetArenaDailyRankAwardsDBPair> PetArenaDailyRankAwardsDBPairList = new List<PetArenaDailyRankAwardsDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// The case string for this list reads "PetPassBarrieMiscConfigDBPair", with the same letters
    /// as the field and type declared here. A name spelled "PetPassBarrierMiscConfigDBPair" has no
    /// case and is only logged.
    /// </summary>
    public List<PetPassBarrieMiscConfigDBPair> PetPassBarrieMiscConfigDBPairList = new List<PetPassBarrieMiscConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<PetPassBarrierChapterConfigDBPair> PetPassBarrierChapterConfigDBPairList = new List<PetPassBarrierChapterConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<PetPassBarrierConfigDBPair> PetPassBarrierConfigDBPairList = new List<PetPassBarrierConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<PetPassBarrierTeamRuleDBPair> PetPassBarrierTeamRuleDBPairList = new List<PetPassBarrierTeamRuleDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// The pet_ lists and the PetPass/PetArena lists differ in casing and separator style.
    /// "pet_baseDBPair" and "Pet_baseDBPair" are different keys to the switch.
    /// </summary>
    public List<pet_baseDBPair> pet_baseDBPairList = new List<pet_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_embattleDBPair> pet_embattleDBPairList = new List<pet_embattleDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_equip_evolutionDBPair> pet_equip_evolutionDBPairList = new List<pet_equip_evolutionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_equip_hole_act_cfgDBPair> pet_equip_hole_act_cfgDBPairList = new List<pet_equip_hole_act_cfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_equip_infoDBPair> pet_equip_infoDBPairList = new List<pet_equip_infoDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_equip_main_attrDBPair> pet_equip_main_attrDBPairList = new List<pet_equip_main_attrDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_feedDBPair> pet_feedDBPairList = new List<pet_feedDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_feed_unlockDBPair> pet_feed_unlockDBPairList = new List<pet_feed_unlockDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_fetterDBPair> pet_fetterDBPairList = new List<pet_fetterDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_formationDBPair> pet_formationDBPairList = new List<pet_formationDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_levelDBPair> pet_levelDBPairList = new List<pet_levelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_raceDBPair> pet_raceDBPairList = new List<pet_raceDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_scene_heightDBPair> pet_scene_heightDBPairList = new List<pet_scene_heightDBPair>();//name字段可能是重复的 ，通过for循环
    public List<pet_skillDBPair> pet_skillDBPairList = new List<pet_skillDBPair>();//name字段可能是重复的 ，通过for循环
        public List<plant_posDBPair> plant_posDBPairList = new List<plant_posDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// playerSystemSkillDBPair uses a capital S, while the playersystem_ lists below are all
    /// lowercase. Callers must keep these distinctions when building the name.
    /// </summary>
    public List<playerSystemSkillDBPair> playerSystemSkillDBPairList = new List<playerSystemSkillDBPair>();//name字段可能是重复的 ，通过for循环
        public List<playersystem_attri_csv_jsonDBPair> playersystem_attri_csv_jsonDBPairList = new List<playersystem_attri_csv_jsonDBPair>();//name字段可能是重复的 ，通过for循环
        public List<playersystem_lua_jsonDBPair> playersystem_lua_jsonDBPairList = new List<playersystem_lua_jsonDBPair>();//name字段可能是重复的 ，通过for循环
        public List<player_red_packetDBPair> player_red_packetDBPairList = new List<player_red_packetDBPair>();//name字段可能是重复的 ，通过for循环
        public List<player_sys_eqp_expDBPair> player_sys_eqp_expDBPairList = new List<player_sys_eqp_expDBPair>();//name字段可能是重复的 ，通过for循环
        public List<player_sys_eqp_strengthenDBPair> player_sys_eqp_strengthenDBPairList = new List<player_sys_eqp_strengthenDBPair>();//name字段可能是重复的 ，通过for循环
        public List<player_sys_eqp_suitDBPair> player_sys_eqp_suitDBPairList = new List<player_sys_eqp_suitDBPair>();//name字段可能是重复的 ，通过for循环
    public List<plugin_posDBPair> plugin_posDBPairList = new List<plugin_posDBPair>();//name字段可能是重复的 ，通过for循环
    public List<powerbossDBPair> powerbossDBPairList = new List<powerbossDBPair>();//name字段可能是重复的 ，通过for循环
    public List<preload_audioDBPair> preload_audioDBPairList = new List<preload_audioDBPair>();//name字段可能是重复的 ，通过for循环
    public List<private_notificationDBPair> private_notificationDBPairList = new List<private_notificationDBPair>();//name字段可能是重复的 ，通过for循环
    public List<protectCyHeroCfgDBPair> protectCyHeroCfgDBPairList = new List<protectCyHeroCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<QiTianLeDBPair> QiTianLeDBPairList = new List<QiTianLeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<QiTianLeProgressAwardsDBPair> QiTianLeProgressAwardsDBPairList = new List<QiTianLeProgressAwardsDBPair>();//name字段可能是重复的 ，通过for循环
    public List<QiTianLePublicDBPair> QiTianLePublicDBPairList = new List<QiTianLePublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<question_databaseDBPair> question_databaseDBPairList = new List<question_databaseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<question_sunday_awardDBPair> question_sunday_awardDBPairList = new List<question_sunday_awardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<RaiseDragonsCultureDBPair> RaiseDragonsCultureDBPairList = new List<RaiseDragonsCultureDBPair>();//name字段可能是重复的 ，通过for循环
    public List<RaiseDragonsOverviewDBPair> RaiseDragonsOverviewDBPairList = new List<RaiseDragonsOverviewDBPair>();//name字段可能是重复的 ，通过for循环
    public List<RaiseDragonsUpGradeDBPair> RaiseDragonsUpGradeDBPairList = new List<RaiseDragonsUpGradeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<RaiseDragonsUpLevelDBPair> RaiseDragonsUpLevelDBPairList = new List<RaiseDragonsUpLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<RaiseDragonsWashDBPair> RaiseDragonsWashDBPairList = new List<RaiseDragonsWashDBPair>();//name字段可能是重复的 ，通过for循环
    public List<ranking_baseDBPair> ranking_baseDBPairList = new List<ranking_baseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<realmDBPair> realmDBPairList = new List<realmDBPair>();//name字段可能是重复的 ，通过for循环
            public List<RechargeGradeDBPair> RechargeGradeDBPairList = new List<RechargeGradeDBPair>();//name字段可能是重复的 ，通过for循环
        public List<red_packetDBPair> red_packetDBPairList = new List<red_packetDBPair>();//name字段可能是重复的 ，通过for循环
    public List<refineSpirit_publicDBPair> refineSpirit_publicDBPairList = new List<refineSpirit_publicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<regressCumulativeRechargeCfgDBPair> regressCumulativeRechargeCfgDBPairList = new List<regressCumulativeRechargeCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<regressDailyLoginCfgDBPair> regressDailyLoginCfgDBPairList = new List<regressDailyLoginCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<regressDailyRechargeCfgDBPair> regressDailyRechargeCfgDBPairList = new List<regressDailyRechargeCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<regressRewardBaseCfgDBPair> regressRewardBaseCfgDBPairList = new List<regressRewardBaseCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<resource_recoverDBPair> resource_recoverDBPairList = new List<resource_recoverDBPair>();//name字段可能是重复的 ，通过for循环
    public List<sauna_boatDBPair> sauna_boatDBPairList = new List<sauna_boatDBPair>();//name字段可能是重复的 ，通过for循环
    public List<sauna_miscDBPair> sauna_miscDBPairList = new List<sauna_miscDBPair>();//name字段可能是重复的 ，通过for循环
                public List<SecretBossDBPair> SecretBossDBPairList = new List<SecretBossDBPair>();//name字段可能是重复的 ，通过for循环
            public List<SelfCommonBossCfgDBPair> SelfCommonBossCfgDBPairList = new List<SelfCommonBossCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<server_hornDBPair> server_hornDBPairList = new List<server_hornDBPair>();//name字段可能是重复的 ，通过for循环
    public List<seven_days_rewardDBPair> seven_days_rewardDBPairList = new List<seven_days_rewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<shopDBPair> shopDBPairList = new List<shopDBPair>();//name字段可能是重复的 ，通过for循环
    public List<shop_itemDBPair> shop_itemDBPairList = new List<shop_itemDBPair>();//name字段可能是重复的 ，通过for循环
    public List<skilldefDBPair> skilldefDBPairList = new List<skilldefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<skilldef_descDBPair> skilldef_descDBPairList = new List<skilldef_descDBPair>();//name字段可能是重复的 ，通过for循环
    public List<skill_fly_pictureDBPair> skill_fly_pictureDBPairList = new List<skill_fly_pictureDBPair>();//name字段可能是重复的 ，通过for循环
        public List<slave_awakeDBPair> slave_awakeDBPairList = new List<slave_awakeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<slave_publicDBPair> slave_publicDBPairList = new List<slave_publicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<special_noticeDBPair> special_noticeDBPairList = new List<special_noticeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<SpiritSymbolDBPair> SpiritSymbolDBPairList = new List<SpiritSymbolDBPair>();//name字段可能是重复的 ，通过for循环
    public List<spirit_equip_purify_consumeDBPair> spirit_equip_purify_consumeDBPairList = new List<spirit_equip_purify_consumeDBPair>();//name字段可能是重复的 ，通过for循环
        public List<spirit_petDBPair> spirit_petDBPairList = new List<spirit_petDBPair>();//name字段可能是重复的 ，通过for循环
    public List<StarPulseDBPair> StarPulseDBPairList = new List<StarPulseDBPair>();//name字段可能是重复的 ，通过for循环
    public List<StarPulseAllAchieveDBPair> StarPulseAllAchieveDBPairList = new List<StarPulseAllAchieveDBPair>();//name字段可能是重复的 ，通过for循环
    public List<storyConfigDBPair> storyConfigDBPairList = new List<storyConfigDBPair>();//name字段可能是重复的 ，通过for循环
    public List<storyline_debris_taskDBPair> storyline_debris_taskDBPairList = new List<storyline_debris_taskDBPair>();//name字段可能是重复的 ，通过for循环
    public List<story_copy_configDBPair> story_copy_configDBPairList = new List<story_copy_configDBPair>();//name字段可能是重复的 ，通过for循环
    public List<StrongerButtonOrderOfPushDBPair> StrongerButtonOrderOfPushDBPairList = new List<StrongerButtonOrderOfPushDBPair>();//name字段可能是重复的 ，通过for循环
    public List<SummonDBPair> SummonDBPairList = new List<SummonDBPair>();//name字段可能是重复的 ，通过for循环
    public List<supreme_bossDBPair> supreme_bossDBPairList = new List<supreme_bossDBPair>();//name字段可能是重复的 ，通过for循环
        public List<system_openDBPair> system_openDBPairList = new List<system_openDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// Some names contain digits, such as task150defDBPair and task150RewardDBPair. The digits are
    /// plain characters in the key, so they must match exactly, and no numeric parsing takes place.
    /// </summary>
    public List<task150defDBPair> task150defDBPairList = new List<task150defDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task150RewardDBPair> task150RewardDBPairList = new List<task150RewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskborderdefDBPair> taskborderdefDBPairList = new List<taskborderdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskbranchdefDBPair> taskbranchdefDBPairList = new List<taskbranchdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskctjqdefDBPair> taskctjqdefDBPairList = new List<taskctjqdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskDailyDefDBPair> taskDailyDefDBPairList = new List<taskDailyDefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskdefDBPair> taskdefDBPairList = new List<taskdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskenemyCydefDBPair> taskenemyCydefDBPairList = new List<taskenemyCydefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskfhlydefDBPair> taskfhlydefDBPairList = new List<taskfhlydefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskGuarddefDBPair> taskGuarddefDBPairList = new List<taskGuarddefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskguilddefDBPair> taskguilddefDBPairList = new List<taskguilddefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<tasknormalCydefDBPair> tasknormalCydefDBPairList = new List<tasknormalCydefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskpublicdefDBPair> taskpublicdefDBPairList = new List<taskpublicdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskqdtfdefDBPair> taskqdtfdefDBPairList = new List<taskqdtfdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskqyzzdefDBPair> taskqyzzdefDBPairList = new List<taskqyzzdefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskrateDBPair> taskrateDBPairList = new List<taskrateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskrewarddefDBPair> taskrewarddefDBPairList = new List<taskrewarddefDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskrewardrateDBPair> taskrewardrateDBPairList = new List<taskrewardrateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskringrewardDBPair> taskringrewardDBPairList = new List<taskringrewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskRunBusinessDBPair> taskRunBusinessDBPairList = new List<taskRunBusinessDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskRunBusinessExtraAwardDBPair> taskRunBusinessExtraAwardDBPairList = new List<taskRunBusinessExtraAwardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<taskRunBusinessRateDBPair> taskRunBusinessRateDBPairList = new List<taskRunBusinessRateDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task_directDBPair> task_directDBPairList = new List<task_directDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task_EscortCarDBPair> task_EscortCarDBPairList = new List<task_EscortCarDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task_gcldDBPair> task_gcldDBPairList = new List<task_gcldDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task_gcld_monDBPair> task_gcld_monDBPairList = new List<task_gcld_monDBPair>();//name字段可能是重复的 ，通过for循环
    public List<task_GuildRaisePigDBPair> task_GuildRaisePigDBPairList = new List<task_GuildRaisePigDBPair>();//name字段可能是重复的 ，通过for循环
        public List<tehui_libaoDBPair> tehui_libaoDBPairList = new List<tehui_libaoDBPair>();//name字段可能是重复的 ，通过for循环
    public List<Tips_PanelDBPair> Tips_PanelDBPairList = new List<Tips_PanelDBPair>();//name字段可能是重复的 ，通过for循环
            /// <summary>
            /// titleDBPair and TitleRewardDBPair differ in their first letter as well as their
            /// ending. Each is a separate key and a separate list.
            /// </summary>
            public List<titleDBPair> titleDBPairList = new List<titleDBPair>();//name字段可能是重复的 ，通过for循环
                public List<TitleRewardDBPair> TitleRewardDBPairList = new List<TitleRewardDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureHuntPublicDBPair> TreasureHuntPublicDBPairList = new List<TreasureHuntPublicDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareCfgDBPair> TreasureWareCfgDBPairList = new List<TreasureWareCfgDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareFusionDBPair> TreasureWareFusionDBPairList = new List<TreasureWareFusionDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareLevelDBPair> TreasureWareLevelDBPairList = new List<TreasureWareLevelDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareSpiritDBPair> TreasureWareSpiritDBPairList = new List<TreasureWareSpiritDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareStarDBPair> TreasureWareStarDBPairList = new List<TreasureWareStarDBPair>();//name字段可能是重复的 ，通过for循环
    public List<TreasureWareSuitDBPair> TreasureWareSuitDBPairList = new List<TreasureWareSuitDBPair>();//name字段可能是重复的 ，通过for循环
        /// <summary>
        /// UIWindowPreloadDBPair and ui_model_settingDBPair both begin with UI in different
        /// casings. Their case strings match only the exact form declared here.
        /// </summary>
        public List<UIWindowPreloadDBPair> UIWindowPreloadDBPairList = new List<UIWindowPreloadDBPair>();//name字段可能是重复的 ，通过for循环
        public List<ui_model_settingDBPair> ui_model_settingDBPairList = new List<ui_model_settingDBPair>();//name字段可能是重复的 ，通过for循环
        public List<UpLevelTurntableDBPair> UpLevelTurntableDBPairList = new List<UpLevelTurntableDBPair>();//name字段可能是重复的 ，通过for循环
        public List<vipfuncDBPair> vipfuncDBPairList = new List<vipfuncDBPair>();//name字段可能是重复的 ，通过for循环
        public List<vipuiDBPair> vipuiDBPairList = new List<vipuiDBPair>();//name字段可能是重复的 ，通过for循环
    public List<WarAdvanceGiveALikeDBPair> WarAdvanceGiveALikeDBPairList = new List<WarAdvanceGiveALikeDBPair>();//name字段可能是重复的 ，通过for循环
    public List<washSpiritDBPair> washSpiritDBPairList = new List<washSpiritDBPair>();//name字段可能是重复的 ，通过for循环
    public List<wedding_bookDBPair> wedding_bookDBPairList = new List<wedding_bookDBPair>();//name字段可能是重复的 ，通过for循环
    public List<wedding_partyDBPair> wedding_partyDBPairList = new List<wedding_partyDBPair>();//name字段可能是重复的 ，通过for循环
    public List<week_sign_inDBPair> week_sign_inDBPairList = new List<week_sign_inDBPair>();//name字段可能是重复的 ，通过for循环
    public List<WingDBPair> WingDBPairList = new List<WingDBPair>();//name字段可能是重复的 ，通过for循环
    public List<words_configDBPair> words_configDBPairList = new List<words_configDBPair>();//name字段可能是重复的 ，通过for循环
        public List<WorldBossDBPair> WorldBossDBPairList = new List<WorldBossDBPair>();//name字段可能是重复的 ，通过for循环
        public List<worldmapDBPair> worldmapDBPairList = new List<worldmapDBPair>();//name字段可能是重复的 ，通过for循环
    public List<xluasysDBPair> xluasysDBPairList = new List<xluasysDBPair>();//name字段可能是重复的 ，通过for循环
    /// <summary>
    /// A list declared anywhere among the typed fields is serialized the same way. It still needs
    /// its own case in AddToList before it can receive rows through that method.
    /// </summary>
    public List<zdfb_configDBPair> zdfb_configDBPairList = new List<zdfb_configDBPair>();//name字段可能是重复的 ，通过for循环

    // 所有表格 都变成这个格式了
    public List<string> newJsonKeysList = new List<string>();
    /// <summary>
    /// newJson starts as an empty ClientConfigDBDictSerializableDictionary. AddToList neither reads
    /// nor writes it or newJsonKeysList, so rows routed by type name never appear in either of
    /// them.
    /// </summary>
    public ClientConfigDBDictSerializableDictionary newJson = new ClientConfigDBDictSerializableDictionary();

    /// <summary>
    /// Appends param to the list whose element type is named by name. Each case casts and then
    /// adds, and nothing catches errors, so a wrong object type throws out of this method. When the
    /// element type is a class, a null param passes the cast and is stored as a null row. An
    /// unknown name is logged and ignored, and no exception is thrown.
    /// </summary>
    public void AddToList(string name, object param)
    {
        // A C# switch on a string uses ordinal, case-sensitive equality. A null name matches no
        // case label, so it reaches default, and the log message ends right after the colon
        // because concatenating null adds nothing.
        switch(name)
        {
            // Case labels must be distinct constants, or the code will not compile, so one name
            // can never route to two lists. The order of the cases does not change which one is
            // chosen.
            case "achievementDBPair":
                // The cast is evaluated as Add's argument before Add runs. If param is not an
                // achievementDBPair, InvalidCastException is thrown and the list keeps its
                // previous Count.
                achievementDBPairList.Add((achievementDBPair)param);
                break;
            // achievement_attrDBPair shares a prefix with achievementDBPair, but the switch
            // matches whole strings only. "achievementDBPair" never selects this case, and this
            // name never selects that one.
            case "achievement_attrDBPair":
                achievement_attrDBPairList.Add((achievement_attrDBPair)param);
                break;
            case "achieve_amuletDBPair":
                achieve_amuletDBPairList.Add((achieve_amuletDBPair)param);
                break;
            // ActivitywindowDBPair and activity_name_configDBPair spell the shared word with
            // different casing. Passing the lowercase form for window rows ends in the default
            // log.
            case "ActivitywindowDBPair":
                ActivitywindowDBPairList.Add((ActivitywindowDBPair)param);
                break;
            case "activity_name_configDBPair":
                activity_name_configDBPairList.Add((activity_name_configDBPair)param);
                break;
            case "Activity_rewardDBPair":
                Activity_rewardDBPairList.Add((Activity_rewardDBPair)param);
                break;
            case "afwindow_panelDBPair":
                afwindow_panelDBPairList.Add((afwindow_panelDBPair)param);
                break;
            // The case string and the type in the cast must name the same type. If an edit changed
            // one without the other, rows of the correct type would reach this case and then fail
            // the cast.
            case "agreementURLDBPair":
                agreementURLDBPairList.Add((agreementURLDBPair)param);
                break;
            case "AnchorGiftDBPair":
                AnchorGiftDBPairList.Add((AnchorGiftDBPair)param);
                break;
            case "ani_dicDBPair":
                ani_dicDBPairList.Add((ani_dicDBPair)param);
                break;
            case "answer_configDBPair":
                answer_configDBPairList.Add((answer_configDBPair)param);
                break;
            case "auction_tag_defDBPair":
                auction_tag_defDBPairList.Add((auction_tag_defDBPair)param);
                break;
            case "AutoFusionDBPair":
                AutoFusionDBPairList.Add((AutoFusionDBPair)param);
                break;
            case "auto_push_functionDBPair":
                auto_push_functionDBPairList.Add((auto_push_functionDBPair)param);
                break;
            case "awakenDBPair":
                awakenDBPairList.Add((awakenDBPair)param);
                break;
            case "bag_slotDBPair":
                bag_slotDBPairList.Add((bag_slotDBPair)param);
                break;
            // A Beauty_FateDBPair object passed under the name "BeautyDBPair" is not redirected.
            // It is cast to BeautyDBPair, which throws InvalidCastException unless the object is
            // also a BeautyDBPair.
            case "BeautyDBPair":
                BeautyDBPairList.Add((BeautyDBPair)param);
                break;
            case "Beauty_FateDBPair":
                Beauty_FateDBPairList.Add((Beauty_FateDBPair)param);
                break;
            case "Beauty_UpGradeDBPair":
                Beauty_UpGradeDBPairList.Add((Beauty_UpGradeDBPair)param);
                break;
            case "BecomeStrongInfoSubclassDBPair":
                BecomeStrongInfoSubclassDBPairList.Add((BecomeStrongInfoSubclassDBPair)param);
                break;
            case "BecomeStrongTotalDBPair":
                BecomeStrongTotalDBPairList.Add((BecomeStrongTotalDBPair)param);
                break;
            case "BecomeStrong_infoDBPair":
                BecomeStrong_infoDBPairList.Add((BecomeStrong_infoDBPair)param);
                break;
            case "bigdealDBPair":
                bigdealDBPairList.Add((bigdealDBPair)param);
                break;
            // The ElreFen cases follow the same out-of-order placement as their fields. Lookup
            // goes by string equality, so their position in the switch has no effect.
            case "ElreFenGiftDBPair":
                ElreFenGiftDBPairList.Add((ElreFenGiftDBPair)param);
                break;
            case "ElreFenLogInAwardsDBPair":
                ElreFenLogInAwardsDBPairList.Add((ElreFenLogInAwardsDBPair)param);
                break;
            case "ElreFenShopDBPair":
                ElreFenShopDBPairList.Add((ElreFenShopDBPair)param);
                break;
            case "ElreFenShopGoodsDBPair":
                ElreFenShopGoodsDBPairList.Add((ElreFenShopGoodsDBPair)param);
                break;
            case "BorderBossDBPair":
                BorderBossDBPairList.Add((BorderBossDBPair)param);
                break;
            case "BossTargetPrivilegeDBPair":
                BossTargetPrivilegeDBPairList.Add((BossTargetPrivilegeDBPair)param);
                break;
            case "BossTargetTaskDBPair":
                BossTargetTaskDBPairList.Add((BossTargetTaskDBPair)param);
                break;
            case "BossTargetTaskPanelDBPair":
                BossTargetTaskPanelDBPairList.Add((BossTargetTaskPanelDBPair)param);
                break;
            case "BossTargetTreasureDBPair":
                BossTargetTreasureDBPairList.Add((BossTargetTreasureDBPair)param);
                break;
            case "bosswindowDBPair":
                bosswindowDBPairList.Add((bosswindowDBPair)param);
                break;
            case "buffdef_descDBPair":
                buffdef_descDBPairList.Add((buffdef_descDBPair)param);
                break;
            case "bufftriggerDBPair":
                bufftriggerDBPairList.Add((bufftriggerDBPair)param);
                break;
            case "buff_msgDBPair":
                buff_msgDBPairList.Add((buff_msgDBPair)param);
                break;
            case "buff_tlakDBPair":
                buff_tlakDBPairList.Add((buff_tlakDBPair)param);
                break;
            case "buff_ui_effectDBPair":
                buff_ui_effectDBPairList.Add((buff_ui_effectDBPair)param);
                break;
            case "bulletinDBPair":
                bulletinDBPairList.Add((bulletinDBPair)param);
                break;
            case "buy_achieve_pointDBPair":
                buy_achieve_pointDBPairList.Add((buy_achieve_pointDBPair)param);
                break;
            case "buy_bag_slotDBPair":
                buy_bag_slotDBPairList.Add((buy_bag_slotDBPair)param);
                break;
            case "buy_depot_slotDBPair":
                buy_depot_slotDBPairList.Add((buy_depot_slotDBPair)param);
                break;
            case "camera_configDBPair":
                camera_configDBPairList.Add((camera_configDBPair)param);
                break;
            case "camera_shake_eff_configDBPair":
                camera_shake_eff_configDBPairList.Add((camera_shake_eff_configDBPair)param);
                break;
            case "CampWarPublicCfgDBPair":
                CampWarPublicCfgDBPairList.Add((CampWarPublicCfgDBPair)param);
                break;
            // Repeated calls with the same row append it again. Three calls with rows a, b, a
            // leave card_baseDBPairList as [a, b, a].
            case "card_baseDBPair":
                card_baseDBPairList.Add((card_baseDBPair)param);
                break;
            case "card_configDBPair":
                card_configDBPairList.Add((card_configDBPair)param);
                break;
            case "card_fateDBPair":
                card_fateDBPairList.Add((card_fateDBPair)param);
                break;
            case "card_itemDBPair":
                card_itemDBPairList.Add((card_itemDBPair)param);
                break;
            case "card_jhTrainDBPair":
                card_jhTrainDBPairList.Add((card_jhTrainDBPair)param);
                break;
            case "changejobDBPair":
                changejobDBPairList.Add((changejobDBPair)param);
                break;
            case "character_attributeDBPair":
                character_attributeDBPairList.Add((character_attributeDBPair)param);
                break;
            case "chart_infoDBPair":
                chart_infoDBPairList.Add((chart_infoDBPair)param);
                break;
            case "checkpoints_copyDBPair":
                checkpoints_copyDBPairList.Add((checkpoints_copyDBPair)param);
                break;
            case "clfb_configDBPair":
                clfb_configDBPairList.Add((clfb_configDBPair)param);
                break;
            // Each list keeps the order of its own calls even when calls for different names are
            // interleaved. Adding "client_configDBPair" x, "mondefDBPair" m, then
            // "client_configDBPair" y leaves this list as [x, y].
            case "client_configDBPair":
                client_configDBPairList.Add((client_configDBPair)param);
                break;
            case "client_map_loadDBPair":
                client_map_loadDBPairList.Add((client_map_loadDBPair)param);
                break;
            case "client_redPoint_configDBPair":
                client_redPoint_configDBPairList.Add((client_redPoint_configDBPair)param);
                break;
            case "collect_fairyismDBPair":
                collect_fairyismDBPairList.Add((collect_fairyismDBPair)param);
                break;
            case "common_front_award_showDBPair":
                common_front_award_showDBPairList.Add((common_front_award_showDBPair)param);
                break;
            case "copy_common_configDBPair":
                copy_common_configDBPairList.Add((copy_common_configDBPair)param);
                break;
            case "CountryMapDBPair":
                CountryMapDBPairList.Add((CountryMapDBPair)param);
                break;
            case "CountryNPCDBPair":
                CountryNPCDBPairList.Add((CountryNPCDBPair)param);
                break;
            // The country_ cases and the CountryMap/CountryNPC cases are separate keys.
            // "country_mapDBPair" matches none of them and only produces the log line.
            case "country_baseDBPair":
                country_baseDBPairList.Add((country_baseDBPair)param);
                break;
            case "country_donateDBPair":
                country_donateDBPairList.Add((country_donateDBPair)param);
                break;
            case "country_miscDBPair":
                country_miscDBPairList.Add((country_miscDBPair)param);
                break;
            case "country_officeDBPair":
                country_officeDBPairList.Add((country_officeDBPair)param);
                break;
            case "country_techLevelDBPair":
                country_techLevelDBPairList.Add((country_techLevelDBPair)param);
                break;
            case "country_techSkillDBPair":
                country_techSkillDBPairList.Add((country_techSkillDBPair)param);
                break;
            case "cross_fightwar_awardDBPair":
                cross_fightwar_awardDBPairList.Add((cross_fightwar_awardDBPair)param);
                break;
            case "cross_fightwar_king_panelDBPair":
                cross_fightwar_king_panelDBPairList.Add((cross_fightwar_king_panelDBPair)param);
                break;
            case "cross_play_guardDBPair":
                cross_play_guardDBPairList.Add((cross_play_guardDBPair)param);
                break;
            case "ctjqRewarddefDBPair":
                ctjqRewarddefDBPairList.Add((ctjqRewarddefDBPair)param);
                break;
            case "danmuDBPair":
                danmuDBPairList.Add((danmuDBPair)param);
                break;
            case "danmu_random_textDBPair":
                danmu_random_textDBPairList.Add((danmu_random_textDBPair)param);
                break;
            case "DeadHelpSysDBPair":
                DeadHelpSysDBPairList.Add((DeadHelpSysDBPair)param);
                break;
            case "death_reliveDBPair":
                death_reliveDBPairList.Add((death_reliveDBPair)param);
                break;
            case "DecomposeDBPair":
                DecomposeDBPairList.Add((DecomposeDBPair)param);
                break;
            case "depot_slotDBPair":
                depot_slotDBPairList.Add((depot_slotDBPair)param);
                break;
            case "DiamondTreasureHuntDBPair":
                DiamondTreasureHuntDBPairList.Add((DiamondTreasureHuntDBPair)param);
                break;
            case "DiGongGuaJiCfgDBPair":
                DiGongGuaJiCfgDBPairList.Add((DiGongGuaJiCfgDBPair)param);
                break;
            case "DragonBallCfgDBPair":
                DragonBallCfgDBPairList.Add((DragonBallCfgDBPair)param);
                break;
            case "DragonHoleCfgDBPair":
                DragonHoleCfgDBPairList.Add((DragonHoleCfgDBPair)param);
                break;
            case "DragonPulseCfgDBPair":
                DragonPulseCfgDBPairList.Add((DragonPulseCfgDBPair)param);
                break;
            case "dynamic_blocksDBPair":
                dynamic_blocksDBPairList.Add((dynamic_blocksDBPair)param);
                break;
            // When a table is added, its case must be written with the exact type name in both
            // places: the string and the cast. The field list above and this switch must be kept
            // in step by hand.
            case "EquipCapeCultureDBPair":
                EquipCapeCultureDBPairList.Add((EquipCapeCultureDBPair)param);
                break;
            case "EquipCapeUpLevelDBPair":
                EquipCapeUpLevelDBPairList.Add((EquipCapeUpLevelDBPair)param);
                break;
            case "EquipCapeWashDBPair":
                EquipCapeWashDBPairList.Add((EquipCapeWashDBPair)param);
                break;
            case "EquipFusionDBPair":
                EquipFusionDBPairList.Add((EquipFusionDBPair)param);
                break;
            case "EquipHardenDBPair":
                EquipHardenDBPairList.Add((EquipHardenDBPair)param);
                break;
            case "EquipHardenSuitDBPair":
                EquipHardenSuitDBPairList.Add((EquipHardenSuitDBPair)param);
                break;
            case "EquipHardenSuitBaseAttrDBPair":
                EquipHardenSuitBaseAttrDBPairList.Add((EquipHardenSuitBaseAttrDBPair)param);
                break;
            case "EquipImproveDBPair":
                EquipImproveDBPairList.Add((EquipImproveDBPair)param);
                break;
            case "EquipPublicDBPair":
                EquipPublicDBPairList.Add((EquipPublicDBPair)param);
                break;
            case "EquipQualitySuitDBPair":
                EquipQualitySuitDBPairList.Add((EquipQualitySuitDBPair)param);
                break;
            case "EquipSignatureDBPair":
                EquipSignatureDBPairList.Add((EquipSignatureDBPair)param);
                break;
            case "EquipSignatureSuitDBPair":
                EquipSignatureSuitDBPairList.Add((EquipSignatureSuitDBPair)param);
                break;
            case "EquipTreasureHuntDBPair":
                EquipTreasureHuntDBPairList.Add((EquipTreasureHuntDBPair)param);
                break;
            case "EquipUpgradeDBPair":
                EquipUpgradeDBPairList.Add((EquipUpgradeDBPair)param);
                break;
            case "EquipUpLevelDBPair":
                EquipUpLevelDBPairList.Add((EquipUpLevelDBPair)param);
                break;
            // Rows added here change only the in-memory list. In a built player, nothing in this
            // method writes them back to the asset.
            case "EscortCarCfgDBPair":
                EscortCarCfgDBPairList.Add((EscortCarCfgDBPair)param);
                break;
            case "EscortItemPublicDBPair":
                EscortItemPublicDBPairList.Add((EscortItemPublicDBPair)param);
                break;
            case "EscortPrincessPublicDBPair":
                EscortPrincessPublicDBPairList.Add((EscortPrincessPublicDBPair)param);
                break;
            case "EscortPrincessRankAwardsDBPair":
                EscortPrincessRankAwardsDBPairList.Add((EscortPrincessRankAwardsDBPair)param);
                break;
            case "fashionpartDBPair":
                fashionpartDBPairList.Add((fashionpartDBPair)param);
                break;
            case "fashionsuitDBPair":
                fashionsuitDBPairList.Add((fashionsuitDBPair)param);
                break;
            case "fashionsystemDBPair":
                fashionsystemDBPairList.Add((fashionsystemDBPair)param);
                break;
            case "fashionsystem_attri_csv_jsonDBPair":
                fashionsystem_attri_csv_jsonDBPairList.Add((fashionsystem_attri_csv_jsonDBPair)param);
                break;
            case "fbleftdisplyDBPair":
                fbleftdisplyDBPairList.Add((fbleftdisplyDBPair)param);
                break;
            case "fb_find_wayDBPair":
                fb_find_wayDBPairList.Add((fb_find_wayDBPair)param);
                break;
            case "flower_systemDBPair":
                flower_systemDBPairList.Add((flower_systemDBPair)param);
                break;
            case "FlyingShoesDBPair":
                FlyingShoesDBPairList.Add((FlyingShoesDBPair)param);
                break;
            case "flyUpRoad_confDBPair":
                flyUpRoad_confDBPairList.Add((flyUpRoad_confDBPair)param);
                break;
            case "flyUpRoad_TaskDespDBPair":
                flyUpRoad_TaskDespDBPairList.Add((flyUpRoad_TaskDespDBPair)param);
                break;
            case "free_vip_gradeDBPair":
                free_vip_gradeDBPairList.Add((free_vip_gradeDBPair)param);
                break;
            case "function_showDBPair":
                function_showDBPairList.Add((function_showDBPair)param);
                break;
            case "func_dynamic_openDBPair":
                func_dynamic_openDBPairList.Add((func_dynamic_openDBPair)param);
                break;
            case "FusionSystemDBPair":
                FusionSystemDBPairList.Add((FusionSystemDBPair)param);
                break;
            case "FusionTypeSystemDBPair":
                FusionTypeSystemDBPairList.Add((FusionTypeSystemDBPair)param);
                break;
            // global_configDBPair follows the same append-only rule as every other case. Rows are
            // never replaced or merged, so a second row for the same setting sits alongside the
            // first.
            case "global_configDBPair":
                global_configDBPairList.Add((global_configDBPair)param);
                break;
            case "godBeastDBPair":
                godBeastDBPairList.Add((godBeastDBPair)param);
                break;
            case "godBeast_stageDBPair":
                godBeast_stageDBPairList.Add((godBeast_stageDBPair)param);
                break;
            case "godBeast_suitDBPair":
                godBeast_suitDBPairList.Add((godBeast_suitDBPair)param);
                break;
            case "godBeast_typeDBPair":
                godBeast_typeDBPairList.Add((godBeast_typeDBPair)param);
                break;
            case "godhood_consumeDBPair":
                godhood_consumeDBPairList.Add((godhood_consumeDBPair)param);
                break;
            case "GodPowerBaseAttrTypeDBPair":
                GodPowerBaseAttrTypeDBPairList.Add((GodPowerBaseAttrTypeDBPair)param);
                break;
            case "GodPowerBossDBPair":
                GodPowerBossDBPairList.Add((GodPowerBossDBPair)param);
                break;
            case "GodPowerEquipConfigDBPair":
                GodPowerEquipConfigDBPairList.Add((GodPowerEquipConfigDBPair)param);
                break;
            case "GodPowerEquipPublicDBPair":
                GodPowerEquipPublicDBPairList.Add((GodPowerEquipPublicDBPair)param);
                break;
            case "GodPowerEquipStrengthenDBPair":
                GodPowerEquipStrengthenDBPairList.Add((GodPowerEquipStrengthenDBPair)param);
                break;
            case "GodPowerEquipSuitDBPair":
                GodPowerEquipSuitDBPairList.Add((GodPowerEquipSuitDBPair)param);
                break;
            case "GodPowerShopDBPair":
                GodPowerShopDBPairList.Add((GodPowerShopDBPair)param);
                break;
            case "GodPowerSubSystemDBPair":
                GodPowerSubSystemDBPairList.Add((GodPowerSubSystemDBPair)param);
                break;
            case "GodPowerValueLevelDBPair":
                GodPowerValueLevelDBPairList.Add((GodPowerValueLevelDBPair)param);
                break;
            case "godSkill_appearanceDBPair":
                godSkill_appearanceDBPairList.Add((godSkill_appearanceDBPair)param);
                break;
            // The godWeapon_ cases begin with a lowercase g, and the GodPower cases above begin
            // with a capital. The two groups do not overlap even though both start with "god" in
            // some casing.
            case "godWeapon_baseDBPair":
                godWeapon_baseDBPairList.Add((godWeapon_baseDBPair)param);
                break;
            case "godWeapon_gossipArrayDBPair":
                godWeapon_gossipArrayDBPairList.Add((godWeapon_gossipArrayDBPair)param);
                break;
            case "godWeapon_refineDBPair":
                godWeapon_refineDBPairList.Add((godWeapon_refineDBPair)param);
                break;
            case "godWeapon_refineSpiritDBPair":
                godWeapon_refineSpiritDBPairList.Add((godWeapon_refineSpiritDBPair)param);
                break;
            case "godWeapon_spiritSymbolDBPair":
                godWeapon_spiritSymbolDBPairList.Add((godWeapon_spiritSymbolDBPair)param);
                break;
            case "godWeapon_strengthenDBPair":
                godWeapon_strengthenDBPairList.Add((godWeapon_strengthenDBPair)param);
                break;
            // GossipArrayDBPair is matched separately from godWeapon_gossipArrayDBPair. Each row
            // goes only to the list its passed name selects.
            case "GossipArrayDBPair":
                GossipArrayDBPairList.Add((GossipArrayDBPair)param);
                break;
            case "grab_flag_war_configDBPair":
                grab_flag_war_configDBPairList.Add((grab_flag_war_configDBPair)param);
                break;
            case "grab_flag_war_rank_awardDBPair":
                grab_flag_war_rank_awardDBPairList.Add((grab_flag_war_rank_awardDBPair)param);
                break;
            case "Group_configDBPair":
                Group_configDBPairList.Add((Group_configDBPair)param);
                break;
            case "group_copy_configDBPair":
                group_copy_configDBPairList.Add((group_copy_configDBPair)param);
                break;
            case "guide_configDBPair":
                guide_configDBPairList.Add((guide_configDBPair)param);
                break;
            case "guide_step_configDBPair":
                guide_step_configDBPairList.Add((guide_step_configDBPair)param);
                break;
            case "GuildActCfgDBPair":
                GuildActCfgDBPairList.Add((GuildActCfgDBPair)param);
                break;
            case "GuildDomainDailyExpDBPair":
                GuildDomainDailyExpDBPairList.Add((GuildDomainDailyExpDBPair)param);
                break;
            case "GuildDomainWarCfgDBPair":
                GuildDomainWarCfgDBPairList.Add((GuildDomainWarCfgDBPair)param);
                break;
            case "GuildDomainWarPublicCfgDBPair":
                GuildDomainWarPublicCfgDBPairList.Add((GuildDomainWarPublicCfgDBPair)param);
                break;
            case "GuildMartialClubDBPair":
                GuildMartialClubDBPairList.Add((GuildMartialClubDBPair)param);
                break;
            // GuildMiscDBPair, guildPrivilegeDBPair and the other Guild cases use mixed casing
            // exactly as their fields do. A caller that lowercases names before calling would miss
            // the capitalised ones.
            case "GuildMiscDBPair":
                  GuildMiscDBPairList.Add((GuildMiscDBPair)param);
                break;
            case "guildPrivilegeDBPair":
                guildPrivilegeDBPairList.Add((guildPrivilegeDBPair)param);
                break;
            case "GuildRaisePigCopyDBPair":
                GuildRaisePigCopyDBPairList.Add((GuildRaisePigCopyDBPair)param);
                break;
            case "GuildRaisePigsLevelAwardDBPair":
                GuildRaisePigsLevelAwardDBPairList.Add((GuildRaisePigsLevelAwardDBPair)param);
                break;
            case "GuildRaisePigsPublicDBPair":
                GuildRaisePigsPublicDBPairList.Add((GuildRaisePigsPublicDBPair)param);
                break;
            case "GuildSecretPlaceCfgDBPair":
                GuildSecretPlaceCfgDBPairList.Add((GuildSecretPlaceCfgDBPair)param);
                break;
            case "GuildTitleDBPair":
                GuildTitleDBPairList.Add((GuildTitleDBPair)param);
                break;
            case "GuildVaultDBPair":
                GuildVaultDBPairList.Add((GuildVaultDBPair)param);
                break;
            case "GuildWelfareDBPair":
                GuildWelfareDBPairList.Add((GuildWelfareDBPair)param);
                break;
            case "GuildWineShopDBPair":
                GuildWineShopDBPairList.Add((GuildWineShopDBPair)param);
                break;
            case "GuildWingRoomDBPair":
                GuildWingRoomDBPairList.Add((GuildWingRoomDBPair)param);
                break;
            case "guild_assistDBPair":
                guild_assistDBPairList.Add((guild_assistDBPair)param);
                break;
            // Guild_bossDBPair has a capital G and an underscore, while guild_assistDBPair just
            // above is all lowercase. Each key matches only its own spelling.
            case "Guild_bossDBPair":
                Guild_bossDBPairList.Add((Guild_bossDBPair)param);
                break;
            case "guild_groupBuyDBPair":
                guild_groupBuyDBPairList.Add((guild_groupBuyDBPair)param);
                break;
            case "Guild_levelDBPair":
                Guild_levelDBPairList.Add((Guild_levelDBPair)param);
                break;
            case "guild_skillDBPair":
                guild_skillDBPairList.Add((guild_skillDBPair)param);
                break;
            case "Guild_upgradeDBPair":
                Guild_upgradeDBPairList.Add((Guild_upgradeDBPair)param);
                break;
            case "guild_war_awardDBPair":
                guild_war_awardDBPairList.Add((guild_war_awardDBPair)param);
                break;
            case "guild_wine_shop_refreshDBPair":
                guild_wine_shop_refreshDBPairList.Add((guild_wine_shop_refreshDBPair)param);
                break;
            case "handbook_seedeDBPair":
                handbook_seedeDBPairList.Add((handbook_seedeDBPair)param);
                break;
            case "headiconDBPair":
                headiconDBPairList.Add((headiconDBPair)param);
                break;
            case "HelpDBPair":
                HelpDBPairList.Add((HelpDBPair)param);
                break;
            case "helpSystemXSCfgDBPair":
                helpSystemXSCfgDBPairList.Add((helpSystemXSCfgDBPair)param);
                break;
            case "HeroCfgDBPair":
                HeroCfgDBPairList.Add((HeroCfgDBPair)param);
                break;
            case "HeroOfficialPositionDBPair":
                HeroOfficialPositionDBPairList.Add((HeroOfficialPositionDBPair)param);
                break;
            case "HeroRecruitRuleDBPair":
                HeroRecruitRuleDBPairList.Add((HeroRecruitRuleDBPair)param);
                break;
            case "HeroUpLevelDBPair":
                HeroUpLevelDBPairList.Add((HeroUpLevelDBPair)param);
                break;
            case "HeroUpStarDBPair":
                HeroUpStarDBPairList.Add((HeroUpStarDBPair)param);
                break;
            case "hiddenWeapon_baseDBPair":
                hiddenWeapon_baseDBPairList.Add((hiddenWeapon_baseDBPair)param);
                break;
            case "hiddenWeapon_publicDBPair":
                hiddenWeapon_publicDBPairList.Add((hiddenWeapon_publicDBPair)param);
                break;
            case "hiddenWeapon_superAttrDBPair":
                hiddenWeapon_superAttrDBPairList.Add((hiddenWeapon_superAttrDBPair)param);
                break;
            case "hjwq_make_configDBPair":
                hjwq_make_configDBPairList.Add((hjwq_make_configDBPair)param);
                break;
            case "housePet_baseDBPair":
                housePet_baseDBPairList.Add((housePet_baseDBPair)param);
                break;
            case "housePet_levelDBPair":
                housePet_levelDBPairList.Add((housePet_levelDBPair)param);
                break;
            case "housePet_refineDBPair":
                housePet_refineDBPairList.Add((housePet_refineDBPair)param);
                break;
            case "housePet_starDBPair":
                housePet_starDBPairList.Add((housePet_starDBPair)param);
                break;
            case "huodongzhouDBPair":
                huodongzhouDBPairList.Add((huodongzhouDBPair)param);
                break;
            // For example, with 10 rows already in itemdefDBPairList, this case raises Count to
            // 11. The cast throws first if param is not an itemdefDBPair, and the list stays at
            // 10.
            case "itemdefDBPair":
                itemdefDBPairList.Add((itemdefDBPair)param);
                break;
            case "jinjie_fb_configDBPair":
                jinjie_fb_configDBPairList.Add((jinjie_fb_configDBPair)param);
                break;
            case "jobskilldefDBPair":
                jobskilldefDBPairList.Add((jobskilldefDBPair)param);
                break;
            case "jqfb_configDBPair":
                jqfb_configDBPairList.Add((jqfb_configDBPair)param);
                break;
            case "jumpmapDBPair":
                jumpmapDBPairList.Add((jumpmapDBPair)param);
                break;
            // jumpmapdataDBPair is matched as a whole string, so its rows never land in
            // jumpmapDBPairList even though the name begins with "jumpmap".
            case "jumpmapdataDBPair":
                jumpmapdataDBPairList.Add((jumpmapdataDBPair)param);
                break;
            case "jyfb_configDBPair":
                jyfb_configDBPairList.Add((jyfb_configDBPair)param);
                break;
            case "KillDevilCfgDBPair":
                  KillDevilCfgDBPairList.Add((KillDevilCfgDBPair)param);
                break;
            case "kingkneelDBPair":
                  kingkneelDBPairList.Add((kingkneelDBPair)param);
                break;
            case "kufuconfigDBPair":
                kufuconfigDBPairList.Add((kufuconfigDBPair)param);
                break;
            case "level_bag_slotDBPair":
                level_bag_slotDBPairList.Add((level_bag_slotDBPair)param);
                break;
            case "level_noticeDBPair":
                level_noticeDBPairList.Add((level_noticeDBPair)param);
                break;
            case "level_rewardDBPair":
                level_rewardDBPairList.Add((level_rewardDBPair)param);
                break;
            case "lieximoku_award_configDBPair":
                lieximoku_award_configDBPairList.Add((lieximoku_award_configDBPair)param);
                break;
            case "lieximoku_configDBPair":
                lieximoku_configDBPairList.Add((lieximoku_configDBPair)param);
                break;
            case "lightWeaponCfgDBPair":
                lightWeaponCfgDBPairList.Add((lightWeaponCfgDBPair)param);
                break;
            case "lightWeaponInscriptionDBPair":
                  lightWeaponInscriptionDBPairList.Add((lightWeaponInscriptionDBPair)param);
                break;
            case "lightWeaponInscriptionSuitDBPair":
                  lightWeaponInscriptionSuitDBPairList.Add((lightWeaponInscriptionSuitDBPair)param);
                break;
            case "lightWeaponLevelDBPair":
                lightWeaponLevelDBPairList.Add((lightWeaponLevelDBPair)param);
                break;
            case "lightWeaponPublicDBPair":
                  lightWeaponPublicDBPairList.Add((lightWeaponPublicDBPair)param);
                break;
            case "lightWeaponSkillDBPair":
                lightWeaponSkillDBPairList.Add((lightWeaponSkillDBPair)param);
                break;
            case "lightWeaponStepDBPair":
                lightWeaponStepDBPairList.Add((lightWeaponStepDBPair)param);
                break;
            case "love_value_addDBPair":
                love_value_addDBPairList.Add((love_value_addDBPair)param);
                break;
            case "main_btn_configDBPair":
                main_btn_configDBPairList.Add((main_btn_configDBPair)param);
                break;
            case "mapconnectDBPair":
                mapconnectDBPairList.Add((mapconnectDBPair)param);
                break;
            // MapHealDBPair is capitalised and mapinfoDBPair is not. Both must be passed exactly
            // as written here to reach their lists.
            case "MapHealDBPair":
                    MapHealDBPairList.Add((MapHealDBPair)param);
                break;
            case "mapinfoDBPair":
                mapinfoDBPairList.Add((mapinfoDBPair)param);
                break;
            case "MapLightRingDBPair":
                    MapLightRingDBPairList.Add((MapLightRingDBPair)param);
                break;
            case "MapUnitySizeDBPair":
                  MapUnitySizeDBPairList.Add((MapUnitySizeDBPair)param);
                break;
            case "map_cdnDBPair":
                map_cdnDBPairList.Add((map_cdnDBPair)param);
                break;
            case "marriageDBPair":
                marriageDBPairList.Add((marriageDBPair)param);
                break;
            case "marriage_ring_attri_csv_jsonDBPair":
                marriage_ring_attri_csv_jsonDBPairList.Add((marriage_ring_attri_csv_jsonDBPair)param);
                break;
            case "meal_configDBPair":
                meal_configDBPairList.Add((meal_configDBPair)param);
                break;
            case "MeditationPublicCfgDBPair":
                MeditationPublicCfgDBPairList.Add((MeditationPublicCfgDBPair)param);
                break;
            case "model_colliderDBPair":
                  model_colliderDBPairList.Add((model_colliderDBPair)param);
                break;
            case "ModulesNameConfigDBPair":
                ModulesNameConfigDBPairList.Add((ModulesNameConfigDBPair)param);
                break;
            case "mondefDBPair":
                mondefDBPairList.Add((mondefDBPair)param);
                break;
            case "mongenDBPair":
                mongenDBPairList.Add((mongenDBPair)param);
                break;
            case "MonthAndWeekCardDBPair":
                MonthAndWeekCardDBPairList.Add((MonthAndWeekCardDBPair)param);
                break;
            case "mood_rank_awardDBPair":
                mood_rank_awardDBPairList.Add((mood_rank_awardDBPair)param);
                break;
            // The Mount cases and mounting_yDBPair share the leading letters "Mount" and "mount",
            // but they differ in casing and in the rest of the name. Each selects only its own
            // list.
            case "MountAdvancedCfgDBPair":
                  MountAdvancedCfgDBPairList.Add((MountAdvancedCfgDBPair)param);
                break;
            case "MountBloodlineCfgDBPair":
                  MountBloodlineCfgDBPairList.Add((MountBloodlineCfgDBPair)param);
                break;
            case "MountBossDBPair":
                MountBossDBPairList.Add((MountBossDBPair)param);
                break;
            case "mounting_yDBPair":
                mounting_yDBPairList.Add((mounting_yDBPair)param);
                break;
            case "MountLevelCfgDBPair":
                  MountLevelCfgDBPairList.Add((MountLevelCfgDBPair)param);
                break;
            case "MountPublicCfgDBPair":
                  MountPublicCfgDBPairList.Add((MountPublicCfgDBPair)param);
                break;
            case "MountSkillCfgDBPair":
                  MountSkillCfgDBPairList.Add((MountSkillCfgDBPair)param);
                break;
            case "MountWashingMarrowCfgDBPair":
                  MountWashingMarrowCfgDBPairList.Add((MountWashingMarrowCfgDBPair)param);
                break;
            case "name_libraryDBPair":
                name_libraryDBPairList.Add((name_libraryDBPair)param);
                break;
            case "npcdefDBPair":
                npcdefDBPairList.Add((npcdefDBPair)param);
                break;
            case "npcgenDBPair":
                npcgenDBPairList.Add((npcgenDBPair)param);
                break;
            case "npc_bjzg_funcDBPair":
                  npc_bjzg_funcDBPairList.Add((npc_bjzg_funcDBPair)param);
                break;
            case "online_rewardDBPair":
                online_rewardDBPairList.Add((online_rewardDBPair)param);
                break;
            case "optional_skillDBPair":
                optional_skillDBPairList.Add((optional_skillDBPair)param);
                break;
            case "peakedness_fight_configDBPair":
                peakedness_fight_configDBPairList.Add((peakedness_fight_configDBPair)param);
                break;
            case "peakedness_fight_rank_awardDBPair":
                peakedness_fight_rank_awardDBPairList.Add((peakedness_fight_rank_awardDBPair)param);
                break;
            case "personal_shop_baseDBPair":
                personal_shop_baseDBPairList.Add((personal_shop_baseDBPair)param);
                break;
            case "personal_shop_itemDBPair":
                personal_shop_itemDBPairList.Add((personal_shop_itemDBPair)param);
                break;
            case "PetArenaAwardsDBPair":
                PetArenaAwardsDBPairList.Add((PetArenaAwardsDBPair)param);
                break;
            case "PetArenaDailyRankAwardsDBPair":
                PetArenaDailyRankAwardsDBPairList.Add((PetArenaDailyRankAwardsDBPair)param);
                break;
            // This key uses the spelling PetPassBarrie, the same as its field and type. The
            // neighbouring PetPassBarrierChapterConfigDBPair and PetPassBarrierConfigDBPair use
            // PetPassBarrier, so a caller that builds these names from one shared prefix would
            // miss one of them.
            case "PetPassBarrieMiscConfigDBPair":
                  PetPassBarrieMiscConfigDBPairList.Add((PetPassBarrieMiscConfigDBPair)param);
                break;
            case "PetPassBarrierChapterConfigDBPair":
                  PetPassBarrierChapterConfigDBPairList.Add((PetPassBarrierChapterConfigDBPair)param);
                break;
            case "PetPassBarrierConfigDBPair":
                PetPassBarrierConfigDBPairList.Add((PetPassBarrierConfigDBPair)param);
                break;
            case "PetPassBarrierTeamRuleDBPair":
                PetPassBarrierTeamRuleDBPairList.Add((PetPassBarrierTeamRuleDBPair)param);
                break;
            case "pet_baseDBPair":
                pet_baseDBPairList.Add((pet_baseDBPair)param);
                break;
            case "pet_embattleDBPair":
                pet_embattleDBPairList.Add((pet_embattleDBPair)param);
                break;
            case "pet_equip_evolutionDBPair":
                pet_equip_evolutionDBPairList.Add((pet_equip_evolutionDBPair)param);
                break;
            case "pet_equip_hole_act_cfgDBPair":
                pet_equip_hole_act_cfgDBPairList.Add((pet_equip_hole_act_cfgDBPair)param);
                break;
            case "pet_equip_infoDBPair":
                pet_equip_infoDBPairList.Add((pet_equip_infoDBPair)param);
                break;
            case "pet_equip_main_attrDBPair":
                pet_equip_main_attrDBPairList.Add((pet_equip_main_attrDBPair)param);
                break;
            case "pet_feedDBPair":
                pet_feedDBPairList.Add((pet_feedDBPair)param);
                break;
            case "pet_feed_unlockDBPair":
                pet_feed_unlockDBPairList.Add((pet_feed_unlockDBPair)param);
                break;
            case "pet_fetterDBPair":
                pet_fetterDBPairList.Add((pet_fetterDBPair)param);
                break;
            case "pet_formationDBPair":
                pet_formationDBPairList.Add((pet_formationDBPair)param);
                break;
            case "pet_levelDBPair":
                pet_levelDBPairList.Add((pet_levelDBPair)param);
                break;
            case "pet_raceDBPair":
                pet_raceDBPairList.Add((pet_raceDBPair)param);
                break;
            case "pet_scene_heightDBPair":
                pet_scene_heightDBPairList.Add((pet_scene_heightDBPair)param);
                break;
            case "pet_skillDBPair":
                  pet_skillDBPairList.Add((pet_skillDBPair)param);
                break;
            case "plant_posDBPair":
                  plant_posDBPairList.Add((plant_posDBPair)param);
                break;
            // playerSystemSkillDBPair uses camel case, and the playersystem_ cases that follow use
            // lowercase with underscores. A name matches only the exact form written in the case
            // label.
            case "playerSystemSkillDBPair":
                  playerSystemSkillDBPairList.Add((playerSystemSkillDBPair)param);
                break;
            case "playersystem_attri_csv_jsonDBPair":
                  playersystem_attri_csv_jsonDBPairList.Add((playersystem_attri_csv_jsonDBPair)param);
                break;
            case "playersystem_lua_jsonDBPair":
                  playersystem_lua_jsonDBPairList.Add((playersystem_lua_jsonDBPair)param);
                break;
            case "player_red_packetDBPair":
                  player_red_packetDBPairList.Add((player_red_packetDBPair)param);
                break;
            case "player_sys_eqp_expDBPair":
                  player_sys_eqp_expDBPairList.Add((player_sys_eqp_expDBPair)param);
                break;
            case "player_sys_eqp_strengthenDBPair":
                  player_sys_eqp_strengthenDBPairList.Add((player_sys_eqp_strengthenDBPair)param);
                break;
            case "player_sys_eqp_suitDBPair":
                  player_sys_eqp_suitDBPairList.Add((player_sys_eqp_suitDBPair)param);
                break;
            case "plugin_posDBPair":
                plugin_posDBPairList.Add((plugin_posDBPair)param);
                break;
            case "powerbossDBPair":
                powerbossDBPairList.Add((powerbossDBPair)param);
                break;
            case "preload_audioDBPair":
                preload_audioDBPairList.Add((preload_audioDBPair)param);
                break;
            case "private_notificationDBPair":
                private_notificationDBPairList.Add((private_notificationDBPair)param);
                break;
            case "protectCyHeroCfgDBPair":
                protectCyHeroCfgDBPairList.Add((protectCyHeroCfgDBPair)param);
                break;
            case "QiTianLeDBPair":
                QiTianLeDBPairList.Add((QiTianLeDBPair)param);
                break;
            case "QiTianLeProgressAwardsDBPair":
                QiTianLeProgressAwardsDBPairList.Add((QiTianLeProgressAwardsDBPair)param);
                break;
            case "QiTianLePublicDBPair":
                QiTianLePublicDBPairList.Add((QiTianLePublicDBPair)param);
                break;
            case "question_databaseDBPair":
                question_databaseDBPairList.Add((question_databaseDBPair)param);
                break;
            case "question_sunday_awardDBPair":
                question_sunday_awardDBPairList.Add((question_sunday_awardDBPair)param);
                break;
            case "RaiseDragonsCultureDBPair":
                RaiseDragonsCultureDBPairList.Add((RaiseDragonsCultureDBPair)param);
                break;
            case "RaiseDragonsOverviewDBPair":
                RaiseDragonsOverviewDBPairList.Add((RaiseDragonsOverviewDBPair)param);
                break;
            case "RaiseDragonsUpGradeDBPair":
                RaiseDragonsUpGradeDBPairList.Add((RaiseDragonsUpGradeDBPair)param);
                break;
            case "RaiseDragonsUpLevelDBPair":
                RaiseDragonsUpLevelDBPairList.Add((RaiseDragonsUpLevelDBPair)param);
                break;
            case "RaiseDragonsWashDBPair":
                RaiseDragonsWashDBPairList.Add((RaiseDragonsWashDBPair)param);
                break;
            case "ranking_baseDBPair":
                ranking_baseDBPairList.Add((ranking_baseDBPair)param);
                break;
            case "realmDBPair":
                realmDBPairList.Add((realmDBPair)param);
                break;
            // RechargeGradeDBPair, like every case, appends without checking what the list already
            // holds. Adding the same grade row twice stores it twice.
            case "RechargeGradeDBPair":
                RechargeGradeDBPairList.Add((RechargeGradeDBPair)param);
                break;
            case "red_packetDBPair":
                  red_packetDBPairList.Add((red_packetDBPair)param);
                break;
            case "refineSpirit_publicDBPair":
                refineSpirit_publicDBPairList.Add((refineSpirit_publicDBPair)param);
                break;
            case "regressCumulativeRechargeCfgDBPair":
                regressCumulativeRechargeCfgDBPairList.Add((regressCumulativeRechargeCfgDBPair)param);
                break;
            case "regressDailyLoginCfgDBPair":
                regressDailyLoginCfgDBPairList.Add((regressDailyLoginCfgDBPair)param);
                break;
            case "regressDailyRechargeCfgDBPair":
                regressDailyRechargeCfgDBPairList.Add((regressDailyRechargeCfgDBPair)param);
                break;
            case "regressRewardBaseCfgDBPair":
                regressRewardBaseCfgDBPairList.Add((regressRewardBaseCfgDBPair)param);
                break;
            case "resource_recoverDBPair":
                  resource_recoverDBPairList.Add((resource_recoverDBPair)param);
                break;
            case "sauna_boatDBPair":
                  sauna_boatDBPairList.Add((sauna_boatDBPair)param);
                break;
            case "sauna_miscDBPair":
                  sauna_miscDBPairList.Add((sauna_miscDBPair)param);
                break;
            case "SecretBossDBPair":
                  SecretBossDBPairList.Add((SecretBossDBPair)param);
                break;
            case "SelfCommonBossCfgDBPair":
                  SelfCommonBossCfgDBPairList.Add((SelfCommonBossCfgDBPair)param);
                break;
            case "server_hornDBPair":
                server_hornDBPairList.Add((server_hornDBPair)param);
                break;
            case "seven_days_rewardDBPair":
                seven_days_rewardDBPairList.Add((seven_days_rewardDBPair)param);
                break;
            case "shopDBPair":
                  shopDBPairList.Add((shopDBPair)param);
                break;
            case "shop_itemDBPair":
                  shop_itemDBPairList.Add((shop_itemDBPair)param);
                break;
            case "skilldefDBPair":
                  skilldefDBPairList.Add((skilldefDBPair)param);
                break;
            case "skilldef_descDBPair":
                  skilldef_descDBPairList.Add((skilldef_descDBPair)param);
                break;
            case "skill_fly_pictureDBPair":
                skill_fly_pictureDBPairList.Add((skill_fly_pictureDBPair)param);
                break;
            case "slave_awakeDBPair":
                slave_awakeDBPairList.Add((slave_awakeDBPair)param);
                break;
            case "slave_publicDBPair":
                slave_publicDBPairList.Add((slave_publicDBPair)param);
                break;
            case "special_noticeDBPair":
                special_noticeDBPairList.Add((special_noticeDBPair)param);
                break;
            case "SpiritSymbolDBPair":
                SpiritSymbolDBPairList.Add((SpiritSymbolDBPair)param);
                break;
            case "spirit_equip_purify_consumeDBPair":
                spirit_equip_purify_consumeDBPairList.Add((spirit_equip_purify_consumeDBPair)param);
                break;
            case "spirit_petDBPair":
                  spirit_petDBPairList.Add((spirit_petDBPair)param);
                break;
            case "StarPulseDBPair":
                  StarPulseDBPairList.Add((StarPulseDBPair)param);
                break;
            case "StarPulseAllAchieveDBPair":
                StarPulseAllAchieveDBPairList.Add((StarPulseAllAchieveDBPair)param);
                break;
            case "storyConfigDBPair":
                storyConfigDBPairList.Add((storyConfigDBPair)param);
                break;
            case "storyline_debris_taskDBPair":
                storyline_debris_taskDBPairList.Add((storyline_debris_taskDBPair)param);
                break;
            case "story_copy_configDBPair":
                story_copy_configDBPairList.Add((story_copy_configDBPair)param);
                break;
            case "StrongerButtonOrderOfPushDBPair":
                StrongerButtonOrderOfPushDBPairList.Add((StrongerButtonOrderOfPushDBPair)param);
                break;
            case "SummonDBPair":
                SummonDBPairList.Add((SummonDBPair)param);
                break;
            case "supreme_bossDBPair":
                supreme_bossDBPairList.Add((supreme_bossDBPair)param);
                break;
            case "system_openDBPair":
                  system_openDBPairList.Add((system_openDBPair)param);
                break;
            // In task150defDBPair and task150RewardDBPair the digits are matched character by
            // character. "task150DefDBPair" with a capital D matches neither of them.
            case "task150defDBPair":
                task150defDBPairList.Add((task150defDBPair)param);
                break;
            case "task150RewardDBPair":
                task150RewardDBPairList.Add((task150RewardDBPair)param);
                break;
            case "taskborderdefDBPair":
                taskborderdefDBPairList.Add((taskborderdefDBPair)param);
                break;
            case "taskbranchdefDBPair":
                taskbranchdefDBPairList.Add((taskbranchdefDBPair)param);
                break;
            case "taskctjqdefDBPair":
                taskctjqdefDBPairList.Add((taskctjqdefDBPair)param);
                break;
            case "taskDailyDefDBPair":
                taskDailyDefDBPairList.Add((taskDailyDefDBPair)param);
                break;
            case "taskdefDBPair":
                taskdefDBPairList.Add((taskdefDBPair)param);
                break;
            case "taskenemyCydefDBPair":
                taskenemyCydefDBPairList.Add((taskenemyCydefDBPair)param);
                break;
            case "taskfhlydefDBPair":
                taskfhlydefDBPairList.Add((taskfhlydefDBPair)param);
                break;
            case "taskGuarddefDBPair":
                taskGuarddefDBPairList.Add((taskGuarddefDBPair)param);
                break;
            case "taskguilddefDBPair":
                taskguilddefDBPairList.Add((taskguilddefDBPair)param);
                break;
            case "tasknormalCydefDBPair":
                tasknormalCydefDBPairList.Add((tasknormalCydefDBPair)param);
                break;
            case "taskpublicdefDBPair":
                taskpublicdefDBPairList.Add((taskpublicdefDBPair)param);
                break;
            case "taskqdtfdefDBPair":
                taskqdtfdefDBPairList.Add((taskqdtfdefDBPair)param);
                break;
            case "taskqyzzdefDBPair":
                taskqyzzdefDBPairList.Add((taskqyzzdefDBPair)param);
                break;
            case "taskrateDBPair":
                taskrateDBPairList.Add((taskrateDBPair)param);
                break;
            case "taskrewarddefDBPair":
                taskrewarddefDBPairList.Add((taskrewarddefDBPair)param);
                break;
            case "taskrewardrateDBPair":
                taskrewardrateDBPairList.Add((taskrewardrateDBPair)param);
                break;
            case "taskringrewardDBPair":
                taskringrewardDBPairList.Add((taskringrewardDBPair)param);
                break;
            case "taskRunBusinessDBPair":
                taskRunBusinessDBPairList.Add((taskRunBusinessDBPair)param);
                break;
            case "taskRunBusinessExtraAwardDBPair":
                taskRunBusinessExtraAwardDBPairList.Add((taskRunBusinessExtraAwardDBPair)param);
                break;
            case "taskRunBusinessRateDBPair":
                taskRunBusinessRateDBPairList.Add((taskRunBusinessRateDBPair)param);
                break;
            case "task_directDBPair":
                task_directDBPairList.Add((task_directDBPair)param);
                break;
            case "task_EscortCarDBPair":
                task_EscortCarDBPairList.Add((task_EscortCarDBPair)param);
                break;
            case "task_gcldDBPair":
                task_gcldDBPairList.Add((task_gcldDBPair)param);
                break;
            case "task_gcld_monDBPair":
                task_gcld_monDBPairList.Add((task_gcld_monDBPair)param);
                break;
            case "task_GuildRaisePigDBPair":
                task_GuildRaisePigDBPairList.Add((task_GuildRaisePigDBPair)param);
                break;
            case "tehui_libaoDBPair":
                tehui_libaoDBPairList.Add((tehui_libaoDBPair)param);
                break;
            case "Tips_PanelDBPair":
                  Tips_PanelDBPairList.Add((Tips_PanelDBPair)param);
                break;
            // titleDBPair and TitleRewardDBPair are unrelated keys. A TitleRewardDBPair passed as
            // "titleDBPair" fails the (titleDBPair) cast unless that object is also a titleDBPair.
            case "titleDBPair":
                titleDBPairList.Add((titleDBPair)param);
                break;
            case "TitleRewardDBPair":
                TitleRewardDBPairList.Add((TitleRewardDBPair)param);
                break;
            case "TreasureHuntPublicDBPair":
                TreasureHuntPublicDBPairList.Add((TreasureHuntPublicDBPair)param);
                break;
            case "TreasureWareCfgDBPair":
                TreasureWareCfgDBPairList.Add((TreasureWareCfgDBPair)param);
                break;
            case "TreasureWareFusionDBPair":
                TreasureWareFusionDBPairList.Add((TreasureWareFusionDBPair)param);
                break;
            case "TreasureWareLevelDBPair":
                TreasureWareLevelDBPairList.Add((TreasureWareLevelDBPair)param);
                break;
            case "TreasureWareSpiritDBPair":
                TreasureWareSpiritDBPairList.Add((TreasureWareSpiritDBPair)param);
                break;
            case "TreasureWareStarDBPair":
                TreasureWareStarDBPairList.Add((TreasureWareStarDBPair)param);
                break;
            case "TreasureWareSuitDBPair":
                TreasureWareSuitDBPairList.Add((TreasureWareSuitDBPair)param);
                break;
            // UIWindowPreloadDBPair is all capitals at the start, while ui_model_settingDBPair is
            // all lowercase. Each is reached only through its own exact string.
            case "UIWindowPreloadDBPair":
                UIWindowPreloadDBPairList.Add((UIWindowPreloadDBPair)param);
                break;
            case "ui_model_settingDBPair":
                ui_model_settingDBPairList.Add((ui_model_settingDBPair)param);
                break;
            case "UpLevelTurntableDBPair":
                  UpLevelTurntableDBPairList.Add((UpLevelTurntableDBPair)param);
                break;
            case "vipfuncDBPair":
                  vipfuncDBPairList.Add((vipfuncDBPair)param);
                break;
            case "vipuiDBPair":
                  vipuiDBPairList.Add((vipuiDBPair)param);
                break;
            case "WarAdvanceGiveALikeDBPair":
                WarAdvanceGiveALikeDBPairList.Add((WarAdvanceGiveALikeDBPair)param);
                break;
            case "washSpiritDBPair":
                washSpiritDBPairList.Add((washSpiritDBPair)param);
                break;
            case "wedding_bookDBPair":
                wedding_bookDBPairList.Add((wedding_bookDBPair)param);
                break;
            case "wedding_partyDBPair":
                wedding_partyDBPairList.Add((wedding_partyDBPair)param);
                break;
            case "week_sign_inDBPair":
                week_sign_inDBPairList.Add((week_sign_inDBPair)param);
                break;
            case "WingDBPair":
                WingDBPairList.Add((WingDBPair)param);
                break;
            case "words_configDBPair":
                words_configDBPairList.Add((words_configDBPair)param);
                break;
            case "WorldBossDBPair":
                WorldBossDBPairList.Add((WorldBossDBPair)param);
                break;
            case "worldmapDBPair":
                  worldmapDBPairList.Add((worldmapDBPair)param);
                break;
            // xluasysDBPair follows the same pattern of matching, casting and appending as every
            // other case. It has no special handling.
            case "xluasysDBPair":
                xluasysDBPairList.Add((xluasysDBPair)param);
                break;
            // This is the last typed case. Any name that is not one of the exact strings above
            // continues to default.
            case "zdfb_configDBPair":
                zdfb_configDBPairList.Add((zdfb_configDBPair)param);
                break;
            // default is the only branch that leaves every list unchanged. The caller gets no
            // return value or exception, so the log line is the only sign that a row was dropped.
            default:
                // The unmatched name is appended to the message as passed, which shows any casing
                // or spelling difference from the case labels.
                LoggerHelper.Error("找不到对应的类: " + name);
                // Nothing follows the switch, so this return has the same effect as a break. It
                // ends the method after the error is logged.
                return;
        }
    }
}
