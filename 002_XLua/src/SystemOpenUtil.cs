/*
 * Maps numeric system uids to game UI panels and decides whether each system is unlocked for the
 * current player. OpenPanel is the main entry. It runs the cross-server, client-version, team and
 * unlock checks in that order. It then hands activity icon ids to the activity hall, opens a named
 * panel directly, opens the shared "afmenu" window with a FullShieldWindowMsg built from
 * GetAfWindowPanelName and GetAfWindowPanelId, or falls back to a config-driven panel through
 * OpenXluaPanel. The static uid-to-page-json map, filled by the SetAfWindowPanelNameDic methods,
 * must be filled before OpenPanel needs a page name for a uid. EnterActivity and ClosePanel are
 * parallel dispatchers for joining activities and closing panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using LogicLibrary;
using InterMsg;
using DataLibrary;
using UnityEngine;
using GrabFlagWar;
using PeakednessFight;

/// <summary>
/// Every member is static, so all callers share the uid-to-page map and the enterOpenUIID slot. A
/// page registered by one caller is visible to every later OpenPanel call until
/// ClearAfWindowPanelNameDic runs.
/// </summary>
public class SystemOpenUtil
{
	/// <summary>
	/// 用于传递uid的static变量
	/// </summary>
	public static int enterOpenUIID = 0;
	/// <summary>
	/// 系统uid到afWindow页面json名称的映射
	/// </summary>
	private static Dictionary<int, string> afWindowPanelNameDic = new Dictionary<int, string>();
	/// <summary>
	/// 添加特殊系统Menu记录
	/// </summary>
	/// <param name="key"></param>
	/// <param name="menu"></param>
	public static void SetAfWindowPanelNameDic(string key, Menu menu)
	{
		//添加lua打开系统uid到afWindow实例的映射，键对应uid，值对应json数据的key
		//menu是已经被替换过menu_id的页签数组

		if (key == "menu_nolist") return;
		// A null menu leaves the map unchanged. Otherwise each tab of the menu may add one
		// uid-to-page entry.
		if (menu != null)
		{
			// The menus array is read without a null check, so a non-null menu must carry a menus
			// array.
			for (int i = 0; i < menu.menus.Length; i++)
			{
				// Tabs with a non-empty OpenOther are skipped. A tab that redirects elsewhere
				// therefore never maps its uid to this page.
				if (String.IsNullOrEmpty(menu.menus[i].OpenOther))
				{
					int menuUID = 0;
					// A UID that does not parse as an int is ignored without error. For example,
					// the UID string "123501" becomes key 123501 and points at this page's json
					// key.
					if (int.TryParse(menu.menus[i].UID, out menuUID))
                    {
						// The indexer overwrites rather than throwing on duplicates. When the same
						// uid appears in several registered menus, the page registered last wins.
						afWindowPanelNameDic[menuUID] = key;
					}
				}
			}
		}
	}

	/// <summary>
	/// 添加特殊系统Menu记录:startRewardPanel等倍率页面共用
	/// </summary>
	public static void SetSpecialAfWindowPanelNameDic(string key, int[] ids)
	{
		// Each id in the array is pointed at the same page key, so several uids can share one
		// page. A repeated id simply overwrites itself, and a null array throws before anything is
		// stored.
		for (int i = 0; i < ids.Length; i++)
		{
			afWindowPanelNameDic[ids[i]] = key;
		}
	}

	/// <summary>
	/// 清除AfMenu UI映射数据
	/// </summary>
	public static void ClearAfWindowPanelNameDic()
	{
		// After this call GetAfWindowPanelName returns null for every uid until the pages are
		// registered again. Any afmenu opened in between gets a null page name.
		afWindowPanelNameDic.Clear();
	}

	/// <summary>
	/// 获取页面json名称
	/// </summary>
	/// <returns></returns>
	static string GetAfWindowPanelName(int uid)
	{
        // The empty-string initializer does not survive a miss.
        string retValStr = "";

        // On a missing key, TryGetValue sets the out variable to null. An unregistered uid
        // therefore yields null, not "", and that null is what callers put into
        // FullShieldWindowMsg or pass to OpenSystem.
        afWindowPanelNameDic.TryGetValue(uid, out retValStr);
		return retValStr;
	}
    /// <summary>
    /// Picks the tab that uid 1331 opens on. It reads the '|'-separated ACTIVITY_BTN_ID global
    /// config and returns the first id that passes both the version check and the unlock check. If
    /// no id passes, it returns "133101".
    /// </summary>
    static string CheckID1331Open()
    {
        string resultKey = "133101";
        // Every entry must be numeric, because int.Parse below throws a FormatException on
        // anything else, including the single empty entry produced when the config string is
        // empty. The exception is not caught here.
        var abcID = Global.GetGlobalConfig("ACTIVITY_BTN_ID").Split('|');
        for (int i = 0; i < abcID.Length; i++)
        {
            // The && short-circuits, so CheckUIDOpen runs only for ids that pass the version
            // check. For example, with config "133102|133101" where 133102 is locked and 133101 is
            // open, the loop returns "133101" on the second pass.
            if (CheckSystemOpen(int.Parse(abcID[i])) && CheckUIDOpen(abcID[i]))
            {
                resultKey = abcID[i];
                break;
            }
        }
        return resultKey;
    }

    /// <summary>
    /// 获取功能对应的afwindow的id
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static string GetAfWindowPanelId(int uid)
    {
        // Returns the tab id that the afmenu window selects for a uid. Several related uids
        // collapse onto one tab: for example, 113105 returns "113100" and 1244 returns "1234". Any
        // uid not listed returns itself as text, so 1088 gives "1088".
        switch (uid)
        {
            case 2213: return "221301";
            // This is the only case whose answer depends on runtime state. It is resolved each
            // call through CheckID1331Open.
            case 1331: return CheckID1331Open();
            //幻境功能
            case 1002:
            case 1170:
            case 113101:
            case 113102:
            case 113103:
            case 113104:
            case 113105:
            case 113106:
            case 113107:
            case 113108:
            case 113109:
                return "113100";
            case 113111:
            case 113112: return "113110";
            // 1174 shares the "113110" tab with 113111 and 113112 even though it is listed on its
            // own.
            case 1174: return "113110";
            //忠义战令
            case 1001:
            case 1004:
            case 1171:
                return "1187";
            //跨服boss
            case 1016:
            case 1105:
            case 1238:
            case 123800:
            case 123802:
            case 123803:
            case 123804:
            case 123805:
            case 123806:
            case 123807: return "1237";
            //boss特权
            case 1190:
            case 1203: return "1203";
            //神兵
            case 1290:
            case 1291:
            case 1292:
                return "1189";
            //战甲
            case 1241:
            case 1242:
            case 1243:
                return "1235";
            //坐骑
            case 1244:
            case 1245:
            case 1246:
                return "1234";
            //仙羽
            case 1247:
            case 1248:
            case 1249:
                return "1039";
            //法宝
            case 1250:
            case 1251:
            case 1252:
                return "1146";
            //藏剑阁
            case 1041:
            case 1042:
            case 1045:
                return "1071";
            //武尊
            case 1055:
                return "1296";
            //摇钱树
            case 1003:
            case 1006:
            case 1015:
            case 1017:
            case 1106:
            case 1172:
                return "1079";
            //首冲
            case 1100:
            case 1157:
            case 1158:
            case 1159:
                return "1026";
            //特惠
            case 1101:
            case 1102:
            case 1144:
            case 1145:
            case 1151:
            case 1200: //西域
            case 1226://魔宠
            case 1310://钓鱼)
                return "1033";
            //合成
            case 1262:
            case 1263:
            case 1264:
                return "1271";
            //精炼
            case 1259:
            case 1260:
            case 1261:
            case 1306:
                return "1270";
            //洗练
            case 1265:
            case 1266:
            case 1267:
                return "1258";
            //进化
            case 1223:
                return "1224";
            //许愿池
            case 1054:
            case 1287:
            case 1288:
                return "1054";
            //邪神强化
            case 1049:
            case 1075:
            case 1289://邪物炼化
                return "1075";
            //装备-回收
            case 1090:
                return "1089";
            //挂机任务
            case 2100:
            case 2101:
                return "2101";
            case 102901:
            case 102902:
            case 102904:
                return "102901";
            default:
                {
                    // This default is what lets most OpenPanel cases call GetAfWindowPanelId
                    // without a case here. The uid is simply echoed as a string.
                    return uid.ToString();
                }
        }
    }

    /// <summary>
    /// 获取某个uid的配置数据
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static system_openDB GetSystemOpenDef(string uid)
    {
        // Null, empty and "0" are treated as "no system" and return null before any parsing.
        // Callers must handle a null result.
        if (String.IsNullOrEmpty(uid) || uid.Equals("0"))
            return null;
        system_openDB def;
        // The string is converted with AFToInt before the int-keyed lookup. On a miss, TryGetValue
        // leaves def null, so an unknown uid also returns null.
        JsonDB.system_openDBDict.TryGetValue(StringExpand.AFToInt(uid), out def);
        return def;
    }

    /// <summary>
    /// 检查当前服务器是否有配置uid
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static bool CheckSystemOpen(int uid)
    {
		//检查当前服务器是否有配置uid
		//检查的时候用的是配置文件中json对应的version与客户端的version进行比较，配置文件版本>=客户端版本时可以打开
		//uid如果在json中没有配置当前客户端版本，则不能被打开

		return !JsonDB.system_openDBDict.ContainsKey(uid) || (Global.mInterClient.nVersion >= JsonDB.Get_system_openDB(uid)._version);
    }

    /// <summary>
    /// 当前uid系统是否开启,此处uid为多个用'|'分割的string文本
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static bool CheckUIDOpen(string uid)
    {
		//当前uid系统是否开启,此处uid为多个用'|'分割的string文本
		//true为开启，false为未开启
		try
		{
			// The whole check sits in a try whose catch reports "closed", so any exception thrown
			// below, including a failed parse or a missing character, makes the system count as
			// locked. Null, empty and "0" count as open, which lets callers pass an empty unlock
			// field.
			if (String.IsNullOrEmpty(uid) || uid.Equals("0"))
				return true;
			// A '|'-separated text reaches the checks below only as whatever single int
			// AFUtil.ParseInt returns for it.
			int iUid = AFUtil.ParseInt(uid);
			// 994 and 995 are decided only by the server-pushed BigNewStateDic. An id missing from
			// that dictionary counts as closed, and no later check runs for them.
			if (iUid == 994 || iUid == 995)
			{          
				if(Global.mInterClient.BigNewStateDic.ContainsKey(iUid))
                {
					return Global.mInterClient.BigNewStateDic[iUid];
                }
				return false;
			}
			//特殊系统ID
			if (CheckSpecialForceOpenID(iUid))
				return true;
			// This runs only after the forced ids (992, 993 and 996 to 999) have returned true.
			// For 1210, a marriage status other than 3 or 4 closes it. Status 3 or 4 does not open
			// it; the uid falls through to the remaining checks.
			if (iUid == 1210) //玩家相识
			{
				int maInfoStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
				if (maInfoStatus != 3 && maInfoStatus != 4)
					return false;
			}
			// 1126 is reported closed unconditionally, before any server or config lookup.
			if (iUid == 1126)
			{
				return false;
			}
			//活动图标ID
			if (iUid == Global.mInterClient.HDUID)
			{
				// The activity icon counts as open when at least one of its sub-icons is itself
				// open (checked recursively) and has nPos 0. An icon with no sub-icons, or whose
				// open sub-icons all have a non-zero nPos, is closed.
				foreach (var item in Global.mInterClient.mSubIcons.Keys)
				{
					// The recursive call takes the sub-icon's key as text. Each sub-icon goes
					// through the same chain of checks, including server and config state.
					if(CheckUIDOpen(item.ToString()) && Global.mInterClient.mSubIcons[item].nPos == 0)
                    {
						return true;
                    }
				}
				return false;
			}
			// An icon that groups entry ids is open if any id in its group is open. The first open
			// member returns true, and an empty group returns false.
			if(Global.mInterClient.iconEnterIdDic.ContainsKey(iUid))
            {
				foreach (var item in Global.mInterClient.iconEnterIdDic[iUid].Keys)
				{
					if (CheckUIDOpen(item.ToString()))
					{
						return true;
					}
				}
				return false;
			}
			// The two merge uids are open unconditionally. This comes before the server table, so
			// a server value cannot close them.
			if (iUid == Global.mInterClient.MergeUid1 || iUid == Global.mInterClient.MergeUid2)
				return true;

			// The server table overrides the config table: value 1 means open and any other value
			// means closed. For example, a server entry of 0 closes a uid whose level requirement
			// the player already meets.
			if (Global.mInterClient.serverSystemOpenDic.ContainsKey(iUid))
			{
				return Global.mInterClient.serverSystemOpenDic[iUid] == 1;
			}

			//配置表判断
			if (JsonDB.system_openDBDict.ContainsKey(iUid))
			{
				// Only config rows with _t_type 1 and _t_active_way 1 can open through level. Any
				// other type/way pair is closed here. A row with _t_level_active 30 opens at level
				// 30 or above, and only if the version check also passes.
				system_openDB def = JsonDB.Get_system_openDB(iUid);
				if (def != null)
				{
					if (def._t_type == 1 && def._t_active_way == 1)
					{
						return Global.mInterClient.mMainCharacter.mLevel >= def._t_level_active && CheckSystemOpen(iUid);
					}
					else
					{
						return false;
					}
				}
			}
			// A uid found in none of the sources above, or whose config entry is null, is closed.
			return false;
		}
		catch { return false; }
	}

    /// <summary>
    /// These six ids are forced open inside CheckUIDOpen, skipping the server table and config
    /// checks. 994 and 995 are not in this list because CheckUIDOpen settles them earlier.
    /// </summary>
    private static bool CheckSpecialForceOpenID(int key)
    {
        if (key == 992 || key == 993 || key == 996 || key == 997 || key == 998 || key == 999)
            return true;
        return false;
    }

    //判断是不是属于第三方跳转的UI
    static bool IsThirdPartSkipAddrPanelID(int id)
    {
        // The range is inclusive at both ends: 30000 and 31000 are third-party jump ids, 29999 and
        // 31001 are not. OpenPanel uses this only after every explicit case and the no-op list
        // have been tried.
        if (id < 30000 || id > 31000)
            return false;
        return true;
    }
    /// <summary>
    /// 检查系统是否开启特效
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static bool CheckOpenEffect(int uid)
    {
		// Decides whether a system's entry shows its "newly opened" effect. Any exception is
		// swallowed and ends in the final false.
		try
		{ 
			// 0 means "no system", and such an entry shows the effect. 994 and 995 never show it.
			if (uid == 0)
				return true;
			if (uid == 994)
				return false;
			if (uid == 995)
				return false;
			//活动图标ID

			if (uid == Global.mInterClient.HDUID)
			{
				// Mirrors the icon rule in CheckUIDOpen. The activity icon shows the effect if any
				// sub-icon shows it and has nPos 0.
				foreach (var item in Global.mInterClient.mSubIcons.Keys)
				{
					if (CheckOpenEffect(item) && Global.mInterClient.mSubIcons[item].nPos == 0)
					{
						return true;
					}
				}
				return false;
			}
			int nValue;
			// A server-pushed effect flag decides directly: 1 shows the effect, anything else
			// hides it.
			if (Global.mInterClient.serverOpenEffectDic.TryGetValue(uid, out nValue))
				return nValue == 1;
			// For a grouped icon, the first member found in the server effect table decides alone,
			// even when its value is not 1. This differs from CheckUIDOpen, which keeps looking
			// for an open member. A group with no server entries hides the effect.
			if(Global.mInterClient.iconEnterIdDic.ContainsKey(uid))
            {
				foreach (var item in Global.mInterClient.iconEnterIdDic[uid])
				{
					if (Global.mInterClient.serverOpenEffectDic.ContainsKey(item.Key))
						return Global.mInterClient.serverOpenEffectDic[item.Key] == 1;
				}
				return false;
			}
			//配置表check
			system_openDB def = JsonDB.Get_system_openDB(uid);
			// Without a server entry, the config row's _circles text must be exactly "1" to show
			// the effect. A missing row falls through to false.
			if (def != null)
				return def._circles == "1";
		}
		catch { }
		return false;
	}

    /// <summary>
    /// 某个uid系统错误提示
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static string GetUIDErrorText(int uid)
    {
        // A per-uid override text wins when present. It is looked up under
        // "TIP_OPEN_PANEL_FAILED_" plus the uid, for example "TIP_OPEN_PANEL_FAILED_1088".
        words_configDB wordConfig = JsonDB.Get_words_configDB("TIP_OPEN_PANEL_FAILED_" + uid);
        if (wordConfig != null)
            return wordConfig._content;

        // Without an override or a config row the text stays empty. OpenPanel then shows no alert
        // at all.
        string tips = string.Empty;
        system_openDB def = JsonDB.Get_system_openDB(uid);
        if (def == null)
            return tips;

        // The branches mirror CheckUIDOpen's config rule. The level-gated type gets the
        // S_O_U_11142 suffix and any other type gets S_O_U_11143, each after the formatted level
        // from _t_level_active.
        if (def._t_type == 1 && def._t_active_way == 1)
        {
            // In this branch the level and version requirements are met, so something else blocked
            // the uid. For 1210 only an unmet marriage status produces a text, and a married
            // player gets an empty result. Any other uid still gets the level text.
            if (Global.mInterClient.mMainCharacter.mLevel >= def._t_level_active && CheckSystemOpen(uid))
            {
                if (uid == 1210)//我的结婚系统 这里判断玩家的当前结婚状态
                {
                    int status = Global.mInterClient.mMainCharacter.GetMarriageStatus();
                    if (status != 3 && status != 4)
                        tips = Global.GetTip("ALERT_BAG_USE_ITEM_NOT_MARRY");
                }
                else
                {
                    tips = Global.GetTotalLevelString(def._t_level_active, true) + Global.GetTip("S_O_U_11142");
                }
            }
            else
            {
                // The level or the version requirement is not met. The tip names the required
                // level, for example the level-30 string followed by the S_O_U_11142 tip.
                tips = Global.GetTotalLevelString(def._t_level_active, true) + Global.GetTip("S_O_U_11142");
            }
        }
        else
        {
            tips = Global.GetTotalLevelString(def._t_level_active, true) + Global.GetTip("S_O_U_11143");
        }
        return tips;
    }

    /// <summary>
    /// 获取某个uid系统开启等级
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static int GetUIDOPenLevel(int uid)
    {
        // Any exception, such as an item id missing from mItemDesp2, makes the level 0.
        // CheckActivityOpen then shows no level alert.
        try
        {
            // For amulet ids, the required level comes from the item table rather than
            // system_open.
            if (InterMsg.InterItemDef.isAmulet(uid))
                return InterClient.mItemDesp2[uid]._DB._need_level + 0;
            system_openDB def = JsonDB.Get_system_openDB(uid);
            // A uid with no config row reports level 0.
            if (def != null)
                return def._t_level_active + 0;
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// 检查天下第一事件是否可以前往
    /// </summary>
    /// <returns></returns>
    static bool CheckBigNewEventCanOpen()
    {
        // With no current map id the check passes. Otherwise a map whose row has _show_leave
        // greater than 0 and not equal to 2 blocks the panel and shows an alert. For example,
        // _show_leave 1 blocks, while 0 or 2 allow it, and so does a missing map row.
        if (!String.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID))
        {
            var def = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (def != null && def._show_leave > 0 && def._show_leave != 2)
            {
                Global.Alert(Global.GetTip("mainBigEvent_Tip_1"));
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 检查队伍，如果已经有队伍返回false
    /// </summary>
    /// <returns></returns>
    static bool CheckOpenTeam(int uid, object param = null, bool skipzhiyin = false, Action<object> closeCallack = null)
    {
        // Keeps 1182 and 1183 consistent with team membership by reopening the other panel through
        // OpenPanel and returning false, so the caller stops. The redirected call does not bounce
        // back: a player in a team asking for 1182 is sent to 1183, and CheckOpenTeam(1183) then
        // returns true because the team exists.
        if (uid == 1182 && InterGroupMember.hasTeam())
        {
            //已经有队伍，应该去队伍界面
            OpenPanel(1183, param, skipzhiyin, closeCallack);
            return false;
        }
        else if (uid == 1183 && !InterGroupMember.hasTeam())
        {
            //没有队伍，应该去组队界面
            OpenPanel(1182, param, skipzhiyin, closeCallack);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 防卡顿，强制退跨服到本服
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    static bool CheckIfNeedCrossServer(int uid)
    {
        // The '|'-separated Check_UI_Back_SelfServer config lists uids that must be used on the
        // home server. An empty or missing value lets every uid through.
        string checkConfig = Global.GetGlobalConfig("Check_UI_Back_SelfServer");
        if (!String.IsNullOrEmpty(checkConfig))
        {
            string[] checkID = checkConfig.Split('|');
            for (int i = 0; i < checkID.Length; i++)
            {
                // Entries are converted with AFToInt, so a non-numeric entry simply fails to match
                // instead of throwing.
                if (uid == StringExpand.AFToInt(checkID[i]))
                {
                    if (Global.IsInCrossServer())
                    {
                        // In cross-server play a confirmation tip is shown and true is returned at
                        // once, so OpenPanel stops here. The panel is not opened by this method
                        // even after the player confirms.
                        TipParam param = new TipParam();
                        param.Title = Global.GetTip("A_U_G_P_L_10119");
                        param.Text = Global.GetTip("TIP_CAOZUONEEDBACK");
                        param.LButtonFont = Global.GetTip("C_cancel2");
                        param.RButtonFont = Global.GetTip("Sure_tip2");
                        // This runs only when the player presses the right button. It stores the
                        // uid on UIMsgReceive for later use, and asks to switch play to the server
                        // id saved under "lastserver_id". Without that saved key, no request is
                        // made.
                        param.RCallBack = () =>
                        {
                            if (UIMsgReceive.instance != null)
                            {
                                UIMsgReceive.instance.mServerCrossRequestEventID = uid;
                            }
                            if (PlayerPrefs.HasKey("lastserver_id"))
                            {
                                // An unparsable saved id becomes 0 through the default argument,
                                // and 0 is then sent as both arguments.
                                int intServerID = StringExpand.AFToInt(PlayerPrefs.GetString("lastserver_id"), 0);
                                Global.mInterClient.ReqCrossPlay(intServerID, intServerID);
                            }
                        };
                        MsgDispatch.SendMsg((int)UIMsgDef.UIMSG_OPENCOMMONTIP_PANEL, param);
                        return true;
                    }
                    // Only the first matching entry matters. When the player is not cross-server,
                    // the loop stops and the method reports false, so OpenPanel continues.
                    break;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Opens the UI for a system uid after the gates pass. Many cases reach other uids by calling
    /// OpenPanel again, for example 1011 to 1109 or 1024 to 1290. Those nested calls run all gates
    /// again, so a redirect target that is locked shows its own error tip.
    /// </summary>
    public static void OpenPanel(
        int uid,
        object param = null,
        bool skipzhiyin = false /*是否跳过指引*/,
        Action<object> closeCallack = null /*关闭指define*/,
        int model_z = 0
        )
    {
        //--目前都是统一打开afmenu这个二级界面
        //    --没有单独需求的话直接加入menu，同时将具体界面的二级菜单开关uid判断放在json的menu_id内
        //    --uid基本来自InterMsg的常量值
        //    --少数有特殊需求的直接单独打开

        //    --1.startReward这个界面是其他模块调用的，需要手动添加映射
        //    --2.datailReward这个界面是排行榜调用的，需要重新跳转
        if (CheckIfNeedCrossServer(uid))
            return;
        // A uid whose config version is newer than the client returns silently, with no error tip.
        // Only the CheckUIDOpen failure below produces one.
        if (!CheckSystemOpen(uid))
            return;

        // When the team redirect has already opened the other team panel, nothing more is done for
        // the original uid.
        if (!CheckOpenTeam(uid))
        {
            return;
        }
        
        // All panel routing below needs the uid to be unlocked. Otherwise the else branch at the
        // end shows the lock reason.
        if (CheckUIDOpen(uid.ToString()))
        {
			
            LoggerHelper.Debug("uid------------------->" + uid);
            LoggerHelper.Debug("打开页面==新手引导==uid-->" + uid);

			// A uid that is itself an activity icon key opens the activity hall on that icon.
			// param, when given, becomes the activityId. This returns before SetUIEffectNode, so
			// no guide effect is placed.
			if (Global.mInterClient.iconEnterIdDic.ContainsKey(uid))
			{
                Dictionary<string, object> fmChartInfoMsg = new Dictionary<string, object>();
                fmChartInfoMsg.Add("enterId", uid);
				if (param != null)
				{
                    fmChartInfoMsg.Add("activityId", param);
                }
                UIManager.GetInstance().Open("gameactivityallpanel", fmChartInfoMsg);
                return;
            }
            else
            {
                // A uid that is a member of some icon's group opens the hall on the owning icon,
                // with the member selected. The first group found in dictionary enumeration order
                // wins. This route also returns before SetUIEffectNode.
                foreach (var dic in Global.mInterClient.iconEnterIdDic)
                {
                    foreach (var item in dic.Value)
                    {
                        // item.Key is compared with uid, and the owning icon key dic.Key is stored
                        // as "enterId".
                        if (item.Key == uid) //为活动的前往id返回的值
                        {
                            Dictionary<string, object> fmChartInfoMsg = new Dictionary<string, object>();
                            fmChartInfoMsg.Add("enterId", dic.Key);
                            fmChartInfoMsg.Add("activityId", uid);
                            fmChartInfoMsg.Add("param", param);
                            UIManager.GetInstance().Open("gameactivityallpanel", fmChartInfoMsg);
                            return;
                        }
                    }
                }
                // Direct routing. Named panels open through UIManager, grouped systems open the
                // shared "afmenu" window, and OpenSystem picks the first unlocked tab of a page.
                // The optional third argument to Open is passed through unchanged.
                switch (uid)
                {
                    case 995:///天下第一大事件
                        if (CheckBigNewEventCanOpen())
                        {
                            // The open is guarded by CheckBigNewEventCanOpen, so on a map that
                            // blocks it the player sees that alert instead.
                            UIManager.GetInstance().Open("bignewtippanel", param, 3000);
                        }
                        break;
                    case 1329://===神兽活动
                        UIManager.GetInstance().Open("godbeastpanel", null);
                        break;
                    case 1316://===龙语
                    case 131601:
                    case 131602:
                    case 131603:
                        UIManager.GetInstance().Open("dragonviensystempanel", uid);
                        break;
                    case 1131://九宫飞仙玉符
                        // OpenSystem opens the first unlocked tab of the uid's registered page
                        // rather than the uid itself. A page name that was never registered
                        // reaches OpenSystem as null.
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //幻境天赋
                    case 1002:
                    case 1170:
                    case 113100:
                    case 113101:
                    case 113102:
                    case 113103:
                    case 113104:
                    case 113105:
                    case 113106:
                    case 113107:
                    case 113108:
                    case 113109:
                        // FullShieldWindowMsg receives the page json name, a title tip, the tab id
                        // and an extra value. Here 113105, for example, gets its own page name,
                        // tab "113100", and itself as the extra so the window can select it.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"),GetAfWindowPanelId(uid), uid));
                        break;
                    //幻境征途
                    case 1174:
                    case 113110:
                    case 113111:
                    case 113112:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"), GetAfWindowPanelId(uid), uid));
                        break;
                    //原始55元基金
                    case 1005:
                        UIManager.GetInstance().Open("jinkupanel", null);
                        break;
                    //神遇膜拜
                    case 1162:
                        UIManager.GetInstance().Open("shenyumobaipanel", null, 1000);
                        break;
                    //冲榜有礼
                    case 1009:
                    case 1025:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //跨服神将
                    case 1236:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //跨服boss
                    case 1104:
                    case 1107:
                    case 1302:
                    case 1336:
                    case 123601:
                    case 123602:
                    case 123603:
                    case 123604:
                    case 123801:
                        // The cross-server boss group uses an empty title, and passes the caller's
                        // param through as the extra value.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), "", GetAfWindowPanelId(uid), param));
                        break;
                    case 1237:
                        {
                            // param must be a boxed int, because the (int) cast throws for any
                            // other type. Without param the panel opens with an empty dictionary
                            // and picks its own layer.
                            Dictionary<string, int> crossServerbossMsg = new Dictionary<string, int>();
                            if (param != null)
                            {
                                crossServerbossMsg.Add("panelLayer", (int)param);
                            }
                            UIManager.GetInstance().Open("crossserverpagebosspanel", crossServerbossMsg);
                        }
                        break;

                    case 1238:
                    case 123800:
                    case 123802:
                    case 123803:
                    case 123804:
                    case 123805:
                    case 123806:
                    case 123807:
                        {
                            // panelUID is always the requested uid. A string param is parsed with
                            // AFToInt and an int param is unboxed, while any other type makes the
                            // cast throw. The initial 1 is replaced in both branches.
                            Dictionary<string, int> crossServerbossMsg = new Dictionary<string, int>();
                            crossServerbossMsg.Add("panelUID", uid);
                            if (param != null)
                            {
                                int target = 1;
                                if (param.GetType() == typeof(string))
                                {
                                    target = StringExpand.AFToInt((string)param);
                                }
                                else
                                {
                                    target = (int)param;
                                }
                                crossServerbossMsg.Add("panelLayer", target);
                            }
                            UIManager.GetInstance().Open("crossserverpagebosspanel", crossServerbossMsg, model_z);
                        }
                        break;

                    case 1016:
                    case 1105:
                        {
                            Dictionary<string, int> crossServerbossMsg = new Dictionary<string, int>();
                            // 1016 and 1105 both open the boss page as 1105, and any param is
                            // dropped.
                            crossServerbossMsg.Add("panelUID", 1105);
                            UIManager.GetInstance().Open("crossserverpagebosspanel", crossServerbossMsg);
                        }
                        break;
                    //==混乱之时== //==讨伐魔龙==args
                    case 1010:
                        UIManager.GetInstance().Open("anerapanelbg", uid);
                        break;
                    case 1203://=巅峰竞技
                        // 1203 opens the arena background panel as if 1010 had been requested.
                        UIManager.GetInstance().Open("anerapanelbg", 1010);
                        break;
                    case 107218:///==巅峰对决
                        UIManager.GetInstance().Open("anerapanelbg", uid);
                        break;
                    //107219==破裂的峡谷
                    case 107219:
                        UIManager.GetInstance().Open("anerapanelbg", uid);
                        break;
                    case 107222://==石皇宝藏
                        UIManager.GetInstance().Open("anerapanelbg", uid);
                        break;
                    case 107223://==战将夺旗
                        UIManager.GetInstance().Open("anerapanelbg", uid);
                        break;
                    //斩将夺旗
                    case 1019:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip(""), GetAfWindowPanelId(uid), param));
                        break;
                    //活动大厅，战力比拼,冲榜活动
                    case 1020:
                    case 1023:
                    case 1149:
                        // These three uids open the activity hall page 120301 and pass their own
                        // uid as the extra so the hall can select it. Tab and page both come from
                        // 120301's registration.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(120301), Global.GetTip("S_O_U_11146"), GetAfWindowPanelId(120301), uid));
                        break;
                    //活动大厅
                    case 120301:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11221"), GetAfWindowPanelId(uid), param));
                        break;
                    //跨服活动大厅
                    case 1290:
                    case 1291:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(120301), Global.GetTip("S_O_U_11221"), GetAfWindowPanelId(120301), uid));
                        break;
                    //任务-悬赏任务
                    case 1011:
                        // When the reward task has no NPC position configured, the task window
                        // 1109 opens instead. When it does, the first reward task on the mini task
                        // list is clicked. GetNPCPos returns "" on any lookup failure, so a
                        // missing config row also takes the fallback.
                        if (string.IsNullOrEmpty(GetNPCPos(205)))
                            OpenPanel(1109);
                        else
                            MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Reward);
                        break;
                    case 1109:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11147"), GetAfWindowPanelId(uid), null));
                        break;
                    //任务-边境奇遇任务
                    case 1012:
                        if (string.IsNullOrEmpty(GetNPCPos(207)))
                            OpenPanel(1111);
                        else
                            MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Border);
                        break;
                    case 1111:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11148"), GetAfWindowPanelId(uid), null));
                        break;
                    //离线挂机介绍
                    case 1113:
                        UIManager.GetInstance().Open("offlinehookpanel", param);
                        break;
                    //任务-团长任务
                    case 1013:
                        if (string.IsNullOrEmpty(GetNPCPos(202)))
                            OpenPanel(1110);
                        else
                            MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Guild);
                        break;
                    //帮主任务
                    case 1110:
                        // Guild-only pages fall back to the 1284 page titled U_L_L_11103 when
                        // GuildUtil.IsInGuild() is false. The same fallback recurs in the guild
                        // cases below.
                        if (GuildUtil.IsInGuild())
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11149"), GetAfWindowPanelId(uid), null));
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    //活动-英雄爬塔
                    case 1272:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("D_C_L_10785"), GetAfWindowPanelId(uid), param));
                        break;
                    //活动-行商
                    case 1017:
                        if (GuildUtil.IsInGuild())
                        {
                            // The extra value 2 differs from case 1006, which opens the same style
                            // of page with 1.
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11150"), GetAfWindowPanelId(uid), 2));
                        }
                        else
                        {
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        }
                        break;
                    //活动-攻城
                    case 1018:
                        // Activity ids go through EnterActivity, which repeats its own unlock
                        // check through CheckActivityOpen before doing anything.
                        EnterActivity(1018);
                        break;
                    //活动-竞技场
                    case 1021:
                        EnterActivity(1021);
                        break;
                    //活动-跨服boss
                    case 1024:
                        // This re-enters OpenPanel as 1290, which then opens the activity hall on
                        // page 120301.
                        OpenPanel(1290);
                        break;
                    //活动-恶魔审判
                    case 1189:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("N_B_L_10943"), GetAfWindowPanelId(uid), uid));
                        break;
                    //活动-装备族谱
                    case 1292:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("N_B_L_10943"), GetAfWindowPanelId(uid), uid));
                        break;
                    //大BOSS（暫未開启该功能）=大BOSS(未开启)
                    case 1190:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11151"), GetAfWindowPanelId(uid), param));
                        break;
                    //魔物暴动（暫未開启该功能）
                    case 1191:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11152"), GetAfWindowPanelId(uid), param));
                        break;
                    //阵图
                    case 1029:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //圣域改名礼包
                    case 1097:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11153"), GetAfWindowPanelId(uid), param));
                        break;
                    //战队改名礼包
                    case 1098:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("G_10453"), GetAfWindowPanelId(uid), param));
                        break;
                    //帮派改名礼包
                    case 1099:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("G_10454"), GetAfWindowPanelId(uid), param));
                        break;
                    //洗灵石消息类型
                    case 1124:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Recast_tip"), GetAfWindowPanelId(uid), param));
                        break;
                    //服务界面（玩家必读 / 系统帮助）
                    case 10068:
                        UIManager.GetInstance().Open("properservicepanel", null);
                        break;

                    case 10012:         ///集币飘飘
                        UIManager.GetInstance().Open("jbppanel", null);
                        break;

                    //帮派活动
                    case 10076:
                    case 20134:
                    case 201341:
                    case 201342:
                        UIManager.GetInstance().Open("guildactivitypanel", uid);
                        break;
                    //每日充值
                    case 10000:
                        UIManager.GetInstance().Open("mrczpanel", null);
                        break;
                    //百倍返利
                    case 10001:
                        UIManager.GetInstance().Open("bbflpanel", null);
                        break;

                    //试炼榜
                    case 10003:
                        UIManager.GetInstance().Open("schlpanel", null);
                        break;

                    case 10010: //==星运奖励
                        UIManager.GetInstance().Open("xingyunzhuanpanpanel", uid);
                        break;

                    case 10011: //==七天红包
                        UIManager.GetInstance().Open("qitianhongbao", null);
                        break;

                    case 10017: //==春节宝箱
                        UIManager.GetInstance().Open("cjzppanel", uid);
                        break;

                    case 10020: //==砸金蛋
                        UIManager.GetInstance().Open("eggbreakpanel", null);
                        break;

                    case 1031: //==参战豪礼(上一个名称) //==福利
                    case 1096: //==翅膀红点
                    case 1116: //==战队频道(需求说是暂时用福利偷换功能) //==战队积分福利
                    case 1117: //==首次加入战队==跨服战队相关的('跨服boss看log)(改为灵诀计划页面)
                    case 1119: //==战队格子买卖 //==七天结算//==本服前十战队         //==每周福利
                    case 1120: //==服务器拼图活动 //==世界等级活动
                    case 1195: //==天神临世== //==战力比拼
                    case 1196: //==剑阵破劫== //==法宝强化
                        // All these uids share the welfare panel, which receives the uid to pick
                        // its tab.
                        UIManager.GetInstance().Open("fulipanel", uid, 1000);
                        break;
                    case 1074: //==神力属性
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("I_R_attribute"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1299: //==神力属性简介界面
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("I_R_attribute"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1034: //各种商店
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //pk界面
                    case 1036: ///注意：pk界面现在增加num参数表示默认打开阵营打 nation
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("G_S_P_1"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1314://邀请码==
                        UIManager.GetInstance().Open("meirenpaneldata", uid, 1000);
                        break;

                    //钤玉升级
                    case 1330:
                        UIManager.GetInstance().Open("upgradelotterypanel", null);
                        break;
                    //神将与你 主界面
                    case 1331:
                    case 133101:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("G_S_P_1"), GetAfWindowPanelId(uid), null));
                        break;
                    //七星奇遇
                    case 133102:
                        UIManager.GetInstance().Open("sevenhappypanel", null);
                        break;
                    //天赐归元
                    case 1333:
                    case 133301:
                    case 133302:
                    case 133303:
                        UIManager.GetInstance().Open("comebackpanel", null);
                        break;
                    case 2222:
                    case 222201:
                    case 222202:
                    case 222203:
                        UIManager.GetInstance().Open("custombuiltwelfarepanel", uid);
                        break;
                    // 轻武器
                    case 1334:
                        UIManager.GetInstance().Open("lightweaponpanel", 133401);
                        break;
                    case 133401:
                    case 133402:
                    case 133403:
                        UIManager.GetInstance().Open("lightweaponpanel", uid);
                        break;
                    //武将上阵==仙侣出战
                    case 1038:
                    case 1235://==战冠 //==战甲
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    case 123501:
                    case 123502:
                    case 123503:
                    case 123504:
                    case 123505:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11154"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1037://==天罗地网
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    case 1234://==坐骑
                        LoggerHelper.Debug("打开页面==翅膀=" + GetAfWindowPanelName(uid));
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //新的坐骑
                    case 123401:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip(""), GetAfWindowPanelId(uid), param));
                        break;

                    case 123402:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip(""), GetAfWindowPanelId(uid), param));
                        break;

                    case 123403:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip(""), GetAfWindowPanelId(uid), param));
                        break;
                    //空
                    case 1244:
                    case 1245:
                    case 1246:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11155"), GetAfWindowPanelId(uid), param));
                        break;
                    //空
                    case 1039://==仙羽系统 //==仙羽总界面
                    case 1146://==法宝升级 //==法宝系统
                    case 1270:
                    case 1271:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11156"), GetAfWindowPanelId(uid), param));
                        break;
                    ///==极品神器养成养成
                    case 103901:
                    case 114601:
                    case 125801:
                    case 127001:
                    case 127101:
                        // Integer division drops the last two digits: 103901 becomes 1039 and
                        // 127101 becomes 1271.
                        int type = uid / 100; //本来UI的panelid是类型加id。凑巧的是极品神器的类型ID就是panelid的前三位
						UIManager.GetInstance().Open("soulinfopanel", type);
                        break;
                    //密函任务
                    case 9527022:
                        UIManager.GetInstance().Open("letterpanel", null);
                        break;
					//星源碎片
                    case 9527023:
                        UIManager.GetInstance().Open("storylinedebrispanel", null);
                        break;
                    //特惠商城
                    case 1250:
                    case 1251:
                    case 1252:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11157"), GetAfWindowPanelId(uid), param));
                        break;
                    //气泡
                    case 1041:
                    case 1071:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("C_bag"), GetAfWindowPanelId(uid), null));
                        break;
                    //==神装界面
                    case 1301:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("C_god_equip"), GetAfWindowPanelId(uid), null));
                        break;
                    case 2213://=显象系统
                    case 221301:
                    case 221302:
                    case 221303:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11224"), GetAfWindowPanelId(uid), param));
                        break;

                    //道具
                    case 1042:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("C_bag"), GetAfWindowPanelId(uid), "2"));
                        break;

                    //商店 ====1026
                    case 1044:
                        {
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();

                            var currentShopMsg = SuiShenShopType.YinZi;
                            if (param != null)
                            {
                                // A non-null param must be a boxed SuiShenShopType or a compatible
                                // value, or the cast throws. Without param the YinZi tab is used.
                                currentShopMsg = (SuiShenShopType)param;
                            }
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", currentShopMsg);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;

                    //粽冈商城
                    case 221601:
                        {
                            // The shop sub-ids below map to fixed tabs of the same shop panel.
                            // Unlike 1044, they ignore param.
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", SuiShenShopType.YinZi);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;
                    //RMB商城 
                    case 221602:
                        {
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", SuiShenShopType.RongYu);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;
                    //黑市商城 打开指定商店并显示指定商品
                    case 221603:
                        {
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", SuiShenShopType.Fashion);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;
                    //消耗商城
                    case 221604:
                        {
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", SuiShenShopType.MiShu);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;
                    //特权商店
                    case 221605:
                        {
                            Dictionary<string, object> fmMsg = new Dictionary<string, object>();
                            fmMsg.Add("ShopType", ShopType.pShop);
                            fmMsg.Add("tagType", SuiShenShopType.WeiWang);
                            UIManager.GetInstance().Open("shopnewpanel", fmMsg, 1000);
                        }
                        break;
                    //藏剑阁
                    case 1045:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("C_bag"), GetAfWindowPanelId(uid), "1"));
                        break;
                    //摇钱树
                    case 1046:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("D_C_L_10727"), GetAfWindowPanelId(uid), param));
                        break;

                    //藏宝楼
                    case 1047:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("M_S_P_1"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1048:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;

                    //祈天锤--阵图升级 //升级装备
                    case 1054:
                    case 104800:
                    case 104801:
                    case 104802:
                    case 104803:
                    case 104804:
                        // Six uids share the upgrade page 104800. UIPanelID is added only for the
                        // five sub-ids, so 104800 itself opens on the page default. A non-null
                        // param must be a boxed int. For example, 104802 with param 3 sends
                        // {UIPanelID:104802, position:3}.
                        Dictionary<string, int> equipUpMsg = new Dictionary<string, int>();
                        if (uid != 104800)
                        {
                            equipUpMsg.Add("UIPanelID", uid);
                        }
                        if (param != null)
                        {
                            equipUpMsg.Add("position", (int)param);
                        }
                        // The tab id is hard-coded as "104800" instead of going through
                        // GetAfWindowPanelId.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(104800), Global.GetTip("P&E_L_U_P&5"), "104800", equipUpMsg));
                        break;
                    case 104810:
                    case 104811:
                        {
                            // Both 104810 and 104811 select tab 104811. Unlike the 104800 group, a
                            // param that is not exactly Int32 is ignored rather than cast.
                            Dictionary<string, int> savedMsg = new Dictionary<string, int>();
                            savedMsg.Add("UIPanelID", 104811);
                            if (param != null && param.GetType() == typeof(Int32))
                            {
                                savedMsg.Add("position", (int)param);
                            }
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(104810), Global.GetTip("Common_Cape"), "104810", savedMsg));
                        }
                        break;

                    case 104812:
                        {
                            Dictionary<string, int> savedMsg = new Dictionary<string, int>();
                            savedMsg.Add("UIPanelID", 104812);
                            if (param != null && param.GetType() == typeof(Int32))
                            {
                                savedMsg.Add("position", (int)param);
                            }
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(104810), Global.GetTip("Common_Cape"), "104810", savedMsg));
                        }
                        break;
                    //==强化
                    case 1075:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("A_intensify"), GetAfWindowPanelId(uid), uid));
                        break;

                    //==武将炼化
                    case 1049:
                        // 1049 uses 1075's page, and GetAfWindowPanelId(1049) also returns "1075".
                        // The passed uid 1049 tells the page which part to show.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1075), Global.GetTip("S_O_U_11158"), GetAfWindowPanelId(uid), uid));
                        break;

                    //==血脉升级 --碎片合成 //==升阶
                    case 1050:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("E_TCQL_10663"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1051:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("E_update_lv"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1052:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("E_up_red"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1053:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11159"), GetAfWindowPanelId(uid), null));
                        break;

                    //==技能升级ej
                    case 1286:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //==战冠技能升级ej
                    case 1287:
                    case 1288:
                        // 1287 and 1288 both land on page 1054, whose tab id is "1054", and pass
                        // their own uid to choose the part.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1054), Global.GetTip("I_G_L_10637"), GetAfWindowPanelId(uid), uid));
                        break;

                    case 1202://==晶石精炼
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("R_refining"), GetAfWindowPanelId(uid), null));
                        break;

                    //==附魂界面
                    case 1289:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1075), Global.GetTip("E_Attached_soul"), GetAfWindowPanelId(uid), uid));
                        break;

                    //==伙伴界面
                    case 1055:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("F_friend_tip1"), GetAfWindowPanelId(uid), null));
                        break;
                    //完善理想型
                    case 1296:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("F_friend_tip1"), GetAfWindowPanelId(uid), null));
                        break;

                    //==伙伴界面
                    case 1056:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11162"), GetAfWindowPanelId(uid), null));
                        break;

                    //==伙伴界面
                    case 1057:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11163"), GetAfWindowPanelId(uid), null));
                        break;
                    //赵虎升级
                    case 1282:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11164"), GetAfWindowPanelId(uid), param));
                        break;
                    //==觉醒
                    case 1137:
                        UIManager.GetInstance().Open("awakepanel", null, 1000);
                        break;

                    //==修炼界面
                    case 1130:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11165"), GetAfWindowPanelId(uid), null));
                        break;

                    //==星魂界面
                    case 1300:
                        UIManager.GetInstance().Open("storylinepanel", param);
                        break;

                    //==战令系统
                    case 1187:
                        // 1187 passes -1 as the extra, while 1169, 1004 and 1171 each pass their
                        // own uid.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"), GetAfWindowPanelId(uid), -1));
                        break;
                    //==战令系统
                    case 1169:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"), GetAfWindowPanelId(uid), 1169));
                        break;
                    //==战令系统
                    case 1004:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"), GetAfWindowPanelId(uid), 1004));
                        break;
                    //==战令系统
                    case 1171:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11144"), GetAfWindowPanelId(uid), 1171));
                        break;

                    //==培养系统
                    case 1184:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("O_P_3"), GetAfWindowPanelId(uid), -1));
                        break;

                    //==培养系统
                    case 1172:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("O_P_3"), GetAfWindowPanelId(uid), 1172));
                        break;

                    //==培养系统
                    case 1015:
                    case 1106:
                        // 1015 and 1106 both pass 1015, so they land on the same view.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("O_P_3"), GetAfWindowPanelId(uid), 1015));
                        break;
                    //==培养系统
                    case 1003:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("O_P_3"), GetAfWindowPanelId(uid), 1003));
                        break;

                    //==击杀界面
                    case 1185:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11166"), GetAfWindowPanelId(uid), null));
                        break;

                    //==排行榜--通天塔 //==排行榜-历练值
                    case 1059:
                    case 1080:
                        // Both rank uids open the ranking panel as UID 1080. Without param the
                        // sub-id is 0.
                        Dictionary<string, int> chartInfoMsg = new Dictionary<string, int>();
                        chartInfoMsg.Add("UID", 1080);
                        if (param == null)
                        {
                            chartInfoMsg.Add("subID", 0);
                        }
                        else
                        {
                            // param is parsed from its text, so both "12" and 12 work. When the
                            // chart row has a non-zero _country, the id is turned into the
                            // nation-specific one with the player's nation.
                            int curMsgId = int.Parse(param.ToString());
                            if (JsonDB.Get_chart_infoDB(curMsgId)._country != 0)
                            {
                                curMsgId = UI.Ranking3DUtil.GetNameNum(curMsgId, Global.mInterClient.mMainCharacter.mNation);
                            }
                            chartInfoMsg.Add("subID", curMsgId);
                        }
                        UIManager.GetInstance().Open("rankingpanel", chartInfoMsg, 1000);
                        break;

                    //==排行榜-巅峰战力
                    case 1081:
                        Dictionary<string, int> chartInfoPanelMsg = new Dictionary<string, int>();
                        chartInfoPanelMsg.Add("UID", 1081);
                        if (param == null)
                        {
                            chartInfoPanelMsg.Add("subID", 0);
                        }
                        else
                        {
                            // Unlike the 1059/1080 case, this is a direct unbox, so a string param
                            // throws here. The same holds for 1082 and 1083 below.
                            int subMsgId = (int)param;
                            if (JsonDB.Get_chart_infoDB(subMsgId)._country != 0)
                            {
                                subMsgId = UI.Ranking3DUtil.GetNameNum(subMsgId, Global.mInterClient.mMainCharacter.mNation);
                            }
                            chartInfoPanelMsg.Add("subID", subMsgId);
                        }
                        UIManager.GetInstance().Open("rankingpanel", chartInfoPanelMsg, 1000);
                        break;

                    //==排行榜-幻境排名
                    case 1082:
                        Dictionary<string, int> chartInfoIllusionMsg = new Dictionary<string, int>();
                        chartInfoIllusionMsg.Add("UID", 1082);
                        if (param == null)
                        {
                            chartInfoIllusionMsg.Add("subID", 0);
                        }
                        else
                        {
                            int illusionMsgID = (int)param;
                            if (JsonDB.Get_chart_infoDB(illusionMsgID)._country != 0)
                            {
                                illusionMsgID = UI.Ranking3DUtil.GetNameNum(illusionMsgID, Global.mInterClient.mMainCharacter.mNation);
                            }
                            chartInfoIllusionMsg.Add("subID", illusionMsgID);
                        }
                        UIManager.GetInstance().Open("rankingpanel", chartInfoIllusionMsg, 1000);
                        break;

                    //==排行榜-仙界排行
                    case 1083:
                        Dictionary<string, int> legendMsg = new Dictionary<string, int>();
                        legendMsg.Add("UID", 1083);
                        if (param == null)
                        {
                            legendMsg.Add("subID", 0);
                        }
                        else
                        {
                            int curlegendId = (int)param;
                            if (JsonDB.Get_chart_infoDB(curlegendId)._country != 0)
                            {
                                curlegendId = UI.Ranking3DUtil.GetNameNum(curlegendId, Global.mInterClient.mMainCharacter.mNation);
                            }
                            legendMsg.Add("subID", curlegendId);
                        }
                        UIManager.GetInstance().Open("rankingpanel", legendMsg, 1000);
                        break;

                    //==采花
                    case 105901:
                        UIManager.GetInstance().Open("flowerpanel", uid, 1000);
                        break;

                    //==护花
                    case 105902:
                        UIManager.GetInstance().Open("guardianpanel", uid, 1000);
                        break;

                    //==成就界面
                    case 1060:
                    case 1086:
                    case 1312:
                        // param is passed through in both branches, so a null param and a given
                        // one reach the target panel the same way.
                        if (param == null)
                        {
                            UIManager.GetInstance().Open("targetpanel", null, 1000);
                        }
                        else
                        {
                            UIManager.GetInstance().Open("targetpanel", param, 1000);
                        }
                        break;

                    //==称号界面
                    case 1061:
                        UIManager.GetInstance().Open("titlepanel", null, 1000);
                        break;

                    //==喵人任务
                    case 1320:
                        UIManager.GetInstance().Open("miaorenwupanel", null, 1000);
                        break;

                    //==无差别--法宝修炼 //==天赋
                    case 1072:
                            OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);

                        break;
                    
                    //==武将分解
                    case 1093:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11167"), GetAfWindowPanelId(uid), uid));
                        break;

                    //==任务--师徒任务
                    case 1284:
                        // 1284 is the fallback page that the guild-only cases open for players
                        // outside a guild.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;

                    //==帮派--帮派主界面
                    case 1058:
                        if (GuildUtil.IsInGuild())
                        {
                            UIManager.GetInstance().Open("unionhallpanel", null);

                        }
                        else
                        {
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        }
                        break;

                    //==帮派--帮派雕像
                    case 1076:
                        if (GuildUtil.IsInGuild())
                        {
                            // Only this case hands closeCallack to the window. Every other route
                            // drops the callback.
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11168"), GetAfWindowPanelId(uid), null, closeCallack, null));
                        }
                        else
                        {
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        }
                        break;

                    //==帮派--帮派制造
                    case 1077:
                        if (GuildUtil.IsInGuild())
                        {
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11169"), GetAfWindowPanelId(uid), null));
                        }
                        else
                        {
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        }
                        break;


                    //==内政
                    case 105801:
                        UIManager.GetInstance().Open("internalaffairspanel", param);
                        break;

                    //==帮派--帮派福利
                    case 1078:
                        if (GuildUtil.IsInGuild())
                        {
                            UIManager.GetInstance().Open("bangpaiwelfarepanel", null, 1000);
                        }
                        else
                        {
                            // Unlike most guild cases, the welfare and activity panels show an
                            // alert instead of opening the 1284 page.
                            Global.Alert(Global.GetTip("NoAddGuild_Tip"));
                        }
                        break;
                    //==帮派--帮派活动
                    case 1079:
                        if (GuildUtil.IsInGuild())
                        {
                            UIManager.GetInstance().Open("bangpaiactivitypanel", null, 1000);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("NoAddGuild_Tip"));
                        }
                        break;
                    case 1006:
                        if (GuildUtil.IsInGuild())
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11150"), GetAfWindowPanelId(uid), 1));
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    case 1007:
                        if (GuildUtil.IsInGuild())
                            EnterActivity(uid);
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    //帮派祈福界面改版
                    case 1132:
                        if (GuildUtil.IsInGuild())
                            UIManager.GetInstance().Open("unionpray", null);
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    case 1133:
                        if (GuildUtil.IsInGuild())
                            UIManager.GetInstance().Open("donatepupup", 2);
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    //帮派战--帮派战界面
                    case 1201:
                        if (GuildUtil.IsInGuild())
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11171"), GetAfWindowPanelId(uid), null));
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1284), Global.GetTip("U_L_L_11103"), GetAfWindowPanelId(1284), null));
                        break;
                    //==装备--锻造
                    case 1087:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;

                    //==装备-- 洗炼
                    case 1088:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11172"), GetAfWindowPanelId(uid), param));
                        break;

                    //==装备-合成
                    case 1089:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11173"), GetAfWindowPanelId(uid), param));
                        break;

                    //==装备-回收
                    case 1090:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11174"), GetAfWindowPanelId(uid), param));
                        break;

                    //商店--坐骑   --仙羽兑换 //法宝兑换 //翅膀兑换（未配置开启条件）--仙羽商店
                    case 1091:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11175"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1092:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11176"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1094:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("F_Z_S_P_5"), GetAfWindowPanelId(uid), null));
                        break;

                    //坐骑属性界面    --法宝属性   --仙羽属性 //--翅膀属性（未配置开启条件）  
                    case 1095:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11178"), GetAfWindowPanelId(uid), uid));
                        break;

                    //商店-新商店----神将商店(绑定魂币，消费魂币) //战甲商店(绑定神力，消费神力) ==战冠商店(绑定战冠，消费战冠) //--战甲商店
                    case 1026:
                    case 1227:
                        UIManager.GetInstance().Open("shopnewpanel", param, 1000);
                        break;
                    //--神将购买界面
                    case 1101:
                        // The buy pages open the shop panel with a fixed tab number, ignoring
                        // param.
                        UIManager.GetInstance().Open("shopnewpanel", 5, 1000);
                        break;
                    //--战甲购买界面
                    case 1102:
                        UIManager.GetInstance().Open("shopnewpanel", 6, 1000);
                        break;
                    //--战冠购买界面
                    case 1145:
                        UIManager.GetInstance().Open("shopnewpanel", 7, 1000);
                        break;
                    //boss特权目标页面
                    case 123605:
                        UIManager.GetInstance().Open("bossprivilegetargetpanel", param, model_z);
                        break;

                    //--分卡等页面直接跳商店
                    case 102602:
                        // With param, the shop gets a dictionary holding the caller's data and the
                        // uid that asked. Without it, each uid opens a fixed default tab. The same
                        // pattern repeats for the next six uids.
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 1, 1000);
                        break;

                    case 102603:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 2, 1000);
                        break;

                    case 102604:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 3, 1000);
                        break;

                    case 102605:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 21, 1000);
                        break;

                    case 102606:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 20, 1000);
                        break;

                    case 222411:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 23, 1000);
                        break;

                    case 222412:
                        if (param != null)
                        {
                            Dictionary<string, object> gobackParam = new Dictionary<string, object>();
                            gobackParam.Add("Data", param);
                            gobackParam.Add("uid", uid);
                            UIManager.GetInstance().Open("shopnewpanel", gobackParam, 1000);
                        }
                        else
                            UIManager.GetInstance().Open("shopnewpanel", 24, 1000);
                        break;

                    //==VIP 1108==特惠VIP 1128==元宝VIP 1332==限时VIP "自动"
                    case 1108:
                        // A missing param is replaced by 1108 itself. The other VIP uids always
                        // pass their own uid and ignore param.
                        if (param == null)
                            param = uid;
                        UIManager.GetInstance().Open("vippanelbase", param, 1000);
                        break;
                    case 122901:
                        UIManager.GetInstance().Open("vippanelbase", uid, 1000);
                        break;
                    case 1128:
                        UIManager.GetInstance().Open("vippanelbase", uid, 1000);
                        break;
                    case 1332:
                        UIManager.GetInstance().Open("vippanelbase", uid, 1000);
                        break;

                    //==开服冲榜1118==迷失之地 //==充值大转盘
                    case 1118:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11179"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1220:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11180"), GetAfWindowPanelId(uid), param));
                        break;

                    //==虚境降妖 1222==宿命之战
                    case 1222:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11182"), GetAfWindowPanelId(uid), param));
                        break;

                    //下载界面的打开 ==跑商1126
                    case 1126:
                        Debug.LogWarning("没有分包下载界面!");
                        break;

                    //==奇天乐 1134==幸运转盘
                    case 1134:
                        UIManager.GetInstance().Open("qitianle", null);
                        break;
                    //==强化推荐 1138==升阶推荐
                    case 1138:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //==重炼1139==转生1140==TIpAlert1141==是否刷新 ==成就榜
                    case 1139:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("D_C_L_10728"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1140:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11183"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1141:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11184"), GetAfWindowPanelId(uid), null));
                        break;
                    //副本结算
                    case 992:
                        MsgDispatch.SendMsg(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, null);
                        // param must be a Dictionary<string, object> holding nCopyTypeID and
                        // IsWedding. A wrong type or a missing key throws, and nothing catches it
                        // here. The wedding result opens only when the copy type parses to 0 and
                        // IsWedding parses to true.
                        Dictionary<string, object> settleMsg = (Dictionary<string, object>)param;
                        if (int.Parse(settleMsg["nCopyTypeID"].ToString()) == 0 && bool.Parse(settleMsg["IsWedding"].ToString()))
                        {
                            // Both result panels open on the Foreground layer, after any open
                            // confirm windows were closed by the message above.
                            UIManager.GetInstance().Open("weddingpartyendpanel", param, 0, null, null, false, UIManager.UILayerType.Foreground);
                        }
                        else
                        {
                            LoggerHelper.Debug("副本==结算页面");
                            UIManager.GetInstance().Open("activitywinorfailpanel", param, 0, null, null, false, UIManager.UILayerType.Foreground);
                        }
                        break;
                    case 993:
                        UIManager.GetInstance().Open("shizhuangvip", param, 1000);
                        break;
                    case 996:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11185"), GetAfWindowPanelId(uid), null));
                        break;
                    case 997:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("N_T_S_I_1"), GetAfWindowPanelId(uid), null));
                        break;
                    //组队
                    case 998:
                        // 998 is forced open in CheckUIDOpen, so the team call runs whenever the
                        // earlier gates pass.
                        InterGroupMember.OpenTeam(param);
                        break;
                    case 999:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11187"), GetAfWindowPanelId(uid), null));
                        break;
                    case 2211:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("B_S_P_3"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1150:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11188"), GetAfWindowPanelId(uid), null));
                        break;
                    //活动界面
                    //==1143无差别战力提升==1186系统提升提示
                    //==1149战力比拼==1155坐骑冲榜==1148 坐骑返利==1163 翅膀冲榜==1180 战令冲榜==1181 仙羽冲榜
                    case 1143:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;

                    case 1152://==仙羽冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11189"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1153://==法宝冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11190"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1154://==无差别战力提升
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11191"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1155://==坐骑冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11192"), GetAfWindowPanelId(uid), null));
                        break;

                    case 1148://==坐骑返利
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11193"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1163://==翅膀冲榜                         
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11194"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1180://==战令冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11195"), GetAfWindowPanelId(uid), null));
                        break;
                    case 1181://精炼冲榜
                        UIManager.GetInstance().Open("spiritequiprefinepanel", null, 0);
                        break;

                    case 1176://==转生冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("P_P_S_3"), GetAfWindowPanelId(uid), null));
                        break;

                    case 1177://==仙灵冲榜
                    case 1303://==神技冲榜
                    case 2001://==武将闯关==buddycross 
                        UIManager.GetInstance().Open("godskillpanel", param, 1000);
                        break;
                    case 1178://== 战甲冲榜
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11197"), GetAfWindowPanelId(uid), null));
                        break;


                    case 1186://==System Open
                    case 1328://==UnLock_tip1 
                        // The unlock notice opens on the ForegroundPanel layer, unlike most panels
                        // here, which use the default layer.
                        UIManager.GetInstance().Open("unlockpanel", param, 1000, null, null, false, UIManager.UILayerType.ForegroundPanel);
                        break;

                    //--婚恋模块==跳转到结婚 ==跳转到相思 ==跳转到查询 //==康比
                    case 1167:
                        LoggerHelper.Debug("打开页面==结婚=1=" + GetAfWindowPanelName(uid) + "==uid==" + uid + "===skipzhiyin==" + skipzhiyin);
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    case 1207:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("D_C_L_10729"), GetAfWindowPanelId(uid), param));
                        break;
                    //==御贺
                    case 1208:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11198"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1209://==挚爱
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11199"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1210://==同心
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11200"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1204://==暗恋
                        UIManager.GetInstance().Open("flowersystempanelnew", param, 1000);
                        break;
                    case 1205://==相思
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11201"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1206://==查询                             
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11202"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1197://==合击
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11203"), GetAfWindowPanelId(uid), param));
                        break;

                    //==仙羽界面
                    case 1175:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11204"), GetAfWindowPanelId(uid), param));
                        break;

                    //20170301最新==世界BOSS==幻境==战令==培养==击杀==排行榜
                    //锻造==洗练==合成==回收==商店神将==商店战甲==商店战冠==VIP 
                    //==武将==战甲：上阵==上阵==分解==升星
                    case 1035://==世界BOSS
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    case 103501:
                    case 103502:
                    case 103503:
                    case 103504:
                    case 103505:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11206"), GetAfWindowPanelId(uid), param));
                        break;

                    //==寻仙探矿
                    case 1225:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("F_S_E_P_21"), GetAfWindowPanelId(uid), param));
                        break;

                    //==婚宴公告1228
                    case 1228:
                    case 122801:
                        UIManager.GetInstance().Open("marrynoticepanel", param);
                        break;

                    //==跨服神将1230
                    case 1230:
                        UIManager.GetInstance().Open("interservicenotice", param);
                        break;

                    //== 投资基金(10016)
                    case 10016:
                        UIManager.GetInstance().Open("investmentpanel", param);
                        break;

                    //==神力强化弹出界面1232
                    case 1232:
                        UIManager.GetInstance().Open("godskillnoticepanel", param, 1000);
                        break;

                    //==查看玩家1233 由于原panel没有封包，所以改为暂时借用翅膀的UI框架
                    case 1233:
                        LoggerHelper.Debug("查看玩家===" + GetAfWindowPanelName(uid) + "===" + GetAfWindowPanelId(uid) + "===" + uid);
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid),
                                                                   Global.GetTip("S_O_U_11207"),
                                                                   GetAfWindowPanelId(uid),
                                                                   param));
                        break;

                    //==查看玩家1233 由于原panel没有封包，所以改为暂时借用翅膀的UI框架
                    case 123301:
                        LoggerHelper.Debug("查看玩家===" + GetAfWindowPanelName(uid) + "===" + GetAfWindowPanelId(uid) + "===" + uid);
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid),
                                                                   Global.GetTip("S_O_U_11207"),
                                                                   GetAfWindowPanelId(uid),
                                                                   param));
                        break;

                    case 10015:
                        UIManager.GetInstance().Open("xsqgpanel", uid.ToString());
                        break;
                    case 10019:
                        UIManager.GetInstance().Open("fashionsnatchpanel", param);
                        break;

                    case 1239:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11208"), GetAfWindowPanelId(uid), param));
                        break;
                    case 1240:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11209"), GetAfWindowPanelId(uid), null));
                        break;
                    // 灵兽系统
                    case 1319:
                    case 131901:
                    case 131902:
                    case 131903:
                        // These pet uids forward model_z to the panel, as the boss-privilege and
                        // cross-server boss pages do.
                        UIManager.GetInstance().Open("petsystempanel", uid, model_z);
                        break;
                    //武魂系统
                    case 1313:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //武魂系统==武魂商城
                    case 131301:
                    case 131302:
                    case 131303:
                    case 131304:
                    case 131305:
                    case 222001:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Buy_tip"), GetAfWindowPanelId(uid), param));
                        break;
                    //太虚幻境：相位系统
                    case 2218:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //太虚幻境：相位商城
                    case 2219:
                    case 221606:
                    case 221801:
                    case 221802:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Buy_tip"), GetAfWindowPanelId(uid), param));
                        break;
                    //太虚幻境: 隐藏武器
                    case 2226:
                    case 222601:
                    case 222602:
                    case 222603:
                    case 222604:
                        UIManager.GetInstance().Open("hiddenweaponpanel", uid);
                        break;

                    //太虚幻境：雷域寻宝
                    case 2225:
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;
                    //太虚幻境：雷域寻宝==商店
                    case 222501:
                    case 222502:
                    case 222503:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Buy_tip"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1160://==圣域把兄弟
                        OpenSystem(GetAfWindowPanelName(uid), uid, param, skipzhiyin);
                        break;

                    //==主将征途--出现功能商城的情况
                    case 1274:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Buy_tip"), GetAfWindowPanelId(uid), param));
                        break;
                    //=="拍卖行上机界面"
                    case 1275:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Good_putaway_tip"), GetAfWindowPanelId(uid), param));
                        break;

                    //==拍卖行翻页界面
                    case 1276:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11210"), GetAfWindowPanelId(uid), param));
                        break;

                    //==拍卖行关注页面
                    case 1277:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Attention_tip"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1285://== 撤回
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("Retrieve_tip"), GetAfWindowPanelId(uid), param));
                        break;

                    //==队伍队长 //==队员队伍界面
                    case 1182:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11211"), GetAfWindowPanelId(uid), param));
                        break;

                    case 1183:
                        if (InterGroupMember.hasTeam() || CheckOpenTeam(uid))
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("C_troop"), GetAfWindowPanelId(uid), param));
                        else
                            UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1182), Global.GetTip("S_O_U_11211"), GetAfWindowPanelId(1182), param));
                        break;
                    //==排行榜-竞技达人==排行榜-军衔等级
                    case 1278:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11212"), GetAfWindowPanelId(uid), null));
                        break;

                    case 1279:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11213"), GetAfWindowPanelId(uid), null));
                        break;

                    //==排行榜-竞技达人==排行榜-军衔等级
                    case 1280:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11214"), GetAfWindowPanelId(uid), param));
                        break;
                    //--小L积分榜（福星高照）
                    case 1281:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11215"), GetAfWindowPanelId(uid), null));
                        break;

                    //==敲蛋界面
                    case 1283:
                        // The chat panel gets a dictionary whose "way" entry is the text "2".
                        Dictionary<object, object> msgDic = new Dictionary<object, object>();
                        msgDic.Add("way", "2");
                        UIManager.GetInstance().Open("chatpanel", msgDic);
                        break;
                    //==伙伴变强
                    case 1295:
                    case 129501:
                        // 1295 and 129501 both open as 129501.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(129501), Global.GetTip("G_S_B_I_G_1"), GetAfWindowPanelId(129501), 129501));
                        break;

                    //==商店-坐骑   --仙羽兑换 //法宝兑换 //翅膀兑换（未配置开启条件）
                    case 129502:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(129502), Global.GetTip("G_S_B_I_G_1"), GetAfWindowPanelId(129502), 129502));
                        break;

                    //==合成==冲榜界面 仙宝坐骑
                    case 1262:
                    case 1263:
                    case 1264:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11216"), GetAfWindowPanelId(uid), param));
                        break;

                    //==仙羽冲榜==精炼冲榜==法宝冲榜==仙羽精炼
                    case 1259:
                    case 1260:
                    case 1261:
                    case 1306:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11217"), GetAfWindowPanelId(uid), param));
                        break;

                    //==坐骑冲榜==翅膀冲榜==伙伴冲榜 //仙羽冲榜
                    case 1258:
                    case 1265:
                    case 1266:
                    case 1267:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11218"), GetAfWindowPanelId(uid), param));
                        break;
                    //答题
                    case 1142:
                        UIManager.GetInstance().Open("answerpanelnew", param, 0);
                        break;
                     ///挂机任务
                    case 2100:
                    case 2101:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid),
                                                                   Global.GetTip("Discovery_Discovery"),
                                                                   GetAfWindowPanelId(uid),
                                                                   param,
                                                                   model_z));
                        break;
                    //支援界面
                    case 2102:
                        // The tab id is uid.ToString() directly. GetAfWindowPanelId(2102) would
                        // give the same text, because 2102 is not remapped there. model_z is
                        // forwarded as the fifth argument.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid),
                                                                   Global.GetTip("Discovery_Support"),
                                                                   uid.ToString(),
                                                                   param,
                                                                   model_z));
                        break;
                     ///战令精英购买界面
                    case 2200:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid),
                                                                   Global.GetTip("PetPass_13"),
                                                                   uid.ToString(),
                                                                   param,
                                                                   model_z));
                        break;
                    //boss特权说明页面
                    case 2210:
                        // The explanation page reuses page 1203 with tab "1203", and passes 2210
                        // so the page can tell it apart.
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(1203),
                                                                  Global.GetTip("S_O_U_11146"),
                                                                  "1203",
                                                                  uid,
                                                                  model_z));
                        break;
                    //天将神器界面
                    case 102901:
                    case 102902:
                    case 102904:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11222"), GetAfWindowPanelId(uid), uid));
                        break;
                    //巅峰之星界面
                    case 102903:
                        UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("S_O_U_11223"), GetAfWindowPanelId(uid), param));
                        break;
                    //神能商店
                    case 2215:
                        UIManager.GetInstance().Open("godpowershoppanel", param, model_z);
                        break;
                    //宫名
                    case 116800:
                        // 116800 and 1168 open the same panel with 1, while 116801 opens it with
                        // 2.
                        UIManager.GetInstance().Open("gongmingpanel", 1, 1000);
                        break;
                    //符石
                    case 1168:
                        UIManager.GetInstance().Open("gongmingpanel", 1, 1000);
                        break;
                    //符石分解
                    case 116801:
                        UIManager.GetInstance().Open("gongmingpanel", 2, 1000);
                        break;
                    //答题活动 
                    //--1315 春节竞猜
                    case 1315:
					case 131501:
                        // 1315 and 131501 both open the quiz panel on 131501.
                        UIManager.GetInstance().Open("xiakebgpanel", 131501);
                        break;
					case 131502:
						UIManager.GetInstance().Open("xiakebgpanel", 131502);
                        break;
					case 2217:
					case 221701:
						// 2217 and 221701 both use 221701's page and tab.
						UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(221701), Global.GetTip("X_K_Z_M_131502"), GetAfWindowPanelId(221701), param));
                        break;
					case 221702:
						UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip("X_K_Z_M_131502"), GetAfWindowPanelId(uid), param));
                        break;
					//placehanguppanel 107209新游戏一挂机排行   107210新游戏一挂机奖励 
					case 107209:
						UIManager.GetInstance().Open("placehanguppanel", null, 1000);
						break;
					case 107210:
						UIManager.GetInstance().Open("hgyxrewardpanel", null, 1000);
						break;
					case 107206:
						UIManager.GetInstance().Open("gwdxtippanel", null, 1000);
						break;
					//bangpaiskillpanel 105802==帮派技能栏
					case 105802:
						if (GuildUtil.IsInGuild())
							UIManager.GetInstance().Open("bangpaiskillpanel", null, 1000);
						else
							Global.Alert(Global.GetTip("NoAddGuild_Tip"));
						break;

					case 107207:
						UIManager.GetInstance().Open("selectcrusadeitempanel", param, 1000);

						break;

					case 107803:
						if (GuildUtil.IsInGuild())
							UIManager.GetInstance().Open("bangpaishoppanel", null, 1000);
						else
							Global.Alert(Global.GetTip("NoAddGuild_Tip"));
						break;

					case 107801:
						// The panel name comes from a constant on DuiJiuDangGeViewData instead of
						// a literal.
						UIManager.GetInstance().Open(DuiJiuDangGeViewData.BangPaiWage, null, 1000);
						break;

					case 107802:
						UIManager.GetInstance().Open("territoryrewardpanel", null, 1000);
						break;

					case 1194:
						UIManager.GetInstance().Open("winlookingforpanel", null, 1000);
						break;
					case 132501:
						UIManager.GetInstance().Open("sendredpacketselectpanel", param, 1000);
						break;
					case 1318:
						UIManager.GetInstance().Open("baoqipanel", null, model_z);
						break;
					case 131801:
						// Each sub-id is passed on to select its view. 1318 itself passes null.
						UIManager.GetInstance().Open("baoqipanel", 131801, model_z);
						break;
					case 131802:
						UIManager.GetInstance().Open("baoqipanel", 131802, model_z);
						break;
					case 131803:
						UIManager.GetInstance().Open("baoqipanel", 131803, model_z);
						break;
					case 131804:
						UIManager.GetInstance().Open("baoqipanel", 131804, model_z);
						break;
					case 131805:
						UIManager.GetInstance().Open("baoqipanel", 131805, model_z);
						break;
					case 1324:
						UIManager.GetInstance().Open("afmenu", new FullShieldWindowMsg(GetAfWindowPanelName(uid), Global.GetTip(""), GetAfWindowPanelId(uid), param));
						break;
					case 2221:
						UIManager.GetInstance().Open("flyuproadpanel", param);
						break;
					case 2224:
					case 222401:
					case 222402:
						UIManager.GetInstance().Open("treasurehuntpanel", uid);
						break;
					default:
                        //--处理交纳相应特殊uid相应业务逻辑，不跳转面板
                        switch (uid)
                        {
							// The uids in this list open nothing from here. They only leave the
							// switch, after which SetUIEffectNode still runs for them.
							case 1022:
							case 1033:
							case 1043:
							case 1100:

							case 1129:

							case 1144:
							case 1151:

							case 1157:
							case 1158:
							case 1159:

							case 1200:

							case 1223:
							case 1224:
							case 1226:
                            case 1310:                              //钓鱼的拖绳 
                            case 102601:
                                
                             break;
                            default:
                                //第三方跳转ID
                                if (IsThirdPartSkipAddrPanelID(uid))
                                {
                                    UIManager.GetInstance().Open("thirdpartskipaddrpanel");
                                    break;
                                }
                                else
                                {
                                    // Any other uid is looked up in the dynamic-open and xluasys
                                    // config tables to find its panel name.
                                    OpenXluaPanel(uid, param);
                                    break;
                                }
                        }
                        break;
                }
            }
            // Runs after every routed case, including the no-op ones and the recursive redirects.
            // The inner OpenPanel has already placed its own effect, so this call replaces it with
            // the outer uid's effect.
            SetUIEffectNode(uid);
        }
        else
        {
            //屏蔽激活
            if (uid == 1186 || uid == 1017)//V2.9.5  代金券==帮派改名卡
            {
                // Locked 1186 and 1017 are logged and return without any alert.
                LoggerHelper.Info("屏蔽激活页面==UID==" + uid, null, true);
                return;
            }
            // The error text is built twice, and the alert is shown only when it is non-empty.
            if (!String.IsNullOrEmpty(SystemOpenUtil.GetUIDErrorText(uid)))
                Global.Alert(SystemOpenUtil.GetUIDErrorText(uid));
        }
    }

    /// <summary>
    /// 引导特效,打开某些功能之后的引导特效
    /// </summary>
    /// <param name="uid"></param>
    private static void SetUIEffectNode(int uid)
    {
        // Any previous guide effect is destroyed first, so at most one effect node is tracked on
        // UIMsgReceive.
        if (UIMsgReceive.instance.mUIEffectNode!=null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }
        system_openDB def = JsonDB.Get_system_openDB(uid);
        if (def != null && !String.IsNullOrEmpty(def._effect_t_uiid))
        {
            // _effect_t_uiid is read as at least three '|'-separated parts: a UI id, then x and y
            // parsed with AFToFloat. For example, "btn_bag|10|-20" shows the effect at (10, -20).
            // Fewer than three parts throw an IndexOutOfRangeException.
            string[] pos = def._effect_t_uiid.Split('|');
            UIMsgReceive.instance.mUIEffectNode = Global.ShowUIEffectPanel(pos[0], StringExpand.AFToFloat(pos[1]), StringExpand.AFToFloat(pos[2]));
        }
    }
    /// <summary>
    /// 前往活动,必须是手机配置的活动id在系统有配置
    /// </summary>
    /// <param name="uid"></param>
    public static void EnterActivity(int uid, object param = null)
    {
        //--
        //--1.enter:部分进入超链接则打开NPC页面，部分打开其他页面
        //    --2.需要特别注意这里的前往活动的taskUid需要对应配置文件id
        //    --3.打开指定npc页面，需要传入npcPos
        //    --4.写一个方法，选择并跳入对应功能，如果直接打开对应UI，需要关闭原脚本页面
        //        --]]
        bool opendActivity = CheckActivityOpen(uid);
        // CheckActivityOpen has already run and may have shown a level alert. Ids of 1000 or below
        // always pass it.
        LoggerHelper.Debug("日常任务==按钮点击==进入活动==" + uid + "==" + opendActivity);
        // When the activity is closed, the case switch below is skipped and the error hook runs
        // instead.
        if (opendActivity)
        {
            switch (uid)
            {
                //===公会活动相关
                case (int)ENTERACTIVITY.ENTERACTIVITY_MJ://=密境
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_CALBEVO://=龙印矿坑
                    if (Global.mInterClient.mMap.mLine == 1)
                    {
                        XmlDataParse.mInstance.ParseLinkText(param as string, "");
                        UIManager.GetInstance().Close("afmenu");
                    }
                    else
                    {
                        Global.mInterClient.ReqChangeMapLine(1);
                        UIMsgReceive.instance.StartCoroutine(ChnageMapLineDoneGoToNPC(param as string));
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_MWMK://=魔王门开启
                    if (Global.mInterClient.mMap.mLine == 1)
                    {
                        XmlDataParse.mInstance.ParseLinkText(param as string, "");
                        UIManager.GetInstance().Close("afmenu");
                    }
                    else
                    {
                        Global.mInterClient.ReqChangeMapLine(1);
                        UIMsgReceive.instance.StartCoroutine(ChnageMapLineDoneGoToNPC(param as string));
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_YXPT://=巅峰论坛
                case 1020:
                    PeakednessFight.Msg_C2S_Enter MW_msg = new PeakednessFight.Msg_C2S_Enter();
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_30: //=押镖
                // 1023 shares the escort branch, which sends the "calbevo" Lua message with code
                // 100 and closes afmenu.
                case 1023:
                    Global.mInterClient.LuaMsg("calbevo", 100, "");
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case 6:
                // Both 6 and 1018 send the "mwmk" Lua message and leave afmenu open.
                case 1018:
                    Global.mInterClient.LuaMsg("mwmk", 100, "");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_31://=装备掠夺
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Yabiao);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_DJ://=淬锭
                    GrabFlagWar.Msg_C2S_Enter msgEnter = new GrabFlagWar.Msg_C2S_Enter();
                    // The enter request is sent with an empty message object under the
                    // grab_flag_war handler and code 103.
                    Global.SendLuaMsg<GrabFlagWar.Msg_C2S_Enter>("grab_flag_war", 103, msgEnter);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_32://=财神降世
                    // On any map whose id contains "ghcj", the task click is refused with an alert
                    // and afmenu stays open.
                    if (Global.mInterClient.mMap.mMap_ID != null && Global.mInterClient.mMap.mMap_ID.Contains("ghcj"))
                    {
                        Global.Alert(Global.GetTip("TIP_DAILYPANEL_INSCENE"));
                        break;
                    }
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Ctjq);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_33://=福瑞临门
                    if (Global.mInterClient.mMap.mMap_ID != null && Global.mInterClient.mMap.mMap_ID.Contains("ghcj"))
                    {
                        Global.Alert(Global.GetTip("TIP_DAILYPANEL_INSCENE"));
                        break;
                    }
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Fhly);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_50://=护送冰凤蛋
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Guard);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_WXCD://=我行操盘
                    {
                        // The nation check only warns. The task click and the afmenu close happen
                        // whatever the nation state. The dictionary indexer throws if the player's
                        // nation has no entry.
                        if (Global.NationStateDic[Global.mInterClient.mMainCharacter.mNation] != 1)
                        {
                            Global.Alert(Global.GetTip("WoXinChangDanTips_1"));
                        }
                        AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.NormalCy);
                    }
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_COAL://==上缴宫炭
                case 1198:
                    Global.mInterClient.LuaMsg("sauna", 100, "");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_ROB://==凌云走驿状态下捕快
                    XmlDataParse.mInstance.ParseLinkText(param as string, "");
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_PRAY: //许愿池
                    {
                        LoggerHelper.Debug("日常==点击==国王雕像==" + Global.mInterClient.mMap.mMap_ID + "==" + (param as string));
                        {
                            // Outside any map whose id contains "zc" (or with no map), the kneel
                            // request is sent directly. Inside one, the NPC link in param is
                            // followed instead.
                            if (Global.mInterClient.mMap.mMap_ID == null || !Global.mInterClient.mMap.mMap_ID.Contains("zc"))
                            {
                                LoggerHelper.Debug("日常==点击==国王雕像==111");
                                Global.SendLuaMsg<string>("kingkneel", 500, "");
                                UIManager.GetInstance().Close("afmenu");
                            }
                            else
                            {
                                LoggerHelper.Debug("日常==点击==国王雕像==222");
                                XmlDataParse.mInstance.ParseLinkText(param as string, "");
                                UIManager.GetInstance().Close("afmenu");
                            }
                        }
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_WEDDINGPARTY://==婚宴
                    Global.SendLuaMsg<string>("WeddingParty", 100, "");
                    break;

                case (int)ENTERACTIVITY.ENTERACTIVITY_OPENDAILYGIFT: //==开服豪礼
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Qdtf);
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_PASSTHROUGH://==仙途试炼20160505
                    // A null param does nothing. A map id not starting with "zc", or one of four
                    // or more characters, first asks for confirmation. For example, "zc1" follows
                    // the link at once, while "zc12" and "abc" show the confirm alert.
                    if (param != null)
                    {
                        //==当不是在镇内的时候跳转到镇内才提示
                        if (Global.mInterClient.mMap.mMap_ID.StartsWith("zc") == false || Global.mInterClient.mMap.mMap_ID.Length >= 4)
                        {
                            TipParam MW_param = new TipParam();
                            MW_param.Text = Global.GetTip("TIP_DAILYPANEL_KEY210");
                            MW_param.RCallBack = () =>
                            {
                                XmlDataParse.mInstance.ParseLinkText(param as string, "");
                                UIManager.GetInstance().Close("afmenu");
                            };
                            MsgDispatch.SendMsg((int)UIMsgDef.UIMSG_OPENALERT_PANEL, MW_param);
                        }
                        else
                        {
                            XmlDataParse.mInstance.ParseLinkText(param as string, "");
                            UIManager.GetInstance().Close("afmenu");
                        }
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_CLASH://==无差别掠夺
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.EnemyCy);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_NORMALCHUANYUE://==画地为牢==缉拿凶手
                    if (GuildUtil.IsInGuild())
                    {
                        MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Guild);
                        UIManager.GetInstance().Close("afmenu");
                    }
                    else
                        OpenPanel(1284);
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_CROSSNUMB: //=地下密室
                    MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Border);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_CROSSFIGHTWAR:  ///==跨服勇者战场
                    Global.mInterClient.LuaMsg("crossfightwar", 400, "");
                    UIManager.GetInstance().Close("afmenu");
                    break;

                case (int)ENTERACTIVITY.ENTERACTIVITY_STRUGGLE: //森林狙击
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Gcld);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_PLUNDERTOMB://==倚天墓
                    AllaNor.MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Qyzz);
                    UIManager.GetInstance().Close("afmenu");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_ARENA://==竞技场
                    Global.mInterClient.LuaMsg("mjdb", 100, "");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_GUILD_MIJING:
                    {
                        // The secret-place map id and the pig-farm map id both come from config
                        // row 1. Each stays empty when its row is missing.
                        string mijingKey = "";
                        GuildSecretPlaceCfgDB mijingInfo = JsonDB.Get_GuildSecretPlaceCfgDB(1);
                        if (mijingInfo != null)
                        {
                            mijingKey = mijingInfo._mapID;
                        }

                        ///必须在宠物之地外面才能打开界面==以免打开界面，导致关掉养殖场面板之后会进入养殖场页面
                        string pigPlaceMapID = "";
                        GuildRaisePigCopyDB pigRaise = JsonDB.Get_GuildRaisePigCopyDB(1);
                        if (pigRaise != null)
                        {
                            pigPlaceMapID = pigRaise._mapID;
                        }
                        if (Global.mInterClient.mMap.mMap_ID.Contains(pigPlaceMapID))                      ///如果在公会宠物之地地图内，不允许打开界面==弹出tip提示
                        {
                            //==弹出提示
                            Global.Alert(Global.GetTip("Scene_NoTip_1"));///打开相同界面
                        }
                        else
                        {
                            ///能打开==判断是不是已经在密境的页面中
                            if (Global.mInterClient.mMap.mMap_ID == null || !Global.mInterClient.mMap.mMap_ID.Contains(mijingKey))
                            {
                                int titieNum = Global.mInterClient.mMainCharacter.mGuildTitle;

                                BangPaiActivityPanelLogic guildPanel = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
                                // A state of 0 or less means the player may try to enter, and the
                                // guild title decides. A state above 1 shows GangAct_Tip_20. A
                                // state of exactly 1 sends the prepare request to the server.
                                int mijingState = guildPanel.GetMiJingState;
                                if (mijingState <= 0)
                                {
                                    ///筛选职位
                                    bool canEnterMijing = false;
                                    GuildTitleDB titleInfo = JsonDB.Get_GuildTitleDB(titieNum);
                                    if (titleInfo != null)
                                    {
                                        // Only titles whose _GuildSecretPlace is positive may
                                        // enter. A missing title row denies entry.
                                        canEnterMijing = (titleInfo._GuildSecretPlace > 0);///密境参加权限
                                    }
                                    if (canEnterMijing)
                                    {
                                        ///可以打开密境面板==进入密境

                                        {
                                            //==进入密境页面==直接传送过去
                                            GuildActCfgDB acts = JsonDB.Get_GuildActCfgDB(3);
                                            // This break leaves the whole switch, so a missing
                                            // activity row or NPC text ends EnterActivity with
                                            // nothing done.
                                            if (acts == null || string.IsNullOrEmpty(acts._npc))
                                            {
                                                break;
                                            }

                                            // Outside the guild map, the NPC link text is parsed
                                            // directly. Inside, the player flies straight to the
                                            // coordinates held in the same text.
                                            if (!guildPanel.TargetMapIsGuildMap(acts))
                                            {
                                                XmlDataParse.mInstance.ParseLinkText(acts._npc, "");
                                            }
                                            else
                                            {
                                                // The text after the first ':' is split on '_'.
                                                // Index 2 is the map key, 3 and 4 are x and y, and 5
                                                // is an optional NPC key. For example,
                                                // "a:b_c_map1_12.5_30_npc7" flies to map1 at (12.5,
                                                // 30) beside npc7. Text without a ':' is split
                                                // whole.
                                                string[] temp = acts._npc.Substring(acts._npc.IndexOf(":") + 1).Split('_');
                                                string flyMapKey = temp[2];
                                                float flyX;
                                                float flyY;
                                                if (float.TryParse(temp[3], out flyX) && float.TryParse(temp[4], out flyY))
                                                {
                                                    string npcKey = "";
                                                    if (temp.Length > 5)
                                                    {
                                                        npcKey = temp[5];
                                                    }
                                                    // Coordinates that fail to parse skip the flight
                                                    // silently, with no alert.
                                                    guildPanel.UseFlying(flyMapKey, flyX, flyY, 1, npcKey);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Global.Alert(Global.GetTip("GangAct_Tip_18"));
                                    }
                                }
                                else
                                {
                                    if (mijingState > 1)
                                    {
                                        Global.Alert(Global.GetTip("GangAct_Tip_20"));
                                    }
                                    else
                                    {
                                        //==通知服务端==发送一条协议
                                        guildPanel.SendMsg((int)LogicLibrary.ServerMsg.MJPREPARE, null, null);
                                    }
                                }
                            }
                            else
                            {
                                //==弹出提示
                                Global.Alert(Global.GetTip("GuildAct_MjTip"));
                            }
                        }
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_GUILD_YANGGUO://==养猪
                    {
                        string pigKey = "";
                        GuildRaisePigCopyDB raiseInfo = JsonDB.Get_GuildRaisePigCopyDB(1);
                        if (raiseInfo != null)
                        {
                            pigKey = raiseInfo._mapID;
                        }

                        ///必须在宠物之地外面才能打开界面==以免打开界面，导致关掉养殖场面板之后会进入养殖场页面
                        string mijingMapID = "";
                        GuildSecretPlaceCfgDB mijingInfo = JsonDB.Get_GuildSecretPlaceCfgDB(1);
                        if (mijingInfo != null)
                        {
                            mijingMapID = mijingInfo._mapID;
                        }
                        // Being inside the secret-place map blocks the pig activity, just as being
                        // in the pig map blocks the secret place.
                        if (Global.mInterClient.mMap.mMap_ID.Contains(mijingMapID))                      ///如果在公会秘境地图内，不允许打开界面==弹出tip提示
                        {
                            //==弹出提示
                            Global.Alert(Global.GetTip("Scene_NoTip_1"));///打开相同界面
                        }
                        else
                        {
                            ///能打开==判断是不是已经在送猪的页面中
                            if (Global.mInterClient.mMap.mMap_ID == null || !Global.mInterClient.mMap.mMap_ID.Contains(pigKey) || Global.mInterClient.mMap.mMap_ID.Contains("ghcj"))
                            {

                                BangPaiActivityPanelLogic guildPanel = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
                                int PigState = guildPanel.GetRaiseState;
                                LoggerHelper.Debug("进入养猪活动==PigState-->" + PigState);
                                // Only states 1 and 2 act. A submitted result sends the player to
                                // the delivery step, and otherwise they fly to the farm NPC. Any
                                // other state does nothing here, but afmenu is still closed below.
                                if (PigState > 0)
                                {
                                    if (PigState == 1 || PigState == 2)
                                    {
                                        if (guildPanel.GetPigRaiseResult)
                                        {
                                            //==已经提交
                                            guildPanel.RaisePigQianWang();
                                        }
                                        else
                                        {
                                            //==进入养猪场面板
                                            GuildActCfgDB acts = JsonDB.Get_GuildActCfgDB(6);
                                            if (acts != null && !string.IsNullOrEmpty(acts._npc))
                                            {
                                                if (!guildPanel.TargetMapIsGuildMap(acts))
                                                {
                                                    XmlDataParse.mInstance.ParseLinkText(acts._npc, "");
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // Same NPC text layout as the secret-place branch.
                                                        // The surrounding catch swallows a parse failure
                                                        // such as fewer than five parts, so the flight is
                                                        // just skipped.
                                                        string[] perNPC = acts._npc.Substring(acts._npc.IndexOf(":") + 1).Split('_');
                                                        string flyMapKey = perNPC[2];
                                                        float flyX;
                                                        float flyY;
                                                        if (float.TryParse(perNPC[3], out flyX) && float.TryParse(perNPC[4], out flyY))
                                                        {
                                                            // The default NPC key here is "0", where the
                                                            // secret-place branch uses "".
                                                            string npcKey = "0";
                                                            if (perNPC.Length > 5)            ///如果包含NPCID==传递过去
                                                            {
                                                                npcKey = perNPC[5];
                                                            }
                                                            guildPanel.UseFlying(flyMapKey, flyX, flyY, 1, npcKey);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                UIManager.GetInstance().Close("afmenu");
                            }
                            else
                            {
                                //==弹出提示
                                Global.Alert(Global.GetTip("RaiseTip_Tip_28"));
                            }
                        }
                    }
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_ENTERNATIONMAP://==进入活动地图==冥海1像素之谜
                    Global.mInterClient.LuaMsg("enterguildmap", 100, "");
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_ENTER_ZHENYING:
                    ModelManager.Instance.Get<NationSystemPanelViewData>().Send_StartGotoWar();
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_ENTER_FIGHTWAR:
                    ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_IntoDomainWar();
                    break;
                case (int)ENTERACTIVITY.ENTERACTIVITY_DUIJIUDANGGE:
                    GuildActCfgDB actsduijiu = JsonDB.Get_GuildActCfgDB(8);
                    if (Global.mInterClient.mMap.mMap_ID == null || !Global.mInterClient.mMap.mMap_ID.Contains("ghcj"))//如果不是地下室

                    {
                        
                        // DearWithNpcStr splits the NPC text. The same index layout is then read:
                        // map key at 2 and coordinates at 3 and 4.
                        string[] perNPCDuiJiu = ModelManager.Instance.Get<DuiJiuDangGeViewData>().DearWithNpcStr(actsduijiu._npc);
                        string flyMapKeyDuiJiu = perNPCDuiJiu[2];
                        float flyXDuiJiu;
                        float flyYDuiJiu;
                        if (float.TryParse(perNPCDuiJiu[3], out flyXDuiJiu) && float.TryParse(perNPCDuiJiu[4], out flyYDuiJiu))
                        {
                            string npcKeyDuiJiu = "";
                            if (perNPCDuiJiu.Length > 5)
                            {
                                npcKeyDuiJiu = perNPCDuiJiu[5];
                            }
                            // Outside "ghcj" maps the player flies and afmenu closes. Inside one,
                            // the NPC link is followed instead and afmenu stays open.
                            ModelManager.Instance.Get<BangPaiActivityPanelLogic>().UseFlying(flyMapKeyDuiJiu, flyXDuiJiu, flyYDuiJiu, 1, "0");
                        }
                       
                        UIManager.GetInstance().Close("afmenu");
                    }
                    else
                    {
                        XmlDataParse.mInstance.ParseLinkText(actsduijiu._npc, "");
                    }
                    break;
                default:
                    //==其他前往功能
                    EnterXluaActivity(uid, param);
                    break;
            }
        }
        else
        {
            EnterXluaActivityError(uid, param);
        }
    }

    static void EnterXluaActivityError(int uid, object param)
    {

    }

    static IEnumerator ChnageMapLineDoneGoToNPC(string NPC)
    {
        while (Global.mInterClient.mMap.mLine != 1)
        {
            yield return WaitForSecondsCache.WaitForSeconds_01;
        }
        if (!string.IsNullOrEmpty(NPC))
        {
            XmlDataParse.mInstance.ParseLinkText(NPC, "");
            UIManager.GetInstance().Close("afmenu");
        }
    }

    /// <summary>
    /// 检查前往某活动是否开启
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    static bool CheckActivityOpen(int uid)
    {
        // Ids above 1000 get the full version and unlock checks. A locked id with a positive
        // required level alerts that level. For example, a locked 1018 needing level 40 shows the
        // level-40 text followed by S_O_U_11142. Either way a locked id returns false.
        if (uid > 1000)
        {
            if (!CheckSystemOpen(uid))
                return false;
            if (CheckUIDOpen(uid.ToString()))
                return true;
            int condition = GetUIDOPenLevel(uid);
            if (condition > 0)
            {
                Global.Alert(Global.GetTotalLevelString(condition, true) + Global.GetTip("S_O_U_11142"));
            }
        }
        else
        {
            // Ids of 1000 or below skip all checks and count as open.
            return true;
        }
        return false;
    }
    /// <summary>
    /// 关闭panel
    /// </summary>
    /// <param name="uid"></param>
    public static void ClosePanel(int uid)
    {
        // Closes the panel that belongs to a uid by its panel name. 0 closes every panel, and uids
        // not listed go to XluaClosePanel. The names here are kept separately from those OpenPanel
        // opens.
        switch (uid)
        {
            case 0:
                UIManager.GetInstance().CloseAll();
                break;
            case 993:
                UIManager.GetInstance().Close("shizhuangvip");
                break;
            case 995:
                //== 退出登陆的时候   天下第一事件界面没关闭的bug
                UIManager.GetInstance().Close("bignewtippanel");
                break;

            case 1236:
                UIManager.GetInstance().Close("thisserverbosspanel");
                break;

            case 1237:
            // The cross-server boss uids all close the same panel, matching how OpenPanel opens
            // them.
            case 1238:
            case 123800:
            case 123801:
            case 123802:
            case 123803:
            case 123804:
            case 123805:
            case 123806:
            case 123807:
                UIManager.GetInstance().Close("crossserverpagebosspanel");
                break;
            
            case 1181:
                UIManager.GetInstance().Close("spiritequiprefinepanel");
                break;

            case 1186:
                UIManager.GetInstance().Close("unlockpanel");
                break;

            case 1113:
                UIManager.GetInstance().Close("offlinehookpanel");
                break;

            case 1232:
                UIManager.GetInstance().Close("godskillnoticepanel");
                break;

            case 1295:
                UIManager.GetInstance().Close("changestrongerpanel");
                break;

            case 1137:
                UIManager.GetInstance().Close("awakepanel");
                break;
            case 1300:
                UIManager.GetInstance().Close("storylinepanel");
                break;
            case 1142:
                UIManager.GetInstance().Close("answerpanelnew");
                break;
            case 1272:
                UIManager.GetInstance().Close("commercialtaskpanel");
                break;

            case 2100:
            case 2101:
                UIManager.GetInstance().Close("discoverypanel");
                break;
            case 2102:
                UIManager.GetInstance().Close("discoverysupportpanel");
                break;

            case 1320:
                UIManager.GetInstance().Close("miaorenwupanel");
                break;

            case 105901:
                UIManager.GetInstance().Close("flowerpanel");
                break;
            case 105902:
                UIManager.GetInstance().Close("guardianpanel");
                break;

            case 1059:
                UIManager.GetInstance().Close("rankingpanel");
                break;

            case 1108:
                UIManager.GetInstance().Close("vippanelbase");
                break;

            case 104801:
                UIManager.GetInstance().Close("equipleveluppanel");
                break;

            case 1182:
                UIManager.GetInstance().Close("teamlistpanel");
                break;
            case 1183:
                UIManager.GetInstance().Close("mteampanel");
                break;

            case 1010:
            // 1010 and 1203 close the same arena panel.
            case 1203:
                UIManager.GetInstance().Close("arenanewpanel");
                break;

            case 107218:///==巅峰对决
                UIManager.GetInstance().Close("dianfengpanel");
                break;
            //107219:破裂峡谷
            case 107219:
                UIManager.GetInstance().Close("fracturecavepanel");
                break;
            case 107222://==石皇宝藏
                UIManager.GetInstance().Close("shihuangbaozangpanel");
                break;

            case 107223://==战将夺旗
                UIManager.GetInstance().Close("zhanjiangduoqipanel");
                break;
            default:
                XluaClosePanel(uid);
                break;

        }
    }

    /// <summary>
    /// 关闭通过xlua打开的UI
    /// </summary>
    /// <param name="uid"></param>
    static void XluaClosePanel(int uid)
    {

    }

    /// <summary>
    /// lua打开系统uid对应界面
    /// </summary>
    /// <param name="jsonName"></param>
    /// <param name="param"></param>
    /// <param name="skipzhiyin">是否继续打开的时候跳过指引,主要是主角回到主城继续打开相关联的功能教学指引需要，相当于传此参数到next的功能
    static void OpenSystem(string jsonName, int uid, object param, bool skipzhiyin,
        Action<object> closeCallBack = null)
    {
        // A cached menu for the page is used when present. Otherwise the page json is read.
        Menu menu = null;
        if (!AfWindow.cacheMenuDic.TryGetValue(jsonName, out menu))
        {
            menu = AfWindow.ReadJson(jsonName);
        }
        // A page with no tabs logs an error and opens nothing.
        if (menu.menus.Length == 0)
        {
            LoggerHelper.Error("SystemId " + uid + " 找不到页签配置！！！");
            return;
        }
        for (int i = 0; i < menu.menus.Length; i++)
        {
            // The first tab whose UID passes CheckUIDOpen is opened through OpenPanel with the
            // caller's param and guide flag. If no tab is unlocked, nothing opens and no tip is
            // shown. For example, tabs "1088" and "1089" with 1088 locked open 1089.
            if (CheckUIDOpen(menu.menus[i].UID))
            {
                // The tab UID text goes through AFToInt, and OpenPanel runs all its gates again
                // for that tab.
                OpenPanel(StringExpand.AFToInt(menu.menus[i].UID), param, skipzhiyin, closeCallBack);
                break;
            }
        }
    }
    /// <summary>
    /// 其他转向某个功能是打开xlua的界面
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="param"></param>
    static void EnterXluaActivity(int uid, object param)
    {

    }

    static void OpenXluaPanel(int uid, object param)
    {
        //--不单独写入，获取xluasys表里面的map_id列的指来确定对应的表名
        string jsonName = "";

        // The dynamic-open table is checked before xluasys. A row found in the first table wins
        // even if its _sourceName is empty, and that empty name then triggers the error below.
        func_dynamic_openDB def = JsonDB.Get_func_dynamic_openDB(uid);
        if (def != null)
        {
            jsonName = def._sourceName;
        }
        else
        {
            xluasysDB def2 = JsonDB.Get_xluasysDB(uid);
            if (def2 != null)
            {
                jsonName = def2._sourceName;
            }
        }
        // With no panel name from either table, an error is logged and nothing opens.
        if (String.IsNullOrEmpty(jsonName))
        {
            LoggerHelper.Error("xluasys.json has no key: " + uid);
            return;
        }
        // Without param, the panel receives the uid as text. For example, uid 1400 opens with
        // "1400".
        if (param == null)
            param = uid.ToString();
        UIManager.GetInstance().Open(jsonName, param);
    }

    static string GetNPCPos(int key)
    {
        String npcPos;
        try
        {
            // Any failure reading the activity-window row, such as a missing row, is logged and
            // turns into "". Callers such as the task cases treat "" as "no NPC" and open their
            // fallback window.
            npcPos = JsonDB.Get_ActivitywindowDB(key)._npc;
        }
        catch (Exception e)
        {
            LoggerHelper.Error("Activitywindow.json Error\n" + e.Message);
            return "";
        }
        return npcPos;
    }

    /// <summary>
    /// Panel ids passed to OpenPanel as ints: the rank container is 1059, the id the other
    /// panels' rank buttons open with their rank type.
    /// </summary>
    public static class SysPanelEnum
    {
        /// <summary>
        /// OpenPanel routes 1059 to the ranking panel as UID 1080, and ClosePanel closes
        /// "rankingpanel" for it.
        /// </summary>
        public const int PanelID_RankContainer = 1059;
    }

    /// <summary>
    /// System ids for OpenPanel and GetUIDOPenLevel. Nothing gives the numbers; they keep
    /// declaration order above the panel ids in use (as SystemOpenID does), so no other panel is
    /// taken for them.
    /// </summary>
    public enum System
    {
        /// <summary>
        /// These values are not cases in OpenPanel's switch or its no-op list and lie outside the
        /// third-party range. Once the gates pass, OpenPanel hands them to OpenXluaPanel, which
        /// needs a config row for them.
        /// </summary>
        National_Move_Tuen_Out = 2308000,
        Auto_Use_Equipment = 2308001
    }
}
