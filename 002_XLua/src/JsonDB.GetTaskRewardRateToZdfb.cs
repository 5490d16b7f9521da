
public partial class JsonDB
{
    /// <summary>
    /// Looks up one taskrewardrateDB row by int id in taskrewardrateDBDict. A missing id comes back
    /// as null rather than throwing, so callers must null-check before reading fields.
    /// </summary>
    public static taskrewardrateDB Get_taskrewardrateDB(int key) {
        // The null start value does not decide the outcome, because TryGetValue always assigns the
        // out parameter, and on a miss that value is null for this reference type.
        taskrewardrateDB result = null;
        // Only the miss branch has any work to do; a hit skips straight to the return with the row
        // that was found.
        if (taskrewardrateDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                // The key is appended after the table name, so a missing id 1001 logs as
                // "taskrewardrateDB表没有key: 1001", which names both the table and the absent id.
                LoggerHelper.Debug("taskrewardrateDB表没有key: " + key);
            }
        }
        // A found row and a miss leave through this same return, so the null check on the caller's
        // side is the only way to tell them apart.
        return result;

    }

    /// <summary>
    /// Same lookup shape for taskringrewardDB: an id goes in, and a row or null comes out. The only
    /// side effect is the optional debug line.
    /// </summary>
    public static taskringrewardDB Get_taskringrewardDB(int key) {
        taskringrewardDB result = null;
        if (taskringrewardDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                // Because logging sits behind IS_AF_DEMO, outside that mode a missing
                // taskringrewardDB id is silent, and the null return is the only signal.
                LoggerHelper.Debug("taskringrewardDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches a taskRunBusinessDB row. An id that is absent and an id stored with a null value
    /// both return null here, so the result alone cannot tell them apart.
    /// </summary>
    public static taskRunBusinessDB Get_taskRunBusinessDB(int key) {
        taskRunBusinessDB result = null;
        if (taskRunBusinessDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("taskRunBusinessDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Reads taskRunBusinessExtraAwardDB by id. Nothing is cached or created on a miss, so repeated
    /// lookups of an absent id log again each time in demo mode.
    /// </summary>
    public static taskRunBusinessExtraAwardDB Get_taskRunBusinessExtraAwardDB(int key) {
        taskRunBusinessExtraAwardDB result = null;
        if (taskRunBusinessExtraAwardDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("taskRunBusinessExtraAwardDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Reads taskRunBusinessRateDB by id. This getter has no fallback row, so a caller that needs a
    /// default must supply it when null comes back.
    /// </summary>
    public static taskRunBusinessRateDB Get_taskRunBusinessRateDB(int key) {
        taskRunBusinessRateDB result = null;
        if (taskRunBusinessRateDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("taskRunBusinessRateDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup into task_directDBDict. This method never adds to or removes from the dictionary;
    /// it only reads it.
    /// </summary>
    public static task_directDB Get_task_directDB(int key) {
        task_directDB result = null;
        if (task_directDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("task_directDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the task_EscortCarDB row for the id, or null when task_EscortCarDBDict has no entry
    /// for it.
    /// </summary>
    public static task_EscortCarDB Get_task_EscortCarDB(int key) {
        task_EscortCarDB result = null;
        if (task_EscortCarDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("task_EscortCarDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the task_gcldDB row for an int id. The related task_gcld_monDB table below uses
    /// string keys instead.
    /// </summary>
    public static task_gcldDB Get_task_gcldDB(int key) {
        task_gcldDB result = null;
        if (task_gcldDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("task_gcldDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// This table is keyed by string rather than int. The key text is passed to TryGetValue and
    /// concatenated into the log message unchanged.
    /// </summary>
    public static task_gcld_monDB Get_task_gcld_monDB(string key) {
        task_gcld_monDB result = null;
        if (task_gcld_monDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                // With a string key, the message shows the key text directly after the colon. An
                // empty key would leave nothing visible after it.
                LoggerHelper.Debug("task_gcld_monDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup into task_GuildRaisePigDBDict that returns null on a miss.
    /// </summary>
    public static task_GuildRaisePigDB Get_task_GuildRaisePigDB(int key) {
        task_GuildRaisePigDB result = null;
        if (task_GuildRaisePigDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("task_GuildRaisePigDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the tehui_libaoDB row for the id, or null when none is stored.
    /// </summary>
    public static tehui_libaoDB Get_tehui_libaoDB(int key) {
        tehui_libaoDB result = null;
        if (tehui_libaoDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("tehui_libaoDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for Tips_PanelDB. The result is null when the id is absent.
    /// </summary>
    public static Tips_PanelDB Get_Tips_PanelDB(int key) {
        Tips_PanelDB result = null;
        if (Tips_PanelDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("Tips_PanelDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches a titleDB row by id. TitleRewardDB just below is a separate table with its own
    /// dictionary, so the same id can be present in one and absent from the other.
    /// </summary>
    public static titleDB Get_titleDB(int key) {
        titleDB result = null;
        if (titleDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("titleDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for TitleRewardDB that returns null on a miss.
    /// </summary>
    public static TitleRewardDB Get_TitleRewardDB(int key) {
        TitleRewardDB result = null;
        if (TitleRewardDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TitleRewardDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the TreasureHuntPublicDB row for the id, or null.
    /// </summary>
    public static TreasureHuntPublicDB Get_TreasureHuntPublicDB(int key) {
        TreasureHuntPublicDB result = null;
        if (TreasureHuntPublicDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureHuntPublicDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Starts a run of TreasureWare getters. Each one reads its own dictionary, so the same id in
    /// different TreasureWare tables can hit in one and miss in another.
    /// </summary>
    public static TreasureWareCfgDB Get_TreasureWareCfgDB(int key) {
        TreasureWareCfgDB result = null;
        if (TreasureWareCfgDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareCfgDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Looks up TreasureWareFusionDB by id and returns null when the id is absent.
    /// </summary>
    public static TreasureWareFusionDB Get_TreasureWareFusionDB(int key) {
        TreasureWareFusionDB result = null;
        if (TreasureWareFusionDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareFusionDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Looks up TreasureWareLevelDB by id and returns null when the id is absent.
    /// </summary>
    public static TreasureWareLevelDB Get_TreasureWareLevelDB(int key) {
        TreasureWareLevelDB result = null;
        if (TreasureWareLevelDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareLevelDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Looks up TreasureWareSpiritDB by id and returns null when the id is absent.
    /// </summary>
    public static TreasureWareSpiritDB Get_TreasureWareSpiritDB(int key) {
        TreasureWareSpiritDB result = null;
        if (TreasureWareSpiritDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareSpiritDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Looks up TreasureWareStarDB by id and returns null when the id is absent.
    /// </summary>
    public static TreasureWareStarDB Get_TreasureWareStarDB(int key) {
        TreasureWareStarDB result = null;
        if (TreasureWareStarDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareStarDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Looks up TreasureWareSuitDB by id and returns null when the id is absent.
    /// </summary>
    public static TreasureWareSuitDB Get_TreasureWareSuitDB(int key) {
        TreasureWareSuitDB result = null;
        if (TreasureWareSuitDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("TreasureWareSuitDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches the UIWindowPreloadDB row for the id. Code that acts on the result needs to handle
    /// null for ids with no row.
    /// </summary>
    public static UIWindowPreloadDB Get_UIWindowPreloadDB(int key) {
        UIWindowPreloadDB result = null;
        if (UIWindowPreloadDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("UIWindowPreloadDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the ui_model_settingDB row for the id, or null.
    /// </summary>
    public static ui_model_settingDB Get_ui_model_settingDB(int key) {
        ui_model_settingDB result = null;
        if (ui_model_settingDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("ui_model_settingDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for UpLevelTurntableDB that returns null on a miss.
    /// </summary>
    public static UpLevelTurntableDB Get_UpLevelTurntableDB(int key) {
        UpLevelTurntableDB result = null;
        if (UpLevelTurntableDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("UpLevelTurntableDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches a vipfuncDB row by id. vipuiDB just below is a separate dictionary, so a hit here
    /// says nothing about the vipuiDB result for the same id.
    /// </summary>
    public static vipfuncDB Get_vipfuncDB(int key) {
        vipfuncDB result = null;
        if (vipfuncDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("vipfuncDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for vipuiDB that returns null on a miss.
    /// </summary>
    public static vipuiDB Get_vipuiDB(int key) {
        vipuiDB result = null;
        if (vipuiDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("vipuiDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the WarAdvanceGiveALikeDB row for the id, or null.
    /// </summary>
    public static WarAdvanceGiveALikeDB Get_WarAdvanceGiveALikeDB(int key) {
        WarAdvanceGiveALikeDB result = null;
        if (WarAdvanceGiveALikeDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("WarAdvanceGiveALikeDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for washSpiritDB that returns null on a miss.
    /// </summary>
    public static washSpiritDB Get_washSpiritDB(int key) {
        washSpiritDB result = null;
        if (washSpiritDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("washSpiritDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches wedding_bookDB by id. It is independent of wedding_partyDB, which follows with its
    /// own dictionary.
    /// </summary>
    public static wedding_bookDB Get_wedding_bookDB(int key) {
        wedding_bookDB result = null;
        if (wedding_bookDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("wedding_bookDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for wedding_partyDB that returns null on a miss.
    /// </summary>
    public static wedding_partyDB Get_wedding_partyDB(int key) {
        wedding_partyDB result = null;
        if (wedding_partyDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("wedding_partyDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the week_sign_inDB row for the id, or null.
    /// </summary>
    public static week_sign_inDB Get_week_sign_inDB(int key) {
        week_sign_inDB result = null;
        if (week_sign_inDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("week_sign_inDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for WingDB that returns null on a miss.
    /// </summary>
    public static WingDB Get_WingDB(int key) {
        WingDB result = null;
        if (WingDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("WingDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// The second string-keyed getter in this part of the class. As with task_gcld_monDB, the key
    /// text appears unchanged in the demo-mode log.
    /// </summary>
    public static words_configDB Get_words_configDB(string key) {
        words_configDB result = null;
        if (words_configDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("words_configDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Returns the WorldBossDB row for the id, or null.
    /// </summary>
    public static WorldBossDB Get_WorldBossDB(int key) {
        WorldBossDB result = null;
        if (WorldBossDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("WorldBossDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Id lookup for worldmapDB that returns null on a miss.
    /// </summary>
    public static worldmapDB Get_worldmapDB(int key) {
        worldmapDB result = null;
        if (worldmapDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("worldmapDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Fetches an xluasysDB row by id, following the same null-on-miss rule as the other getters
    /// here.
    /// </summary>
    public static xluasysDB Get_xluasysDB(int key) {
        xluasysDB result = null;
        if (xluasysDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("xluasysDB表没有key: " + key);
            }
        }
        return result;

    }

    /// <summary>
    /// Last getter here: it returns the zdfb_configDB row for the id, or null, and logs the miss
    /// only in demo mode.
    /// </summary>
    public static zdfb_configDB Get_zdfb_configDB(int key) {
        zdfb_configDB result = null;
        if (zdfb_configDBDict.TryGetValue(key, out result) == false) {
            // 如果是策划DEBUG演示模式，显示缺失数据日志。其他情况不报错，因为美术和测试会看到很多报错
            if (GameConfigManager.IS_AF_DEMO()) {
                LoggerHelper.Debug("zdfb_configDB表没有key: " + key);
            }
        }
        return result;

    }


}
