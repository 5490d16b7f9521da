public partial class JsonDB
{
    /// <summary>
    /// Looks up one MountAdvancedCfgDB row by integer key. A hotfix hook gets the first chance to
    /// answer; otherwise the row comes from MountAdvancedCfgDBDict. A missing key returns the
    /// default value instead of throwing, so callers must check the result before they use it.
    /// Every accessor below follows this same sequence.
    /// </summary>
    public static MountAdvancedCfgDB Get_MountAdvancedCfgDB(int key)
    {
		// When the hook field is set, its return value is passed straight back, even if null.
		// Neither the dictionary nor the demo logging below is touched. Clearing the field
		// restores the built-in lookup.
		if(__Hotfix0_Get_MountAdvancedCfgDB != null)
			return __Hotfix0_Get_MountAdvancedCfgDB( key);
        // Declared without an initializer because TryGetValue always assigns it: the stored row on
        // a hit, or the type's default on a miss.
        MountAdvancedCfgDB result;
        // TryGetValue avoids the exception an indexer would throw on an absent key, and leaves the
        // default value in result for the return below.
        if (!MountAdvancedCfgDBDict.TryGetValue(key, out result))
        {
            // A miss is reported only when IS_AF_DEMO returns true; in other configurations an
            // absent key passes silently. For key 1001 the message reads
            // "MountAdvancedCfgDB表没有key: 1001": the table name, then the key.
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountAdvancedCfgDB表没有key: " + key, null, false);
        }

        // Reached on both a hit and a miss, so the logging branch never changes what is returned.
        return result;
	}
    /// <summary>
    /// Same hook-then-dictionary lookup for MountBloodlineCfgDBDict. An absent key returns the
    /// default value, and it is logged only in the demo configuration.
    /// </summary>
    public static MountBloodlineCfgDB Get_MountBloodlineCfgDB(int key)
    {
		// A non-null hook fully replaces the dictionary read for this table, including the miss
		// logging.
		if(__Hotfix0_Get_MountBloodlineCfgDB != null)
			return __Hotfix0_Get_MountBloodlineCfgDB( key);
        MountBloodlineCfgDB result;
        if (!MountBloodlineCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountBloodlineCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads MountBossDBDict by integer key after checking its hotfix hook. On a miss the caller
    /// gets the default value rather than an exception.
    /// </summary>
    public static MountBossDB Get_MountBossDB(int key)
    {
		if(__Hotfix0_Get_MountBossDB != null)
			return __Hotfix0_Get_MountBossDB( key);
        MountBossDB result;
        if (!MountBossDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountBossDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for mounting_yDBDict. The lowercase type name is used as written, both in the
    /// signature and in the log prefix.
    /// </summary>
    public static mounting_yDB Get_mounting_yDB(int key)
    {
		if(__Hotfix0_Get_mounting_yDB != null)
			return __Hotfix0_Get_mounting_yDB( key);
        // Left unassigned here because TryGetValue assigns it on both outcomes.
        mounting_yDB result;
        if (!mounting_yDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("mounting_yDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in MountLevelCfgDBDict. Key 0 or a negative key is handled like any other integer:
    /// found if stored, otherwise the default value.
    /// </summary>
    public static MountLevelCfgDB Get_MountLevelCfgDB(int key)
    {
		if(__Hotfix0_Get_MountLevelCfgDB != null)
			return __Hotfix0_Get_MountLevelCfgDB( key);
        MountLevelCfgDB result;
        if (!MountLevelCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountLevelCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Hook first, then MountPublicCfgDBDict. The method itself never throws for a missing key.
    /// </summary>
    public static MountPublicCfgDB Get_MountPublicCfgDB(int key)
    {
		if(__Hotfix0_Get_MountPublicCfgDB != null)
			return __Hotfix0_Get_MountPublicCfgDB( key);
        MountPublicCfgDB result;
        if (!MountPublicCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountPublicCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Same pattern for MountSkillCfgDBDict. Callers cannot tell a missing row from a stored
    /// default value, because both come back the same way.
    /// </summary>
    public static MountSkillCfgDB Get_MountSkillCfgDB(int key)
    {
		if(__Hotfix0_Get_MountSkillCfgDB != null)
			return __Hotfix0_Get_MountSkillCfgDB( key);
        MountSkillCfgDB result;
        if (!MountSkillCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountSkillCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Returns the MountWashingMarrowCfgDB row for key, or the default value when the dictionary
    /// lacks it.
    /// </summary>
    public static MountWashingMarrowCfgDB Get_MountWashingMarrowCfgDB(int key)
    {
		if(__Hotfix0_Get_MountWashingMarrowCfgDB != null)
			return __Hotfix0_Get_MountWashingMarrowCfgDB( key);
        MountWashingMarrowCfgDB result;
        // The negated TryGetValue makes the logging block run only on a miss; the found row is
        // already in result.
        if (!MountWashingMarrowCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("MountWashingMarrowCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for name_libraryDBDict. The hook delegate, when set, receives the same key
    /// unchanged.
    /// </summary>
    public static name_libraryDB Get_name_libraryDB(int key)
    {
		if(__Hotfix0_Get_name_libraryDB != null)
			return __Hotfix0_Get_name_libraryDB( key);
        name_libraryDB result;
        if (!name_libraryDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("name_libraryDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in npcdefDBDict, with the usual hook override and demo-only miss logging.
    /// </summary>
    public static npcdefDB Get_npcdefDB(int key)
    {
		if(__Hotfix0_Get_npcdefDB != null)
			return __Hotfix0_Get_npcdefDB( key);
        npcdefDB result;
        if (!npcdefDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("npcdefDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads npcgenDBDict. A miss in a non-demo configuration produces no output at all.
    /// </summary>
    public static npcgenDB Get_npcgenDB(int key)
    {
		if(__Hotfix0_Get_npcgenDB != null)
			return __Hotfix0_Get_npcgenDB( key);
        npcgenDB result;
        if (!npcgenDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("npcgenDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for npc_bjzg_funcDBDict, named as the table stands. It behaves like every other
    /// lookup here.
    /// </summary>
    public static npc_bjzg_funcDB Get_npc_bjzg_funcDB(int key)
    {
		if(__Hotfix0_Get_npc_bjzg_funcDB != null)
			return __Hotfix0_Get_npc_bjzg_funcDB( key);
        npc_bjzg_funcDB result;
        if (!npc_bjzg_funcDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("npc_bjzg_funcDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Hook, then online_rewardDBDict. For key 5 with no entry, demo builds log
    /// "online_rewardDB表没有key: 5" and return the default value.
    /// </summary>
    public static online_rewardDB Get_online_rewardDB(int key)
    {
		if(__Hotfix0_Get_online_rewardDB != null)
			return __Hotfix0_Get_online_rewardDB( key);
        online_rewardDB result;
        if (!online_rewardDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("online_rewardDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in optional_skillDBDict by integer key.
    /// </summary>
    public static optional_skillDB Get_optional_skillDB(int key)
    {
		if(__Hotfix0_Get_optional_skillDB != null)
			return __Hotfix0_Get_optional_skillDB( key);
        optional_skillDB result;
        if (!optional_skillDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("optional_skillDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads peakedness_fight_configDBDict after the hotfix check. Repeated calls with the same key
    /// return whatever the dictionary holds at that moment.
    /// </summary>
    public static peakedness_fight_configDB Get_peakedness_fight_configDB(int key)
    {
		if(__Hotfix0_Get_peakedness_fight_configDB != null)
			return __Hotfix0_Get_peakedness_fight_configDB( key);
        peakedness_fight_configDB result;
        if (!peakedness_fight_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("peakedness_fight_configDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in peakedness_fight_rank_awardDBDict. A missing rank key returns the default value
    /// rather than throwing.
    /// </summary>
    public static peakedness_fight_rank_awardDB Get_peakedness_fight_rank_awardDB(int key)
    {
		if(__Hotfix0_Get_peakedness_fight_rank_awardDB != null)
			return __Hotfix0_Get_peakedness_fight_rank_awardDB( key);
        peakedness_fight_rank_awardDB result;
        if (!peakedness_fight_rank_awardDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("peakedness_fight_rank_awardDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for personal_shop_baseDBDict, with the same override and fallback order.
    /// </summary>
    public static personal_shop_baseDB Get_personal_shop_baseDB(int key)
    {
		if(__Hotfix0_Get_personal_shop_baseDB != null)
			return __Hotfix0_Get_personal_shop_baseDB( key);
        personal_shop_baseDB result;
        if (!personal_shop_baseDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("personal_shop_baseDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads personal_shop_itemDBDict. The hook is checked on every call, so setting it later takes
    /// effect immediately.
    /// </summary>
    public static personal_shop_itemDB Get_personal_shop_itemDB(int key)
    {
		if(__Hotfix0_Get_personal_shop_itemDB != null)
			return __Hotfix0_Get_personal_shop_itemDB( key);
        personal_shop_itemDB result;
        if (!personal_shop_itemDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("personal_shop_itemDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Hook first, then PetArenaAwardsDBDict. A miss yields the default value.
    /// </summary>
    public static PetArenaAwardsDB Get_PetArenaAwardsDB(int key)
    {
		if(__Hotfix0_Get_PetArenaAwardsDB != null)
			return __Hotfix0_Get_PetArenaAwardsDB( key);
        PetArenaAwardsDB result;
        if (!PetArenaAwardsDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetArenaAwardsDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in PetArenaDailyRankAwardsDBDict by integer key.
    /// </summary>
    public static PetArenaDailyRankAwardsDB Get_PetArenaDailyRankAwardsDB(int key)
    {
		if(__Hotfix0_Get_PetArenaDailyRankAwardsDB != null)
			return __Hotfix0_Get_PetArenaDailyRankAwardsDB( key);
        PetArenaDailyRankAwardsDB result;
        if (!PetArenaDailyRankAwardsDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetArenaDailyRankAwardsDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for PetPassBarrieMiscConfigDBDict. The spelling in the type and dictionary names is
    /// used as written.
    /// </summary>
    public static PetPassBarrieMiscConfigDB Get_PetPassBarrieMiscConfigDB(int key)
    {
		if(__Hotfix0_Get_PetPassBarrieMiscConfigDB != null)
			return __Hotfix0_Get_PetPassBarrieMiscConfigDB( key);
        PetPassBarrieMiscConfigDB result;
        if (!PetPassBarrieMiscConfigDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetPassBarrieMiscConfigDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads PetPassBarrierChapterConfigDBDict, returning the default value when the chapter key is
    /// absent.
    /// </summary>
    public static PetPassBarrierChapterConfigDB Get_PetPassBarrierChapterConfigDB(int key)
    {
		if(__Hotfix0_Get_PetPassBarrierChapterConfigDB != null)
			return __Hotfix0_Get_PetPassBarrierChapterConfigDB( key);
        PetPassBarrierChapterConfigDB result;
        if (!PetPassBarrierChapterConfigDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetPassBarrierChapterConfigDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in PetPassBarrierConfigDBDict, with hook override and demo-only logging.
    /// </summary>
    public static PetPassBarrierConfigDB Get_PetPassBarrierConfigDB(int key)
    {
		if(__Hotfix0_Get_PetPassBarrierConfigDB != null)
			return __Hotfix0_Get_PetPassBarrierConfigDB( key);
        PetPassBarrierConfigDB result;
        if (!PetPassBarrierConfigDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetPassBarrierConfigDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for PetPassBarrierTeamRuleDBDict.
    /// </summary>
    public static PetPassBarrierTeamRuleDB Get_PetPassBarrierTeamRuleDB(int key)
    {
		if(__Hotfix0_Get_PetPassBarrierTeamRuleDB != null)
			return __Hotfix0_Get_PetPassBarrierTeamRuleDB( key);
        PetPassBarrierTeamRuleDB result;
        if (!PetPassBarrierTeamRuleDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("PetPassBarrierTeamRuleDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Hook, then pet_baseDBDict. Callers should test the result before reading fields from it.
    /// </summary>
    public static pet_baseDB Get_pet_baseDB(int key)
    {
		if(__Hotfix0_Get_pet_baseDB != null)
			return __Hotfix0_Get_pet_baseDB( key);
        pet_baseDB result;
        if (!pet_baseDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_baseDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads pet_embattleDBDict by integer key.
    /// </summary>
    public static pet_embattleDB Get_pet_embattleDB(int key)
    {
		if(__Hotfix0_Get_pet_embattleDB != null)
			return __Hotfix0_Get_pet_embattleDB( key);
        pet_embattleDB result;
        if (!pet_embattleDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_embattleDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in pet_equip_evolutionDBDict, with the same fallback behaviour as the other
    /// accessors.
    /// </summary>
    public static pet_equip_evolutionDB Get_pet_equip_evolutionDB(int key)
    {
		if(__Hotfix0_Get_pet_equip_evolutionDB != null)
			return __Hotfix0_Get_pet_equip_evolutionDB( key);
        pet_equip_evolutionDB result;
        if (!pet_equip_evolutionDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_equip_evolutionDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for pet_equip_hole_act_cfgDBDict.
    /// </summary>
    public static pet_equip_hole_act_cfgDB Get_pet_equip_hole_act_cfgDB(int key)
    {
		if(__Hotfix0_Get_pet_equip_hole_act_cfgDB != null)
			return __Hotfix0_Get_pet_equip_hole_act_cfgDB( key);
        pet_equip_hole_act_cfgDB result;
        if (!pet_equip_hole_act_cfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_equip_hole_act_cfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads pet_equip_infoDBDict after checking its hotfix hook.
    /// </summary>
    public static pet_equip_infoDB Get_pet_equip_infoDB(int key)
    {
		if(__Hotfix0_Get_pet_equip_infoDB != null)
			return __Hotfix0_Get_pet_equip_infoDB( key);
        pet_equip_infoDB result;
        if (!pet_equip_infoDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_equip_infoDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in pet_equip_main_attrDBDict. An absent key returns the default value.
    /// </summary>
    public static pet_equip_main_attrDB Get_pet_equip_main_attrDB(int key)
    {
		if(__Hotfix0_Get_pet_equip_main_attrDB != null)
			return __Hotfix0_Get_pet_equip_main_attrDB( key);
        pet_equip_main_attrDB result;
        if (!pet_equip_main_attrDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_equip_main_attrDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for pet_feedDBDict.
    /// </summary>
    public static pet_feedDB Get_pet_feedDB(int key)
    {
		if(__Hotfix0_Get_pet_feedDB != null)
			return __Hotfix0_Get_pet_feedDB( key);
        pet_feedDB result;
        if (!pet_feedDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_feedDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads pet_feed_unlockDBDict, logging misses only in the demo configuration.
    /// </summary>
    public static pet_feed_unlockDB Get_pet_feed_unlockDB(int key)
    {
		if(__Hotfix0_Get_pet_feed_unlockDB != null)
			return __Hotfix0_Get_pet_feed_unlockDB( key);
        pet_feed_unlockDB result;
        if (!pet_feed_unlockDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_feed_unlockDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in pet_fetterDBDict by integer key.
    /// </summary>
    public static pet_fetterDB Get_pet_fetterDB(int key)
    {
		if(__Hotfix0_Get_pet_fetterDB != null)
			return __Hotfix0_Get_pet_fetterDB( key);
        pet_fetterDB result;
        if (!pet_fetterDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_fetterDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for pet_formationDBDict, with hook override first.
    /// </summary>
    public static pet_formationDB Get_pet_formationDB(int key)
    {
		if(__Hotfix0_Get_pet_formationDB != null)
			return __Hotfix0_Get_pet_formationDB( key);
        pet_formationDB result;
        if (!pet_formationDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_formationDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads pet_levelDBDict. A level with no row comes back as the default value, not an error.
    /// </summary>
    public static pet_levelDB Get_pet_levelDB(int key)
    {
		if(__Hotfix0_Get_pet_levelDB != null)
			return __Hotfix0_Get_pet_levelDB( key);
        pet_levelDB result;
        if (!pet_levelDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_levelDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in pet_raceDBDict.
    /// </summary>
    public static pet_raceDB Get_pet_raceDB(int key)
    {
		if(__Hotfix0_Get_pet_raceDB != null)
			return __Hotfix0_Get_pet_raceDB( key);
        pet_raceDB result;
        if (!pet_raceDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_raceDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for pet_scene_heightDBDict.
    /// </summary>
    public static pet_scene_heightDB Get_pet_scene_heightDB(int key)
    {
		if(__Hotfix0_Get_pet_scene_heightDB != null)
			return __Hotfix0_Get_pet_scene_heightDB( key);
        pet_scene_heightDB result;
        if (!pet_scene_heightDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_scene_heightDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads pet_skillDBDict after the hotfix check.
    /// </summary>
    public static pet_skillDB Get_pet_skillDB(int key)
    {
		if(__Hotfix0_Get_pet_skillDB != null)
			return __Hotfix0_Get_pet_skillDB( key);
        pet_skillDB result;
        if (!pet_skillDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("pet_skillDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in plant_posDBDict by integer key.
    /// </summary>
    public static plant_posDB Get_plant_posDB(int key)
    {
		if(__Hotfix0_Get_plant_posDB != null)
			return __Hotfix0_Get_plant_posDB( key);
        plant_posDB result;
        if (!plant_posDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("plant_posDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for playerSystemSkillDBDict.
    /// </summary>
    public static playerSystemSkillDB Get_playerSystemSkillDB(int key)
    {
		if(__Hotfix0_Get_playerSystemSkillDB != null)
			return __Hotfix0_Get_playerSystemSkillDB( key);
        playerSystemSkillDB result;
        if (!playerSystemSkillDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("playerSystemSkillDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads playersystem_attri_csv_jsonDBDict. The log prefix repeats the full type name exactly.
    /// </summary>
    public static playersystem_attri_csv_jsonDB Get_playersystem_attri_csv_jsonDB(int key)
    {
		if(__Hotfix0_Get_playersystem_attri_csv_jsonDB != null)
			return __Hotfix0_Get_playersystem_attri_csv_jsonDB( key);
        playersystem_attri_csv_jsonDB result;
        if (!playersystem_attri_csv_jsonDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("playersystem_attri_csv_jsonDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in playersystem_lua_jsonDBDict, with the same hook and fallback order.
    /// </summary>
    public static playersystem_lua_jsonDB Get_playersystem_lua_jsonDB(int key)
    {
		if(__Hotfix0_Get_playersystem_lua_jsonDB != null)
			return __Hotfix0_Get_playersystem_lua_jsonDB( key);
        playersystem_lua_jsonDB result;
        if (!playersystem_lua_jsonDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("playersystem_lua_jsonDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for player_red_packetDBDict.
    /// </summary>
    public static player_red_packetDB Get_player_red_packetDB(int key)
    {
		if(__Hotfix0_Get_player_red_packetDB != null)
			return __Hotfix0_Get_player_red_packetDB( key);
        player_red_packetDB result;
        if (!player_red_packetDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("player_red_packetDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads player_sys_eqp_expDBDict by integer key.
    /// </summary>
    public static player_sys_eqp_expDB Get_player_sys_eqp_expDB(int key)
    {
		if(__Hotfix0_Get_player_sys_eqp_expDB != null)
			return __Hotfix0_Get_player_sys_eqp_expDB( key);
        player_sys_eqp_expDB result;
        if (!player_sys_eqp_expDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("player_sys_eqp_expDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in player_sys_eqp_strengthenDBDict. A missing key returns the default value.
    /// </summary>
    public static player_sys_eqp_strengthenDB Get_player_sys_eqp_strengthenDB(int key)
    {
		if(__Hotfix0_Get_player_sys_eqp_strengthenDB != null)
			return __Hotfix0_Get_player_sys_eqp_strengthenDB( key);
        player_sys_eqp_strengthenDB result;
        if (!player_sys_eqp_strengthenDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("player_sys_eqp_strengthenDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for player_sys_eqp_suitDBDict.
    /// </summary>
    public static player_sys_eqp_suitDB Get_player_sys_eqp_suitDB(int key)
    {
		if(__Hotfix0_Get_player_sys_eqp_suitDB != null)
			return __Hotfix0_Get_player_sys_eqp_suitDB( key);
        player_sys_eqp_suitDB result;
        if (!player_sys_eqp_suitDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("player_sys_eqp_suitDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// This is the one accessor in this group keyed by string rather than int, and its hook takes a
    /// string too. Matching follows the dictionary's key comparison, and the key is appended to the
    /// log message verbatim, so a miss on "abc" logs "plugin_posDB表没有key: abc".
    /// </summary>
    public static plugin_posDB Get_plugin_posDB(string key)
    {
		if(__Hotfix0_Get_plugin_posDB != null)
			return __Hotfix0_Get_plugin_posDB( key);
        plugin_posDB result;
        if (!plugin_posDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("plugin_posDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads powerbossDBDict after the hotfix check.
    /// </summary>
    public static powerbossDB Get_powerbossDB(int key)
    {
		if(__Hotfix0_Get_powerbossDB != null)
			return __Hotfix0_Get_powerbossDB( key);
        powerbossDB result;
        if (!powerbossDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("powerbossDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in preload_audioDBDict by integer key.
    /// </summary>
    public static preload_audioDB Get_preload_audioDB(int key)
    {
		if(__Hotfix0_Get_preload_audioDB != null)
			return __Hotfix0_Get_preload_audioDB( key);
        preload_audioDB result;
        if (!preload_audioDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("preload_audioDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for private_notificationDBDict.
    /// </summary>
    public static private_notificationDB Get_private_notificationDB(int key)
    {
		if(__Hotfix0_Get_private_notificationDB != null)
			return __Hotfix0_Get_private_notificationDB( key);
        private_notificationDB result;
        if (!private_notificationDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("private_notificationDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads protectCyHeroCfgDBDict, returning the default value on a miss.
    /// </summary>
    public static protectCyHeroCfgDB Get_protectCyHeroCfgDB(int key)
    {
		if(__Hotfix0_Get_protectCyHeroCfgDB != null)
			return __Hotfix0_Get_protectCyHeroCfgDB( key);
        protectCyHeroCfgDB result;
        if (!protectCyHeroCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("protectCyHeroCfgDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Hook, then QiTianLeDBDict.
    /// </summary>
    public static QiTianLeDB Get_QiTianLeDB(int key)
    {
		if(__Hotfix0_Get_QiTianLeDB != null)
			return __Hotfix0_Get_QiTianLeDB( key);
        QiTianLeDB result;
        if (!QiTianLeDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("QiTianLeDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Lookup in QiTianLeProgressAwardsDBDict.
    /// </summary>
    public static QiTianLeProgressAwardsDB Get_QiTianLeProgressAwardsDB(int key)
    {
		if(__Hotfix0_Get_QiTianLeProgressAwardsDB != null)
			return __Hotfix0_Get_QiTianLeProgressAwardsDB( key);
        QiTianLeProgressAwardsDB result;
        if (!QiTianLeProgressAwardsDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("QiTianLeProgressAwardsDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Accessor for QiTianLePublicDBDict.
    /// </summary>
    public static QiTianLePublicDB Get_QiTianLePublicDB(int key)
    {
		if(__Hotfix0_Get_QiTianLePublicDB != null)
			return __Hotfix0_Get_QiTianLePublicDB( key);
        QiTianLePublicDB result;
        if (!QiTianLePublicDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("QiTianLePublicDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Reads question_databaseDBDict by integer key, with the usual override and demo logging.
    /// </summary>
    public static question_databaseDB Get_question_databaseDB(int key)
    {
		if(__Hotfix0_Get_question_databaseDB != null)
			return __Hotfix0_Get_question_databaseDB( key);
        question_databaseDB result;
        if (!question_databaseDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("question_databaseDB表没有key: " + key, null, false);
        }

        return result;
	}
    /// <summary>
    /// Last accessor here. It looks up question_sunday_awardDBDict and, like the others, returns
    /// the default value for an unknown key.
    /// </summary>
    public static question_sunday_awardDB Get_question_sunday_awardDB(int key)
    {
		if(__Hotfix0_Get_question_sunday_awardDB != null)
			return __Hotfix0_Get_question_sunday_awardDB( key);
        question_sunday_awardDB result;
        if (!question_sunday_awardDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
                LoggerHelper.Debug("question_sunday_awardDB表没有key: " + key, null, false);
        }

        return result;
	}
}
