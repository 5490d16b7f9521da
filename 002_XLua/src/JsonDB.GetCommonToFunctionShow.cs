public partial class JsonDB
{
    /// <summary>
    /// Returns the common_front_award_showDB row stored under key, or null when there is none.
    /// Every getter below has this same shape and differs only in its row type, its dictionary and
    /// the number it passes to EC.CSV.SearchData. A key of 0 or a negative key is looked up like
    /// any other, because neither branch checks the key's range first.
    /// </summary>
    public static common_front_award_showDB Get_common_front_award_showDB(int key)
	{
        common_front_award_showDB _common_front_award_showDB;
        // The flag chooses the source for this call only. When it is true, only
        // common_front_award_showDBDict is read and EC.CSV.SearchData is never called, so a key
        // that is not already in the dictionary gives null even if the CSV data holds it.
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			// On a miss, TryGetValue leaves the out variable at its default, and the explicit null
			// below makes the returned value plain. Example: with the flag true and key 5 absent,
			// the call returns null and writes one debug line, but only when IS_AF_DEMO() is true.
			if(!common_front_award_showDBDict.TryGetValue(key,out _common_front_award_showDB))
			{
                // The miss is logged only when IS_AF_DEMO() returns true. Otherwise a missing key
                // passes silently, so callers must check the result for null before they read its
                // fields.
                if(GameConfigManager.IS_AF_DEMO())
				{
                    // The message string is built only inside this check, so no string is
                    // concatenated on a miss when the check is false. The message ends with the
                    // key's digits, for example 5 for key 5.
                    LoggerHelper.Debug("common_front_award_showDB表没有key: "+key,null,false);
                }
                _common_front_award_showDB=null;
			}
		}
		else
		{
			// When the flag is false, the search runs on every call, even if the dictionary
			// already holds the key. The cast passes a null result through as null, but if
			// SearchData returned an object of another type the cast would throw
			// InvalidCastException.
			_common_front_award_showDB=(common_front_award_showDB)EC.CSV.SearchData(62,key);
            // Only a non-null row is stored, so this branch never puts a null value into the
            // dictionary.
            if(_common_front_award_showDB!=null)
			{
                // Indexer assignment adds or replaces, so a repeated key causes no duplicate-key
                // exception. A second call with the same key overwrites the entry with whatever
                // that search returns, as long as it is not null.
                common_front_award_showDBDict[key]=_common_front_award_showDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("common_front_award_showDB表没有key: "+key,null,false);
            }
		}
		// Both branches end here. The result is either a row from exactly one source or null, and
		// no exception thrown by SearchData is caught, so any such exception reaches the caller
		// with nothing written.
		return _common_front_award_showDB;
	}

    /// <summary>
    /// Gets the copy_common_configDB row for key, using number 63 on the search branch. Example:
    /// with the flag false and SearchData(63,10) finding a row, the row is stored under 10 and
    /// returned; with the flag true, the same call reads copy_common_configDBDict alone.
    /// </summary>
    public static copy_common_configDB Get_copy_common_configDB(int key)
	{
        copy_common_configDB _copy_common_configDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!copy_common_configDBDict.TryGetValue(key,out _copy_common_configDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("copy_common_configDB表没有key: "+key,null,false);
                }
                _copy_common_configDB=null;
			}
		}
		else
		{
			// Whatever this search returns is cast directly to copy_common_configDB, so it must be
			// either null or an object of that type.
			_copy_common_configDB=(copy_common_configDB)EC.CSV.SearchData(63,key);
            if(_copy_common_configDB!=null)
			{
                copy_common_configDBDict[key]=_copy_common_configDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("copy_common_configDB表没有key: "+key,null,false);
            }
		}
		return _copy_common_configDB;
	}

    /// <summary>
    /// Returns the CountryMapDB row for key, or null. A missing key causes no exception on either
    /// branch; only a wrongly typed object from SearchData(64,key) would make the cast throw.
    /// </summary>
    public static CountryMapDB Get_CountryMapDB(int key)
	{
        CountryMapDB _CountryMapDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!CountryMapDBDict.TryGetValue(key,out _CountryMapDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("CountryMapDB表没有key: "+key,null,false);
                }
                _CountryMapDB=null;
			}
		}
		else
		{
			_CountryMapDB=(CountryMapDB)EC.CSV.SearchData(64,key);
            if(_CountryMapDB!=null)
			{
                CountryMapDBDict[key]=_CountryMapDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("CountryMapDB表没有key: "+key,null,false);
            }
		}
		return _CountryMapDB;
	}

    /// <summary>
    /// Reads CountryNPCDBDict when the server flag is set, and calls EC.CSV.SearchData(65,key)
    /// otherwise. On the dictionary branch a stored row is returned as it is, with no cast and no
    /// search.
    /// </summary>
    public static CountryNPCDB Get_CountryNPCDB(int key)
	{
        CountryNPCDB _CountryNPCDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!CountryNPCDBDict.TryGetValue(key,out _CountryNPCDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("CountryNPCDB表没有key: "+key,null,false);
                }
                _CountryNPCDB=null;
			}
		}
		else
		{
			_CountryNPCDB=(CountryNPCDB)EC.CSV.SearchData(65,key);
            if(_CountryNPCDB!=null)
			{
                CountryNPCDBDict[key]=_CountryNPCDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("CountryNPCDB表没有key: "+key,null,false);
            }
		}
		return _CountryNPCDB;
	}

    /// <summary>
    /// Gives back the country_baseDB row for key, or null. On a miss, the debug text joins the type
    /// name and the key, so a miss for key 7 logs a line that ends in 7.
    /// </summary>
    public static country_baseDB Get_country_baseDB(int key)
	{
        country_baseDB _country_baseDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_baseDBDict.TryGetValue(key,out _country_baseDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_baseDB表没有key: "+key,null,false);
                }
                _country_baseDB=null;
			}
		}
		else
		{
			_country_baseDB=(country_baseDB)EC.CSV.SearchData(66,key);
            if(_country_baseDB!=null)
			{
                country_baseDBDict[key]=_country_baseDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_baseDB表没有key: "+key,null,false);
            }
		}
		return _country_baseDB;
	}

    /// <summary>
    /// Runs the same two-source lookup with number 67. Example with the flag false: the first call
    /// with key 3 finds a row and stores it; a second call with key 3 searches again and replaces
    /// the stored entry with what that second search returns.
    /// </summary>
    public static country_donateDB Get_country_donateDB(int key)
	{
        country_donateDB _country_donateDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_donateDBDict.TryGetValue(key,out _country_donateDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_donateDB表没有key: "+key,null,false);
                }
                _country_donateDB=null;
			}
		}
		else
		{
			_country_donateDB=(country_donateDB)EC.CSV.SearchData(67,key);
            // Suppose a later search for a key returns null after an earlier search for it
            // succeeded. Then the later call returns null, while country_donateDBDict keeps the
            // earlier row, because only non-null results are written.
            if(_country_donateDB!=null)
			{
                country_donateDBDict[key]=_country_donateDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_donateDB表没有key: "+key,null,false);
            }
		}
		return _country_donateDB;
	}

    /// <summary>
    /// Looks up country_miscDB rows, with number 68 on the search branch. Nothing here removes
    /// entries, so country_miscDBDict only grows or has entries overwritten through this method.
    /// </summary>
    public static country_miscDB Get_country_miscDB(int key)
	{
        country_miscDB _country_miscDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_miscDBDict.TryGetValue(key,out _country_miscDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_miscDB表没有key: "+key,null,false);
                }
                _country_miscDB=null;
			}
		}
		else
		{
			_country_miscDB=(country_miscDB)EC.CSV.SearchData(68,key);
            if(_country_miscDB!=null)
			{
                country_miscDBDict[key]=_country_miscDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_miscDB表没有key: "+key,null,false);
            }
		}
		return _country_miscDB;
	}

    /// <summary>
    /// Returns the country_officeDB row for key, or null. With the flag true and key 4 present,
    /// TryGetValue succeeds, both the log and the null assignment are skipped, and the stored row
    /// is returned directly.
    /// </summary>
    public static country_officeDB Get_country_officeDB(int key)
	{
        country_officeDB _country_officeDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_officeDBDict.TryGetValue(key,out _country_officeDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_officeDB表没有key: "+key,null,false);
                }
                _country_officeDB=null;
			}
		}
		else
		{
			_country_officeDB=(country_officeDB)EC.CSV.SearchData(69,key);
            if(_country_officeDB!=null)
			{
                country_officeDBDict[key]=_country_officeDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_officeDB表没有key: "+key,null,false);
            }
		}
		return _country_officeDB;
	}

    /// <summary>
    /// The flag is read once, at the start of each call. Two calls with the same key can therefore
    /// be answered by different sources if the flag's value changes between them.
    /// </summary>
    public static country_techLevelDB Get_country_techLevelDB(int key)
	{
        country_techLevelDB _country_techLevelDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_techLevelDBDict.TryGetValue(key,out _country_techLevelDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_techLevelDB表没有key: "+key,null,false);
                }
                _country_techLevelDB=null;
			}
		}
		else
		{
			_country_techLevelDB=(country_techLevelDB)EC.CSV.SearchData(70,key);
            if(_country_techLevelDB!=null)
			{
                country_techLevelDBDict[key]=_country_techLevelDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_techLevelDB表没有key: "+key,null,false);
            }
		}
		return _country_techLevelDB;
	}

    /// <summary>
    /// Looks up country_techSkillDB with number 71. If SearchData throws, nothing is caught here:
    /// the exception reaches the caller and country_techSkillDBDict is left unchanged.
    /// </summary>
    public static country_techSkillDB Get_country_techSkillDB(int key)
	{
        country_techSkillDB _country_techSkillDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!country_techSkillDBDict.TryGetValue(key,out _country_techSkillDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("country_techSkillDB表没有key: "+key,null,false);
                }
                _country_techSkillDB=null;
			}
		}
		else
		{
			_country_techSkillDB=(country_techSkillDB)EC.CSV.SearchData(71,key);
            if(_country_techSkillDB!=null)
			{
                country_techSkillDBDict[key]=_country_techSkillDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("country_techSkillDB表没有key: "+key,null,false);
            }
		}
		return _country_techSkillDB;
	}

    /// <summary>
    /// Returns the cross_fightwar_awardDB row for key, or null. The dictionary branch never adds
    /// anything: a miss there logs at most and returns null, and cross_fightwar_awardDBDict is left
    /// as it was.
    /// </summary>
    public static cross_fightwar_awardDB Get_cross_fightwar_awardDB(int key)
	{
        cross_fightwar_awardDB _cross_fightwar_awardDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!cross_fightwar_awardDBDict.TryGetValue(key,out _cross_fightwar_awardDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("cross_fightwar_awardDB表没有key: "+key,null,false);
                }
                _cross_fightwar_awardDB=null;
			}
		}
		else
		{
			_cross_fightwar_awardDB=(cross_fightwar_awardDB)EC.CSV.SearchData(72,key);
            if(_cross_fightwar_awardDB!=null)
			{
                cross_fightwar_awardDBDict[key]=_cross_fightwar_awardDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("cross_fightwar_awardDB表没有key: "+key,null,false);
            }
		}
		return _cross_fightwar_awardDB;
	}

    /// <summary>
    /// Gets the cross_fightwar_king_panelDB row through cross_fightwar_king_panelDBDict or
    /// SearchData(73,key). Example: flag false, key 12 not found, so nothing is stored and null
    /// comes back.
    /// </summary>
    public static cross_fightwar_king_panelDB Get_cross_fightwar_king_panelDB(int key)
	{
        cross_fightwar_king_panelDB _cross_fightwar_king_panelDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!cross_fightwar_king_panelDBDict.TryGetValue(key,out _cross_fightwar_king_panelDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("cross_fightwar_king_panelDB表没有key: "+key,null,false);
                }
                _cross_fightwar_king_panelDB=null;
			}
		}
		else
		{
			_cross_fightwar_king_panelDB=(cross_fightwar_king_panelDB)EC.CSV.SearchData(73,key);
            if(_cross_fightwar_king_panelDB!=null)
			{
                cross_fightwar_king_panelDBDict[key]=_cross_fightwar_king_panelDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("cross_fightwar_king_panelDB表没有key: "+key,null,false);
            }
		}
		return _cross_fightwar_king_panelDB;
	}

    /// <summary>
    /// Returns the cross_play_guardDB row for key. A null result means the chosen source had no row
    /// for the key; the return value gives no sign of which source was asked.
    /// </summary>
    public static cross_play_guardDB Get_cross_play_guardDB(int key)
	{
        cross_play_guardDB _cross_play_guardDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!cross_play_guardDBDict.TryGetValue(key,out _cross_play_guardDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("cross_play_guardDB表没有key: "+key,null,false);
                }
                _cross_play_guardDB=null;
			}
		}
		else
		{
			_cross_play_guardDB=(cross_play_guardDB)EC.CSV.SearchData(74,key);
            if(_cross_play_guardDB!=null)
			{
                cross_play_guardDBDict[key]=_cross_play_guardDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("cross_play_guardDB表没有key: "+key,null,false);
            }
		}
		return _cross_play_guardDB;
	}

    /// <summary>
    /// Returns the ctjqRewarddefDB row stored or found under key, passing 75 to SearchData on the
    /// search branch and casting that result to ctjqRewarddefDB.
    /// </summary>
    public static ctjqRewarddefDB Get_ctjqRewarddefDB(int key)
	{
        ctjqRewarddefDB _ctjqRewarddefDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!ctjqRewarddefDBDict.TryGetValue(key,out _ctjqRewarddefDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("ctjqRewarddefDB表没有key: "+key,null,false);
                }
                _ctjqRewarddefDB=null;
			}
		}
		else
		{
			_ctjqRewarddefDB=(ctjqRewarddefDB)EC.CSV.SearchData(75,key);
            if(_ctjqRewarddefDB!=null)
			{
                ctjqRewarddefDBDict[key]=_ctjqRewarddefDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("ctjqRewarddefDB表没有key: "+key,null,false);
            }
		}
		return _ctjqRewarddefDB;
	}

    /// <summary>
    /// Returns the danmuDB row for key, or null. On the search branch, two calls with the same key
    /// each run a full search; on the dictionary branch, each call does one TryGetValue and nothing
    /// more.
    /// </summary>
    public static danmuDB Get_danmuDB(int key)
	{
        danmuDB _danmuDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!danmuDBDict.TryGetValue(key,out _danmuDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("danmuDB表没有key: "+key,null,false);
                }
                _danmuDB=null;
			}
		}
		else
		{
			_danmuDB=(danmuDB)EC.CSV.SearchData(76,key);
            if(_danmuDB!=null)
			{
                danmuDBDict[key]=_danmuDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("danmuDB表没有key: "+key,null,false);
            }
		}
		return _danmuDB;
	}

    /// <summary>
    /// Looks up danmu_random_textDB. The cast is applied to whatever SearchData(77,key) returns, so
    /// that call must give either null or a danmu_random_textDB.
    /// </summary>
    public static danmu_random_textDB Get_danmu_random_textDB(int key)
	{
        danmu_random_textDB _danmu_random_textDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!danmu_random_textDBDict.TryGetValue(key,out _danmu_random_textDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("danmu_random_textDB表没有key: "+key,null,false);
                }
                _danmu_random_textDB=null;
			}
		}
		else
		{
			_danmu_random_textDB=(danmu_random_textDB)EC.CSV.SearchData(77,key);
            if(_danmu_random_textDB!=null)
			{
                danmu_random_textDBDict[key]=_danmu_random_textDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("danmu_random_textDB表没有key: "+key,null,false);
            }
		}
		return _danmu_random_textDB;
	}

    /// <summary>
    /// Example with the flag false and a missing key: SearchData(78,key) returns null, nothing is
    /// stored in DeadHelpSysDBDict, a debug line is written only if IS_AF_DEMO() is true, and null
    /// is returned.
    /// </summary>
    public static DeadHelpSysDB Get_DeadHelpSysDB(int key)
	{
        DeadHelpSysDB _DeadHelpSysDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DeadHelpSysDBDict.TryGetValue(key,out _DeadHelpSysDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DeadHelpSysDB表没有key: "+key,null,false);
                }
                _DeadHelpSysDB=null;
			}
		}
		else
		{
			_DeadHelpSysDB=(DeadHelpSysDB)EC.CSV.SearchData(78,key);
            if(_DeadHelpSysDB!=null)
			{
                DeadHelpSysDBDict[key]=_DeadHelpSysDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DeadHelpSysDB表没有key: "+key,null,false);
            }
		}
		return _DeadHelpSysDB;
	}

    /// <summary>
    /// Returns the death_reliveDB row for key. The result may be null on either branch, so a caller
    /// that reads its fields without checking will throw NullReferenceException when the key is
    /// missing.
    /// </summary>
    public static death_reliveDB Get_death_reliveDB(int key)
	{
        death_reliveDB _death_reliveDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!death_reliveDBDict.TryGetValue(key,out _death_reliveDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("death_reliveDB表没有key: "+key,null,false);
                }
                _death_reliveDB=null;
			}
		}
		else
		{
			_death_reliveDB=(death_reliveDB)EC.CSV.SearchData(79,key);
            if(_death_reliveDB!=null)
			{
                death_reliveDBDict[key]=_death_reliveDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("death_reliveDB表没有key: "+key,null,false);
            }
		}
		return _death_reliveDB;
	}

    /// <summary>
    /// Gets the DecomposeDB row for key, searching with 80 when the server flag is false. A found
    /// row is also written into DecomposeDBDict under the same key.
    /// </summary>
    public static DecomposeDB Get_DecomposeDB(int key)
	{
        DecomposeDB _DecomposeDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DecomposeDBDict.TryGetValue(key,out _DecomposeDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DecomposeDB表没有key: "+key,null,false);
                }
                _DecomposeDB=null;
			}
		}
		else
		{
			_DecomposeDB=(DecomposeDB)EC.CSV.SearchData(80,key);
            if(_DecomposeDB!=null)
			{
                DecomposeDBDict[key]=_DecomposeDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DecomposeDB表没有key: "+key,null,false);
            }
		}
		return _DecomposeDB;
	}

    /// <summary>
    /// Returns the depot_slotDB row for key, or null. The dictionary is read only when the server
    /// flag is true; on the other branch it is written and never consulted.
    /// </summary>
    public static depot_slotDB Get_depot_slotDB(int key)
	{
        depot_slotDB _depot_slotDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!depot_slotDBDict.TryGetValue(key,out _depot_slotDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("depot_slotDB表没有key: "+key,null,false);
                }
                _depot_slotDB=null;
			}
		}
		else
		{
			_depot_slotDB=(depot_slotDB)EC.CSV.SearchData(81,key);
            if(_depot_slotDB!=null)
			{
                depot_slotDBDict[key]=_depot_slotDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("depot_slotDB表没有key: "+key,null,false);
            }
		}
		return _depot_slotDB;
	}

    /// <summary>
    /// Looks up DiamondTreasureHuntDB with number 82. Example: with the flag true, a call for key 9
    /// returns a row only if DiamondTreasureHuntDBDict already holds 9, whatever the search data
    /// contains.
    /// </summary>
    public static DiamondTreasureHuntDB Get_DiamondTreasureHuntDB(int key)
	{
        DiamondTreasureHuntDB _DiamondTreasureHuntDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DiamondTreasureHuntDBDict.TryGetValue(key,out _DiamondTreasureHuntDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DiamondTreasureHuntDB表没有key: "+key,null,false);
                }
                _DiamondTreasureHuntDB=null;
			}
		}
		else
		{
			_DiamondTreasureHuntDB=(DiamondTreasureHuntDB)EC.CSV.SearchData(82,key);
            if(_DiamondTreasureHuntDB!=null)
			{
                DiamondTreasureHuntDBDict[key]=_DiamondTreasureHuntDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DiamondTreasureHuntDB表没有key: "+key,null,false);
            }
		}
		return _DiamondTreasureHuntDB;
	}

    /// <summary>
    /// Returns the DiGongGuaJiCfgDB row for key. Type name, dictionary name, log text and the
    /// number 83 all belong to this one table, so a change to any of them affects only this getter.
    /// </summary>
    public static DiGongGuaJiCfgDB Get_DiGongGuaJiCfgDB(int key)
	{
        DiGongGuaJiCfgDB _DiGongGuaJiCfgDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DiGongGuaJiCfgDBDict.TryGetValue(key,out _DiGongGuaJiCfgDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DiGongGuaJiCfgDB表没有key: "+key,null,false);
                }
                _DiGongGuaJiCfgDB=null;
			}
		}
		else
		{
			_DiGongGuaJiCfgDB=(DiGongGuaJiCfgDB)EC.CSV.SearchData(83,key);
            if(_DiGongGuaJiCfgDB!=null)
			{
                DiGongGuaJiCfgDBDict[key]=_DiGongGuaJiCfgDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DiGongGuaJiCfgDB表没有key: "+key,null,false);
            }
		}
		return _DiGongGuaJiCfgDB;
	}

    /// <summary>
    /// Gets the DragonBallCfgDB row, calling SearchData(84,key) on the search branch. Storing under
    /// key is skipped when the result is null.
    /// </summary>
    public static DragonBallCfgDB Get_DragonBallCfgDB(int key)
	{
        DragonBallCfgDB _DragonBallCfgDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DragonBallCfgDBDict.TryGetValue(key,out _DragonBallCfgDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DragonBallCfgDB表没有key: "+key,null,false);
                }
                _DragonBallCfgDB=null;
			}
		}
		else
		{
			_DragonBallCfgDB=(DragonBallCfgDB)EC.CSV.SearchData(84,key);
            if(_DragonBallCfgDB!=null)
			{
                DragonBallCfgDBDict[key]=_DragonBallCfgDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DragonBallCfgDB表没有key: "+key,null,false);
            }
		}
		return _DragonBallCfgDB;
	}

    /// <summary>
    /// Returns the DragonHoleCfgDB row for key, or null. On a miss the log call sits inside the
    /// IS_AF_DEMO() check, so an ordinary miss costs only the check itself.
    /// </summary>
    public static DragonHoleCfgDB Get_DragonHoleCfgDB(int key)
	{
        DragonHoleCfgDB _DragonHoleCfgDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DragonHoleCfgDBDict.TryGetValue(key,out _DragonHoleCfgDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DragonHoleCfgDB表没有key: "+key,null,false);
                }
                _DragonHoleCfgDB=null;
			}
		}
		else
		{
			_DragonHoleCfgDB=(DragonHoleCfgDB)EC.CSV.SearchData(85,key);
            if(_DragonHoleCfgDB!=null)
			{
                DragonHoleCfgDBDict[key]=_DragonHoleCfgDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DragonHoleCfgDB表没有key: "+key,null,false);
            }
		}
		return _DragonHoleCfgDB;
	}

    /// <summary>
    /// Looks up DragonPulseCfgDB through DragonPulseCfgDBDict or SearchData(86,key), depending on
    /// the flag read at the start of this call.
    /// </summary>
    public static DragonPulseCfgDB Get_DragonPulseCfgDB(int key)
	{
        DragonPulseCfgDB _DragonPulseCfgDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!DragonPulseCfgDBDict.TryGetValue(key,out _DragonPulseCfgDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("DragonPulseCfgDB表没有key: "+key,null,false);
                }
                _DragonPulseCfgDB=null;
			}
		}
		else
		{
			_DragonPulseCfgDB=(DragonPulseCfgDB)EC.CSV.SearchData(86,key);
            if(_DragonPulseCfgDB!=null)
			{
                DragonPulseCfgDBDict[key]=_DragonPulseCfgDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("DragonPulseCfgDB表没有key: "+key,null,false);
            }
		}
		return _DragonPulseCfgDB;
	}

    /// <summary>
    /// Returns the dynamic_blocksDB row for key. Example: with the flag false, key 2 found and then
    /// key 2 requested again, the second call searches again rather than returning the stored
    /// entry.
    /// </summary>
    public static dynamic_blocksDB Get_dynamic_blocksDB(int key)
	{
        dynamic_blocksDB _dynamic_blocksDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!dynamic_blocksDBDict.TryGetValue(key,out _dynamic_blocksDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("dynamic_blocksDB表没有key: "+key,null,false);
                }
                _dynamic_blocksDB=null;
			}
		}
		else
		{
			_dynamic_blocksDB=(dynamic_blocksDB)EC.CSV.SearchData(87,key);
            if(_dynamic_blocksDB!=null)
			{
                dynamic_blocksDBDict[key]=_dynamic_blocksDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("dynamic_blocksDB表没有key: "+key,null,false);
            }
		}
		return _dynamic_blocksDB;
	}

    /// <summary>
    /// Gets the EquipCapeCultureDB row with number 88. A found row is stored in
    /// EquipCapeCultureDBDict before the return, so any other reader of that dictionary sees it
    /// afterwards.
    /// </summary>
    public static EquipCapeCultureDB Get_EquipCapeCultureDB(int key)
	{
        EquipCapeCultureDB _EquipCapeCultureDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipCapeCultureDBDict.TryGetValue(key,out _EquipCapeCultureDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipCapeCultureDB表没有key: "+key,null,false);
                }
                _EquipCapeCultureDB=null;
			}
		}
		else
		{
			_EquipCapeCultureDB=(EquipCapeCultureDB)EC.CSV.SearchData(88,key);
            if(_EquipCapeCultureDB!=null)
			{
                EquipCapeCultureDBDict[key]=_EquipCapeCultureDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipCapeCultureDB表没有key: "+key,null,false);
            }
		}
		return _EquipCapeCultureDB;
	}

    /// <summary>
    /// Returns the EquipCapeUpLevelDB row for key, or null. No default row is made up for a missing
    /// key.
    /// </summary>
    public static EquipCapeUpLevelDB Get_EquipCapeUpLevelDB(int key)
	{
        EquipCapeUpLevelDB _EquipCapeUpLevelDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipCapeUpLevelDBDict.TryGetValue(key,out _EquipCapeUpLevelDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipCapeUpLevelDB表没有key: "+key,null,false);
                }
                _EquipCapeUpLevelDB=null;
			}
		}
		else
		{
			_EquipCapeUpLevelDB=(EquipCapeUpLevelDB)EC.CSV.SearchData(89,key);
            if(_EquipCapeUpLevelDB!=null)
			{
                EquipCapeUpLevelDBDict[key]=_EquipCapeUpLevelDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipCapeUpLevelDB表没有key: "+key,null,false);
            }
		}
		return _EquipCapeUpLevelDB;
	}

    /// <summary>
    /// Looks up EquipCapeWashDB, searching with 90 when the server flag is false. A wrongly typed
    /// search result makes this cast throw rather than yield null.
    /// </summary>
    public static EquipCapeWashDB Get_EquipCapeWashDB(int key)
	{
        EquipCapeWashDB _EquipCapeWashDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipCapeWashDBDict.TryGetValue(key,out _EquipCapeWashDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipCapeWashDB表没有key: "+key,null,false);
                }
                _EquipCapeWashDB=null;
			}
		}
		else
		{
			_EquipCapeWashDB=(EquipCapeWashDB)EC.CSV.SearchData(90,key);
            if(_EquipCapeWashDB!=null)
			{
                EquipCapeWashDBDict[key]=_EquipCapeWashDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipCapeWashDB表没有key: "+key,null,false);
            }
		}
		return _EquipCapeWashDB;
	}

    /// <summary>
    /// Returns the EquipFusionDB row for key. On the dictionary branch, a miss leaves
    /// EquipFusionDBDict untouched and returns null.
    /// </summary>
    public static EquipFusionDB Get_EquipFusionDB(int key)
	{
        EquipFusionDB _EquipFusionDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipFusionDBDict.TryGetValue(key,out _EquipFusionDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipFusionDB表没有key: "+key,null,false);
                }
                _EquipFusionDB=null;
			}
		}
		else
		{
			_EquipFusionDB=(EquipFusionDB)EC.CSV.SearchData(91,key);
            if(_EquipFusionDB!=null)
			{
                EquipFusionDBDict[key]=_EquipFusionDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipFusionDB表没有key: "+key,null,false);
            }
		}
		return _EquipFusionDB;
	}

    /// <summary>
    /// Gets the EquipHardenDB row through EquipHardenDBDict or SearchData(92,key). Storing before
    /// returning means the dictionary entry and the returned value are the same reference on the
    /// search branch.
    /// </summary>
    public static EquipHardenDB Get_EquipHardenDB(int key)
	{
        EquipHardenDB _EquipHardenDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipHardenDBDict.TryGetValue(key,out _EquipHardenDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipHardenDB表没有key: "+key,null,false);
                }
                _EquipHardenDB=null;
			}
		}
		else
		{
			_EquipHardenDB=(EquipHardenDB)EC.CSV.SearchData(92,key);
            if(_EquipHardenDB!=null)
			{
                EquipHardenDBDict[key]=_EquipHardenDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipHardenDB表没有key: "+key,null,false);
            }
		}
		return _EquipHardenDB;
	}

    /// <summary>
    /// Returns the EquipHardenSuitDB row for key, or null. If SearchData throws, the exception
    /// escapes and nothing is stored.
    /// </summary>
    public static EquipHardenSuitDB Get_EquipHardenSuitDB(int key)
	{
        EquipHardenSuitDB _EquipHardenSuitDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipHardenSuitDBDict.TryGetValue(key,out _EquipHardenSuitDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipHardenSuitDB表没有key: "+key,null,false);
                }
                _EquipHardenSuitDB=null;
			}
		}
		else
		{
			_EquipHardenSuitDB=(EquipHardenSuitDB)EC.CSV.SearchData(93,key);
            if(_EquipHardenSuitDB!=null)
			{
                EquipHardenSuitDBDict[key]=_EquipHardenSuitDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipHardenSuitDB表没有key: "+key,null,false);
            }
		}
		return _EquipHardenSuitDB;
	}

    /// <summary>
    /// Looks up EquipHardenSuitBaseAttrDB with number 94. Example: flag true, key 1 absent, so the
    /// caller gets null and one optional debug line names this table and the key 1.
    /// </summary>
    public static EquipHardenSuitBaseAttrDB Get_EquipHardenSuitBaseAttrDB(int key)
	{
        EquipHardenSuitBaseAttrDB _EquipHardenSuitBaseAttrDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipHardenSuitBaseAttrDBDict.TryGetValue(key,out _EquipHardenSuitBaseAttrDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipHardenSuitBaseAttrDB表没有key: "+key,null,false);
                }
                _EquipHardenSuitBaseAttrDB=null;
			}
		}
		else
		{
			_EquipHardenSuitBaseAttrDB=(EquipHardenSuitBaseAttrDB)EC.CSV.SearchData(94,key);
            if(_EquipHardenSuitBaseAttrDB!=null)
			{
                EquipHardenSuitBaseAttrDBDict[key]=_EquipHardenSuitBaseAttrDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipHardenSuitBaseAttrDB表没有key: "+key,null,false);
            }
		}
		return _EquipHardenSuitBaseAttrDB;
	}

    /// <summary>
    /// Returns the EquipImproveDB row for key. Which source answers depends only on
    /// GameConfigManager.Sington_GetConfigByServer at call time.
    /// </summary>
    public static EquipImproveDB Get_EquipImproveDB(int key)
	{
        EquipImproveDB _EquipImproveDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipImproveDBDict.TryGetValue(key,out _EquipImproveDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipImproveDB表没有key: "+key,null,false);
                }
                _EquipImproveDB=null;
			}
		}
		else
		{
			_EquipImproveDB=(EquipImproveDB)EC.CSV.SearchData(95,key);
            if(_EquipImproveDB!=null)
			{
                EquipImproveDBDict[key]=_EquipImproveDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipImproveDB表没有key: "+key,null,false);
            }
		}
		return _EquipImproveDB;
	}

    /// <summary>
    /// Gets the EquipPublicDB row, calling SearchData(96,key) when the server flag is false, and
    /// keeps each non-null result in EquipPublicDBDict.
    /// </summary>
    public static EquipPublicDB Get_EquipPublicDB(int key)
	{
        EquipPublicDB _EquipPublicDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipPublicDBDict.TryGetValue(key,out _EquipPublicDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipPublicDB表没有key: "+key,null,false);
                }
                _EquipPublicDB=null;
			}
		}
		else
		{
			_EquipPublicDB=(EquipPublicDB)EC.CSV.SearchData(96,key);
            if(_EquipPublicDB!=null)
			{
                EquipPublicDBDict[key]=_EquipPublicDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipPublicDB表没有key: "+key,null,false);
            }
		}
		return _EquipPublicDB;
	}

    /// <summary>
    /// Returns the EquipQualitySuitDB row for key, or null. An earlier successful search keeps its
    /// entry in EquipQualitySuitDBDict even if a later search for that key finds nothing.
    /// </summary>
    public static EquipQualitySuitDB Get_EquipQualitySuitDB(int key)
	{
        EquipQualitySuitDB _EquipQualitySuitDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipQualitySuitDBDict.TryGetValue(key,out _EquipQualitySuitDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipQualitySuitDB表没有key: "+key,null,false);
                }
                _EquipQualitySuitDB=null;
			}
		}
		else
		{
			_EquipQualitySuitDB=(EquipQualitySuitDB)EC.CSV.SearchData(97,key);
            if(_EquipQualitySuitDB!=null)
			{
                EquipQualitySuitDBDict[key]=_EquipQualitySuitDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipQualitySuitDB表没有key: "+key,null,false);
            }
		}
		return _EquipQualitySuitDB;
	}

    /// <summary>
    /// Looks up EquipSignatureDB with number 98. On the dictionary branch, the stored value is
    /// returned without any cast, because the dictionary is declared with this row type.
    /// </summary>
    public static EquipSignatureDB Get_EquipSignatureDB(int key)
	{
        EquipSignatureDB _EquipSignatureDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipSignatureDBDict.TryGetValue(key,out _EquipSignatureDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipSignatureDB表没有key: "+key,null,false);
                }
                _EquipSignatureDB=null;
			}
		}
		else
		{
			_EquipSignatureDB=(EquipSignatureDB)EC.CSV.SearchData(98,key);
            if(_EquipSignatureDB!=null)
			{
                EquipSignatureDBDict[key]=_EquipSignatureDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipSignatureDB表没有key: "+key,null,false);
            }
		}
		return _EquipSignatureDB;
	}

    /// <summary>
    /// Returns the EquipSignatureSuitDB row for key. Example: flag false, SearchData(99,20) finds a
    /// row, so EquipSignatureSuitDBDict[20] now holds that row and it is returned.
    /// </summary>
    public static EquipSignatureSuitDB Get_EquipSignatureSuitDB(int key)
	{
        EquipSignatureSuitDB _EquipSignatureSuitDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipSignatureSuitDBDict.TryGetValue(key,out _EquipSignatureSuitDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipSignatureSuitDB表没有key: "+key,null,false);
                }
                _EquipSignatureSuitDB=null;
			}
		}
		else
		{
			_EquipSignatureSuitDB=(EquipSignatureSuitDB)EC.CSV.SearchData(99,key);
            if(_EquipSignatureSuitDB!=null)
			{
                EquipSignatureSuitDBDict[key]=_EquipSignatureSuitDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipSignatureSuitDB表没有key: "+key,null,false);
            }
		}
		return _EquipSignatureSuitDB;
	}

    /// <summary>
    /// Gets the EquipTreasureHuntDB row, searching with 100 on the file branch. A null return
    /// carries no reason; the optional debug line is the only record of the miss.
    /// </summary>
    public static EquipTreasureHuntDB Get_EquipTreasureHuntDB(int key)
	{
        EquipTreasureHuntDB _EquipTreasureHuntDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipTreasureHuntDBDict.TryGetValue(key,out _EquipTreasureHuntDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipTreasureHuntDB表没有key: "+key,null,false);
                }
                _EquipTreasureHuntDB=null;
			}
		}
		else
		{
			_EquipTreasureHuntDB=(EquipTreasureHuntDB)EC.CSV.SearchData(100,key);
            if(_EquipTreasureHuntDB!=null)
			{
                EquipTreasureHuntDBDict[key]=_EquipTreasureHuntDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipTreasureHuntDB表没有key: "+key,null,false);
            }
		}
		return _EquipTreasureHuntDB;
	}

    /// <summary>
    /// Returns the EquipUpgradeDB row for key, or null. The two branches share no code beyond the
    /// final return, so a change to one branch does not alter the other.
    /// </summary>
    public static EquipUpgradeDB Get_EquipUpgradeDB(int key)
	{
        EquipUpgradeDB _EquipUpgradeDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipUpgradeDBDict.TryGetValue(key,out _EquipUpgradeDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipUpgradeDB表没有key: "+key,null,false);
                }
                _EquipUpgradeDB=null;
			}
		}
		else
		{
			_EquipUpgradeDB=(EquipUpgradeDB)EC.CSV.SearchData(101,key);
            if(_EquipUpgradeDB!=null)
			{
                EquipUpgradeDBDict[key]=_EquipUpgradeDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipUpgradeDB表没有key: "+key,null,false);
            }
		}
		return _EquipUpgradeDB;
	}

    /// <summary>
    /// Looks up EquipUpLevelDB via EquipUpLevelDBDict or SearchData(102,key). Storing happens only
    /// after the null check, never before.
    /// </summary>
    public static EquipUpLevelDB Get_EquipUpLevelDB(int key)
	{
        EquipUpLevelDB _EquipUpLevelDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EquipUpLevelDBDict.TryGetValue(key,out _EquipUpLevelDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EquipUpLevelDB表没有key: "+key,null,false);
                }
                _EquipUpLevelDB=null;
			}
		}
		else
		{
			_EquipUpLevelDB=(EquipUpLevelDB)EC.CSV.SearchData(102,key);
            if(_EquipUpLevelDB!=null)
			{
                EquipUpLevelDBDict[key]=_EquipUpLevelDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EquipUpLevelDB表没有key: "+key,null,false);
            }
		}
		return _EquipUpLevelDB;
	}

    /// <summary>
    /// Returns the EscortCarCfgDB row for key. With the flag true and the key present, neither the
    /// log check nor any write is performed.
    /// </summary>
    public static EscortCarCfgDB Get_EscortCarCfgDB(int key)
	{
        EscortCarCfgDB _EscortCarCfgDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EscortCarCfgDBDict.TryGetValue(key,out _EscortCarCfgDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EscortCarCfgDB表没有key: "+key,null,false);
                }
                _EscortCarCfgDB=null;
			}
		}
		else
		{
			_EscortCarCfgDB=(EscortCarCfgDB)EC.CSV.SearchData(103,key);
            if(_EscortCarCfgDB!=null)
			{
                EscortCarCfgDBDict[key]=_EscortCarCfgDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EscortCarCfgDB表没有key: "+key,null,false);
            }
		}
		return _EscortCarCfgDB;
	}

    /// <summary>
    /// Gets the EscortItemPublicDB row with number 104. A repeated search for the same key
    /// overwrites rather than adds, so EscortItemPublicDBDict holds at most one entry per key.
    /// </summary>
    public static EscortItemPublicDB Get_EscortItemPublicDB(int key)
	{
        EscortItemPublicDB _EscortItemPublicDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EscortItemPublicDBDict.TryGetValue(key,out _EscortItemPublicDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EscortItemPublicDB表没有key: "+key,null,false);
                }
                _EscortItemPublicDB=null;
			}
		}
		else
		{
			_EscortItemPublicDB=(EscortItemPublicDB)EC.CSV.SearchData(104,key);
            if(_EscortItemPublicDB!=null)
			{
                EscortItemPublicDBDict[key]=_EscortItemPublicDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EscortItemPublicDB表没有key: "+key,null,false);
            }
		}
		return _EscortItemPublicDB;
	}

    /// <summary>
    /// Returns the EscortPrincessPublicDB row for key, or null. IS_AF_DEMO() is called only on a
    /// miss, never when a row is found.
    /// </summary>
    public static EscortPrincessPublicDB Get_EscortPrincessPublicDB(int key)
	{
        EscortPrincessPublicDB _EscortPrincessPublicDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EscortPrincessPublicDBDict.TryGetValue(key,out _EscortPrincessPublicDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EscortPrincessPublicDB表没有key: "+key,null,false);
                }
                _EscortPrincessPublicDB=null;
			}
		}
		else
		{
			_EscortPrincessPublicDB=(EscortPrincessPublicDB)EC.CSV.SearchData(105,key);
            if(_EscortPrincessPublicDB!=null)
			{
                EscortPrincessPublicDBDict[key]=_EscortPrincessPublicDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EscortPrincessPublicDB表没有key: "+key,null,false);
            }
		}
		return _EscortPrincessPublicDB;
	}

    /// <summary>
    /// Looks up EscortPrincessRankAwardsDB, searching with 106 when the server flag is false.
    /// Example: key 0 gets no special handling and is searched or looked up like any other key.
    /// </summary>
    public static EscortPrincessRankAwardsDB Get_EscortPrincessRankAwardsDB(int key)
	{
        EscortPrincessRankAwardsDB _EscortPrincessRankAwardsDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!EscortPrincessRankAwardsDBDict.TryGetValue(key,out _EscortPrincessRankAwardsDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("EscortPrincessRankAwardsDB表没有key: "+key,null,false);
                }
                _EscortPrincessRankAwardsDB=null;
			}
		}
		else
		{
			_EscortPrincessRankAwardsDB=(EscortPrincessRankAwardsDB)EC.CSV.SearchData(106,key);
            if(_EscortPrincessRankAwardsDB!=null)
			{
                EscortPrincessRankAwardsDBDict[key]=_EscortPrincessRankAwardsDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("EscortPrincessRankAwardsDB表没有key: "+key,null,false);
            }
		}
		return _EscortPrincessRankAwardsDB;
	}

    /// <summary>
    /// Returns the fashionpartDB row for key. On the search branch, the dictionary write is a side
    /// effect of a successful read, not a separate load step.
    /// </summary>
    public static fashionpartDB Get_fashionpartDB(int key)
	{
        fashionpartDB _fashionpartDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fashionpartDBDict.TryGetValue(key,out _fashionpartDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fashionpartDB表没有key: "+key,null,false);
                }
                _fashionpartDB=null;
			}
		}
		else
		{
			_fashionpartDB=(fashionpartDB)EC.CSV.SearchData(107,key);
            if(_fashionpartDB!=null)
			{
                fashionpartDBDict[key]=_fashionpartDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fashionpartDB表没有key: "+key,null,false);
            }
		}
		return _fashionpartDB;
	}

    /// <summary>
    /// Gets the fashionsuitDB row through fashionsuitDBDict or SearchData(108,key). Null is
    /// returned when the chosen source lacks the key.
    /// </summary>
    public static fashionsuitDB Get_fashionsuitDB(int key)
	{
        fashionsuitDB _fashionsuitDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fashionsuitDBDict.TryGetValue(key,out _fashionsuitDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fashionsuitDB表没有key: "+key,null,false);
                }
                _fashionsuitDB=null;
			}
		}
		else
		{
			_fashionsuitDB=(fashionsuitDB)EC.CSV.SearchData(108,key);
            if(_fashionsuitDB!=null)
			{
                fashionsuitDBDict[key]=_fashionsuitDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fashionsuitDB表没有key: "+key,null,false);
            }
		}
		return _fashionsuitDB;
	}

    /// <summary>
    /// Returns the fashionsystemDB row for key, or null. The cast after SearchData(109,key) is the
    /// only place in this method where a type mismatch can throw.
    /// </summary>
    public static fashionsystemDB Get_fashionsystemDB(int key)
	{
        fashionsystemDB _fashionsystemDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fashionsystemDBDict.TryGetValue(key,out _fashionsystemDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fashionsystemDB表没有key: "+key,null,false);
                }
                _fashionsystemDB=null;
			}
		}
		else
		{
			_fashionsystemDB=(fashionsystemDB)EC.CSV.SearchData(109,key);
            if(_fashionsystemDB!=null)
			{
                fashionsystemDBDict[key]=_fashionsystemDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fashionsystemDB表没有key: "+key,null,false);
            }
		}
		return _fashionsystemDB;
	}

    /// <summary>
    /// Looks up fashionsystem_attri_csv_jsonDB with number 110. Example: flag true, key present, so
    /// the stored row is returned; flag true, key absent, so null is returned even if
    /// SearchData(110,key) would find a row.
    /// </summary>
    public static fashionsystem_attri_csv_jsonDB Get_fashionsystem_attri_csv_jsonDB(int key)
	{
        fashionsystem_attri_csv_jsonDB _fashionsystem_attri_csv_jsonDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fashionsystem_attri_csv_jsonDBDict.TryGetValue(key,out _fashionsystem_attri_csv_jsonDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fashionsystem_attri_csv_jsonDB表没有key: "+key,null,false);
                }
                _fashionsystem_attri_csv_jsonDB=null;
			}
		}
		else
		{
			_fashionsystem_attri_csv_jsonDB=(fashionsystem_attri_csv_jsonDB)EC.CSV.SearchData(110,key);
            if(_fashionsystem_attri_csv_jsonDB!=null)
			{
                fashionsystem_attri_csv_jsonDBDict[key]=_fashionsystem_attri_csv_jsonDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fashionsystem_attri_csv_jsonDB表没有key: "+key,null,false);
            }
		}
		return _fashionsystem_attri_csv_jsonDB;
	}

    /// <summary>
    /// Returns the fbleftdisplyDB row for key. A found row is cached, and a null result leaves
    /// fbleftdisplyDBDict unchanged.
    /// </summary>
    public static fbleftdisplyDB Get_fbleftdisplyDB(int key)
	{
        fbleftdisplyDB _fbleftdisplyDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fbleftdisplyDBDict.TryGetValue(key,out _fbleftdisplyDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fbleftdisplyDB表没有key: "+key,null,false);
                }
                _fbleftdisplyDB=null;
			}
		}
		else
		{
			_fbleftdisplyDB=(fbleftdisplyDB)EC.CSV.SearchData(111,key);
            if(_fbleftdisplyDB!=null)
			{
                fbleftdisplyDBDict[key]=_fbleftdisplyDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fbleftdisplyDB表没有key: "+key,null,false);
            }
		}
		return _fbleftdisplyDB;
	}

    /// <summary>
    /// Gets the fb_find_wayDB row, searching with 112 on the file branch and reading
    /// fb_find_wayDBDict only on the server branch.
    /// </summary>
    public static fb_find_wayDB Get_fb_find_wayDB(int key)
	{
        fb_find_wayDB _fb_find_wayDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!fb_find_wayDBDict.TryGetValue(key,out _fb_find_wayDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("fb_find_wayDB表没有key: "+key,null,false);
                }
                _fb_find_wayDB=null;
			}
		}
		else
		{
			_fb_find_wayDB=(fb_find_wayDB)EC.CSV.SearchData(112,key);
            if(_fb_find_wayDB!=null)
			{
                fb_find_wayDBDict[key]=_fb_find_wayDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("fb_find_wayDB表没有key: "+key,null,false);
            }
		}
		return _fb_find_wayDB;
	}

    /// <summary>
    /// Returns the flower_systemDB row for key, or null. Two calls for a missing key log twice when
    /// IS_AF_DEMO() is true, because misses are not remembered.
    /// </summary>
    public static flower_systemDB Get_flower_systemDB(int key)
	{
        flower_systemDB _flower_systemDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!flower_systemDBDict.TryGetValue(key,out _flower_systemDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("flower_systemDB表没有key: "+key,null,false);
                }
                _flower_systemDB=null;
			}
		}
		else
		{
			_flower_systemDB=(flower_systemDB)EC.CSV.SearchData(113,key);
            if(_flower_systemDB!=null)
			{
                flower_systemDBDict[key]=_flower_systemDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("flower_systemDB表没有key: "+key,null,false);
            }
		}
		return _flower_systemDB;
	}

    /// <summary>
    /// Looks up FlyingShoesDB with number 114. Exceptions from SearchData or from the cast are not
    /// caught, so they reach the caller.
    /// </summary>
    public static FlyingShoesDB Get_FlyingShoesDB(int key)
	{
        FlyingShoesDB _FlyingShoesDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!FlyingShoesDBDict.TryGetValue(key,out _FlyingShoesDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("FlyingShoesDB表没有key: "+key,null,false);
                }
                _FlyingShoesDB=null;
			}
		}
		else
		{
			_FlyingShoesDB=(FlyingShoesDB)EC.CSV.SearchData(114,key);
            if(_FlyingShoesDB!=null)
			{
                FlyingShoesDBDict[key]=_FlyingShoesDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("FlyingShoesDB表没有key: "+key,null,false);
            }
		}
		return _FlyingShoesDB;
	}

    /// <summary>
    /// Returns the flyUpRoad_confDB row for key. On the dictionary branch the result is exactly
    /// what was stored, or null.
    /// </summary>
    public static flyUpRoad_confDB Get_flyUpRoad_confDB(int key)
	{
        flyUpRoad_confDB _flyUpRoad_confDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!flyUpRoad_confDBDict.TryGetValue(key,out _flyUpRoad_confDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("flyUpRoad_confDB表没有key: "+key,null,false);
                }
                _flyUpRoad_confDB=null;
			}
		}
		else
		{
			_flyUpRoad_confDB=(flyUpRoad_confDB)EC.CSV.SearchData(115,key);
            if(_flyUpRoad_confDB!=null)
			{
                flyUpRoad_confDBDict[key]=_flyUpRoad_confDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("flyUpRoad_confDB表没有key: "+key,null,false);
            }
		}
		return _flyUpRoad_confDB;
	}

    /// <summary>
    /// Gets the flyUpRoad_TaskDespDB row via flyUpRoad_TaskDespDBDict or SearchData(116,key).
    /// Example: flag false, key 8 found, so the row is stored under 8 and returned in the same
    /// call.
    /// </summary>
    public static flyUpRoad_TaskDespDB Get_flyUpRoad_TaskDespDB(int key)
	{
        flyUpRoad_TaskDespDB _flyUpRoad_TaskDespDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!flyUpRoad_TaskDespDBDict.TryGetValue(key,out _flyUpRoad_TaskDespDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("flyUpRoad_TaskDespDB表没有key: "+key,null,false);
                }
                _flyUpRoad_TaskDespDB=null;
			}
		}
		else
		{
			_flyUpRoad_TaskDespDB=(flyUpRoad_TaskDespDB)EC.CSV.SearchData(116,key);
            if(_flyUpRoad_TaskDespDB!=null)
			{
                flyUpRoad_TaskDespDBDict[key]=_flyUpRoad_TaskDespDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("flyUpRoad_TaskDespDB表没有key: "+key,null,false);
            }
		}
		return _flyUpRoad_TaskDespDB;
	}

    /// <summary>
    /// Returns the free_vip_gradeDB row for key, or null. As in every getter here, only non-null
    /// search results are written to the dictionary.
    /// </summary>
    public static free_vip_gradeDB Get_free_vip_gradeDB(int key)
	{
        free_vip_gradeDB _free_vip_gradeDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!free_vip_gradeDBDict.TryGetValue(key,out _free_vip_gradeDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("free_vip_gradeDB表没有key: "+key,null,false);
                }
                _free_vip_gradeDB=null;
			}
		}
		else
		{
			_free_vip_gradeDB=(free_vip_gradeDB)EC.CSV.SearchData(117,key);
            if(_free_vip_gradeDB!=null)
			{
                free_vip_gradeDBDict[key]=_free_vip_gradeDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("free_vip_gradeDB表没有key: "+key,null,false);
            }
		}
		return _free_vip_gradeDB;
	}

    /// <summary>
    /// This is the last getter in the class. The numbers passed to SearchData run from 62 in the
    /// first method to 118 in this one, one per method, with no number repeated. The
    /// function_showDB row is read from function_showDBDict or searched, and null is returned on a
    /// miss.
    /// </summary>
    public static function_showDB Get_function_showDB(int key)
	{
        function_showDB _function_showDB;
        if(GameConfigManager.Sington_GetConfigByServer)
		{
			if(!function_showDBDict.TryGetValue(key,out _function_showDB))
			{
                if(GameConfigManager.IS_AF_DEMO())
				{
                    LoggerHelper.Debug("function_showDB表没有key: "+key,null,false);
                }
                _function_showDB=null;
			}
		}
		else
		{
			_function_showDB=(function_showDB)EC.CSV.SearchData(118,key);
            if(_function_showDB!=null)
			{
                function_showDBDict[key]=_function_showDB;
			}
			else if(GameConfigManager.IS_AF_DEMO())
			{
                LoggerHelper.Debug("function_showDB表没有key: "+key,null,false);
            }
		}
		return _function_showDB;
	}

}
