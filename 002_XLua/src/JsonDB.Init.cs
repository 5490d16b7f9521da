public partial class JsonDB
{
	/// <summary>
	/// Fills the class's static lookup tables from one ClientConfigDB object. Each loop walks one
	/// pair list on date and stores every Key/Value pair into the table of the same stem. After
	/// that, the newJsonKeys index is built from date.newJsonKeysList, and date.newJson is kept.
	/// Nothing is returned and no table is cleared first. A second call therefore merges into what
	/// the first call left: keys seen again get the new value, and keys not seen again keep the old
	/// one.
	/// </summary>
	static public void Init(ClientConfigDB date)
	{
		// Every loop here has the same shape. The index runs from 0 up to Count minus 1, and Count
		// is read again on each pass. An empty list means the body never runs, so that table keeps
		// whatever it held before the call. This first access to date also throws if date itself
		// is null, which happens before any table has been touched.
		for(int i = 0; i < date.achievementDBPairList.Count; i++)
		{
			// Key and Value are both read from element i, so a pair is never split across two
			// entries. The store goes through the indexer rather than an Add call, so a repeated
			// key replaces the earlier value instead of failing. For example, pairs (5, A) then
			// (5, B) leave key 5 mapped to B. The table field must already hold an object when
			// Init runs, because storing into a null field throws.
			achievementDBDict[date.achievementDBPairList[i].Key] = date.achievementDBPairList[i].Value;
		}
		// Only the lists named in these loops are copied. Any other list on date is ignored by
		// Init. No loop reads another table, so the order of the loops does not change what any
		// table ends up holding.
		for(int i = 0; i < date.achievement_attrDBPairList.Count; i++)
		{
			achievement_attrDBDict[date.achievement_attrDBPairList[i].Key] = date.achievement_attrDBPairList[i].Value;
		}
		for(int i = 0; i < date.achieve_amuletDBPairList.Count; i++)
		{
			achieve_amuletDBDict[date.achieve_amuletDBPairList[i].Key] = date.achieve_amuletDBPairList[i].Value;
		}
		for(int i = 0; i < date.ActivitywindowDBPairList.Count; i++)
		{
			ActivitywindowDBDict[date.ActivitywindowDBPairList[i].Key] = date.ActivitywindowDBPairList[i].Value;
		}
		for(int i = 0; i < date.activity_name_configDBPairList.Count; i++)
		{
			activity_name_configDBDict[date.activity_name_configDBPairList[i].Key] = date.activity_name_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.Activity_rewardDBPairList.Count; i++)
		{
			Activity_rewardDBDict[date.Activity_rewardDBPairList[i].Key] = date.Activity_rewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.afwindow_panelDBPairList.Count; i++)
		{
			afwindow_panelDBDict[date.afwindow_panelDBPairList[i].Key] = date.afwindow_panelDBPairList[i].Value;
		}
		for(int i = 0; i < date.agreementURLDBPairList.Count; i++)
		{
			agreementURLDBDict[date.agreementURLDBPairList[i].Key] = date.agreementURLDBPairList[i].Value;
		}
		for(int i = 0; i < date.AnchorGiftDBPairList.Count; i++)
		{
			AnchorGiftDBDict[date.AnchorGiftDBPairList[i].Key] = date.AnchorGiftDBPairList[i].Value;
		}
		for(int i = 0; i < date.ani_dicDBPairList.Count; i++)
		{
			ani_dicDBDict[date.ani_dicDBPairList[i].Key] = date.ani_dicDBPairList[i].Value;
		}
		for(int i = 0; i < date.answer_configDBPairList.Count; i++)
		{
			answer_configDBDict[date.answer_configDBPairList[i].Key] = date.answer_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.auction_tag_defDBPairList.Count; i++)
		{
			auction_tag_defDBDict[date.auction_tag_defDBPairList[i].Key] = date.auction_tag_defDBPairList[i].Value;
		}
		for(int i = 0; i < date.AutoFusionDBPairList.Count; i++)
		{
			AutoFusionDBDict[date.AutoFusionDBPairList[i].Key] = date.AutoFusionDBPairList[i].Value;
		}
		for(int i = 0; i < date.auto_push_functionDBPairList.Count; i++)
		{
			auto_push_functionDBDict[date.auto_push_functionDBPairList[i].Key] = date.auto_push_functionDBPairList[i].Value;
		}
		for(int i = 0; i < date.awakenDBPairList.Count; i++)
		{
			awakenDBDict[date.awakenDBPairList[i].Key] = date.awakenDBPairList[i].Value;
		}
		// If one list field on date is null, reading its Count throws at that loop. All tables
		// loaded above it stay filled, the tables below it are left as they were before the call,
		// and the newJsonKeys and newJson steps at the end are never reached.
		for(int i = 0; i < date.bag_slotDBPairList.Count; i++)
		{
			bag_slotDBDict[date.bag_slotDBPairList[i].Key] = date.bag_slotDBPairList[i].Value;
		}
		for(int i = 0; i < date.BeautyDBPairList.Count; i++)
		{
			BeautyDBDict[date.BeautyDBPairList[i].Key] = date.BeautyDBPairList[i].Value;
		}
		for(int i = 0; i < date.Beauty_FateDBPairList.Count; i++)
		{
			Beauty_FateDBDict[date.Beauty_FateDBPairList[i].Key] = date.Beauty_FateDBPairList[i].Value;
		}
		for(int i = 0; i < date.Beauty_UpGradeDBPairList.Count; i++)
		{
			Beauty_UpGradeDBDict[date.Beauty_UpGradeDBPairList[i].Key] = date.Beauty_UpGradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.BecomeStrongInfoSubclassDBPairList.Count; i++)
		{
			BecomeStrongInfoSubclassDBDict[date.BecomeStrongInfoSubclassDBPairList[i].Key] = date.BecomeStrongInfoSubclassDBPairList[i].Value;
		}
		for(int i = 0; i < date.BecomeStrongTotalDBPairList.Count; i++)
		{
			BecomeStrongTotalDBDict[date.BecomeStrongTotalDBPairList[i].Key] = date.BecomeStrongTotalDBPairList[i].Value;
		}
		for(int i = 0; i < date.BecomeStrong_infoDBPairList.Count; i++)
		{
			BecomeStrong_infoDBDict[date.BecomeStrong_infoDBPairList[i].Key] = date.BecomeStrong_infoDBPairList[i].Value;
		}
		for(int i = 0; i < date.bigdealDBPairList.Count; i++)
		{
			bigdealDBDict[date.bigdealDBPairList[i].Key] = date.bigdealDBPairList[i].Value;
		}
		for(int i = 0; i < date.ElreFenGiftDBPairList.Count; i++)
		{
			ElreFenGiftDBDict[date.ElreFenGiftDBPairList[i].Key] = date.ElreFenGiftDBPairList[i].Value;
		}
		for(int i = 0; i < date.ElreFenLogInAwardsDBPairList.Count; i++)
		{
			ElreFenLogInAwardsDBDict[date.ElreFenLogInAwardsDBPairList[i].Key] = date.ElreFenLogInAwardsDBPairList[i].Value;
		}
		for(int i = 0; i < date.ElreFenShopDBPairList.Count; i++)
		{
			ElreFenShopDBDict[date.ElreFenShopDBPairList[i].Key] = date.ElreFenShopDBPairList[i].Value;
		}
		for(int i = 0; i < date.ElreFenShopGoodsDBPairList.Count; i++)
		{
			ElreFenShopGoodsDBDict[date.ElreFenShopGoodsDBPairList[i].Key] = date.ElreFenShopGoodsDBPairList[i].Value;
		}
		for(int i = 0; i < date.BorderBossDBPairList.Count; i++)
		{
			BorderBossDBDict[date.BorderBossDBPairList[i].Key] = date.BorderBossDBPairList[i].Value;
		}
		for(int i = 0; i < date.BossTargetPrivilegeDBPairList.Count; i++)
		{
			BossTargetPrivilegeDBDict[date.BossTargetPrivilegeDBPairList[i].Key] = date.BossTargetPrivilegeDBPairList[i].Value;
		}
		for(int i = 0; i < date.BossTargetTaskDBPairList.Count; i++)
		{
			BossTargetTaskDBDict[date.BossTargetTaskDBPairList[i].Key] = date.BossTargetTaskDBPairList[i].Value;
		}
		for(int i = 0; i < date.BossTargetTaskPanelDBPairList.Count; i++)
		{
			BossTargetTaskPanelDBDict[date.BossTargetTaskPanelDBPairList[i].Key] = date.BossTargetTaskPanelDBPairList[i].Value;
		}
		for(int i = 0; i < date.BossTargetTreasureDBPairList.Count; i++)
		{
			BossTargetTreasureDBDict[date.BossTargetTreasureDBPairList[i].Key] = date.BossTargetTreasureDBPairList[i].Value;
		}
		for(int i = 0; i < date.bosswindowDBPairList.Count; i++)
		{
			bosswindowDBDict[date.bosswindowDBPairList[i].Key] = date.bosswindowDBPairList[i].Value;
		}
		for(int i = 0; i < date.buffdef_descDBPairList.Count; i++)
		{
			buffdef_descDBDict[date.buffdef_descDBPairList[i].Key] = date.buffdef_descDBPairList[i].Value;
		}
		for(int i = 0; i < date.bufftriggerDBPairList.Count; i++)
		{
			bufftriggerDBDict[date.bufftriggerDBPairList[i].Key] = date.bufftriggerDBPairList[i].Value;
		}
		for(int i = 0; i < date.buff_msgDBPairList.Count; i++)
		{
			buff_msgDBDict[date.buff_msgDBPairList[i].Key] = date.buff_msgDBPairList[i].Value;
		}
		for(int i = 0; i < date.buff_tlakDBPairList.Count; i++)
		{
			buff_tlakDBDict[date.buff_tlakDBPairList[i].Key] = date.buff_tlakDBPairList[i].Value;
		}
		for(int i = 0; i < date.buff_ui_effectDBPairList.Count; i++)
		{
			buff_ui_effectDBDict[date.buff_ui_effectDBPairList[i].Key] = date.buff_ui_effectDBPairList[i].Value;
		}
		for(int i = 0; i < date.bulletinDBPairList.Count; i++)
		{
			bulletinDBDict[date.bulletinDBPairList[i].Key] = date.bulletinDBPairList[i].Value;
		}
		for(int i = 0; i < date.buy_achieve_pointDBPairList.Count; i++)
		{
			buy_achieve_pointDBDict[date.buy_achieve_pointDBPairList[i].Key] = date.buy_achieve_pointDBPairList[i].Value;
		}
		for(int i = 0; i < date.buy_bag_slotDBPairList.Count; i++)
		{
			buy_bag_slotDBDict[date.buy_bag_slotDBPairList[i].Key] = date.buy_bag_slotDBPairList[i].Value;
		}
		for(int i = 0; i < date.buy_depot_slotDBPairList.Count; i++)
		{
			buy_depot_slotDBDict[date.buy_depot_slotDBPairList[i].Key] = date.buy_depot_slotDBPairList[i].Value;
		}
		for(int i = 0; i < date.camera_configDBPairList.Count; i++)
		{
			camera_configDBDict[date.camera_configDBPairList[i].Key] = date.camera_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.camera_shake_eff_configDBPairList.Count; i++)
		{
			camera_shake_eff_configDBDict[date.camera_shake_eff_configDBPairList[i].Key] = date.camera_shake_eff_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.CampWarPublicCfgDBPairList.Count; i++)
		{
			CampWarPublicCfgDBDict[date.CampWarPublicCfgDBPairList[i].Key] = date.CampWarPublicCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.card_baseDBPairList.Count; i++)
		{
			card_baseDBDict[date.card_baseDBPairList[i].Key] = date.card_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.card_configDBPairList.Count; i++)
		{
			card_configDBDict[date.card_configDBPairList[i].Key] = date.card_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.card_fateDBPairList.Count; i++)
		{
			card_fateDBDict[date.card_fateDBPairList[i].Key] = date.card_fateDBPairList[i].Value;
		}
		for(int i = 0; i < date.card_itemDBPairList.Count; i++)
		{
			card_itemDBDict[date.card_itemDBPairList[i].Key] = date.card_itemDBPairList[i].Value;
		}
		for(int i = 0; i < date.card_jhTrainDBPairList.Count; i++)
		{
			card_jhTrainDBDict[date.card_jhTrainDBPairList[i].Key] = date.card_jhTrainDBPairList[i].Value;
		}
		for(int i = 0; i < date.changejobDBPairList.Count; i++)
		{
			changejobDBDict[date.changejobDBPairList[i].Key] = date.changejobDBPairList[i].Value;
		}
		for(int i = 0; i < date.character_attributeDBPairList.Count; i++)
		{
			character_attributeDBDict[date.character_attributeDBPairList[i].Key] = date.character_attributeDBPairList[i].Value;
		}
		for(int i = 0; i < date.chart_infoDBPairList.Count; i++)
		{
			chart_infoDBDict[date.chart_infoDBPairList[i].Key] = date.chart_infoDBPairList[i].Value;
		}
		for(int i = 0; i < date.checkpoints_copyDBPairList.Count; i++)
		{
			checkpoints_copyDBDict[date.checkpoints_copyDBPairList[i].Key] = date.checkpoints_copyDBPairList[i].Value;
		}
		for(int i = 0; i < date.clfb_configDBPairList.Count; i++)
		{
			clfb_configDBDict[date.clfb_configDBPairList[i].Key] = date.clfb_configDBPairList[i].Value;
		}
		// Each loop touches only its own table. Reordering or moving a block does not change its
		// result unless a loop throws, which decides which tables are filled when the call stops.
		for(int i = 0; i < date.client_configDBPairList.Count; i++)
		{
			client_configDBDict[date.client_configDBPairList[i].Key] = date.client_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.client_map_loadDBPairList.Count; i++)
		{
			client_map_loadDBDict[date.client_map_loadDBPairList[i].Key] = date.client_map_loadDBPairList[i].Value;
		}
		for(int i = 0; i < date.client_redPoint_configDBPairList.Count; i++)
		{
			client_redPoint_configDBDict[date.client_redPoint_configDBPairList[i].Key] = date.client_redPoint_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.collect_fairyismDBPairList.Count; i++)
		{
			collect_fairyismDBDict[date.collect_fairyismDBPairList[i].Key] = date.collect_fairyismDBPairList[i].Value;
		}
		for(int i = 0; i < date.common_front_award_showDBPairList.Count; i++)
		{
			common_front_award_showDBDict[date.common_front_award_showDBPairList[i].Key] = date.common_front_award_showDBPairList[i].Value;
		}
		for(int i = 0; i < date.copy_common_configDBPairList.Count; i++)
		{
			copy_common_configDBDict[date.copy_common_configDBPairList[i].Key] = date.copy_common_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.CountryMapDBPairList.Count; i++)
		{
			CountryMapDBDict[date.CountryMapDBPairList[i].Key] = date.CountryMapDBPairList[i].Value;
		}
		for(int i = 0; i < date.CountryNPCDBPairList.Count; i++)
		{
			CountryNPCDBDict[date.CountryNPCDBPairList[i].Key] = date.CountryNPCDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_baseDBPairList.Count; i++)
		{
			country_baseDBDict[date.country_baseDBPairList[i].Key] = date.country_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_donateDBPairList.Count; i++)
		{
			country_donateDBDict[date.country_donateDBPairList[i].Key] = date.country_donateDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_miscDBPairList.Count; i++)
		{
			country_miscDBDict[date.country_miscDBPairList[i].Key] = date.country_miscDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_officeDBPairList.Count; i++)
		{
			country_officeDBDict[date.country_officeDBPairList[i].Key] = date.country_officeDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_techLevelDBPairList.Count; i++)
		{
			country_techLevelDBDict[date.country_techLevelDBPairList[i].Key] = date.country_techLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.country_techSkillDBPairList.Count; i++)
		{
			country_techSkillDBDict[date.country_techSkillDBPairList[i].Key] = date.country_techSkillDBPairList[i].Value;
		}
		for(int i = 0; i < date.cross_fightwar_awardDBPairList.Count; i++)
		{
			cross_fightwar_awardDBDict[date.cross_fightwar_awardDBPairList[i].Key] = date.cross_fightwar_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.cross_fightwar_king_panelDBPairList.Count; i++)
		{
			cross_fightwar_king_panelDBDict[date.cross_fightwar_king_panelDBPairList[i].Key] = date.cross_fightwar_king_panelDBPairList[i].Value;
		}
		for(int i = 0; i < date.cross_play_guardDBPairList.Count; i++)
		{
			cross_play_guardDBDict[date.cross_play_guardDBPairList[i].Key] = date.cross_play_guardDBPairList[i].Value;
		}
		for(int i = 0; i < date.ctjqRewarddefDBPairList.Count; i++)
		{
			ctjqRewarddefDBDict[date.ctjqRewarddefDBPairList[i].Key] = date.ctjqRewarddefDBPairList[i].Value;
		}
		for(int i = 0; i < date.danmuDBPairList.Count; i++)
		{
			danmuDBDict[date.danmuDBPairList[i].Key] = date.danmuDBPairList[i].Value;
		}
		for(int i = 0; i < date.danmu_random_textDBPairList.Count; i++)
		{
			danmu_random_textDBDict[date.danmu_random_textDBPairList[i].Key] = date.danmu_random_textDBPairList[i].Value;
		}
		for(int i = 0; i < date.DeadHelpSysDBPairList.Count; i++)
		{
			DeadHelpSysDBDict[date.DeadHelpSysDBPairList[i].Key] = date.DeadHelpSysDBPairList[i].Value;
		}
		for(int i = 0; i < date.death_reliveDBPairList.Count; i++)
		{
			death_reliveDBDict[date.death_reliveDBPairList[i].Key] = date.death_reliveDBPairList[i].Value;
		}
		for(int i = 0; i < date.DecomposeDBPairList.Count; i++)
		{
			DecomposeDBDict[date.DecomposeDBPairList[i].Key] = date.DecomposeDBPairList[i].Value;
		}
		for(int i = 0; i < date.depot_slotDBPairList.Count; i++)
		{
			depot_slotDBDict[date.depot_slotDBPairList[i].Key] = date.depot_slotDBPairList[i].Value;
		}
		for(int i = 0; i < date.DiamondTreasureHuntDBPairList.Count; i++)
		{
			DiamondTreasureHuntDBDict[date.DiamondTreasureHuntDBPairList[i].Key] = date.DiamondTreasureHuntDBPairList[i].Value;
		}
		for(int i = 0; i < date.DiGongGuaJiCfgDBPairList.Count; i++)
		{
			DiGongGuaJiCfgDBDict[date.DiGongGuaJiCfgDBPairList[i].Key] = date.DiGongGuaJiCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.DragonBallCfgDBPairList.Count; i++)
		{
			DragonBallCfgDBDict[date.DragonBallCfgDBPairList[i].Key] = date.DragonBallCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.DragonHoleCfgDBPairList.Count; i++)
		{
			DragonHoleCfgDBDict[date.DragonHoleCfgDBPairList[i].Key] = date.DragonHoleCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.DragonPulseCfgDBPairList.Count; i++)
		{
			DragonPulseCfgDBDict[date.DragonPulseCfgDBPairList[i].Key] = date.DragonPulseCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.dynamic_blocksDBPairList.Count; i++)
		{
			dynamic_blocksDBDict[date.dynamic_blocksDBPairList[i].Key] = date.dynamic_blocksDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipCapeCultureDBPairList.Count; i++)
		{
			EquipCapeCultureDBDict[date.EquipCapeCultureDBPairList[i].Key] = date.EquipCapeCultureDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipCapeUpLevelDBPairList.Count; i++)
		{
			EquipCapeUpLevelDBDict[date.EquipCapeUpLevelDBPairList[i].Key] = date.EquipCapeUpLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipCapeWashDBPairList.Count; i++)
		{
			EquipCapeWashDBDict[date.EquipCapeWashDBPairList[i].Key] = date.EquipCapeWashDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipFusionDBPairList.Count; i++)
		{
			EquipFusionDBDict[date.EquipFusionDBPairList[i].Key] = date.EquipFusionDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipHardenDBPairList.Count; i++)
		{
			EquipHardenDBDict[date.EquipHardenDBPairList[i].Key] = date.EquipHardenDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipHardenSuitDBPairList.Count; i++)
		{
			EquipHardenSuitDBDict[date.EquipHardenSuitDBPairList[i].Key] = date.EquipHardenSuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipHardenSuitBaseAttrDBPairList.Count; i++)
		{
			EquipHardenSuitBaseAttrDBDict[date.EquipHardenSuitBaseAttrDBPairList[i].Key] = date.EquipHardenSuitBaseAttrDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipImproveDBPairList.Count; i++)
		{
			EquipImproveDBDict[date.EquipImproveDBPairList[i].Key] = date.EquipImproveDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipPublicDBPairList.Count; i++)
		{
			EquipPublicDBDict[date.EquipPublicDBPairList[i].Key] = date.EquipPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipQualitySuitDBPairList.Count; i++)
		{
			EquipQualitySuitDBDict[date.EquipQualitySuitDBPairList[i].Key] = date.EquipQualitySuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipSignatureDBPairList.Count; i++)
		{
			EquipSignatureDBDict[date.EquipSignatureDBPairList[i].Key] = date.EquipSignatureDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipSignatureSuitDBPairList.Count; i++)
		{
			EquipSignatureSuitDBDict[date.EquipSignatureSuitDBPairList[i].Key] = date.EquipSignatureSuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipTreasureHuntDBPairList.Count; i++)
		{
			EquipTreasureHuntDBDict[date.EquipTreasureHuntDBPairList[i].Key] = date.EquipTreasureHuntDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipUpgradeDBPairList.Count; i++)
		{
			EquipUpgradeDBDict[date.EquipUpgradeDBPairList[i].Key] = date.EquipUpgradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.EquipUpLevelDBPairList.Count; i++)
		{
			EquipUpLevelDBDict[date.EquipUpLevelDBPairList[i].Key] = date.EquipUpLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.EscortCarCfgDBPairList.Count; i++)
		{
			EscortCarCfgDBDict[date.EscortCarCfgDBPairList[i].Key] = date.EscortCarCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.EscortItemPublicDBPairList.Count; i++)
		{
			EscortItemPublicDBDict[date.EscortItemPublicDBPairList[i].Key] = date.EscortItemPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.EscortPrincessPublicDBPairList.Count; i++)
		{
			EscortPrincessPublicDBDict[date.EscortPrincessPublicDBPairList[i].Key] = date.EscortPrincessPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.EscortPrincessRankAwardsDBPairList.Count; i++)
		{
			EscortPrincessRankAwardsDBDict[date.EscortPrincessRankAwardsDBPairList[i].Key] = date.EscortPrincessRankAwardsDBPairList[i].Value;
		}
		for(int i = 0; i < date.fashionpartDBPairList.Count; i++)
		{
			fashionpartDBDict[date.fashionpartDBPairList[i].Key] = date.fashionpartDBPairList[i].Value;
		}
		for(int i = 0; i < date.fashionsuitDBPairList.Count; i++)
		{
			fashionsuitDBDict[date.fashionsuitDBPairList[i].Key] = date.fashionsuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.fashionsystemDBPairList.Count; i++)
		{
			fashionsystemDBDict[date.fashionsystemDBPairList[i].Key] = date.fashionsystemDBPairList[i].Value;
		}
		for(int i = 0; i < date.fashionsystem_attri_csv_jsonDBPairList.Count; i++)
		{
			fashionsystem_attri_csv_jsonDBDict[date.fashionsystem_attri_csv_jsonDBPairList[i].Key] = date.fashionsystem_attri_csv_jsonDBPairList[i].Value;
		}
		for(int i = 0; i < date.fbleftdisplyDBPairList.Count; i++)
		{
			fbleftdisplyDBDict[date.fbleftdisplyDBPairList[i].Key] = date.fbleftdisplyDBPairList[i].Value;
		}
		for(int i = 0; i < date.fb_find_wayDBPairList.Count; i++)
		{
			fb_find_wayDBDict[date.fb_find_wayDBPairList[i].Key] = date.fb_find_wayDBPairList[i].Value;
		}
		for(int i = 0; i < date.flower_systemDBPairList.Count; i++)
		{
			flower_systemDBDict[date.flower_systemDBPairList[i].Key] = date.flower_systemDBPairList[i].Value;
		}
		for(int i = 0; i < date.FlyingShoesDBPairList.Count; i++)
		{
			FlyingShoesDBDict[date.FlyingShoesDBPairList[i].Key] = date.FlyingShoesDBPairList[i].Value;
		}
		for(int i = 0; i < date.flyUpRoad_confDBPairList.Count; i++)
		{
			flyUpRoad_confDBDict[date.flyUpRoad_confDBPairList[i].Key] = date.flyUpRoad_confDBPairList[i].Value;
		}
		for(int i = 0; i < date.flyUpRoad_TaskDespDBPairList.Count; i++)
		{
			flyUpRoad_TaskDespDBDict[date.flyUpRoad_TaskDespDBPairList[i].Key] = date.flyUpRoad_TaskDespDBPairList[i].Value;
		}
		for(int i = 0; i < date.free_vip_gradeDBPairList.Count; i++)
		{
			free_vip_gradeDBDict[date.free_vip_gradeDBPairList[i].Key] = date.free_vip_gradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.function_showDBPairList.Count; i++)
		{
			function_showDBDict[date.function_showDBPairList[i].Key] = date.function_showDBPairList[i].Value;
		}
		for(int i = 0; i < date.func_dynamic_openDBPairList.Count; i++)
		{
			func_dynamic_openDBDict[date.func_dynamic_openDBPairList[i].Key] = date.func_dynamic_openDBPairList[i].Value;
		}
		for(int i = 0; i < date.FusionSystemDBPairList.Count; i++)
		{
			FusionSystemDBDict[date.FusionSystemDBPairList[i].Key] = date.FusionSystemDBPairList[i].Value;
		}
		for(int i = 0; i < date.FusionTypeSystemDBPairList.Count; i++)
		{
			FusionTypeSystemDBDict[date.FusionTypeSystemDBPairList[i].Key] = date.FusionTypeSystemDBPairList[i].Value;
		}
		for(int i = 0; i < date.global_configDBPairList.Count; i++)
		{
			global_configDBDict[date.global_configDBPairList[i].Key] = date.global_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.godBeastDBPairList.Count; i++)
		{
			godBeastDBDict[date.godBeastDBPairList[i].Key] = date.godBeastDBPairList[i].Value;
		}
		for(int i = 0; i < date.godBeast_stageDBPairList.Count; i++)
		{
			godBeast_stageDBDict[date.godBeast_stageDBPairList[i].Key] = date.godBeast_stageDBPairList[i].Value;
		}
		for(int i = 0; i < date.godBeast_suitDBPairList.Count; i++)
		{
			godBeast_suitDBDict[date.godBeast_suitDBPairList[i].Key] = date.godBeast_suitDBPairList[i].Value;
		}
		for(int i = 0; i < date.godBeast_typeDBPairList.Count; i++)
		{
			godBeast_typeDBDict[date.godBeast_typeDBPairList[i].Key] = date.godBeast_typeDBPairList[i].Value;
		}
		for(int i = 0; i < date.godhood_consumeDBPairList.Count; i++)
		{
			godhood_consumeDBDict[date.godhood_consumeDBPairList[i].Key] = date.godhood_consumeDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerBaseAttrTypeDBPairList.Count; i++)
		{
			GodPowerBaseAttrTypeDBDict[date.GodPowerBaseAttrTypeDBPairList[i].Key] = date.GodPowerBaseAttrTypeDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerBossDBPairList.Count; i++)
		{
			GodPowerBossDBDict[date.GodPowerBossDBPairList[i].Key] = date.GodPowerBossDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerEquipConfigDBPairList.Count; i++)
		{
			GodPowerEquipConfigDBDict[date.GodPowerEquipConfigDBPairList[i].Key] = date.GodPowerEquipConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerEquipPublicDBPairList.Count; i++)
		{
			GodPowerEquipPublicDBDict[date.GodPowerEquipPublicDBPairList[i].Key] = date.GodPowerEquipPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerEquipStrengthenDBPairList.Count; i++)
		{
			GodPowerEquipStrengthenDBDict[date.GodPowerEquipStrengthenDBPairList[i].Key] = date.GodPowerEquipStrengthenDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerEquipSuitDBPairList.Count; i++)
		{
			GodPowerEquipSuitDBDict[date.GodPowerEquipSuitDBPairList[i].Key] = date.GodPowerEquipSuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerShopDBPairList.Count; i++)
		{
			GodPowerShopDBDict[date.GodPowerShopDBPairList[i].Key] = date.GodPowerShopDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerSubSystemDBPairList.Count; i++)
		{
			GodPowerSubSystemDBDict[date.GodPowerSubSystemDBPairList[i].Key] = date.GodPowerSubSystemDBPairList[i].Value;
		}
		for(int i = 0; i < date.GodPowerValueLevelDBPairList.Count; i++)
		{
			GodPowerValueLevelDBDict[date.GodPowerValueLevelDBPairList[i].Key] = date.GodPowerValueLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.godSkill_appearanceDBPairList.Count; i++)
		{
			godSkill_appearanceDBDict[date.godSkill_appearanceDBPairList[i].Key] = date.godSkill_appearanceDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_baseDBPairList.Count; i++)
		{
			godWeapon_baseDBDict[date.godWeapon_baseDBPairList[i].Key] = date.godWeapon_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_gossipArrayDBPairList.Count; i++)
		{
			godWeapon_gossipArrayDBDict[date.godWeapon_gossipArrayDBPairList[i].Key] = date.godWeapon_gossipArrayDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_refineDBPairList.Count; i++)
		{
			godWeapon_refineDBDict[date.godWeapon_refineDBPairList[i].Key] = date.godWeapon_refineDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_refineSpiritDBPairList.Count; i++)
		{
			godWeapon_refineSpiritDBDict[date.godWeapon_refineSpiritDBPairList[i].Key] = date.godWeapon_refineSpiritDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_spiritSymbolDBPairList.Count; i++)
		{
			godWeapon_spiritSymbolDBDict[date.godWeapon_spiritSymbolDBPairList[i].Key] = date.godWeapon_spiritSymbolDBPairList[i].Value;
		}
		for(int i = 0; i < date.godWeapon_strengthenDBPairList.Count; i++)
		{
			godWeapon_strengthenDBDict[date.godWeapon_strengthenDBPairList[i].Key] = date.godWeapon_strengthenDBPairList[i].Value;
		}
		for(int i = 0; i < date.GossipArrayDBPairList.Count; i++)
		{
			GossipArrayDBDict[date.GossipArrayDBPairList[i].Key] = date.GossipArrayDBPairList[i].Value;
		}
		for(int i = 0; i < date.grab_flag_war_configDBPairList.Count; i++)
		{
			grab_flag_war_configDBDict[date.grab_flag_war_configDBPairList[i].Key] = date.grab_flag_war_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.grab_flag_war_rank_awardDBPairList.Count; i++)
		{
			grab_flag_war_rank_awardDBDict[date.grab_flag_war_rank_awardDBPairList[i].Key] = date.grab_flag_war_rank_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.Group_configDBPairList.Count; i++)
		{
			Group_configDBDict[date.Group_configDBPairList[i].Key] = date.Group_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.group_copy_configDBPairList.Count; i++)
		{
			group_copy_configDBDict[date.group_copy_configDBPairList[i].Key] = date.group_copy_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.guide_configDBPairList.Count; i++)
		{
			guide_configDBDict[date.guide_configDBPairList[i].Key] = date.guide_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.guide_step_configDBPairList.Count; i++)
		{
			guide_step_configDBDict[date.guide_step_configDBPairList[i].Key] = date.guide_step_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildActCfgDBPairList.Count; i++)
		{
			GuildActCfgDBDict[date.GuildActCfgDBPairList[i].Key] = date.GuildActCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildDomainDailyExpDBPairList.Count; i++)
		{
			GuildDomainDailyExpDBDict[date.GuildDomainDailyExpDBPairList[i].Key] = date.GuildDomainDailyExpDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildDomainWarCfgDBPairList.Count; i++)
		{
			GuildDomainWarCfgDBDict[date.GuildDomainWarCfgDBPairList[i].Key] = date.GuildDomainWarCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildDomainWarPublicCfgDBPairList.Count; i++)
		{
			GuildDomainWarPublicCfgDBDict[date.GuildDomainWarPublicCfgDBPairList[i].Key] = date.GuildDomainWarPublicCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildMartialClubDBPairList.Count; i++)
		{
			GuildMartialClubDBDict[date.GuildMartialClubDBPairList[i].Key] = date.GuildMartialClubDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildMiscDBPairList.Count; i++)
		{
			GuildMiscDBDict[date.GuildMiscDBPairList[i].Key] = date.GuildMiscDBPairList[i].Value;
		}
		for(int i = 0; i < date.guildPrivilegeDBPairList.Count; i++)
		{
			guildPrivilegeDBDict[date.guildPrivilegeDBPairList[i].Key] = date.guildPrivilegeDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildRaisePigCopyDBPairList.Count; i++)
		{
			GuildRaisePigCopyDBDict[date.GuildRaisePigCopyDBPairList[i].Key] = date.GuildRaisePigCopyDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildRaisePigsLevelAwardDBPairList.Count; i++)
		{
			GuildRaisePigsLevelAwardDBDict[date.GuildRaisePigsLevelAwardDBPairList[i].Key] = date.GuildRaisePigsLevelAwardDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildRaisePigsPublicDBPairList.Count; i++)
		{
			GuildRaisePigsPublicDBDict[date.GuildRaisePigsPublicDBPairList[i].Key] = date.GuildRaisePigsPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildSecretPlaceCfgDBPairList.Count; i++)
		{
			GuildSecretPlaceCfgDBDict[date.GuildSecretPlaceCfgDBPairList[i].Key] = date.GuildSecretPlaceCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildTitleDBPairList.Count; i++)
		{
			GuildTitleDBDict[date.GuildTitleDBPairList[i].Key] = date.GuildTitleDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildVaultDBPairList.Count; i++)
		{
			GuildVaultDBDict[date.GuildVaultDBPairList[i].Key] = date.GuildVaultDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildWelfareDBPairList.Count; i++)
		{
			GuildWelfareDBDict[date.GuildWelfareDBPairList[i].Key] = date.GuildWelfareDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildWineShopDBPairList.Count; i++)
		{
			GuildWineShopDBDict[date.GuildWineShopDBPairList[i].Key] = date.GuildWineShopDBPairList[i].Value;
		}
		for(int i = 0; i < date.GuildWingRoomDBPairList.Count; i++)
		{
			GuildWingRoomDBDict[date.GuildWingRoomDBPairList[i].Key] = date.GuildWingRoomDBPairList[i].Value;
		}
		for(int i = 0; i < date.guild_assistDBPairList.Count; i++)
		{
			guild_assistDBDict[date.guild_assistDBPairList[i].Key] = date.guild_assistDBPairList[i].Value;
		}
		for(int i = 0; i < date.Guild_bossDBPairList.Count; i++)
		{
			Guild_bossDBDict[date.Guild_bossDBPairList[i].Key] = date.Guild_bossDBPairList[i].Value;
		}
		for(int i = 0; i < date.guild_groupBuyDBPairList.Count; i++)
		{
			guild_groupBuyDBDict[date.guild_groupBuyDBPairList[i].Key] = date.guild_groupBuyDBPairList[i].Value;
		}
		for(int i = 0; i < date.Guild_levelDBPairList.Count; i++)
		{
			Guild_levelDBDict[date.Guild_levelDBPairList[i].Key] = date.Guild_levelDBPairList[i].Value;
		}
		for(int i = 0; i < date.guild_skillDBPairList.Count; i++)
		{
			guild_skillDBDict[date.guild_skillDBPairList[i].Key] = date.guild_skillDBPairList[i].Value;
		}
		for(int i = 0; i < date.Guild_upgradeDBPairList.Count; i++)
		{
			Guild_upgradeDBDict[date.Guild_upgradeDBPairList[i].Key] = date.Guild_upgradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.guild_war_awardDBPairList.Count; i++)
		{
			guild_war_awardDBDict[date.guild_war_awardDBPairList[i].Key] = date.guild_war_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.guild_wine_shop_refreshDBPairList.Count; i++)
		{
			guild_wine_shop_refreshDBDict[date.guild_wine_shop_refreshDBPairList[i].Key] = date.guild_wine_shop_refreshDBPairList[i].Value;
		}
		for(int i = 0; i < date.handbook_seedeDBPairList.Count; i++)
		{
			handbook_seedeDBDict[date.handbook_seedeDBPairList[i].Key] = date.handbook_seedeDBPairList[i].Value;
		}
		for(int i = 0; i < date.headiconDBPairList.Count; i++)
		{
			headiconDBDict[date.headiconDBPairList[i].Key] = date.headiconDBPairList[i].Value;
		}
		for(int i = 0; i < date.HelpDBPairList.Count; i++)
		{
			HelpDBDict[date.HelpDBPairList[i].Key] = date.HelpDBPairList[i].Value;
		}
		for(int i = 0; i < date.helpSystemXSCfgDBPairList.Count; i++)
		{
			helpSystemXSCfgDBDict[date.helpSystemXSCfgDBPairList[i].Key] = date.helpSystemXSCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.HeroCfgDBPairList.Count; i++)
		{
			HeroCfgDBDict[date.HeroCfgDBPairList[i].Key] = date.HeroCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.HeroOfficialPositionDBPairList.Count; i++)
		{
			HeroOfficialPositionDBDict[date.HeroOfficialPositionDBPairList[i].Key] = date.HeroOfficialPositionDBPairList[i].Value;
		}
		for(int i = 0; i < date.HeroRecruitRuleDBPairList.Count; i++)
		{
			HeroRecruitRuleDBDict[date.HeroRecruitRuleDBPairList[i].Key] = date.HeroRecruitRuleDBPairList[i].Value;
		}
		for(int i = 0; i < date.HeroUpLevelDBPairList.Count; i++)
		{
			HeroUpLevelDBDict[date.HeroUpLevelDBPairList[i].Key] = date.HeroUpLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.HeroUpStarDBPairList.Count; i++)
		{
			HeroUpStarDBDict[date.HeroUpStarDBPairList[i].Key] = date.HeroUpStarDBPairList[i].Value;
		}
		for(int i = 0; i < date.hiddenWeapon_baseDBPairList.Count; i++)
		{
			hiddenWeapon_baseDBDict[date.hiddenWeapon_baseDBPairList[i].Key] = date.hiddenWeapon_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.hiddenWeapon_publicDBPairList.Count; i++)
		{
			hiddenWeapon_publicDBDict[date.hiddenWeapon_publicDBPairList[i].Key] = date.hiddenWeapon_publicDBPairList[i].Value;
		}
		for(int i = 0; i < date.hiddenWeapon_superAttrDBPairList.Count; i++)
		{
			hiddenWeapon_superAttrDBDict[date.hiddenWeapon_superAttrDBPairList[i].Key] = date.hiddenWeapon_superAttrDBPairList[i].Value;
		}
		for(int i = 0; i < date.hjwq_make_configDBPairList.Count; i++)
		{
			hjwq_make_configDBDict[date.hjwq_make_configDBPairList[i].Key] = date.hjwq_make_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.housePet_baseDBPairList.Count; i++)
		{
			housePet_baseDBDict[date.housePet_baseDBPairList[i].Key] = date.housePet_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.housePet_levelDBPairList.Count; i++)
		{
			housePet_levelDBDict[date.housePet_levelDBPairList[i].Key] = date.housePet_levelDBPairList[i].Value;
		}
		for(int i = 0; i < date.housePet_refineDBPairList.Count; i++)
		{
			housePet_refineDBDict[date.housePet_refineDBPairList[i].Key] = date.housePet_refineDBPairList[i].Value;
		}
		for(int i = 0; i < date.housePet_starDBPairList.Count; i++)
		{
			housePet_starDBDict[date.housePet_starDBPairList[i].Key] = date.housePet_starDBPairList[i].Value;
		}
		for(int i = 0; i < date.huodongzhouDBPairList.Count; i++)
		{
			huodongzhouDBDict[date.huodongzhouDBPairList[i].Key] = date.huodongzhouDBPairList[i].Value;
		}
		// Duplicate keys inside one list resolve by list position: the pair nearest the end of the
		// list is the one the table keeps.
		for(int i = 0; i < date.itemdefDBPairList.Count; i++)
		{
			itemdefDBDict[date.itemdefDBPairList[i].Key] = date.itemdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.jinjie_fb_configDBPairList.Count; i++)
		{
			jinjie_fb_configDBDict[date.jinjie_fb_configDBPairList[i].Key] = date.jinjie_fb_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.jobskilldefDBPairList.Count; i++)
		{
			jobskilldefDBDict[date.jobskilldefDBPairList[i].Key] = date.jobskilldefDBPairList[i].Value;
		}
		for(int i = 0; i < date.jqfb_configDBPairList.Count; i++)
		{
			jqfb_configDBDict[date.jqfb_configDBPairList[i].Key] = date.jqfb_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.jumpmapDBPairList.Count; i++)
		{
			jumpmapDBDict[date.jumpmapDBPairList[i].Key] = date.jumpmapDBPairList[i].Value;
		}
		for(int i = 0; i < date.jumpmapdataDBPairList.Count; i++)
		{
			jumpmapdataDBDict[date.jumpmapdataDBPairList[i].Key] = date.jumpmapdataDBPairList[i].Value;
		}
		for(int i = 0; i < date.jyfb_configDBPairList.Count; i++)
		{
			jyfb_configDBDict[date.jyfb_configDBPairList[i].Key] = date.jyfb_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.KillDevilCfgDBPairList.Count; i++)
		{
			KillDevilCfgDBDict[date.KillDevilCfgDBPairList[i].Key] = date.KillDevilCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.kingkneelDBPairList.Count; i++)
		{
			kingkneelDBDict[date.kingkneelDBPairList[i].Key] = date.kingkneelDBPairList[i].Value;
		}
		for(int i = 0; i < date.kufuconfigDBPairList.Count; i++)
		{
			kufuconfigDBDict[date.kufuconfigDBPairList[i].Key] = date.kufuconfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.level_bag_slotDBPairList.Count; i++)
		{
			level_bag_slotDBDict[date.level_bag_slotDBPairList[i].Key] = date.level_bag_slotDBPairList[i].Value;
		}
		for(int i = 0; i < date.level_noticeDBPairList.Count; i++)
		{
			level_noticeDBDict[date.level_noticeDBPairList[i].Key] = date.level_noticeDBPairList[i].Value;
		}
		for(int i = 0; i < date.level_rewardDBPairList.Count; i++)
		{
			level_rewardDBDict[date.level_rewardDBPairList[i].Key] = date.level_rewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.lieximoku_award_configDBPairList.Count; i++)
		{
			lieximoku_award_configDBDict[date.lieximoku_award_configDBPairList[i].Key] = date.lieximoku_award_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.lieximoku_configDBPairList.Count; i++)
		{
			lieximoku_configDBDict[date.lieximoku_configDBPairList[i].Key] = date.lieximoku_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponCfgDBPairList.Count; i++)
		{
			lightWeaponCfgDBDict[date.lightWeaponCfgDBPairList[i].Key] = date.lightWeaponCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponInscriptionDBPairList.Count; i++)
		{
			lightWeaponInscriptionDBDict[date.lightWeaponInscriptionDBPairList[i].Key] = date.lightWeaponInscriptionDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponInscriptionSuitDBPairList.Count; i++)
		{
			lightWeaponInscriptionSuitDBDict[date.lightWeaponInscriptionSuitDBPairList[i].Key] = date.lightWeaponInscriptionSuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponLevelDBPairList.Count; i++)
		{
			lightWeaponLevelDBDict[date.lightWeaponLevelDBPairList[i].Key] = date.lightWeaponLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponPublicDBPairList.Count; i++)
		{
			lightWeaponPublicDBDict[date.lightWeaponPublicDBPairList[i].Key] = date.lightWeaponPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponSkillDBPairList.Count; i++)
		{
			lightWeaponSkillDBDict[date.lightWeaponSkillDBPairList[i].Key] = date.lightWeaponSkillDBPairList[i].Value;
		}
		for(int i = 0; i < date.lightWeaponStepDBPairList.Count; i++)
		{
			lightWeaponStepDBDict[date.lightWeaponStepDBPairList[i].Key] = date.lightWeaponStepDBPairList[i].Value;
		}
		for(int i = 0; i < date.love_value_addDBPairList.Count; i++)
		{
			love_value_addDBDict[date.love_value_addDBPairList[i].Key] = date.love_value_addDBPairList[i].Value;
		}
		for(int i = 0; i < date.main_btn_configDBPairList.Count; i++)
		{
			main_btn_configDBDict[date.main_btn_configDBPairList[i].Key] = date.main_btn_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.mapconnectDBPairList.Count; i++)
		{
			mapconnectDBDict[date.mapconnectDBPairList[i].Key] = date.mapconnectDBPairList[i].Value;
		}
		for(int i = 0; i < date.MapHealDBPairList.Count; i++)
		{
			MapHealDBDict[date.MapHealDBPairList[i].Key] = date.MapHealDBPairList[i].Value;
		}
		for(int i = 0; i < date.mapinfoDBPairList.Count; i++)
		{
			mapinfoDBDict[date.mapinfoDBPairList[i].Key] = date.mapinfoDBPairList[i].Value;
		}
		for(int i = 0; i < date.MapLightRingDBPairList.Count; i++)
		{
			MapLightRingDBDict[date.MapLightRingDBPairList[i].Key] = date.MapLightRingDBPairList[i].Value;
		}
		for(int i = 0; i < date.MapUnitySizeDBPairList.Count; i++)
		{
			MapUnitySizeDBDict[date.MapUnitySizeDBPairList[i].Key] = date.MapUnitySizeDBPairList[i].Value;
		}
		for(int i = 0; i < date.map_cdnDBPairList.Count; i++)
		{
			map_cdnDBDict[date.map_cdnDBPairList[i].Key] = date.map_cdnDBPairList[i].Value;
		}
		for(int i = 0; i < date.marriageDBPairList.Count; i++)
		{
			marriageDBDict[date.marriageDBPairList[i].Key] = date.marriageDBPairList[i].Value;
		}
		for(int i = 0; i < date.marriage_ring_attri_csv_jsonDBPairList.Count; i++)
		{
			marriage_ring_attri_csv_jsonDBDict[date.marriage_ring_attri_csv_jsonDBPairList[i].Key] = date.marriage_ring_attri_csv_jsonDBPairList[i].Value;
		}
		for(int i = 0; i < date.meal_configDBPairList.Count; i++)
		{
			meal_configDBDict[date.meal_configDBPairList[i].Key] = date.meal_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.MeditationPublicCfgDBPairList.Count; i++)
		{
			MeditationPublicCfgDBDict[date.MeditationPublicCfgDBPairList[i].Key] = date.MeditationPublicCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.model_colliderDBPairList.Count; i++)
		{
			model_colliderDBDict[date.model_colliderDBPairList[i].Key] = date.model_colliderDBPairList[i].Value;
		}
		for(int i = 0; i < date.ModulesNameConfigDBPairList.Count; i++)
		{
			ModulesNameConfigDBDict[date.ModulesNameConfigDBPairList[i].Key] = date.ModulesNameConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.mondefDBPairList.Count; i++)
		{
			mondefDBDict[date.mondefDBPairList[i].Key] = date.mondefDBPairList[i].Value;
		}
		for(int i = 0; i < date.mongenDBPairList.Count; i++)
		{
			mongenDBDict[date.mongenDBPairList[i].Key] = date.mongenDBPairList[i].Value;
		}
		for(int i = 0; i < date.MonthAndWeekCardDBPairList.Count; i++)
		{
			MonthAndWeekCardDBDict[date.MonthAndWeekCardDBPairList[i].Key] = date.MonthAndWeekCardDBPairList[i].Value;
		}
		for(int i = 0; i < date.mood_rank_awardDBPairList.Count; i++)
		{
			mood_rank_awardDBDict[date.mood_rank_awardDBPairList[i].Key] = date.mood_rank_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountAdvancedCfgDBPairList.Count; i++)
		{
			MountAdvancedCfgDBDict[date.MountAdvancedCfgDBPairList[i].Key] = date.MountAdvancedCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountBloodlineCfgDBPairList.Count; i++)
		{
			MountBloodlineCfgDBDict[date.MountBloodlineCfgDBPairList[i].Key] = date.MountBloodlineCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountBossDBPairList.Count; i++)
		{
			MountBossDBDict[date.MountBossDBPairList[i].Key] = date.MountBossDBPairList[i].Value;
		}
		for(int i = 0; i < date.mounting_yDBPairList.Count; i++)
		{
			mounting_yDBDict[date.mounting_yDBPairList[i].Key] = date.mounting_yDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountLevelCfgDBPairList.Count; i++)
		{
			MountLevelCfgDBDict[date.MountLevelCfgDBPairList[i].Key] = date.MountLevelCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountPublicCfgDBPairList.Count; i++)
		{
			MountPublicCfgDBDict[date.MountPublicCfgDBPairList[i].Key] = date.MountPublicCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountSkillCfgDBPairList.Count; i++)
		{
			MountSkillCfgDBDict[date.MountSkillCfgDBPairList[i].Key] = date.MountSkillCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.MountWashingMarrowCfgDBPairList.Count; i++)
		{
			MountWashingMarrowCfgDBDict[date.MountWashingMarrowCfgDBPairList[i].Key] = date.MountWashingMarrowCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.name_libraryDBPairList.Count; i++)
		{
			name_libraryDBDict[date.name_libraryDBPairList[i].Key] = date.name_libraryDBPairList[i].Value;
		}
		for(int i = 0; i < date.npcdefDBPairList.Count; i++)
		{
			npcdefDBDict[date.npcdefDBPairList[i].Key] = date.npcdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.npcgenDBPairList.Count; i++)
		{
			npcgenDBDict[date.npcgenDBPairList[i].Key] = date.npcgenDBPairList[i].Value;
		}
		for(int i = 0; i < date.npc_bjzg_funcDBPairList.Count; i++)
		{
			npc_bjzg_funcDBDict[date.npc_bjzg_funcDBPairList[i].Key] = date.npc_bjzg_funcDBPairList[i].Value;
		}
		for(int i = 0; i < date.online_rewardDBPairList.Count; i++)
		{
			online_rewardDBDict[date.online_rewardDBPairList[i].Key] = date.online_rewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.optional_skillDBPairList.Count; i++)
		{
			optional_skillDBDict[date.optional_skillDBPairList[i].Key] = date.optional_skillDBPairList[i].Value;
		}
		for(int i = 0; i < date.peakedness_fight_configDBPairList.Count; i++)
		{
			peakedness_fight_configDBDict[date.peakedness_fight_configDBPairList[i].Key] = date.peakedness_fight_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.peakedness_fight_rank_awardDBPairList.Count; i++)
		{
			peakedness_fight_rank_awardDBDict[date.peakedness_fight_rank_awardDBPairList[i].Key] = date.peakedness_fight_rank_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.personal_shop_baseDBPairList.Count; i++)
		{
			personal_shop_baseDBDict[date.personal_shop_baseDBPairList[i].Key] = date.personal_shop_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.personal_shop_itemDBPairList.Count; i++)
		{
			personal_shop_itemDBDict[date.personal_shop_itemDBPairList[i].Key] = date.personal_shop_itemDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetArenaAwardsDBPairList.Count; i++)
		{
			PetArenaAwardsDBDict[date.PetArenaAwardsDBPairList[i].Key] = date.PetArenaAwardsDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetArenaDailyRankAwardsDBPairList.Count; i++)
		{
			PetArenaDailyRankAwardsDBDict[date.PetArenaDailyRankAwardsDBPairList[i].Key] = date.PetArenaDailyRankAwardsDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetPassBarrieMiscConfigDBPairList.Count; i++)
		{
			PetPassBarrieMiscConfigDBDict[date.PetPassBarrieMiscConfigDBPairList[i].Key] = date.PetPassBarrieMiscConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetPassBarrierChapterConfigDBPairList.Count; i++)
		{
			PetPassBarrierChapterConfigDBDict[date.PetPassBarrierChapterConfigDBPairList[i].Key] = date.PetPassBarrierChapterConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetPassBarrierConfigDBPairList.Count; i++)
		{
			PetPassBarrierConfigDBDict[date.PetPassBarrierConfigDBPairList[i].Key] = date.PetPassBarrierConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.PetPassBarrierTeamRuleDBPairList.Count; i++)
		{
			PetPassBarrierTeamRuleDBDict[date.PetPassBarrierTeamRuleDBPairList[i].Key] = date.PetPassBarrierTeamRuleDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_baseDBPairList.Count; i++)
		{
			pet_baseDBDict[date.pet_baseDBPairList[i].Key] = date.pet_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_embattleDBPairList.Count; i++)
		{
			pet_embattleDBDict[date.pet_embattleDBPairList[i].Key] = date.pet_embattleDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_equip_evolutionDBPairList.Count; i++)
		{
			pet_equip_evolutionDBDict[date.pet_equip_evolutionDBPairList[i].Key] = date.pet_equip_evolutionDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_equip_hole_act_cfgDBPairList.Count; i++)
		{
			pet_equip_hole_act_cfgDBDict[date.pet_equip_hole_act_cfgDBPairList[i].Key] = date.pet_equip_hole_act_cfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_equip_infoDBPairList.Count; i++)
		{
			pet_equip_infoDBDict[date.pet_equip_infoDBPairList[i].Key] = date.pet_equip_infoDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_equip_main_attrDBPairList.Count; i++)
		{
			pet_equip_main_attrDBDict[date.pet_equip_main_attrDBPairList[i].Key] = date.pet_equip_main_attrDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_feedDBPairList.Count; i++)
		{
			pet_feedDBDict[date.pet_feedDBPairList[i].Key] = date.pet_feedDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_feed_unlockDBPairList.Count; i++)
		{
			pet_feed_unlockDBDict[date.pet_feed_unlockDBPairList[i].Key] = date.pet_feed_unlockDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_fetterDBPairList.Count; i++)
		{
			pet_fetterDBDict[date.pet_fetterDBPairList[i].Key] = date.pet_fetterDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_formationDBPairList.Count; i++)
		{
			pet_formationDBDict[date.pet_formationDBPairList[i].Key] = date.pet_formationDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_levelDBPairList.Count; i++)
		{
			pet_levelDBDict[date.pet_levelDBPairList[i].Key] = date.pet_levelDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_raceDBPairList.Count; i++)
		{
			pet_raceDBDict[date.pet_raceDBPairList[i].Key] = date.pet_raceDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_scene_heightDBPairList.Count; i++)
		{
			pet_scene_heightDBDict[date.pet_scene_heightDBPairList[i].Key] = date.pet_scene_heightDBPairList[i].Value;
		}
		for(int i = 0; i < date.pet_skillDBPairList.Count; i++)
		{
			pet_skillDBDict[date.pet_skillDBPairList[i].Key] = date.pet_skillDBPairList[i].Value;
		}
		for(int i = 0; i < date.plant_posDBPairList.Count; i++)
		{
			plant_posDBDict[date.plant_posDBPairList[i].Key] = date.plant_posDBPairList[i].Value;
		}
		for(int i = 0; i < date.playerSystemSkillDBPairList.Count; i++)
		{
			playerSystemSkillDBDict[date.playerSystemSkillDBPairList[i].Key] = date.playerSystemSkillDBPairList[i].Value;
		}
		for(int i = 0; i < date.playersystem_attri_csv_jsonDBPairList.Count; i++)
		{
			playersystem_attri_csv_jsonDBDict[date.playersystem_attri_csv_jsonDBPairList[i].Key] = date.playersystem_attri_csv_jsonDBPairList[i].Value;
		}
		for(int i = 0; i < date.playersystem_lua_jsonDBPairList.Count; i++)
		{
			playersystem_lua_jsonDBDict[date.playersystem_lua_jsonDBPairList[i].Key] = date.playersystem_lua_jsonDBPairList[i].Value;
		}
		for(int i = 0; i < date.player_red_packetDBPairList.Count; i++)
		{
			player_red_packetDBDict[date.player_red_packetDBPairList[i].Key] = date.player_red_packetDBPairList[i].Value;
		}
		for(int i = 0; i < date.player_sys_eqp_expDBPairList.Count; i++)
		{
			player_sys_eqp_expDBDict[date.player_sys_eqp_expDBPairList[i].Key] = date.player_sys_eqp_expDBPairList[i].Value;
		}
		for(int i = 0; i < date.player_sys_eqp_strengthenDBPairList.Count; i++)
		{
			player_sys_eqp_strengthenDBDict[date.player_sys_eqp_strengthenDBPairList[i].Key] = date.player_sys_eqp_strengthenDBPairList[i].Value;
		}
		for(int i = 0; i < date.player_sys_eqp_suitDBPairList.Count; i++)
		{
			player_sys_eqp_suitDBDict[date.player_sys_eqp_suitDBPairList[i].Key] = date.player_sys_eqp_suitDBPairList[i].Value;
		}
		for(int i = 0; i < date.plugin_posDBPairList.Count; i++)
		{
			plugin_posDBDict[date.plugin_posDBPairList[i].Key] = date.plugin_posDBPairList[i].Value;
		}
		for(int i = 0; i < date.powerbossDBPairList.Count; i++)
		{
			powerbossDBDict[date.powerbossDBPairList[i].Key] = date.powerbossDBPairList[i].Value;
		}
		for(int i = 0; i < date.preload_audioDBPairList.Count; i++)
		{
			preload_audioDBDict[date.preload_audioDBPairList[i].Key] = date.preload_audioDBPairList[i].Value;
		}
		for(int i = 0; i < date.private_notificationDBPairList.Count; i++)
		{
			private_notificationDBDict[date.private_notificationDBPairList[i].Key] = date.private_notificationDBPairList[i].Value;
		}
		for(int i = 0; i < date.protectCyHeroCfgDBPairList.Count; i++)
		{
			protectCyHeroCfgDBDict[date.protectCyHeroCfgDBPairList[i].Key] = date.protectCyHeroCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.QiTianLeDBPairList.Count; i++)
		{
			QiTianLeDBDict[date.QiTianLeDBPairList[i].Key] = date.QiTianLeDBPairList[i].Value;
		}
		for(int i = 0; i < date.QiTianLeProgressAwardsDBPairList.Count; i++)
		{
			QiTianLeProgressAwardsDBDict[date.QiTianLeProgressAwardsDBPairList[i].Key] = date.QiTianLeProgressAwardsDBPairList[i].Value;
		}
		for(int i = 0; i < date.QiTianLePublicDBPairList.Count; i++)
		{
			QiTianLePublicDBDict[date.QiTianLePublicDBPairList[i].Key] = date.QiTianLePublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.question_databaseDBPairList.Count; i++)
		{
			question_databaseDBDict[date.question_databaseDBPairList[i].Key] = date.question_databaseDBPairList[i].Value;
		}
		for(int i = 0; i < date.question_sunday_awardDBPairList.Count; i++)
		{
			question_sunday_awardDBDict[date.question_sunday_awardDBPairList[i].Key] = date.question_sunday_awardDBPairList[i].Value;
		}
		for(int i = 0; i < date.RaiseDragonsCultureDBPairList.Count; i++)
		{
			RaiseDragonsCultureDBDict[date.RaiseDragonsCultureDBPairList[i].Key] = date.RaiseDragonsCultureDBPairList[i].Value;
		}
		for(int i = 0; i < date.RaiseDragonsOverviewDBPairList.Count; i++)
		{
			RaiseDragonsOverviewDBDict[date.RaiseDragonsOverviewDBPairList[i].Key] = date.RaiseDragonsOverviewDBPairList[i].Value;
		}
		for(int i = 0; i < date.RaiseDragonsUpGradeDBPairList.Count; i++)
		{
			RaiseDragonsUpGradeDBDict[date.RaiseDragonsUpGradeDBPairList[i].Key] = date.RaiseDragonsUpGradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.RaiseDragonsUpLevelDBPairList.Count; i++)
		{
			RaiseDragonsUpLevelDBDict[date.RaiseDragonsUpLevelDBPairList[i].Key] = date.RaiseDragonsUpLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.RaiseDragonsWashDBPairList.Count; i++)
		{
			RaiseDragonsWashDBDict[date.RaiseDragonsWashDBPairList[i].Key] = date.RaiseDragonsWashDBPairList[i].Value;
		}
		for(int i = 0; i < date.ranking_baseDBPairList.Count; i++)
		{
			ranking_baseDBDict[date.ranking_baseDBPairList[i].Key] = date.ranking_baseDBPairList[i].Value;
		}
		for(int i = 0; i < date.realmDBPairList.Count; i++)
		{
			realmDBDict[date.realmDBPairList[i].Key] = date.realmDBPairList[i].Value;
		}
		for(int i = 0; i < date.RechargeGradeDBPairList.Count; i++)
		{
			RechargeGradeDBDict[date.RechargeGradeDBPairList[i].Key] = date.RechargeGradeDBPairList[i].Value;
		}
		for(int i = 0; i < date.red_packetDBPairList.Count; i++)
		{
			red_packetDBDict[date.red_packetDBPairList[i].Key] = date.red_packetDBPairList[i].Value;
		}
		for(int i = 0; i < date.refineSpirit_publicDBPairList.Count; i++)
		{
			refineSpirit_publicDBDict[date.refineSpirit_publicDBPairList[i].Key] = date.refineSpirit_publicDBPairList[i].Value;
		}
		for(int i = 0; i < date.regressCumulativeRechargeCfgDBPairList.Count; i++)
		{
			regressCumulativeRechargeCfgDBDict[date.regressCumulativeRechargeCfgDBPairList[i].Key] = date.regressCumulativeRechargeCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.regressDailyLoginCfgDBPairList.Count; i++)
		{
			regressDailyLoginCfgDBDict[date.regressDailyLoginCfgDBPairList[i].Key] = date.regressDailyLoginCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.regressDailyRechargeCfgDBPairList.Count; i++)
		{
			regressDailyRechargeCfgDBDict[date.regressDailyRechargeCfgDBPairList[i].Key] = date.regressDailyRechargeCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.regressRewardBaseCfgDBPairList.Count; i++)
		{
			regressRewardBaseCfgDBDict[date.regressRewardBaseCfgDBPairList[i].Key] = date.regressRewardBaseCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.resource_recoverDBPairList.Count; i++)
		{
			resource_recoverDBDict[date.resource_recoverDBPairList[i].Key] = date.resource_recoverDBPairList[i].Value;
		}
		for(int i = 0; i < date.sauna_boatDBPairList.Count; i++)
		{
			sauna_boatDBDict[date.sauna_boatDBPairList[i].Key] = date.sauna_boatDBPairList[i].Value;
		}
		for(int i = 0; i < date.sauna_miscDBPairList.Count; i++)
		{
			sauna_miscDBDict[date.sauna_miscDBPairList[i].Key] = date.sauna_miscDBPairList[i].Value;
		}
		for(int i = 0; i < date.SecretBossDBPairList.Count; i++)
		{
			SecretBossDBDict[date.SecretBossDBPairList[i].Key] = date.SecretBossDBPairList[i].Value;
		}
		for(int i = 0; i < date.SelfCommonBossCfgDBPairList.Count; i++)
		{
			SelfCommonBossCfgDBDict[date.SelfCommonBossCfgDBPairList[i].Key] = date.SelfCommonBossCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.server_hornDBPairList.Count; i++)
		{
			server_hornDBDict[date.server_hornDBPairList[i].Key] = date.server_hornDBPairList[i].Value;
		}
		for(int i = 0; i < date.seven_days_rewardDBPairList.Count; i++)
		{
			seven_days_rewardDBDict[date.seven_days_rewardDBPairList[i].Key] = date.seven_days_rewardDBPairList[i].Value;
		}
		// A table that is filled by an earlier call and gets an empty list on a later call is not
		// emptied. Its old entries stay visible after the later Init.
		for(int i = 0; i < date.shopDBPairList.Count; i++)
		{
			shopDBDict[date.shopDBPairList[i].Key] = date.shopDBPairList[i].Value;
		}
		for(int i = 0; i < date.shop_itemDBPairList.Count; i++)
		{
			shop_itemDBDict[date.shop_itemDBPairList[i].Key] = date.shop_itemDBPairList[i].Value;
		}
		for(int i = 0; i < date.skilldefDBPairList.Count; i++)
		{
			skilldefDBDict[date.skilldefDBPairList[i].Key] = date.skilldefDBPairList[i].Value;
		}
		for(int i = 0; i < date.skilldef_descDBPairList.Count; i++)
		{
			skilldef_descDBDict[date.skilldef_descDBPairList[i].Key] = date.skilldef_descDBPairList[i].Value;
		}
		for(int i = 0; i < date.skill_fly_pictureDBPairList.Count; i++)
		{
			skill_fly_pictureDBDict[date.skill_fly_pictureDBPairList[i].Key] = date.skill_fly_pictureDBPairList[i].Value;
		}
		for(int i = 0; i < date.slave_awakeDBPairList.Count; i++)
		{
			slave_awakeDBDict[date.slave_awakeDBPairList[i].Key] = date.slave_awakeDBPairList[i].Value;
		}
		for(int i = 0; i < date.slave_publicDBPairList.Count; i++)
		{
			slave_publicDBDict[date.slave_publicDBPairList[i].Key] = date.slave_publicDBPairList[i].Value;
		}
		for(int i = 0; i < date.special_noticeDBPairList.Count; i++)
		{
			special_noticeDBDict[date.special_noticeDBPairList[i].Key] = date.special_noticeDBPairList[i].Value;
		}
		for(int i = 0; i < date.SpiritSymbolDBPairList.Count; i++)
		{
			SpiritSymbolDBDict[date.SpiritSymbolDBPairList[i].Key] = date.SpiritSymbolDBPairList[i].Value;
		}
		for(int i = 0; i < date.spirit_equip_purify_consumeDBPairList.Count; i++)
		{
			spirit_equip_purify_consumeDBDict[date.spirit_equip_purify_consumeDBPairList[i].Key] = date.spirit_equip_purify_consumeDBPairList[i].Value;
		}
		for(int i = 0; i < date.spirit_petDBPairList.Count; i++)
		{
			spirit_petDBDict[date.spirit_petDBPairList[i].Key] = date.spirit_petDBPairList[i].Value;
		}
		for(int i = 0; i < date.StarPulseDBPairList.Count; i++)
		{
			StarPulseDBDict[date.StarPulseDBPairList[i].Key] = date.StarPulseDBPairList[i].Value;
		}
		for(int i = 0; i < date.StarPulseAllAchieveDBPairList.Count; i++)
		{
			StarPulseAllAchieveDBDict[date.StarPulseAllAchieveDBPairList[i].Key] = date.StarPulseAllAchieveDBPairList[i].Value;
		}
		for(int i = 0; i < date.storyConfigDBPairList.Count; i++)
		{
			storyConfigDBDict[date.storyConfigDBPairList[i].Key] = date.storyConfigDBPairList[i].Value;
		}
		for(int i = 0; i < date.storyline_debris_taskDBPairList.Count; i++)
		{
			storyline_debris_taskDBDict[date.storyline_debris_taskDBPairList[i].Key] = date.storyline_debris_taskDBPairList[i].Value;
		}
		for(int i = 0; i < date.story_copy_configDBPairList.Count; i++)
		{
			story_copy_configDBDict[date.story_copy_configDBPairList[i].Key] = date.story_copy_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.StrongerButtonOrderOfPushDBPairList.Count; i++)
		{
			StrongerButtonOrderOfPushDBDict[date.StrongerButtonOrderOfPushDBPairList[i].Key] = date.StrongerButtonOrderOfPushDBPairList[i].Value;
		}
		for(int i = 0; i < date.SummonDBPairList.Count; i++)
		{
			SummonDBDict[date.SummonDBPairList[i].Key] = date.SummonDBPairList[i].Value;
		}
		for(int i = 0; i < date.supreme_bossDBPairList.Count; i++)
		{
			supreme_bossDBDict[date.supreme_bossDBPairList[i].Key] = date.supreme_bossDBPairList[i].Value;
		}
		for(int i = 0; i < date.system_openDBPairList.Count; i++)
		{
			system_openDBDict[date.system_openDBPairList[i].Key] = date.system_openDBPairList[i].Value;
		}
		for(int i = 0; i < date.task150defDBPairList.Count; i++)
		{
			task150defDBDict[date.task150defDBPairList[i].Key] = date.task150defDBPairList[i].Value;
		}
		for(int i = 0; i < date.task150RewardDBPairList.Count; i++)
		{
			task150RewardDBDict[date.task150RewardDBPairList[i].Key] = date.task150RewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskborderdefDBPairList.Count; i++)
		{
			taskborderdefDBDict[date.taskborderdefDBPairList[i].Key] = date.taskborderdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskbranchdefDBPairList.Count; i++)
		{
			taskbranchdefDBDict[date.taskbranchdefDBPairList[i].Key] = date.taskbranchdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskctjqdefDBPairList.Count; i++)
		{
			taskctjqdefDBDict[date.taskctjqdefDBPairList[i].Key] = date.taskctjqdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskDailyDefDBPairList.Count; i++)
		{
			taskDailyDefDBDict[date.taskDailyDefDBPairList[i].Key] = date.taskDailyDefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskdefDBPairList.Count; i++)
		{
			taskdefDBDict[date.taskdefDBPairList[i].Key] = date.taskdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskenemyCydefDBPairList.Count; i++)
		{
			taskenemyCydefDBDict[date.taskenemyCydefDBPairList[i].Key] = date.taskenemyCydefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskfhlydefDBPairList.Count; i++)
		{
			taskfhlydefDBDict[date.taskfhlydefDBPairList[i].Key] = date.taskfhlydefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskGuarddefDBPairList.Count; i++)
		{
			taskGuarddefDBDict[date.taskGuarddefDBPairList[i].Key] = date.taskGuarddefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskguilddefDBPairList.Count; i++)
		{
			taskguilddefDBDict[date.taskguilddefDBPairList[i].Key] = date.taskguilddefDBPairList[i].Value;
		}
		for(int i = 0; i < date.tasknormalCydefDBPairList.Count; i++)
		{
			tasknormalCydefDBDict[date.tasknormalCydefDBPairList[i].Key] = date.tasknormalCydefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskpublicdefDBPairList.Count; i++)
		{
			taskpublicdefDBDict[date.taskpublicdefDBPairList[i].Key] = date.taskpublicdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskqdtfdefDBPairList.Count; i++)
		{
			taskqdtfdefDBDict[date.taskqdtfdefDBPairList[i].Key] = date.taskqdtfdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskqyzzdefDBPairList.Count; i++)
		{
			taskqyzzdefDBDict[date.taskqyzzdefDBPairList[i].Key] = date.taskqyzzdefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskrateDBPairList.Count; i++)
		{
			taskrateDBDict[date.taskrateDBPairList[i].Key] = date.taskrateDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskrewarddefDBPairList.Count; i++)
		{
			taskrewarddefDBDict[date.taskrewarddefDBPairList[i].Key] = date.taskrewarddefDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskrewardrateDBPairList.Count; i++)
		{
			taskrewardrateDBDict[date.taskrewardrateDBPairList[i].Key] = date.taskrewardrateDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskringrewardDBPairList.Count; i++)
		{
			taskringrewardDBDict[date.taskringrewardDBPairList[i].Key] = date.taskringrewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskRunBusinessDBPairList.Count; i++)
		{
			taskRunBusinessDBDict[date.taskRunBusinessDBPairList[i].Key] = date.taskRunBusinessDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskRunBusinessExtraAwardDBPairList.Count; i++)
		{
			taskRunBusinessExtraAwardDBDict[date.taskRunBusinessExtraAwardDBPairList[i].Key] = date.taskRunBusinessExtraAwardDBPairList[i].Value;
		}
		for(int i = 0; i < date.taskRunBusinessRateDBPairList.Count; i++)
		{
			taskRunBusinessRateDBDict[date.taskRunBusinessRateDBPairList[i].Key] = date.taskRunBusinessRateDBPairList[i].Value;
		}
		for(int i = 0; i < date.task_directDBPairList.Count; i++)
		{
			task_directDBDict[date.task_directDBPairList[i].Key] = date.task_directDBPairList[i].Value;
		}
		for(int i = 0; i < date.task_EscortCarDBPairList.Count; i++)
		{
			task_EscortCarDBDict[date.task_EscortCarDBPairList[i].Key] = date.task_EscortCarDBPairList[i].Value;
		}
		for(int i = 0; i < date.task_gcldDBPairList.Count; i++)
		{
			task_gcldDBDict[date.task_gcldDBPairList[i].Key] = date.task_gcldDBPairList[i].Value;
		}
		for(int i = 0; i < date.task_gcld_monDBPairList.Count; i++)
		{
			task_gcld_monDBDict[date.task_gcld_monDBPairList[i].Key] = date.task_gcld_monDBPairList[i].Value;
		}
		for(int i = 0; i < date.task_GuildRaisePigDBPairList.Count; i++)
		{
			task_GuildRaisePigDBDict[date.task_GuildRaisePigDBPairList[i].Key] = date.task_GuildRaisePigDBPairList[i].Value;
		}
		for(int i = 0; i < date.tehui_libaoDBPairList.Count; i++)
		{
			tehui_libaoDBDict[date.tehui_libaoDBPairList[i].Key] = date.tehui_libaoDBPairList[i].Value;
		}
		for(int i = 0; i < date.Tips_PanelDBPairList.Count; i++)
		{
			Tips_PanelDBDict[date.Tips_PanelDBPairList[i].Key] = date.Tips_PanelDBPairList[i].Value;
		}
		for(int i = 0; i < date.titleDBPairList.Count; i++)
		{
			titleDBDict[date.titleDBPairList[i].Key] = date.titleDBPairList[i].Value;
		}
		for(int i = 0; i < date.TitleRewardDBPairList.Count; i++)
		{
			TitleRewardDBDict[date.TitleRewardDBPairList[i].Key] = date.TitleRewardDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureHuntPublicDBPairList.Count; i++)
		{
			TreasureHuntPublicDBDict[date.TreasureHuntPublicDBPairList[i].Key] = date.TreasureHuntPublicDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareCfgDBPairList.Count; i++)
		{
			TreasureWareCfgDBDict[date.TreasureWareCfgDBPairList[i].Key] = date.TreasureWareCfgDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareFusionDBPairList.Count; i++)
		{
			TreasureWareFusionDBDict[date.TreasureWareFusionDBPairList[i].Key] = date.TreasureWareFusionDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareLevelDBPairList.Count; i++)
		{
			TreasureWareLevelDBDict[date.TreasureWareLevelDBPairList[i].Key] = date.TreasureWareLevelDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareSpiritDBPairList.Count; i++)
		{
			TreasureWareSpiritDBDict[date.TreasureWareSpiritDBPairList[i].Key] = date.TreasureWareSpiritDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareStarDBPairList.Count; i++)
		{
			TreasureWareStarDBDict[date.TreasureWareStarDBPairList[i].Key] = date.TreasureWareStarDBPairList[i].Value;
		}
		for(int i = 0; i < date.TreasureWareSuitDBPairList.Count; i++)
		{
			TreasureWareSuitDBDict[date.TreasureWareSuitDBPairList[i].Key] = date.TreasureWareSuitDBPairList[i].Value;
		}
		for(int i = 0; i < date.UIWindowPreloadDBPairList.Count; i++)
		{
			UIWindowPreloadDBDict[date.UIWindowPreloadDBPairList[i].Key] = date.UIWindowPreloadDBPairList[i].Value;
		}
		for(int i = 0; i < date.ui_model_settingDBPairList.Count; i++)
		{
			ui_model_settingDBDict[date.ui_model_settingDBPairList[i].Key] = date.ui_model_settingDBPairList[i].Value;
		}
		for(int i = 0; i < date.UpLevelTurntableDBPairList.Count; i++)
		{
			UpLevelTurntableDBDict[date.UpLevelTurntableDBPairList[i].Key] = date.UpLevelTurntableDBPairList[i].Value;
		}
		for(int i = 0; i < date.vipfuncDBPairList.Count; i++)
		{
			vipfuncDBDict[date.vipfuncDBPairList[i].Key] = date.vipfuncDBPairList[i].Value;
		}
		for(int i = 0; i < date.vipuiDBPairList.Count; i++)
		{
			vipuiDBDict[date.vipuiDBPairList[i].Key] = date.vipuiDBPairList[i].Value;
		}
		for(int i = 0; i < date.WarAdvanceGiveALikeDBPairList.Count; i++)
		{
			WarAdvanceGiveALikeDBDict[date.WarAdvanceGiveALikeDBPairList[i].Key] = date.WarAdvanceGiveALikeDBPairList[i].Value;
		}
		for(int i = 0; i < date.washSpiritDBPairList.Count; i++)
		{
			washSpiritDBDict[date.washSpiritDBPairList[i].Key] = date.washSpiritDBPairList[i].Value;
		}
		for(int i = 0; i < date.wedding_bookDBPairList.Count; i++)
		{
			wedding_bookDBDict[date.wedding_bookDBPairList[i].Key] = date.wedding_bookDBPairList[i].Value;
		}
		for(int i = 0; i < date.wedding_partyDBPairList.Count; i++)
		{
			wedding_partyDBDict[date.wedding_partyDBPairList[i].Key] = date.wedding_partyDBPairList[i].Value;
		}
		for(int i = 0; i < date.week_sign_inDBPairList.Count; i++)
		{
			week_sign_inDBDict[date.week_sign_inDBPairList[i].Key] = date.week_sign_inDBPairList[i].Value;
		}
		for(int i = 0; i < date.WingDBPairList.Count; i++)
		{
			WingDBDict[date.WingDBPairList[i].Key] = date.WingDBPairList[i].Value;
		}
		for(int i = 0; i < date.words_configDBPairList.Count; i++)
		{
			words_configDBDict[date.words_configDBPairList[i].Key] = date.words_configDBPairList[i].Value;
		}
		for(int i = 0; i < date.WorldBossDBPairList.Count; i++)
		{
			WorldBossDBDict[date.WorldBossDBPairList[i].Key] = date.WorldBossDBPairList[i].Value;
		}
		for(int i = 0; i < date.worldmapDBPairList.Count; i++)
		{
			worldmapDBDict[date.worldmapDBPairList[i].Key] = date.worldmapDBPairList[i].Value;
		}
		for(int i = 0; i < date.xluasysDBPairList.Count; i++)
		{
			xluasysDBDict[date.xluasysDBPairList[i].Key] = date.xluasysDBPairList[i].Value;
		}
		// This is the last pair-list copy. Everything after it builds the position index and
		// stores newJson, so those steps run only once every table above has loaded without an
		// exception.
		for(int i = 0; i < date.zdfb_configDBPairList.Count; i++)
		{
			zdfb_configDBDict[date.zdfb_configDBPairList[i].Key] = date.zdfb_configDBPairList[i].Value;
		}
		// Builds an inverse index from each entry of newJsonKeysList to its zero-based position in
		// that list. For a list [P, Q, R], P maps to 0, Q to 1 and R to 2.
		for(int i = 0; i < date.newJsonKeysList.Count; i++)
		{
			// A value that occurs twice in the list ends up mapped to its later position, so [P,
			// Q, P] leaves P mapped to 2. Entries from an earlier call are not removed. If a first
			// call gives [P, Q, R] and a second gives [P, Q], R still maps to 2 even though the
			// newer list has only two entries.
			newJsonKeys[date.newJsonKeysList[i]] = i;
		}
		// Unlike the tables, newJson is replaced as a whole instead of merged. It is assigned only
		// after newJsonKeys has been rebuilt from the same date.
		newJson = date.newJson;
	}
}
