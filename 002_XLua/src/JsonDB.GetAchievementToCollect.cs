/*
 * Looks up configuration rows by key in static in-memory tables, with one static method per table.
 * Each method asks its table's dictionary for the key with TryGetValue. A hit returns the stored
 * row; a miss returns null. Only on a miss does a method call GameConfigManager.IS_AF_DEMO(), and
 * if that returns true it writes a debug line through LoggerHelper naming the table and the key.
 * Nothing here fills the dictionaries, so a lookup made while a table is empty misses and yields
 * null.
 */
using LitJson;
using UnityEngine;

public partial class JsonDB
{
    /// <summary>
    /// A present key such as 1001 returns its row straight away, with no demo check, no string
    /// building and no log call on that path.
    /// </summary>
    public static achievementDB Get_achievementDB(int key)
    {
        // Starting from null makes the miss result explicit: when TryGetValue finds nothing it
        // leaves the out value at its default, which is null for this reference type.
        achievementDB result = null;
        // Keys are not range-checked, so 0 or a negative number is looked up like any other key
        // and simply misses if it is absent.
        if (!achievementDBDict.TryGetValue(key, out result))
        {
            // The demo check is reached only after a failed lookup, so IS_AF_DEMO() runs once per
            // miss and never on hits.
            if (GameConfigManager.IS_AF_DEMO())
            {
                // Worked example: if key 7 is absent, the logged text is achievementDB表没有key: 7,
                // because string concatenation appends the int as its decimal digits.
                LoggerHelper.Debug("achievementDB表没有key: " + key);
            }
        }
        // A miss gives the caller null, and the caller must test for it before reading fields,
        // because outside demo mode a miss leaves no trace.
        return result;
    }
    /// <summary>
    /// Works the same way as Get_achievementDB but reads a separate dictionary, so a key that is
    /// valid in one table says nothing about the other.
    /// </summary>
    public static achievement_attrDB Get_achievement_attrDB(int key)
    {
        achievement_attrDB result = null;
        if (!achievement_attrDBDict.TryGetValue(key, out result))
        {
            // When IS_AF_DEMO() returns false, a missing key is silent, so a null from this method
            // in a normal build has no matching log line.
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("achievement_attrDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Repeated calls with the same missing key repeat the lookup and, in demo mode, repeat the log
    /// line, since no miss is remembered between calls.
    /// </summary>
    public static achieve_amuletDB Get_achieve_amuletDB(int key)
    {
        achieve_amuletDB result = null;
        if (!achieve_amuletDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                // The log identifies the table only through this literal, which is separate from
                // the dictionary read above, so the two must be changed together or logs will
                // point at the wrong table.
                LoggerHelper.Debug("achieve_amuletDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Callers cannot tell an empty dictionary from a missing key: both give null and, in demo
    /// mode, the same message.
    /// </summary>
    public static ActivitywindowDB Get_ActivitywindowDB(int key)
    {
        ActivitywindowDB result = null;
        if (!ActivitywindowDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ActivitywindowDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The method is static, so it is called on the class, for example
    /// JsonDB.Get_activity_name_configDB(id), with no JsonDB instance.
    /// </summary>
    public static activity_name_configDB Get_activity_name_configDB(int key)
    {
        activity_name_configDB result = null;
        if (!activity_name_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("activity_name_configDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// A missing key raises no exception here; the null return is the only sign of failure to the
    /// caller.
    /// </summary>
    public static Activity_rewardDB Get_Activity_rewardDB(int key)
    {
        Activity_rewardDB result = null;
        if (!Activity_rewardDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("Activity_rewardDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The key is the only input that decides which row comes back; the demo flag changes only
    /// whether a miss is logged, never the returned value.
    /// </summary>
    public static afwindow_panelDB Get_afwindow_panelDB(int key)
    {
        afwindow_panelDB result = null;
        if (!afwindow_panelDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("afwindow_panelDB表没有key: " + key);
            }
        }
        return result;
    }
    public static agreementURLDB Get_agreementURLDB(int key)
    {
        agreementURLDB result = null;
        if (!agreementURLDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("agreementURLDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Every method in this file follows the same steps: lookup, optional demo log, return. A
    /// change to how misses are handled has to be repeated in each one to stay consistent.
    /// </summary>
    public static AnchorGiftDB Get_AnchorGiftDB(int key)
    {
        AnchorGiftDB result = null;
        if (!AnchorGiftDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("AnchorGiftDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Worked example: Get_ani_dicDB(12) with 12 stored returns that row; with 12 absent it returns
    /// null and, in demo mode, logs ani_dicDB表没有key: 12.
    /// </summary>
    public static ani_dicDB Get_ani_dicDB(int key)
    {
        ani_dicDB result = null;
        if (!ani_dicDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ani_dicDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// A null result means only that this id is absent from the table; the method does not check
    /// what the found row contains.
    /// </summary>
    public static answer_configDB Get_answer_configDB(int key)
    {
        answer_configDB result = null;
        if (!answer_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("answer_configDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Key 0 gets no special treatment: if the table has a row at 0 it is returned, otherwise 0 is
    /// a miss like any other.
    /// </summary>
    public static auction_tag_defDB Get_auction_tag_defDB(int key)
    {
        auction_tag_defDB result = null;
        if (!auction_tag_defDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("auction_tag_defDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The result is the dictionary's answer for this exact key only; there is no fallback to a
    /// nearby or default key when the key is absent.
    /// </summary>
    public static AutoFusionDB Get_AutoFusionDB(int key)
    {
        AutoFusionDB result = null;
        if (!AutoFusionDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("AutoFusionDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Hits never touch GameConfigManager or LoggerHelper, so this lookup does not depend on either
    /// when the key exists.
    /// </summary>
    public static auto_push_functionDB Get_auto_push_functionDB(int key)
    {
        auto_push_functionDB result = null;
        if (!auto_push_functionDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("auto_push_functionDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Worked example: Get_awakenDB(5) with 5 absent and IS_AF_DEMO() false returns null with no
    /// output; with the flag true it also logs awakenDB表没有key: 5.
    /// </summary>
    public static awakenDB Get_awakenDB(int key)
    {
        awakenDB result = null;
        if (!awakenDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("awakenDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// This table is separate from the buy_bag_slotDB table further down; the same int can be
    /// present in one and missing in the other.
    /// </summary>
    public static bag_slotDB Get_bag_slotDB(int key)
    {
        bag_slotDB result = null;
        if (!bag_slotDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("bag_slotDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Reads BeautyDBDict only, so rows from the Beauty_FateDB and Beauty_UpGradeDB tables are
    /// never returned here, even for the same key.
    /// </summary>
    public static BeautyDB Get_BeautyDB(int key)
    {
        BeautyDB result = null;
        if (!BeautyDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BeautyDB表没有key: " + key);
            }
        }
        return result;
    }
    public static Beauty_FateDB Get_Beauty_FateDB(int key)
    {
        Beauty_FateDB result = null;
        if (!Beauty_FateDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("Beauty_FateDB表没有key: " + key);
            }
        }
        return result;
    }
    public static Beauty_UpGradeDB Get_Beauty_UpGradeDB(int key)
    {
        Beauty_UpGradeDB result = null;
        if (!Beauty_UpGradeDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("Beauty_UpGradeDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Like the other getters, this returns the row itself or null and adds no caching, defaults or
    /// logging on hits.
    /// </summary>
    public static BecomeStrongInfoSubclassDB Get_BecomeStrongInfoSubclassDB(int key)
    {
        BecomeStrongInfoSubclassDB result = null;
        if (!BecomeStrongInfoSubclassDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BecomeStrongInfoSubclassDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Each call is one independent lookup, so callers that need the same row often can keep the
    /// returned reference rather than look it up again.
    /// </summary>
    public static BecomeStrongTotalDB Get_BecomeStrongTotalDB(int key)
    {
        BecomeStrongTotalDB result = null;
        if (!BecomeStrongTotalDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BecomeStrongTotalDB表没有key: " + key);
            }
        }
        return result;
    }
    public static BecomeStrong_infoDB Get_BecomeStrong_infoDB(int key)
    {
        BecomeStrong_infoDB result = null;
        if (!BecomeStrong_infoDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BecomeStrong_infoDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The debug string is built only inside the demo branch, so misses outside demo mode also
    /// avoid the concatenation.
    /// </summary>
    public static bigdealDB Get_bigdealDB(int key)
    {
        bigdealDB result = null;
        if (!bigdealDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("bigdealDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// This getter and the three after it use the same prefix but separate dictionaries, so each
    /// key is resolved only within its own table.
    /// </summary>
    public static ElreFenGiftDB Get_ElreFenGiftDB(int key)
    {
        ElreFenGiftDB result = null;
        if (!ElreFenGiftDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ElreFenGiftDB表没有key: " + key);
            }
        }
        return result;
    }
    public static ElreFenLogInAwardsDB Get_ElreFenLogInAwardsDB(int key)
    {
        ElreFenLogInAwardsDB result = null;
        if (!ElreFenLogInAwardsDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ElreFenLogInAwardsDB表没有key: " + key);
            }
        }
        return result;
    }
    public static ElreFenShopDB Get_ElreFenShopDB(int key)
    {
        ElreFenShopDB result = null;
        if (!ElreFenShopDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ElreFenShopDB表没有key: " + key);
            }
        }
        return result;
    }
    public static ElreFenShopGoodsDB Get_ElreFenShopGoodsDB(int key)
    {
        ElreFenShopGoodsDB result = null;
        if (!ElreFenShopGoodsDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("ElreFenShopGoodsDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// A null return here can come either from an absent key or from a table that holds no rows
    /// yet; the log text is the same for both.
    /// </summary>
    public static BorderBossDB Get_BorderBossDB(int key)
    {
        BorderBossDB result = null;
        if (!BorderBossDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BorderBossDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// No parameter validation comes before TryGetValue; any int the caller passes goes straight
    /// into the lookup.
    /// </summary>
    public static BossTargetPrivilegeDB Get_BossTargetPrivilegeDB(int key)
    {
        BossTargetPrivilegeDB result = null;
        if (!BossTargetPrivilegeDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BossTargetPrivilegeDB表没有key: " + key);
            }
        }
        return result;
    }
    public static BossTargetTaskDB Get_BossTargetTaskDB(int key)
    {
        BossTargetTaskDB result = null;
        if (!BossTargetTaskDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BossTargetTaskDB表没有key: " + key);
            }
        }
        return result;
    }
    public static BossTargetTaskPanelDB Get_BossTargetTaskPanelDB(int key)
    {
        BossTargetTaskPanelDB result = null;
        if (!BossTargetTaskPanelDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BossTargetTaskPanelDB表没有key: " + key);
            }
        }
        return result;
    }
    public static BossTargetTreasureDB Get_BossTargetTreasureDB(int key)
    {
        BossTargetTreasureDB result = null;
        if (!BossTargetTreasureDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("BossTargetTreasureDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The demo log is the only side effect, and it happens only when the lookup fails and
    /// IS_AF_DEMO() returns true.
    /// </summary>
    public static bosswindowDB Get_bosswindowDB(int key)
    {
        bosswindowDB result = null;
        if (!bosswindowDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("bosswindowDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Worked example: a caller passing a stale id such as 99999 that the table lacks gets null,
    /// and in demo mode also gets buffdef_descDB表没有key: 99999 in the debug log.
    /// </summary>
    public static buffdef_descDB Get_buffdef_descDB(int key)
    {
        buffdef_descDB result = null;
        if (!buffdef_descDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buffdef_descDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The returned row is not checked or altered before it is handed back; what the caller gets is
    /// exactly what the dictionary returned.
    /// </summary>
    public static bufftriggerDB Get_bufftriggerDB(int key)
    {
        bufftriggerDB result = null;
        if (!bufftriggerDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("bufftriggerDB表没有key: " + key);
            }
        }
        return result;
    }
    public static buff_msgDB Get_buff_msgDB(int key)
    {
        buff_msgDB result = null;
        if (!buff_msgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buff_msgDB表没有key: " + key);
            }
        }
        return result;
    }
    public static buff_tlakDB Get_buff_tlakDB(int key)
    {
        buff_tlakDB result = null;
        if (!buff_tlakDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buff_tlakDB表没有key: " + key);
            }
        }
        return result;
    }
    public static buff_ui_effectDB Get_buff_ui_effectDB(int key)
    {
        buff_ui_effectDB result = null;
        if (!buff_ui_effectDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buff_ui_effectDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// There is no try or catch around the lookup, so anything the dictionary call throws reaches
    /// the caller unchanged.
    /// </summary>
    public static bulletinDB Get_bulletinDB(int key)
    {
        bulletinDB result = null;
        if (!bulletinDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("bulletinDB表没有key: " + key);
            }
        }
        return result;
    }
    public static buy_achieve_pointDB Get_buy_achieve_pointDB(int key)
    {
        buy_achieve_pointDB result = null;
        if (!buy_achieve_pointDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buy_achieve_pointDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The key space here is separate from the bag_slotDB table above even though the names
    /// overlap; each method reads only its own dictionary.
    /// </summary>
    public static buy_bag_slotDB Get_buy_bag_slotDB(int key)
    {
        buy_bag_slotDB result = null;
        if (!buy_bag_slotDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buy_bag_slotDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Follows the buy_bag_slotDB pattern for a different table; a key found in one does not mean
    /// the other has it.
    /// </summary>
    public static buy_depot_slotDB Get_buy_depot_slotDB(int key)
    {
        buy_depot_slotDB result = null;
        if (!buy_depot_slotDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("buy_depot_slotDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// This is the only method in this file keyed by a string, so callers pass a string id, and the
    /// log appends that text as is.
    /// </summary>
    public static camera_configDB Get_camera_configDB(string key)
    {
        camera_configDB result = null;
        // The string key has to match the stored key as the dictionary compares them; with the key
        // "main" absent, demo mode logs camera_configDB表没有key: main.
        if (!camera_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("camera_configDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// This getter takes an int key, so its ids are separate from the string ids used by
    /// Get_camera_configDB just above.
    /// </summary>
    public static camera_shake_eff_configDB Get_camera_shake_eff_configDB(int key)
    {
        camera_shake_eff_configDB result = null;
        if (!camera_shake_eff_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("camera_shake_eff_configDB表没有key: " + key);
            }
        }
        return result;
    }
    public static CampWarPublicCfgDB Get_CampWarPublicCfgDB(int key)
    {
        CampWarPublicCfgDB result = null;
        if (!CampWarPublicCfgDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("CampWarPublicCfgDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The card_ getters that follow each read their own table, so one numeric card id may be
    /// present in some of them and absent in others.
    /// </summary>
    public static card_baseDB Get_card_baseDB(int key)
    {
        card_baseDB result = null;
        if (!card_baseDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("card_baseDB表没有key: " + key);
            }
        }
        return result;
    }
    public static card_configDB Get_card_configDB(int key)
    {
        card_configDB result = null;
        if (!card_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("card_configDB表没有key: " + key);
            }
        }
        return result;
    }
    public static card_fateDB Get_card_fateDB(int key)
    {
        card_fateDB result = null;
        if (!card_fateDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("card_fateDB表没有key: " + key);
            }
        }
        return result;
    }
    public static card_itemDB Get_card_itemDB(int key)
    {
        card_itemDB result = null;
        if (!card_itemDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("card_itemDB表没有key: " + key);
            }
        }
        return result;
    }
    public static card_jhTrainDB Get_card_jhTrainDB(int key)
    {
        card_jhTrainDB result = null;
        if (!card_jhTrainDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("card_jhTrainDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Worked example: Get_changejobDB(3) returns the row stored at 3, or null when the table has
    /// no entry for 3.
    /// </summary>
    public static changejobDB Get_changejobDB(int key)
    {
        changejobDB result = null;
        if (!changejobDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("changejobDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Callers that combine values from several tables must null-check each getter's result
    /// separately, because a miss in one does not imply a miss in another.
    /// </summary>
    public static character_attributeDB Get_character_attributeDB(int key)
    {
        character_attributeDB result = null;
        if (!character_attributeDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("character_attributeDB表没有key: " + key);
            }
        }
        return result;
    }
    public static chart_infoDB Get_chart_infoDB(int key)
    {
        chart_infoDB result = null;
        if (!chart_infoDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("chart_infoDB表没有key: " + key);
            }
        }
        return result;
    }
    public static checkpoints_copyDB Get_checkpoints_copyDB(int key)
    {
        checkpoints_copyDB result = null;
        if (!checkpoints_copyDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("checkpoints_copyDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// The method name is kept exactly as it is, and the log uses the same literal table label.
    /// </summary>
    public static clfb_configDB Get_clfb_configDB(int key)
    {
        clfb_configDB result = null;
        if (!clfb_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("clfb_configDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// Hits return without calling IS_AF_DEMO(), so the demo flag has no effect on successful
    /// lookups.
    /// </summary>
    public static client_configDB Get_client_configDB(int key)
    {
        client_configDB result = null;
        if (!client_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("client_configDB表没有key: " + key);
            }
        }
        return result;
    }
    public static client_map_loadDB Get_client_map_loadDB(int key)
    {
        client_map_loadDB result = null;
        if (!client_map_loadDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("client_map_loadDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// In demo mode every miss writes a debug line, so calling this with many missing ids produces
    /// one line per call.
    /// </summary>
    public static client_redPoint_configDB Get_client_redPoint_configDB(int key)
    {
        client_redPoint_configDB result = null;
        if (!client_redPoint_configDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("client_redPoint_configDB表没有key: " + key);
            }
        }
        return result;
    }
    /// <summary>
    /// This last getter behaves like all the others: a row on a hit, null on a miss, and a debug
    /// line only when the miss happens in demo mode.
    /// </summary>
    public static collect_fairyismDB Get_collect_fairyismDB(int key)
    {
        collect_fairyismDB result = null;
        if (!collect_fairyismDBDict.TryGetValue(key, out result))
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("collect_fairyismDB表没有key: " + key);
            }
        }
        // The value returned is whatever TryGetValue put into result: the stored row on a hit, or
        // null left by the miss.
        return result;
    }
}
