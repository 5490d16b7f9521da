
public partial class JsonDB
{
	/// <summary>
	/// Looks up one handbook_seedeDB row by its integer key in handbook_seedeDBDict. It returns the
	/// row, or null when the key is absent. Every Get_ method below has this same shape with its
	/// own dictionary and row type, so a change to the miss handling here must be made in each of
	/// them.
	/// </summary>
	public static handbook_seedeDB Get_handbook_seedeDB(int key)
	{
		handbook_seedeDB result;
		// TryGetValue tests for the key and fetches the row in a single hash probe. On a hit, the
		// method returns the reference stored in the dictionary without a second search.
		if(handbook_seedeDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			// A miss returns null instead of throwing, so null is the only sign of an absent key.
			// Callers must check for it before reading any field of the row.
			result = null;
			// The miss is logged only when IS_AF_DEMO() returns true. In any other configuration
			// the failed lookup is silent and only the null result shows it.
			if(GameConfigManager.IS_AF_DEMO())
			{
				// The message joins the table name, text meaning "table has no key", and the key
				// converted to text. For example, key 7 logs "handbook_seedeDB表没有key: 7".
				LoggerHelper.Debug("handbook_seedeDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Same lookup against headiconDBDict. A miss for key 0 returns null and, when IS_AF_DEMO() is
	/// true, logs "headiconDB表没有key: 0".
	/// </summary>
	public static headiconDB Get_headiconDB(int key)
	{
		headiconDB result;
		if(headiconDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("headiconDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Returns the HelpDB row stored under key in HelpDBDict, or null. The dictionary must be
	/// filled before this is called, because an empty dictionary makes every key a miss.
	/// </summary>
	public static HelpDB Get_HelpDB(int key)
	{
		HelpDB result;
		if(HelpDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HelpDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads helpSystemXSCfgDBDict. Negative keys are not rejected up front; they simply miss
	/// unless such a key was stored.
	/// </summary>
	public static helpSystemXSCfgDB Get_helpSystemXSCfgDB(int key)
	{
		helpSystemXSCfgDB result;
		if(helpSystemXSCfgDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("helpSystemXSCfgDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Resolves a HeroCfgDB row from HeroCfgDBDict. The result is the same reference the dictionary
	/// holds, so a change a caller makes to its fields is seen by later lookups of that key.
	/// </summary>
	public static HeroCfgDB Get_HeroCfgDB(int key)
	{
		HeroCfgDB result;
		if(HeroCfgDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HeroCfgDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Looks up HeroOfficialPositionDBDict. Nothing here adds, removes or replaces entries, so
	/// repeated calls with one key return the same row or the same null.
	/// </summary>
	public static HeroOfficialPositionDB Get_HeroOfficialPositionDB(int key)
	{
		HeroOfficialPositionDB result;
		if(HeroOfficialPositionDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HeroOfficialPositionDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// HeroRecruitRuleDB lookup. If key 3 is absent, the call gives null and, with IS_AF_DEMO()
	/// true, logs "HeroRecruitRuleDB表没有key: 3".
	/// </summary>
	public static HeroRecruitRuleDB Get_HeroRecruitRuleDB(int key)
	{
		HeroRecruitRuleDB result;
		if(HeroRecruitRuleDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HeroRecruitRuleDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Looks up HeroUpLevelDBDict. The int key is turned into text only on the logged miss path, so
	/// a hit costs one dictionary probe and no string building.
	/// </summary>
	public static HeroUpLevelDB Get_HeroUpLevelDB(int key)
	{
		HeroUpLevelDB result;
		if(HeroUpLevelDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HeroUpLevelDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// HeroUpStarDB lookup. Because absence comes back as null, chaining a member access directly
	/// onto this call throws NullReferenceException for any missing key.
	/// </summary>
	public static HeroUpStarDB Get_HeroUpStarDB(int key)
	{
		HeroUpStarDB result;
		if(HeroUpStarDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("HeroUpStarDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads hiddenWeapon_baseDBDict with the same two paths: a hit returns the stored row, and a
	/// miss returns null and logs only under IS_AF_DEMO().
	/// </summary>
	public static hiddenWeapon_baseDB Get_hiddenWeapon_baseDB(int key)
	{
		hiddenWeapon_baseDB result;
		if(hiddenWeapon_baseDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("hiddenWeapon_baseDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads hiddenWeapon_publicDBDict. Extreme keys such as int.MaxValue or int.MinValue take the
	/// same path as any other key and miss unless stored.
	/// </summary>
	public static hiddenWeapon_publicDB Get_hiddenWeapon_publicDB(int key)
	{
		hiddenWeapon_publicDB result;
		if(hiddenWeapon_publicDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("hiddenWeapon_publicDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// hiddenWeapon_superAttrDB lookup. The log text names the table through a string literal, so
	/// renaming the type leaves the old name in the message until the literal is edited too.
	/// </summary>
	public static hiddenWeapon_superAttrDB Get_hiddenWeapon_superAttrDB(int key)
	{
		hiddenWeapon_superAttrDB result;
		if(hiddenWeapon_superAttrDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("hiddenWeapon_superAttrDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads hjwq_make_configDBDict. Key 12 missing yields null and, when logged,
	/// "hjwq_make_configDB表没有key: 12".
	/// </summary>
	public static hjwq_make_configDB Get_hjwq_make_configDB(int key)
	{
		hjwq_make_configDB result;
		if(hjwq_make_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("hjwq_make_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Returns the housePet_baseDB row for key from housePet_baseDBDict, or null if none is stored.
	/// </summary>
	public static housePet_baseDB Get_housePet_baseDB(int key)
	{
		housePet_baseDB result;
		if(housePet_baseDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("housePet_baseDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// housePet_levelDB lookup. Misses are not cached and no placeholder is inserted, so each
	/// repeated call for an absent key logs again under IS_AF_DEMO().
	/// </summary>
	public static housePet_levelDB Get_housePet_levelDB(int key)
	{
		housePet_levelDB result;
		if(housePet_levelDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("housePet_levelDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads housePet_refineDBDict under the same contract: the stored row on a hit, null on a
	/// miss.
	/// </summary>
	public static housePet_refineDB Get_housePet_refineDB(int key)
	{
		housePet_refineDB result;
		if(housePet_refineDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("housePet_refineDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// housePet_starDB lookup with no nearest-key fallback. Asking for key 6 when only 5 and 7 are
	/// stored returns null.
	/// </summary>
	public static housePet_starDB Get_housePet_starDB(int key)
	{
		housePet_starDB result;
		if(housePet_starDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("housePet_starDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads huodongzhouDBDict. A miss logs "huodongzhouDB表没有key: " followed by the key when
	/// IS_AF_DEMO() is true.
	/// </summary>
	public static huodongzhouDB Get_huodongzhouDB(int key)
	{
		huodongzhouDB result;
		if(huodongzhouDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("huodongzhouDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// itemdefDB lookup. For an absent key no exception leaves the method; the caller sees only a
	/// null result.
	/// </summary>
	public static itemdefDB Get_itemdefDB(int key)
	{
		itemdefDB result;
		if(itemdefDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("itemdefDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads jinjie_fb_configDBDict and returns that dictionary's row or null.
	/// </summary>
	public static jinjie_fb_configDB Get_jinjie_fb_configDB(int key)
	{
		jinjie_fb_configDB result;
		if(jinjie_fb_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jinjie_fb_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// jobskilldefDB lookup. Key 0 gets no special treatment and is a hit only if an entry under 0
	/// exists.
	/// </summary>
	public static jobskilldefDB Get_jobskilldefDB(int key)
	{
		jobskilldefDB result;
		if(jobskilldefDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jobskilldefDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads jqfb_configDBDict with the shared null-on-miss handling.
	/// </summary>
	public static jqfb_configDB Get_jqfb_configDB(int key)
	{
		jqfb_configDB result;
		if(jqfb_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jqfb_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// jumpmapDB lookup, which reads only jumpmapDBDict. A key found here says nothing about
	/// whether jumpmapdataDB, read by the next method, has the same key.
	/// </summary>
	public static jumpmapDB Get_jumpmapDB(int key)
	{
		jumpmapDB result;
		if(jumpmapDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jumpmapDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads jumpmapdataDBDict independently of jumpmapDBDict above.
	/// </summary>
	public static jumpmapdataDB Get_jumpmapdataDB(int key)
	{
		jumpmapdataDB result;
		if(jumpmapdataDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jumpmapdataDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// jyfb_configDB lookup. A miss on key 9 logs "jyfb_configDB表没有key: 9" under IS_AF_DEMO().
	/// </summary>
	public static jyfb_configDB Get_jyfb_configDB(int key)
	{
		jyfb_configDB result;
		if(jyfb_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("jyfb_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads KillDevilCfgDBDict and returns null when the key is absent.
	/// </summary>
	public static KillDevilCfgDB Get_KillDevilCfgDB(int key)
	{
		KillDevilCfgDB result;
		if(KillDevilCfgDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("KillDevilCfgDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// kingkneelDB lookup. Each hit on one key hands back the same stored reference.
	/// </summary>
	public static kingkneelDB Get_kingkneelDB(int key)
	{
		kingkneelDB result;
		if(kingkneelDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("kingkneelDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads kufuconfigDBDict with the same hit and miss paths as the methods above.
	/// </summary>
	public static kufuconfigDB Get_kufuconfigDB(int key)
	{
		kufuconfigDB result;
		if(kufuconfigDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("kufuconfigDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// level_bag_slotDB lookup. A key beyond the stored entries, such as one above the highest
	/// stored key, returns null rather than being clamped to the last row.
	/// </summary>
	public static level_bag_slotDB Get_level_bag_slotDB(int key)
	{
		level_bag_slotDB result;
		if(level_bag_slotDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("level_bag_slotDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads level_noticeDBDict by int key and returns the row or null.
	/// </summary>
	public static level_noticeDB Get_level_noticeDB(int key)
	{
		level_noticeDB result;
		if(level_noticeDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("level_noticeDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// level_rewardDB lookup. No default row stands in for a missing key; the result is null.
	/// </summary>
	public static level_rewardDB Get_level_rewardDB(int key)
	{
		level_rewardDB result;
		if(level_rewardDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("level_rewardDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads lieximoku_award_configDBDict. A miss on key 2 logs "lieximoku_award_configDB表没有key: 2"
	/// when IS_AF_DEMO() is true.
	/// </summary>
	public static lieximoku_award_configDB Get_lieximoku_award_configDB(int key)
	{
		lieximoku_award_configDB result;
		if(lieximoku_award_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lieximoku_award_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// lieximoku_configDB lookup, reading only lieximoku_configDBDict and not the award dictionary
	/// above.
	/// </summary>
	public static lieximoku_configDB Get_lieximoku_configDB(int key)
	{
		lieximoku_configDB result;
		if(lieximoku_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lieximoku_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads lightWeaponCfgDBDict and returns the stored row or null.
	/// </summary>
	public static lightWeaponCfgDB Get_lightWeaponCfgDB(int key)
	{
		lightWeaponCfgDB result;
		if(lightWeaponCfgDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponCfgDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// lightWeaponInscriptionDB lookup. Because misses are only logged in the IS_AF_DEMO() case,
	/// elsewhere a null here gives no trace of which key failed.
	/// </summary>
	public static lightWeaponInscriptionDB Get_lightWeaponInscriptionDB(int key)
	{
		lightWeaponInscriptionDB result;
		if(lightWeaponInscriptionDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponInscriptionDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads lightWeaponInscriptionSuitDBDict, kept apart from the inscription dictionary above.
	/// </summary>
	public static lightWeaponInscriptionSuitDB Get_lightWeaponInscriptionSuitDB(int key)
	{
		lightWeaponInscriptionSuitDB result;
		if(lightWeaponInscriptionSuitDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponInscriptionSuitDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// lightWeaponLevelDB lookup. As with the other tables, a key past the last stored one yields
	/// null, not the nearest row.
	/// </summary>
	public static lightWeaponLevelDB Get_lightWeaponLevelDB(int key)
	{
		lightWeaponLevelDB result;
		if(lightWeaponLevelDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponLevelDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads lightWeaponPublicDBDict with the shared null-on-miss contract.
	/// </summary>
	public static lightWeaponPublicDB Get_lightWeaponPublicDB(int key)
	{
		lightWeaponPublicDB result;
		if(lightWeaponPublicDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponPublicDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// lightWeaponSkillDB lookup. Key 101 missing produces "lightWeaponSkillDB表没有key: 101" under
	/// IS_AF_DEMO().
	/// </summary>
	public static lightWeaponSkillDB Get_lightWeaponSkillDB(int key)
	{
		lightWeaponSkillDB result;
		if(lightWeaponSkillDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponSkillDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads lightWeaponStepDBDict and returns the row or null.
	/// </summary>
	public static lightWeaponStepDB Get_lightWeaponStepDB(int key)
	{
		lightWeaponStepDB result;
		if(lightWeaponStepDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("lightWeaponStepDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// love_value_addDB lookup by int key; a miss returns null.
	/// </summary>
	public static love_value_addDB Get_love_value_addDB(int key)
	{
		love_value_addDB result;
		if(love_value_addDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("love_value_addDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads main_btn_configDBDict. Callers should handle null, since a missing key does not throw.
	/// </summary>
	public static main_btn_configDB Get_main_btn_configDB(int key)
	{
		main_btn_configDB result;
		if(main_btn_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("main_btn_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// mapconnectDB lookup by int key from mapconnectDBDict.
	/// </summary>
	public static mapconnectDB Get_mapconnectDB(int key)
	{
		mapconnectDB result;
		if(mapconnectDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("mapconnectDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads MapHealDBDict and returns the stored row or null.
	/// </summary>
	public static MapHealDB Get_MapHealDB(int key)
	{
		MapHealDB result;
		if(MapHealDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("MapHealDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Unlike most lookups here, this takes a string key. A match depends on the text under the
	/// dictionary's comparer, so "1001" is found but a numeric id must be converted to text first.
	/// A miss logs the string as given, for example "mapinfoDB表没有key: abc".
	/// </summary>
	public static mapinfoDB Get_mapinfoDB(string key)
	{
		mapinfoDB result;
		if(mapinfoDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("mapinfoDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Back to an int key: reads MapLightRingDBDict and returns the row or null.
	/// </summary>
	public static MapLightRingDB Get_MapLightRingDB(int key)
	{
		MapLightRingDB result;
		if(MapLightRingDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("MapLightRingDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// String-keyed lookup in MapUnitySizeDBDict. Text that differs from the stored key, for
	/// example by an extra space, is a different key and returns null.
	/// </summary>
	public static MapUnitySizeDB Get_MapUnitySizeDB(string key)
	{
		MapUnitySizeDB result;
		if(MapUnitySizeDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("MapUnitySizeDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads map_cdnDBDict by string key. On a miss, the key text is appended unchanged to the log
	/// message.
	/// </summary>
	public static map_cdnDB Get_map_cdnDB(string key)
	{
		map_cdnDB result;
		if(map_cdnDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("map_cdnDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// marriageDB lookup by int key from marriageDBDict.
	/// </summary>
	public static marriageDB Get_marriageDB(int key)
	{
		marriageDB result;
		if(marriageDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("marriageDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads marriage_ring_attri_csv_jsonDBDict, returning null and logging under IS_AF_DEMO() on a
	/// miss.
	/// </summary>
	public static marriage_ring_attri_csv_jsonDB Get_marriage_ring_attri_csv_jsonDB(int key)
	{
		marriage_ring_attri_csv_jsonDB result;
		if(marriage_ring_attri_csv_jsonDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("marriage_ring_attri_csv_jsonDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// meal_configDB lookup; an absent key gives null.
	/// </summary>
	public static meal_configDB Get_meal_configDB(int key)
	{
		meal_configDB result;
		if(meal_configDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("meal_configDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads MeditationPublicCfgDBDict and returns the stored row or null.
	/// </summary>
	public static MeditationPublicCfgDB Get_MeditationPublicCfgDB(int key)
	{
		MeditationPublicCfgDB result;
		if(MeditationPublicCfgDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("MeditationPublicCfgDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// model_colliderDB lookup by int key. Key 5 missing logs "model_colliderDB表没有key: 5" when
	/// IS_AF_DEMO() is true.
	/// </summary>
	public static model_colliderDB Get_model_colliderDB(int key)
	{
		model_colliderDB result;
		if(model_colliderDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("model_colliderDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads ModulesNameConfigDBDict with the same null-on-miss handling.
	/// </summary>
	public static ModulesNameConfigDB Get_ModulesNameConfigDB(int key)
	{
		ModulesNameConfigDB result;
		if(ModulesNameConfigDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("ModulesNameConfigDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// mondefDB is keyed by int, while mongenDB below is keyed by string, so the same id must be
	/// passed as a number here and as text there.
	/// </summary>
	public static mondefDB Get_mondefDB(int key)
	{
		mondefDB result;
		if(mondefDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("mondefDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// String-keyed lookup in mongenDBDict. The key must match the stored text exactly under the
	/// dictionary's comparer.
	/// </summary>
	public static mongenDB Get_mongenDB(string key)
	{
		mongenDB result;
		if(mongenDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("mongenDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// Reads MonthAndWeekCardDBDict and returns the row or null.
	/// </summary>
	public static MonthAndWeekCardDB Get_MonthAndWeekCardDB(int key)
	{
		MonthAndWeekCardDB result;
		if(MonthAndWeekCardDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("MonthAndWeekCardDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
	/// <summary>
	/// mood_rank_awardDB lookup, the last of the accessors here. A miss returns null and, under
	/// IS_AF_DEMO(), logs "mood_rank_awardDB表没有key: " followed by the key.
	/// </summary>
	public static mood_rank_awardDB Get_mood_rank_awardDB(int key)
	{
		mood_rank_awardDB result;
		if(mood_rank_awardDBDict.TryGetValue(key, out result))
		{
			return result;
		}
		else
		{
			result = null;
			if(GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("mood_rank_awardDB表没有key: " + key, null, false);
			}
			return result;
		}
	}
}
