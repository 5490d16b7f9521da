/*
 * Shared static state and helper methods for the game client. The live InterClient connection, the
 * message receivers, server login data, chat history lists and text tables built from config all
 * sit in static fields that any panel can read and write. Most helpers look up rows through
 * JsonDB, turn word-table keys into text with GetTip, and read raw global settings with
 * GetGlobalConfig, which yields an empty string until AssetsManager.FinishParseJsonDB is set.
 * JsonSetGlobalText copies tip text into NumberToCharacter, dic_DropTips, the find-road tips and
 * the chat tables, so those stay empty until it runs. Many helpers dereference
 * mInterClient.mMainCharacter or mInterClient.mMap directly, so they need a logged-in character on
 * a loaded map. UI helpers swap NGUI materials, start tweens, or send local messages through
 * MsgDispatch instead of touching panels directly.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using InterMsg;
using GarteRel;
using CommonSpace;
using AllaNor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Assertions;
using UnityEngine.Profiling;
using System.Linq;
using System.Runtime;
using DG.Tweening;
using EquipSystem;
using LogicLibrary;

public partial class Global
{
	/// <summary>
	/// Client connection that most helpers read the main character, map and item definitions from.
	/// It starts null. GetTeamSetKey, SendLuaMsg, GetMapID and IsShowSingleTaskTag test it first;
	/// most other methods use it unchecked.
	/// </summary>
	public static InterClient mInterClient = null;
	// escortCarStatus while the player escorts a car (GameMsgReceive: status 2 means escorting).
	public const int CARSTATUS_IN_CAR = 2;
	// The script system the shop messages go to (the shop panels send to "shop").
	public const string MODULE_SHOP = "shop";

	/// <summary>
	/// Backing field for Instance, created on the first read and then reused.
	/// </summary>
	private static Global instance;

	/// <summary>
	/// An instance for the panels that ask through it whether the script side takes part.
	/// </summary>
	public static Global Instance
	{
		get
		{
			if (instance == null)
			{
				// Lazy creation: the first read of Instance builds the object and every later read
				// returns that same object.
				instance = new Global();
			}
			return instance;
		}
	}

	/// <summary>
	/// Whether the script side is up: the Lua manager has not been torn down.
	/// </summary>
	public bool IsXLuaRunning(object caller)
	{
		return !NewLuaManager.Destroyed;
	}

	/// <summary>
	/// True when the script side has taken over the named method of caller, so its C# body must not
	/// run. Script patches reach C# through the __Hotfix fields and nothing registers take-overs
	/// here, so the C# body always runs.
	/// </summary>
	public bool XLuaCallCSharp(object caller, string method, params object[] args)
	{
		return false;
	}

	/// <summary>
	/// The out overload gives no result either: result is set to null and the call reports no
	/// take-over, so callers fall through to their C# body.
	/// </summary>
	public bool XLuaCallCSharp(object caller, string method, out string result)
	{
		result = null;
		return false;
	}

	// The state the game is in, as a GameState value; no C# code changes it, the script may.
	public static int GameStateCur = (int)GameState.Playing;
	public static GameObject mGameReceive = null;
    public static GameObject mUIReceive = null;
	public static GameObject mRecieve = null;
	public static GameObject mWindowLoginPanel = null;
	public static GameObject SelectItemEffect = null;
    public static UIAnchor mRTAnchor = null;
	/// <summary>
	/// Receiver whose uiEffectPanel ShowUIEffectPanel raises and whose commonSingleAttrPrefab
	/// SetCommonAttributeItem clones for attribute rows.
	/// </summary>
	public static UIMsgReceive uiMsgReceive = null;
	/// <summary>
	/// Holds mPlantScaleDic, the monster-to-effect-type cache that GetPlantIDByName rebuilds and
	/// reads.
	/// </summary>
	public static GameMsgReceive mGameMsgReceive = null;
	/// <summary>
	/// Server login fields, all initialised empty or zero. No method of this class reads them.
	/// </summary>
	public static string server = "";
	public static string serverIP = "";
	public static int serverPort = 0;
	public static string serverkey = "";
	/// <summary>
	/// Both codes are filled from the same tip key in JsonSetGlobalText.
	/// </summary>
	public static string qdcode1 = "";
	public static string qdcode2 = "";
	public static string saveLastWords = "";
    public static string saveLastName = "";
    public static int lastChatType = -1;
    /// <summary>
    /// The six find-road messages are filled by JsonSetGlobalText; FindRoadTip shows whichever one
    /// a caller passes.
    /// </summary>
    public static string FindRoadTips1 = "";
    public static string FindRoadTips2 = "";
    public static string FindRoadTips3 = "";
    public static string FindRoadTips4 = "";
    public static string FindRoadTips5 = "";
    public static string FindRoadTips6 = "";
    public static int mAutoSoundChatIndex;
    /// <summary>
    /// Redeem-code error and already-redeemed texts, set by JsonSetGlobalText.
    /// </summary>
    public static string TIP_ERROE;
    public static string TIP_ALREADY;
	public static NetLoadData netload = new NetLoadData();
	/// <summary>
	/// Caches keyed by name. Nothing in this class adds to them.
	/// </summary>
	public static Dictionary<string, UIFont> FontDic = new Dictionary<string, UIFont>();
	public static Dictionary<string, UIAtlas> AtlasDic = new Dictionary<string, UIAtlas>();
	public static int eightDiagramsLeftMin = 0;
	public static bool limitSkillEffectPlay = false;//是否开启技能特效播放数量限制
	public static int limitSkillEffectCount = 20;//技能特效播放数量上限
	public static bool ReplaceWelcomeName = true;
	public static string DetectCacheParam = "";//采集中缓存检测
	/// <summary>
	/// Set by AutoPlaySoundMessage to the channel chosen by GetAutoPlaySoundChatType; it is None
	/// when no channel has auto-play switched on.
	/// </summary>
	public static NewChatType mAutoChatSoundType = NewChatType.None;

	#region 聊天记录保存

	/// <summary>
	/// Product name table. No method of this class reads or fills it.
	/// </summary>
	public static Dictionary<string, string> ProductName = new Dictionary<string, string>();

	//综合
	public static List<ChatItemParam> ZongHeChatList = new List<ChatItemParam> ();

	//世界
	public static List<ChatItemParam> ShiJieChatList = new List<ChatItemParam>();
	//帮会
	public static List<ChatItemParam> GongHuiChatList = new List<ChatItemParam>();
	//队伍
	public static List<ChatItemParam> DuiWuChatList = new List<ChatItemParam>();
	//附近
	public static List<ChatItemParam> FuJinChatList = new List<ChatItemParam>();
	//主播
	public static List<ChatItemParam> ZhuBoChatList = new List<ChatItemParam>();
    //系统
	public static List<ChatItemParam> XiTongChatList = new List<ChatItemParam>();
	//盟国
	public static List<ChatItemParam> CountryAllyChatList = new List<ChatItemParam>();
	//国家
	public static List<ChatItemParam> CountryChatList = new List<ChatItemParam>();

    //好友聊天信息
    public static Dictionary<long, List<FriendChatParam>> FriendChatDic = new Dictionary<long, List<FriendChatParam>>();

    //私聊聊天信息
    public static Dictionary<long, List<FriendChatParam>> PrivateChatDic = new Dictionary<long, List<FriendChatParam>>();

	#endregion

    /**
   * @brief：从全局配置表获取Json配置，SetGlobalText
   */
    public static void JsonSetGlobalText()
    {
        // All text assignments share one try block. If any GetTip call throws, the assignments
        // after it are skipped and only the message is logged. The two chat-table sections below
        // still run, because each has its own try block.
        try
        {
            LoadingPanel.CREATE_WORLD_TEXT = Global.GetTip("L_P_11505");
            LoadingPanel.CROSS_SERVER_TEXT = Global.GetTip("L_P_11506");
            LoadingPanel.RETURN_SERVER_TEXT = Global.GetTip("L_P_11507");
            // Both codes read the same tip key, so they hold identical text.
            qdcode1 = Global.GetTip("G_10389");
            qdcode2 = Global.GetTip("G_10389");

            //寻路提示
            FindRoadTips1 = Global.GetTip("G_10390");//当前任务不可直接寻路
            FindRoadTips2 = Global.GetTip("G_10391");//当前道具不可直接寻路
            FindRoadTips3 = Global.GetTip("G_10392");//当前技能不可直接寻路
            FindRoadTips4 = Global.GetTip("G_10393");//非当前立场不可直接寻路
            FindRoadTips5 = Global.GetTip("G_10394");//已在当前地图
            FindRoadTips6 = Global.GetTip("G_10395");//当前地图不可使用寻路

            //兑换码
            Global.TIP_ERROE = Global.GetTip("C_J_H_11299");//兑换码错误提示
            Global.TIP_ALREADY = Global.GetTip("C_J_H_11300");//已兑换提示

            //系统经验提示 
            ExperiencePanelLogic.UNIT_DEFAULT = Global.GetTip("E_P_L_11341");
            // The palace and dream units share one tip key.
            ExperiencePanelLogic.UNIT_PALACE = Global.GetTip("S_DN_L_I_4");
            ExperiencePanelLogic.UNIT_DREAM = Global.GetTip("S_DN_L_I_4");

            // The 21 slots cover indexes 0 to 20. GetTotalLevelString indexes this array by reborn
            // stage when isCharacter is set, so a stage must stay inside that range.
            NumberToCharacter[0] = Global.GetTip("G_10396");
            NumberToCharacter[1] = Global.GetTip("G_10397");
            NumberToCharacter[2] = Global.GetTip("G_10398");
            NumberToCharacter[3] = Global.GetTip("G_10399");
            NumberToCharacter[4] = Global.GetTip("G_10400");
            NumberToCharacter[5] = Global.GetTip("G_10401");
            NumberToCharacter[6] = Global.GetTip("G_10402");
            NumberToCharacter[7] = Global.GetTip("G_10403");
            NumberToCharacter[8] = Global.GetTip("G_10404");
            NumberToCharacter[9] = Global.GetTip("G_10405");
            NumberToCharacter[10] = Global.GetTip("G_10406");
            NumberToCharacter[11] = Global.GetTip("G_10407");
            NumberToCharacter[12] = Global.GetTip("G_10408");
            NumberToCharacter[13] = Global.GetTip("G_10409");
            NumberToCharacter[14] = Global.GetTip("G_10410");
            NumberToCharacter[15] = Global.GetTip("G_10411");
            NumberToCharacter[16] = Global.GetTip("G_10412");
            NumberToCharacter[17] = Global.GetTip("G_10413");
            NumberToCharacter[18] = Global.GetTip("G_10414");
            NumberToCharacter[19] = Global.GetTip("G_10415");
            NumberToCharacter[20] = Global.GetTip("G_10416");

            // Cleared first because Dictionary.Add throws on a key that already exists. A second
            // call of JsonSetGlobalText would otherwise fail at key 1 and skip the rest of the
            // block.
            dic_DropTips.Clear();
            dic_DropTips.Add(1, Global.GetTip("G_10417"));
            dic_DropTips.Add(2, Global.GetTip("G_10418"));
            dic_DropTips.Add(3, Global.GetTip("P_S_10297"));
            dic_DropTips.Add(4, Global.GetTip("E_materials"));
            dic_DropTips.Add(5, Global.GetTip("T_gem"));
            dic_DropTips.Add(6, Global.GetTip("C_equip"));
            dic_DropTips.Add(7, Global.GetTip("G_10419"));
            dic_DropTips.Add(8, Global.GetTip("G_10420"));
            dic_DropTips.Add(9, Global.GetTip("G_10421"));
            dic_DropTips.Add(10, Global.GetTip("G_10422"));
            dic_DropTips.Add(11, Global.GetTip("G_10423"));
            dic_DropTips.Add(12, Global.GetTip("G_10424"));
            dic_DropTips.Add(13, Global.GetTip("G_10425"));
            dic_DropTips.Add(14, Global.GetTip("G_10426"));
            dic_DropTips.Add(15, Global.GetTip("G_10427"));
            dic_DropTips.Add(16, Global.GetTip("YinLiang"));
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("JsonSetGlobalText error!" + e.Message);
        }

        //聊天限制
        try
        {
            // The CHAT_LIMIT setting holds records separated by '|', each a ';' field list whose
            // first field is an integer channel key. For example "1;a;b|2;c" maps key 1 to
            // ["1","a","b"] and key 2 to ["2","c"]. Records without an integer first field are
            // dropped. For a repeated key the first record wins. The table is not cleared, so
            // calling again keeps the earlier values.
            global_configDB mGlobalDB = JsonDB.Get_global_configDB("CHAT_LIMIT");
            if (mGlobalDB != null)
            {
                LoggerHelper.Debug("聊天限制==" + mGlobalDB._var);
                string[] vars = mGlobalDB._var.Split('|');
                foreach (var item in vars)
                {
                    var values = item.Split(';');

                    int temp;
                    if (Int32.TryParse(values[0], out temp))
                    {
                        if (!chatLimitInfos.ContainsKey(temp))
                            chatLimitInfos.Add(temp, values);
                    }
                }
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("JsonSetGlobalText error(CHAT_LIMIT)!" + e.Message);
        }

        //聊天开关
        {
            try
            {
                // Same record layout as CHAT_LIMIT, parsed into chatIsShow. ChatPanelTypeIsShow
                // reads field 2 of each record as the on/off switch.
                global_configDB mGlobalDB = JsonDB.Get_global_configDB("CHANTPANEL_Channel_Management");
                if (mGlobalDB != null)
                {
                    LoggerHelper.Debug("聊天限制==" + mGlobalDB._var);
                    string[] vars = mGlobalDB._var.Split('|');
                    foreach (var item in vars)
                    {
                        var values = item.Split(';');

                        int temp;
                        if (Int32.TryParse(values[0], out temp))
                        {
                            if (!chatIsShow.ContainsKey(temp))
                                chatIsShow.Add(temp, values);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("JsonSetGlobalText error(CHAT_LIMIT)!" + e.Message);
            }
        }
    }

    //设置职业参数
    public static void SetJobParam()
    {
        // Parses only while jobDic is empty, so the Job_desc setting is read once. GetJobParam
        // calls this before every lookup.
        if (jobDic.Count > 0) return;

        string str = Global.GetGlobalConfig("Job_desc");
        if (!string.IsNullOrEmpty(str))
        {
            // Job_desc holds records separated by '|'. Each record has six ';' fields: job id,
            // name, two type texts and two descriptions. A record with fewer fields or a
            // non-numeric id throws, and a repeated job id makes Add throw.
            string[] values = str.Split('|');
            for (int i = 0; i < values.Length; ++i)
            {
                string[] parm = values[i].Split(';');
                UtilJobParam pm = new UtilJobParam();
                pm.mJob = int.Parse(parm[0]);
                pm.mName = parm[1];
                pm.mType1 = parm[2];
                pm.mType2 = parm[3];
                pm.mDesc1 = parm[4];
                pm.mDesc2 = parm[5];
                jobDic.Add(pm.mJob, pm);
            }
        }
    }

    /// <summary>
    /// Job id to parsed Job_desc record. It is filled once by SetJobParam.
    /// </summary>
    private static Dictionary<int, UtilJobParam> jobDic = new Dictionary<int, UtilJobParam>();
    public static Dictionary<int, int> NationStateDic = new Dictionary<int, int>();
    public static List<int> Type0CountryList = new List<int>();//玩家类型为0的国家ID

    /// <summary>
    /// Picks one id uniformly at random from Type0CountryList. When that list is empty, it picks
    /// from the ids the nation panel shows instead; that id list is fetched twice, once for its
    /// count and once for the element.
    /// </summary>
    public static int RondomSelectCountry()
    {
        int Country = 0;
        System.Random calculate = new System.Random();
        int result = 0;
        if (Type0CountryList.Count > 0)
        {
            result = calculate.Next(0, Type0CountryList.Count);
            Country = Type0CountryList[result];
        }
        else
        {
            result = calculate.Next(0, DataLibrary.NationSystemPanelViewData.GetShowIdList().Count);
            Country = DataLibrary.NationSystemPanelViewData.GetShowIdList()[result];
        }

        return Country;
    }

    /// <summary>
    /// Joins the sender's fields with '|', and ends with the channel id and server joined by '_'.
    /// Type 1, id 42, name "A", sex 200, job 100, frame 0, bubble 0, icon 3 and server 7 give
    /// "1|42|A|200|100|0|0|3|" followed by the channel id and "_7".
    /// </summary>
    public static string GetSendAnchorMsg (int type, long id, string name, int sex, int job, int headBackground, int chatBubble, int headIcon, int sever)
    {
        return type + "|" + id + "|" + name + "|" + sex + "|" + job + "|" 
              +headBackground + "|" +chatBubble +"|"+ headIcon + "|" + GameYoumesdkConfig.GetChannelD() + "_" + sever;
    }

    //获取职业数据
    public static UtilJobParam GetJobParam(int job)
    {
        // Fills the table on first use. The indexer throws KeyNotFoundException for a job that
        // Job_desc does not list.
        LoggerHelper.Debug("职业==Id-->" + job);
        SetJobParam();
        return jobDic[job];
    }

    /// <summary>
    /// 判断当前界面上是否显示数据库等级（暂时先写死）
    /// </summary>
    /// <param name="id">打开面板id</param>
    /// <returns></returns>
    public static bool NeedShowDBLevel(string id)
    {
        // Exact string match against three fixed panel ids. Any other id, including null, gives
        // false.
        string[] _array = new string[] { "3500118", "4300002", "4300001" };
        foreach (var item in _array)
        {
            if (id == item)
            {
                return true;
            }
        }
        return false;
    }

    public static double LXGJExp = 0;
    public static int maxLevel = 0;
    public static float menuBtn_barValue = 0f;
    public static bool JinJieItemData_Reset_isPopWindow = true;
    public static Dictionary<int, HardenDataNode> otherPlayerHardenNodeDic = new Dictionary<int, HardenDataNode>();
    public static Dictionary<int, EquipSignatureNode> otherPlayerSignatureNodeDic = new Dictionary<int, EquipSignatureNode>();
    public static string[] WIFITip = new string[] { "20ms", "21ms", "22ms", "23ms", "24ms", "25ms", "26ms", "27ms", "28ms", "29ms", "30ms" };

    /// <summary>
    /// 判断是否是当前翅膀任务
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public static bool NeedNowShowPanelTask(int taskId)
    {
        // CURRENT_WING_TASK_ID must hold integers separated by '|'. int.Parse throws on any other
        // entry reached before a match, including the single empty entry an empty setting
        // produces.
        string[] ids = GetGlobalConfig("CURRENT_WING_TASK_ID").Split('|');
        for (int i = 0; i < ids.Length; i++)
        {
            if (taskId == int.Parse(ids[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断当前是否是示范端
    /// </summary>
    /// <returns></returns>
    public static bool IsDemo()
    {
        // Passes through GameConfigManager.IS_AF_DEMO().
        return GameConfigManager.IS_AF_DEMO() ? true : false;
    }
    /// <summary>
    /// 寻路提示
    /// </summary>
    /// <returns></returns>
    public static void FindRoadTip(string alert = "")
    {
        // An empty or null alert shows nothing. Any other text goes through Alert as literal text,
        // not as a tip key.
        if (!string.IsNullOrEmpty(alert))
        {
            Alert(alert);
        }
    }
	/// <summary>
	/// 设置物体的层
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="layername">Layername.</param>
	public static void SetLayer(GameObject go,string layername)
	{
		// Resolves the layer once, then copies it to go and every descendant, inactive ones
		// included. GetComponentsInChildren(true) also returns go's own Transform. A null go or
		// any other failure is caught and only logged.
		try {
			go.layer = LayerMask.NameToLayer(layername);

			Transform[] trans = go.GetComponentsInChildren<Transform>(true);
			foreach (Transform tran in trans) {
				tran.gameObject.layer = go.layer;
			}
		} catch (Exception ex) {
			LoggerHelper.Error("!!! SetLayer e.Message = " + ex.Message);
		}
	}

    /// <summary>
    /// Channels missing from chatIsShow count as shown. Otherwise field 2 of the channel's record
    /// decides: the channel is shown only when that field converts to 1, with 0 passed as the
    /// fallback value.
    /// </summary>
    public static bool ChatPanelTypeIsShow(int _type)
    {
        bool _isShow = true;
        if (chatIsShow.ContainsKey(_type))
            _isShow = StringExpand.AFToInt(chatIsShow[_type][2], 0) == 1;
        return _isShow;
    }


    /// <summary>
    /// -1 marks "not read yet". GetHitOutLevel replaces it with _hit_out_lv from client_config row
    /// 1.
    /// </summary>
    private static int hitOutLevel = -1;   // 抗出 开启等级
    public static int GetHitOutLevel()
    {
        if (hitOutLevel == -1)
        {
            // A configured level of -1 would be re-read on every call, because -1 is also the "not
            // read" marker.
            hitOutLevel = JsonDB.Get_client_configDB(1)._hit_out_lv;
        }
        return hitOutLevel;
    }



    /// <summary>
    /// 动态调整正交相机大小
    /// </summary>
    /// <param name="size"></param>
    public static void SetUICameraSize(float size)
    {
        // The orthographic size is 150 times the argument, so size 1 gives 150 and size 1.2 gives
        // 180. The camera transform's local scale is set to 150 on every axis.
        float _orthographicSize = size * 150f;

        // If no UICamera renders the NGUI layer, nothing changes.
        UICamera mUICamera = UICamera.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
        if (mUICamera != null)
        {
            mUICamera.cachedCamera.orthographicSize = _orthographicSize;
            mUICamera.cachedCamera.transform.localScale = new Vector3(150f, 150f, 150f);
        }
    }

    /// <summary>
	/// 界面开启或者关闭音效
	/// </summary>
	public static void OpenCloseSound() {
		// The sound name travels as the message payload. The open, close and click helpers differ
		// only in that name.
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "clickbutton", true);
    }
    /// <summary>
    /// 界面关闭音效
    /// </summary>
    public static void CloseButtonSound() {
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "closeui", true);
    }
	/// <summary>
	/// 界面开启音效
	/// </summary>
	public static void UIOpenSound() {
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "openui", true);
	}

	/// <summary>
	/// 点击页签音效
	/// </summary>
	public static void PlayTabSound() {

	}
	/// <summary>
	/// byte设置文理
	/// </summary>
	/// <returns>The to texture2 d.</returns>
	/// <param name="bytes">Bytes.</param>
	public static Texture2D byte2texture(byte[] bytes) {
		// Null bytes give null. LoadImage resizes the 0 by 0 placeholder to the size of the
		// decoded image.
		if (bytes == null) {
			return null;
		}

		Texture2D texture = new Texture2D (0, 0, TextureFormat.RGB24, false);
		texture.LoadImage (bytes);
		// Clamp stops edge pixels from wrapping around to the opposite side when the texture is
		// sampled at its borders.
		texture.wrapMode = TextureWrapMode.Clamp;
		return texture;
	}

	/// <summary>
	/// 从路径读取Txt文件 转成文理
	/// </summary>
	/// <returns>The asset to texture.</returns>
	/// <param name="path">Path.</param>
	public static Texture TextAssetToTexture(string path) {
		// path is a Resources-relative path without extension whose bytes hold an encoded image. A
		// missing asset gives null.
		TextAsset asset = Resources.Load (path, typeof(TextAsset)) as TextAsset;
		if (asset != null) {
			return byte2texture (asset.bytes);
		} else {
			return null;
		}
	}

	/// <summary>
	/// 隐藏相应的UI
	/// </summary>
	/// <param name="control">Control.</param>
	public static List<int> ControlList(string control)
	{
		// Expands a hexadecimal string into bits, lowest first. The last character is read first,
		// and each digit adds four entries from its lowest bit up. For "A3", digit 3 (0011) adds
		// 1,1,0,0 and A (1010) adds 0,1,0,1, giving [1,1,0,0,0,1,0,1]. An empty string gives an
		// empty list. A non-hex character makes Convert.ToInt32 throw.
		List<int> controllist = new List<int> ();
		// len stays 1 as the mask, while the digit is shifted right after each test, so each step
		// tests the next higher bit.
		int len = 1;
		int result = 0;
		string str = control;
		for(int i = 0;i < str.Length;++i){
			int shiftDigitValue = Convert.ToInt32(str.Substring(str.Length-1-i,1),16);
			for (int j = 0; j <= 3; j++) {
				if ((len & shiftDigitValue) != 0) {
					result = 1;
				}else {
					result = 0;
				}
				controllist.Add(result);
				shiftDigitValue >>= 1;
			}
		}
		return controllist;
	}

	/// <summary>
	/// 加入按键Key
	/// </summary>
	/// <returns>The set key.</returns>
	static public string GetTeamSetKey() {
		// Key made of "group" plus the main character's name, so different characters get
		// different keys. With no client or no main character it is just "group".
		string key = "group";
		if (Global.mInterClient && mInterClient.mMainCharacter != null)
			key += mInterClient.mMainCharacter.mName;

		return key;
	}	

	/// <summary>
	/// 获取集合
	/// </summary>
	/// <returns>The control list.</returns>
	/// <param name="showlist">Showlist.</param>
	/// <param name="start">Start.</param>
	/// <param name="conut">Conut.</param>
	public static int getControlList(List<int> showlist,int start,int conut)
	{
		// Packs conut entries of showlist, starting at index start, into an int with the first
		// entry highest. Entries [1,0,1] give binary 101 = 5. Reading past the end of showlist
		// throws.
		int _key = 0;
		for(int i = 0;i < conut;i++)
		{
			_key = (_key << 1) + showlist[start+ i];
		}
		return _key;
	}

    /// <summary>
    /// Looks up the words table by key, with carriage returns removed, and formats its content with
    /// param through string.Format. Content "{0} wins" with param "A" gives "A wins".
    /// </summary>
    public static string GetTip(string key, params object[] param) 
    {
        words_configDB db = JsonDB.Get_words_configDB(key.Replace("\r", ""));
        if(db != null)
        {
            string str = "";
            // A format error, such as content naming {1} with only one param, is logged with the
            // key. The call then returns an empty string instead of throwing.
            try
            {
                str = string.Format(db._content, param);
            }
            catch(Exception ex)
            {
                LoggerHelper.Error("配置表数据格式错误-->key=" + key + "==errorMsg=" + ex.StackTrace);
            }                
            return str;
        }
        else if(JsonDB.words_configDBDict.Count <= 0)
        {
            // Used only while the words table has no rows at all. In that case text comes from the
            // config preloaded by AssetsManager, and a format error here is not caught.
            string str = AssetsManager._instance.GetPreLoadConfigConfig(key);
            if (!string.IsNullOrEmpty(str))
            {
                return string.Format(str, param);
            }
        }
        // A key missing from a loaded words table gives an empty string.
        return "";
    }


	public static string GetGlobalConfig(string key, params object[] param)
	{
        // Empty until AssetsManager.FinishParseJsonDB is true, and empty for a key with no row.
        // The raw _var goes through string.Format, so a setting with an unescaped '{' or '}'
        // throws.
        if (AssetsManager.FinishParseJsonDB)
        {
            global_configDB db = JsonDB.Get_global_configDB(key);
            if (db != null)
                return string.Format(db._var, param);
        }
		return "";
	}

	/// <summary>
	/// Empty body: calls have no effect.
	/// </summary>
	public static void AFDebug(string msg)
	{
	}

	/// <summary>
	/// 打开帮助
	/// </summary>
	/// <param name="id">帮助类型ID</param>
	public static void ShowHelp(int id)
	{
		// The help id travels as the payload of a named message. The string overload and
		// SetHelpTitle send their own message names in the same way.
		MsgDispatch.SendMsg("PubHelp_ShowHelp", id, false);
	}

	/// <summary>
	/// 打开帮助，按自定义的帮助描述展示
	/// </summary>
	/// <param name="desc">自定义描述</param>
	public static void ShowHelp(string desc) {
		MsgDispatch.SendMsg("PubHelp_ShowHelpByString", desc, false);
	}

	/// <summary>
	/// 设置帮助标题
	/// </summary>
	/// <param name="title">自定义标题</param>
	public static void SetHelpTitle(string title) {
		MsgDispatch.SendMsg("PubHelp_SetHelpTitle", title, false);
	}

	/// <summary>
	/// A skill's cool-down in seconds at the given level (skilldef _t_cd is in milliseconds); 0 when
	/// the skill has no entry. The one caller also passes a second id (212) whose role it does not
	/// tell, so that id is not used.
	/// </summary>
	public static double GetSkillCDTime(int level, int skillID, int otherID)
	{
		skilldefDB def = SkillUtil.GetDefByIDAndLevel(skillID, level);
		if (def == null)
		{
			return 0;
		}
		// Divides by 1000.0, so fractions survive: 1500 ms gives 1.5 seconds.
		return def._t_cd / 1000.0;
	}

	/// <summary>
	/// 飘字
	/// </summary>
	public static void Alert(string msg, bool isKey = false, params object[] param)
    {
		// Any message containing the text of tip p_10209 is dropped. The check runs on msg as
		// passed, so when isKey is true it compares against the key itself, not the resolved text.
		string _techTip = Global.GetTip ("p_10209");
		if (!string.IsNullOrEmpty (_techTip) && msg.Contains (_techTip)) // 屏蔽掉科技不足飘字
			return;
        
		// With isKey, msg is a word-table key resolved by GetTip with param. Otherwise msg is
		// shown as given and param is unused.
		msg = isKey ? GetTip(msg, param) : msg;
        // The tip panel receives a dictionary with a single "msg" entry.
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("msg", msg);
        MsgDispatch.SendMsg(LocalMsgType.ADDTASKTIPS, dict, false);        
	}
    /// <summary>
    /// 弹幕
    /// </summary>
    /// <param name="param"></param>
    public static void BarrageTip(object param = null)
    {
        // A null payload sends nothing.
        if (param == null)
        {
            return;
        }
        MsgDispatch.SendMsg(LocalMsgType.BARRAGE_TIP, param, false);
    }

	/// <summary>
	/// 显示道具Tips
	/// </summary>
	/// <param name="itemId"></param>
	public static void ShowItemTips(int itemId)
	{
		// The tips panel reads the item id from the "typeid" entry.
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add("typeid", itemId);
		MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict, false);
	}

	/// <summary>
	/// 苹果系列ipone手机屏幕全面屏判断
	/// </summary>
	public static bool IsIPhoneX()
	{
		// Exact match on three screen sizes given as height by width. Any other size, including
		// these screens in portrait, returns false.
		if((Screen.height==1125&&Screen.width==2436)||(Screen.height == 828 && Screen.width == 1792) || (Screen.height == 1242 && Screen.width == 2688))
		{
			return true;
		}
		else
		{
			return false;
		}
	}

    public static bool IsIpadScreen()
    {
        // Height divided by width. 1536/2048 = 0.75 falls in the first band (0.73 to 0.78).
        // 1280/2048 = 0.625 falls in the second band (0.62 to 0.63). 1668/2388 ≈ 0.698 falls in
        // neither.
        var Ratio = (float)Screen.height / (float)Screen.width;

        if (Ratio > 0.73f && Ratio < 0.78f)
        {
            return true;
        }
        if (Ratio > 0.62f && Ratio < 0.63f)
        {
            return true;
        }
        return false;
    }

    public static void SendLuaMsg<T>(string lua, int msgid, T t)
    {
        // Serializes t with protobuf-net and hands the bytes to mInterClient under the given
        // script system and message id. With no client, the message is serialized and then
        // dropped.
        using (MemoryStream memstream = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(memstream, t);
            if (mInterClient != null) {
				mInterClient.ByteLuaMsg(lua, msgid, memstream.ToArray()); 
			}
            memstream.Close();
        }
    }

    /// <summary>
    /// The returned stream is positioned at its end after writing. The caller owns it, must dispose
    /// it, and must reset Position before reading it.
    /// </summary>
    public static MemoryStream ProtoSerialize<T>(T t)
    {
        MemoryStream memstream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(memstream, t);
        return memstream;
    }

    public static T ProtoDeserialize<T>(System.IO.Stream source) where T : new()
    {
        try
        {
            // Rewinds first so a stream just filled by ProtoSerialize can be read back. Any
            // failure, including a non-seekable stream, gives default(T), which is null for class
            // types.
            source.Position = 0;            
            return ProtoBuf.Serializer.Deserialize<T>(source);
        }
        catch
        {
            return default(T);
        }
    }

    /// <summary>
    /// 获取属性描述及排序数值
    /// </summary>
    /// <returns>The basic attribute.</returns>
    public static Dictionary<int,long> GetBasicAttribute(int itemID,bool add_none = false)
    {
        // Returns an empty dictionary when the item has no definition or no attributes. Otherwise
        // it copies the pairs, orders them by each attribute's _sort, and adds them in that order.
        // add_none is not used.
        Dictionary<int, long> baseDic= new Dictionary<int, long>();
        Dictionary<int, long> temp = new Dictionary<int, long>();
        List<DBVectorL2> mAttributes = null;
        var db = mInterClient.TryGetItemDesp(itemID);
        if(db != null && db._DB._attributes != null && db._DB._attributes.Length > 0) {
            mAttributes = new List<DBVectorL2>(db._DB._attributes);
        }
        if (mAttributes == null)
            return baseDic;
        // Sorting needs a character_attribute row for every key, because SorAttriList reads _sort
        // from both rows.
        mAttributes.Sort(SorAttriList);
        for(int i = 0 ; i < mAttributes.Count; i++) {
            // A key that appears twice in the item's attributes makes Add throw.
            baseDic.Add(mAttributes[i]._key,mAttributes[i]._value);
        }
        return baseDic;
    }

    /// <summary>
    /// 属性排序
    /// </summary>
    /// <returns>The attri list.</returns>
    /// <param name="left">Left.</param>
    /// <param name="right">Right.</param>
   public static int SorAttriList (DBVectorL2 left , DBVectorL2 right)
  {
      // Compares the _sort column of the two attributes' rows, so _sort 3 sorts before _sort 7.
      var leftDB = JsonDB.Get_character_attributeDB(left._key);
      var rightDB = JsonDB.Get_character_attributeDB(right._key);
      return leftDB._sort.CompareTo(rightDB._sort);
  }

    /// <summary>
    /// 道具基础属性值
    /// </summary>
    /// <returns>The basic attribute value.</returns>
    /// <param name="typeId">Type identifier.</param>
    /// <param name="attrType">Attribute type.</param>
    public static long GetBasicAttributeValue(int typeId, int attrType)
    {
        // Returns the first attribute entry matching attrType. When the item or attribute is
        // missing it returns 0, so 0 cannot tell a missing attribute from a zero value.
        InterItemDef mItem = mInterClient.TryGetItemDesp(typeId);
        if (mItem != null && mItem._DB._attributes != null && mItem._DB._attributes.Length > 0)
        {
            for (int i = 0; i<mItem._DB._attributes.Length; i++)
            {
                if (attrType == mItem._DB._attributes[i]._key)
                {
                    return mItem._DB._attributes[i]._value;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 依据type 获取到summaryDB中的attriName 属性
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetDBAttriTypeName(int type, bool setJobAtkType = false)
    {
        // With setJobAtkType the attribute type is ignored: an even main-character mGhostJob gives
        // tip P_S_10333 and an odd one gives tip T_P_7.
        var summaryDB = JsonDB.Get_character_attributeDB(type);

        if (setJobAtkType)
        {
            if (mInterClient.mMainCharacter.mGhostJob % 2 == 0)
                return Global.GetTip("P_S_10333");
            else
                return Global.GetTip("T_P_7");
        }

        // Otherwise the attribute row's name is returned, or an empty string when no row exists.
        if (summaryDB != null)
        {
            return summaryDB._name;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// 获取其它玩家属性类型名
    /// </summary>
    /// <returns>The DB attri type name other player.</returns>
    /// <param name="type">Type.</param>
    /// <param name="setJobAtkType">If set to <c>true</c> set job atk type.</param>
    /// <param name="otherGhost">Othe r ghost.</param>
    public static string GetDBAttriTypeNameOtherPlayer(int type, bool setJobAtkType = false,InterGhost otherGhost = null)
    {
        // Same parity rule as GetDBAttriTypeName, applied to the given ghost. Without a ghost,
        // setJobAtkType is ignored and the attribute name is used.
        var summaryDB = JsonDB.Get_character_attributeDB(type);

        if (setJobAtkType && otherGhost !=null)
        {
            if (otherGhost.mGhostJob % 2 == 0)
                return Global.GetTip("P_S_10333");
            else
                return Global.GetTip("T_P_7");
        }

        if (summaryDB != null)
        {
            return summaryDB._name;
        }
        else
        {
            return "";
        }
    }

    //获取属性描述
    public static string GetCommonAttrDesc(int attr_key, float attr_value, bool add_color = true)
    {
        // Name and value separated by a space, each coloured when add_color is set. For an
        // attribute with _show_percent 1 and value 1234, the result is "<name> 12.34%".
        return StringHelper.BuildString(Global.GetAttributeNameWithSpace(attr_key, add_color), " ", Global.GetAttributeNum(attr_key, attr_value, add_color, 2));
    }

    /// <summary>
    /// 依据物品ID获取属性名
    /// </summary>
    /// <param name="attrType"></param>
    /// <param name="addColor"></param>
    /// <param name="job"></param>
    /// <param name="jodType">设定是否让该方法同时识别物理/魔法攻击类型不再是生命值</param>
    /// <returns></returns>
    public static string GetAttributeName(int type, bool addColor = false, int job = 0, bool jodType = false, bool show_selfName = false)
    {
        // With addColor, the name is wrapped in the attribute-type colour tag and the closing
        // "[-]" tag. Otherwise both wrappers are empty. jodType is not used.
        var selectColor = addColor ? ColorFormatHelper.GetAttrTypeColorHex() : "";
        var selectEndColor = addColor ? "[-]" : "";
        // A job of 0 or less falls back to the main character's job, which needs a main character
        // to exist.
        if (job <= 0)
            job = mInterClient.mMainCharacter.mJob;

        if (!show_selfName)
        {
            // Min and max attack share one attack label from GetJobAttackType, unless
            // show_selfName asks for their own table names.
            if (type == (int)PropertyDefine.max_atk || type == (int)PropertyDefine.min_atk)
            {
                return selectColor + Global.GetJobAttackType(job) + selectEndColor;
            }
        }
        var summaryDB = JsonDB.Get_character_attributeDB(type);
        if (summaryDB != null)
        {
            return selectColor + summaryDB._name + selectEndColor;
        }
        else
        {
            LoggerHelper.Debug("Global.GetAttributeNameWithSpace找不到属性，type:" + type.ToString() + ",job:" + job.ToString());
            return string.Empty;
        }
    }

    public static string GetAttributeNameWithSpace(int type, bool addColor = false, int job = 0, bool has_space = false, bool show_selfName = false)
    {
        var selectColor = addColor ? ColorFormatHelper.GetAttrTypeColorHex() : "";
        var selectEndColor = addColor ? "[-]" : "";
        // Fetches the plain name and adds its own colour tags, so only one pair of tags wraps the
        // text. has_space passes the name through StringHelper.AddAttributeNameWithSpace first.
        var attriName = GetAttributeName(type, false, job, false, false);

        if (!show_selfName)
        {
            if (type == (int)PropertyDefine.max_atk || type ==(int)PropertyDefine.min_atk)
            {
                attriName = Global.GetJobAttackType(job);
            }
        }


        if (has_space)
            return selectColor + StringHelper.AddAttributeNameWithSpace(attriName) + selectEndColor;
        else
            return selectColor + attriName + selectEndColor;


    }

    /// <summary>
    /// 依据数值获取该属性值(带小数点的会保留两位数，不够的保留0)
    /// </summary>
    /// <param name="attrType"></param>
    /// <param name="number"></param>
    /// <param name="addColor"></param>
    /// <param name="decimalNum">百分数小数点后保留位数，目前只支持1和2</param>
    /// <returns></returns>
    public static string GetAttributeNum(int type, float number, bool addColor = false, int decimalNum = 2)
    {
        var selectColor = addColor ? ColorFormatHelper.GetAttrValueColorHex() : "";
        var selectEndColor = addColor ? "[-]" : "";

        var summaryDB = JsonDB.Get_character_attributeDB(type);
        if (summaryDB != null)
        {
            // Percent attributes store hundredths of a percent. With decimalNum 1, 1250 shows
            // "12.5%" because "0.0#" drops the trailing zero. With any other decimalNum, 1250
            // shows "12.50%" and 1234 shows "12.34%".
            if (summaryDB._show_percent == 1)
            {
                if (decimalNum == 1)
                    return selectColor + (number / 100f).ToString("0.0#") + "%" + selectEndColor;
                else
                    return selectColor + (number / 100f).ToString("0.00#") + "%" + selectEndColor;
            }
            else
            {
                // Other attributes round to a whole number with Convert.ToInt64, which rounds
                // halves to even: 2.5 gives 2 and 3.5 gives 4.
                return selectColor + Convert.ToInt64(number).ToString() + selectEndColor;
            }
        }
        else
        {
            LoggerHelper.Debug("1没有找到" + type + "over");
            return string.Empty;
        }
    }

    public static string GetJobSpr(int id)
    {
        // Jobs 100 to 103 have a sprite; any other id gives an empty name.
        switch (id)
        {
            case 100:
                return "img_jianzun";
            case 101:
                return "img_shennu";
            case 102:
                return "img_yuhuang";
            case 103:
                return "img_xiuluo";
            default:
                return "";
        }
    }

    //打开技能说明
    public static void OpenSkillTips(int _skillId, int _type, int _count = 0, int _lv = 0, string[] _value = null,string skillName = "",string desc = "") {
		// Packs the arguments into the data the skilltips panel opens with. Skill id and level
		// travel as strings; type and count stay ints.
		Dictionary<string, object> data = new Dictionary<string, object> ();
		data["SkillID"] = _skillId.ToString();
		data["SkillLv"] = _lv.ToString ();
		data["SkillValue"] = _value;
		data ["SkillType"] = _type;
		data ["SkillCount"] = _count;
        data["SkillName"] = skillName;//技能名称 用于ui直接替换dbname
        data["SkillDesc"] = desc;//技能描述
        UIManager.GetInstance().Open("skilltips",data);
    }

    /// <summary>
    /// 依据职业获取普攻属性名
    /// </summary>
    /// <param name="attrType"></param>
    /// <param name="addColor"></param>
    /// <param name="job"></param>
    /// <returns></returns>
    public static string GetJobAttackType(int job)
    {
        // job is not used: every job gets the text of tip I_R_attack.
        return Global.GetTip("I_R_attack");
    }

    public static Color GetJobColor(int job)
    {
        // Jobs 100 and 103 both map to red, 101 to cyan and 102 to green. Any other job gets
        // white.
        switch (job)
        {
            case 100:
                return new Color(1f, 0, 0);
            case 101:
                return new Color(0, 1f, 1f);
            case 102:
                return new Color(0, 1f, 0);
            case 103:
                return new Color(1f, 0, 0);
            default:
                return new Color(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// 获取总等级
    /// </summary>
    /// <param name="ig">Ig.</param>
    public static int GetTotalLevel(InterGhost ig)
    {
        // Returns mLevel unchanged, which is the total level across reborn stages.
        return ig.mLevel;
    }


    /// <summary>
    /// Tip text for the numbers 0 to 20, filled by JsonSetGlobalText.
    /// </summary>
    public static string[] NumberToCharacter = new string[21];
    /// <summary>
    /// Drop category id (1 to 16) to its tip text, rebuilt by each JsonSetGlobalText call.
    /// </summary>
    public static Dictionary<int, string> dic_DropTips = new Dictionary<int, string>();
    /// <summary>
    /// Channel key to the full field array of its CHAT_LIMIT record. Field 0 is the key itself.
    /// </summary>
    public static Dictionary<int, string[]> chatLimitInfos = new Dictionary<int, string[]>();
    /// <summary>
    /// Channel key to its CHANTPANEL_Channel_Management fields. Field 2 is the show switch read by
    /// ChatPanelTypeIsShow.
    /// </summary>
    public static Dictionary<int, string[]> chatIsShow = new Dictionary<int, string[]>();
    public static bool shouChongBtnTipShowState = false;

    /// <summary>
    /// 获取总等级
    /// </summary>
    /// <param name="level">Ig.</param>
    public static string GetTotalLevelString(long totalLevel, bool needShowLevelStr = true, bool isCharacter = false, bool alwaysShowRebornLevel = false)
    {
        // Splits a total level into reborn stage and level within it. With awaken rows (stage 0,
        // _needlv 0), (1, 100) and (2, 200), total 150 gives stage 1 and "1" + tip I_C_10237 +
        // "50". Total 80 gives stage 0 and "80" + tip G_10437.
        StringBuilder temp = new StringBuilder();
        int trunLevel = Global.GetRebornLevel(totalLevel);

        // The stage prefix appears only for a stage above 0, or always with alwaysShowRebornLevel.
        // isCharacter uses the NumberToCharacter word for the stage instead of digits.
        if (alwaysShowRebornLevel || trunLevel > 0)
        {
            StringHelper.AddString((isCharacter ? NumberToCharacter[trunLevel] : trunLevel.ToString()) + GetTip("I_C_10237"), ref temp);
        }

        awakenDB db = JsonDB.Get_awakenDB(trunLevel);
        if (db != null)
        {
            var level = totalLevel - db._needlv;
            StringHelper.AddString(level.ToString(), ref temp);
            if (trunLevel <= 0 && needShowLevelStr)
                StringHelper.AddString(GetTip("G_10437"), ref temp);

            return StringHelper.BuildString(temp);
        }
        else
        {
            // With no awaken row for the stage, the total is shown unsplit, with the level suffix
            // only when needShowLevelStr is set.
            if(needShowLevelStr)
                return StringHelper.BuildString(totalLevel, GetTip("G_10437"));
            else
                return totalLevel.ToString();
        }
    }



    /// <summary>
    /// 获取总等级
    /// </summary>
    /// <param name="ig">Ig.</param>
    public static int GetReduceLevel(InterGhost ig)
    {
        // Uses the ghost's stored mRebornLevel instead of deriving it from the level. The result
        // is the level minus the stage threshold; with no row, mLevel is returned unchanged.
        var db = JsonDB.Get_awakenDB(ig.mRebornLevel);
        if (db != null)
        {
            var level = ig.mLevel - db._needlv;
            return level;
        }
        return ig.mLevel;
    }



    /// <summary>
    /// 获取总等级
    /// </summary>
    /// <param name="ig">Ig.</param>
    public static int GetReduceLevel(int rebornLevel, int totalLevel)
    {
        // Same rule with explicit values: stage 2 with _needlv 200 and total 230 gives 30.
        var db = JsonDB.Get_awakenDB(rebornLevel);
        if (db != null)
        {
            var level = totalLevel - db._needlv;
            return level;
        }
        return totalLevel;
    }

    /// <summary>
    /// 获得当前总等级对应的本体境界
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public static int GetRebornLevel(long level)
    {
        // Walks the awaken rows in the dictionary's enumeration order. It keeps the stage of each
        // row whose _needlv is below level and stops at the first row that reaches it, so rows
        // must enumerate in rising _needlv. A level equal to a threshold stays in the stage below:
        // with thresholds 100 and 200, level 200 gives the stage of the 100 row. An empty table
        // gives 0.
        int _reLevel = 0;
        foreach (awakenDB db in JsonDB.awakenDBDict.Values)
        {
            if (db._needlv >= level)
                break;
            _reLevel = db._level;
        }
        return _reLevel;
    }

    //获取vip名称
    public static string GetVipName(int vip, bool neeedVipSuffix = true)
    {
        // VIP 1 to 3 each have two tip keys: one with the suffix (the default) and one without.
        // Any other level gives an empty string.
        switch (vip)
        {
            case 1:
                if (!neeedVipSuffix)
                    return Global.GetTip("G_10439");
                return Global.GetTip("G_10438");
            case 2:
                if (!neeedVipSuffix)
                    return Global.GetTip("G_10441");
                return Global.GetTip("G_10440");
            case 3:
                if (!neeedVipSuffix)
                    return Global.GetTip("G_10443");
                return Global.GetTip("G_10442");
            default:
                return "";
        }
    }

    //获取职业名称
    public static string GetJobString(int job)
    {
        // Jobs 100 to 103 have their own tip. Any other job gets the G_10435 text.
        switch (job)
        {
            case 100:
                return Global.GetTip("G_10431");
            case 101:
                return Global.GetTip("G_10432");
            case 102:
                return Global.GetTip("G_10433");
            case 103:
                return Global.GetTip("G_10434");
            default:
                return Global.GetTip("G_10435"); 
        }
    }

    public static string GetJobInfo(string jobId = "") 
    {
        // Tip key "JobName_" + jobId. The empty default asks for the key "JobName_".
        return Global.GetTip("JobName_" + jobId);
    }

    public static string GetCountryName(string countryId = "")
    {
        string _countryName = "";
        // Passes 0 as the fallback for an id that does not parse. A missing row gives an empty
        // name.
        var _db = JsonDB.Get_country_baseDB(AFUtil.ParseInt(countryId, 0));
        if (_db != null)
        {
            _countryName = _db._name;
        }
        return _countryName;
    }

    /// <summary>
    /// 设计称号读表
    /// </summary>
    /// <param name="countryId"></param>
    /// <returns>The country title name.</returns>
    public static string GetCountryTitleName(string countryId = "")
    {
        return Global.GetTip("NATION_" + countryId);
    }

    //获取对应国家的定边icon的名字
    public static string GetCountryIconName(int countryId)
    {
        // Countries 1 to 4 have an icon; any other id gives an empty name.
        string spriteName = "";
        switch (countryId)
        {
            case 1://魏国
                spriteName = "img_zjm_gjicon1";
                break;
            case 2://蜀国
                spriteName = "img_zjm_gjicon2";
                break;
            case 3://吴国
                spriteName = "img_zjm_gjicon3";
                break;
            case 4://金国
                spriteName = "img_mangicon";
                break;
        }

        return spriteName;
    }

    /// <summary>
    /// 在军衔展示界面，需要将吴国和蜀国的icon兑换，所以新写这个方法
    /// </summary>
    public static string GetCountryIconName1(int countryId)
    {
        // Differs from GetCountryIconName: countries 2 and 3 have their icons swapped, and country
        // 4 uses img_zjm_gjicon4.
        string spriteName = "";
        switch (countryId)
        {
            case 1://魏国
                spriteName = "img_zjm_gjicon1";
                break;
            case 2://吴国
                spriteName = "img_zjm_gjicon3";
                break;
            case 3://蜀国
                spriteName = "img_zjm_gjicon2";
                break;
            case 4://金国
                spriteName = "img_zjm_gjicon4";
                break;
        }

        return spriteName;
    }

    
    //获取小地图信息
    public static InterGhost GetMiniPlayer(uint targetID)
    {
        // Returns null when the map or its mini-ghost table is missing, or when targetID has no
        // entry. mInterClient itself must be set.
        if (mInterClient.mMap == null || mInterClient.mMap.mMiniGhosts == null)
            return null;
        if (!mInterClient.mMap.mMiniGhosts.ContainsKey(targetID))
            return null;
        return mInterClient.mMap.mMiniGhosts[targetID];
    }

	/// <summary>
	/// UI滑出界面
	/// </summary>
	public static void UISlideOut()
	{
		// Hides the bottom button bar directly when it exists, then broadcasts the slide-out.
		// UISlideIn only broadcasts and does not call ShowButtons(true).
		if (DownControllerView.Instance != null) {
			DownControllerView.Instance.ShowButtons (false);
		}
		MsgDispatch.SendMsg(LocalMsgType.NPCTALK_SLIDE_OUT, null, true);
	}

	/// <summary>
	/// UI滑入界面
	/// </summary>
	public static void UISlideIn()
	{
		MsgDispatch.SendMsg(LocalMsgType.NPCTALK_SLIDE_IN, null, true);//播放UI滑动进来的特效
	}

    /// <summary>
    /// 从UIRoot查找对象
    /// </summary>
    /// <returns>The component in children.</returns>
    /// <param name="parent">Parent.</param>
    /// <param name="labelname">Labelname.</param>
    public static T GetComponentInChild<T>(Transform parent, string labelname) where T : Component
    {
        // Searches parent and all its descendants, inactive ones included. It returns the first T
        // whose GameObject name equals labelname exactly. A null parent or no match gives null.
        if (parent != null) {
            T[] go = parent.GetComponentsInChildren<T>(true);
            foreach (T item in go) {
                if (item.name == labelname) {
                    return item;
                }
            }
        }
        return null;
    }

    public static string GetMapID()
    {
        // With no client or no map, the result is an empty string.
        if (mInterClient == null || mInterClient.mMap == null)
        {
            return "";
        }
        else
        {
            // Drops everything from the first '#' on: "fb01#3" becomes "fb01". Ids without '#'
            // come back whole.
            if (mInterClient.mMap.mMap_ID.Contains("#"))
            {
                return mInterClient.mMap.mMap_ID.Remove(mInterClient.mMap.mMap_ID.IndexOf("#"));
            }
            return mInterClient.mMap.mMap_ID;
        }
    }

	/// <summary>
	/// Extracts the target of the last [url=...]...[/url] pair. For "go [url=shop]Buy[/url]", the
	/// text from "[url=" up to "[/url]" is "[url=shop]Buy", and the part between its fifth
	/// character and the first ']' is "shop". Input without "[/url]" is returned unchanged. Input
	/// with "[/url]" but no "[url=" makes Substring throw.
	/// </summary>
	public static string GetURLEvent(string input) {      
		string output = input;
		if (output.Contains ("[/url]")) {
			int _index_2 = output.LastIndexOf("[url=");
			int _index_3 = output.LastIndexOf("[/url]");  
			string _strUrl = output.Substring (_index_2,_index_3 - _index_2);
			output = _strUrl.Substring(5,_strUrl.IndexOf("]") - 5);
		}
		return output;
	}

	/// <summary>
	/// 是否是跨服
	/// </summary>
	public static bool IsInCrossServer()
	{
		// Returns true exactly when DisplayMap.mServerCrossId equals DisplayMap.mServerId, and
		// false when they differ.
		if (DisplayMap.mServerCrossId != DisplayMap.mServerId)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	public static bool IsShowSingleTaskTag()
	{
		// Exact match on map id "kfrw", unlike NeedShowCrossServerFlag, which also accepts ids
		// that merely contain it.
		if (mInterClient != null && mInterClient.mMap != null && mInterClient.mMap.mMap_ID.Equals("kfrw"))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses UnityEngine.Object's == operator, so a destroyed object also counts as null, not only a
	/// null reference.
	/// </summary>
	public static bool IsNull(UnityEngine.Object obj)
	{
		return obj == null;
	}

	/**
	 * ArrayList 不能直接的拿到序列化数据，我后面又把其他代码转成List实现了。
	 * ArrayList中有IList/IDictionary的实现，State Component中代码生成时用到
	 * 了IDictionary来获取key/value，用IList代替vector进行field/prop的生成和取值
	 * 
	 * @param dict 传入ArrayList到内部解析为IDictionary
	 * @return IDictionary 解析的IDictionary
	 */
	public static System.Collections.IDictionary GetIDictionary(System.Object dict)
	{
		// Returns the object itself when it implements IDictionary, and null otherwise. No
		// conversion takes place.
		return dict as System.Collections.IDictionary;
	}

	//新手引导
	public static int Get_playersystem_lua(int id)
	{
		// Takes the thousands and hundreds digits: 123456 % 10000 = 3456, and 3456 / 100 = 34.
		return id % 10000 / 100;
	}

	public static string GetBuffDesc(int buffTypeID, string desc)
	{
		// Fills the placeholders @1, @2 and so on in the buff's description with the
		// comma-separated parts of desc, in order. Template "+@1 for @2s" with desc "30,5" gives
		// "+30 for 5s". Replace matches plain text, so "@1" also matches the start of "@10". An
		// unknown buff id gives an empty string.
		string str = string.Empty;
		var db = JsonDB.Get_buffdef_descDB(buffTypeID);
		if(db != null)
		{
			str = db._desc;
			var list = StringHelper.SplitString(desc, ',');
			for(int i = 0; i < list.Length; i++)
			{
				var temp = "@" + (i + 1);
				var replace = list[i];

				str = str.Replace(temp, replace);
			}
		}
		return str;
	}

	/// <summary>
	/// GetDBRewardStr
	/// </summary>
	/// <param name="jsonName">Json名称</param>
	/// <param name="id">Id</param>
	/// <param name="key">Key</param>
	public static string GetDBRewardStr(string jsonName, string id, string key)
	{
		// Lua_GetDBRewardStr always returns an empty string, so the table switch below decides.
		// Known table and column pairs read the reward text from the JsonDB row for the id
		// converted to an int. An unknown table name or column is logged as a warning and gives an
		// empty string.
		var str = Lua_GetDBRewardStr(jsonName, id, key);
		if(!string.IsNullOrEmpty(str))
		{
			return str;
		}
		else
		{
			switch(jsonName)
			{
				case "Guild_boss":
					if(key == "reward_show")
					{
						return JsonDB.Get_Guild_bossDB(StringExpand.AFToInt(id))._reward_show;
					}
					break;
				case "grab_flag_war_rank_award":
					if(key == "awards")
					{
						return JsonDB.Get_grab_flag_war_rank_awardDB(StringExpand.AFToInt(id))._awards;
					}
					break;
				// Five reward columns. Every branch returns, so this case needs no break.
				case "jinjie_fb_config":
					if(key == "pass_awards1")
					{
						return JsonDB.Get_jinjie_fb_configDB(StringExpand.AFToInt(id))._pass_awards1;
					}
					else if(key == "pass_awards2")
					{
						return JsonDB.Get_jinjie_fb_configDB(StringExpand.AFToInt(id))._pass_awards2;
					}
					else if(key == "pass_awards3")
					{
						return JsonDB.Get_jinjie_fb_configDB(StringExpand.AFToInt(id))._pass_awards3;
					}
					else if(key == "pass_awards4")
					{
						return JsonDB.Get_jinjie_fb_configDB(StringExpand.AFToInt(id))._pass_awards4;
					}
					else if(key == "pass_awards5")
					{
						return JsonDB.Get_jinjie_fb_configDB(StringExpand.AFToInt(id))._pass_awards5;
					}
					else
					{
						LoggerHelper.Warning("jsonName: " + jsonName + "   id: " + id + "   can not find key: " + key, null, true);
						return "";
					}
				case "peakedness_fight_rank_award":
					if(key == "awards")
					{
						return JsonDB.Get_peakedness_fight_rank_awardDB(StringExpand.AFToInt(id))._awards;
					}
					break;
				default:
					LoggerHelper.Warning("can not find jsonName: " + jsonName, null, true);
					return "";
			}
			// Reached when a table name matched but its column did not, after that case breaks out
			// of the switch.
			LoggerHelper.Warning("jsonName: " + jsonName + "   id: " + id + "   can not find key: " + key, null, true);
			return "";
		}
	}

	/// <summary>
	/// Lua_GetDBRewardStr
	/// </summary>
	/// <param name="jsonName">Json名称</param>
	/// <param name="id">Id</param>
	/// <param name="key">Key</param>
	public static string Lua_GetDBRewardStr(string jsonName, string id, string key)
	{
		// Returns an empty string, which makes GetDBRewardStr fall back to its own table lookups.
		return "";
	}

	/// <summary>
	/// 释放贴图资源
	/// </summary>
	/// <param name="texture">Texture.</param>
	public static void RemoveTexResoure(Texture tex, bool asset = false)
	{
		// With asset true, the texture is unloaded through Resources.UnloadAsset. Otherwise it is
		// destroyed with Object.Destroy, which takes effect after the current frame's update. Null
		// does nothing.
		if (tex != null)
		{
			if (asset)
			{
				Resources.UnloadAsset(tex);
			}
			else
			{
				GameObject.Destroy(tex);
			}
		}
	}

	/// <summary>
	/// Same choice as the Texture overload, applied to a material.
	/// </summary>
	public static void RemoveTexResoure(Material mat, bool asset = false)
	{
		if (mat != null)
		{
			if (asset)
			{
				Resources.UnloadAsset(mat);
			}
			else
			{
				GameObject.Destroy(mat);
			}
		}
	}

	/// <summary>
	/// 安全的销毁资源
	/// </summary>
	/// <param name="obj">Object.</param>
	public static void DestroyMaterial(Material temp)
	{
	}

	/// <summary>
	/// Destroys every texture, then empties the list so it holds no references to destroyed
	/// objects. A null list does nothing.
	/// </summary>
	public static void DestroyTextureList(List<Texture> tempTexture)
	{
		if(tempTexture != null)
		{
			for (int i = 0, length = tempTexture.Count; i < length; i++) {
				GameObject.Destroy (tempTexture [i]);
			}
			tempTexture.Clear ();
		}
	}

	/// <summary>
	/// Destroys the widget's current texture unless it is targetObj. With a null targetObj, the
	/// texture is always destroyed.
	/// </summary>
	public static void DestroyMainTexture (UITexture uiTexture, System.Object targetObj)
	{
		if (uiTexture) {
			try {
				if (targetObj == null)
					GameObject.Destroy (uiTexture.mainTexture);
				else if (uiTexture.mainTexture != targetObj) {
					GameObject.Destroy (uiTexture.mainTexture);
				}
			} catch (Exception e) {
				UnityEngine.Debug.LogException (e);
				LoggerHelper.Debug(System.Environment.StackTrace);
			}
		}
	}

	/// <summary>
	/// 安全的销毁资源
	/// </summary>
	/// <param name="obj">Object.</param>
	public static void UnloadAsset(UnityEngine.Object obj)
	{
		// Unlike the methods above, this does not check obj for null before the call.
		Resources.UnloadAsset(obj);
	}

	/// <summary>
	/// Empty body: calls have no effect.
	/// </summary>
	public static void DestroyImmediate(UnityEngine.Object obj)
	{
	}

	public static void Destroy(UnityEngine.Object obj, float delay = 0)
	{
		// delay is in seconds. Destruction happens after that delay, and otherwise after the
		// current frame.
		GameObject.Destroy(obj, delay);
	}

	/// <summary>
	/// 清除资源
	/// </summary>
	public static void GC_Unload() {
        // Starts unloading unused assets, which is asynchronous, and drops the returned operation.
        // It then forces collections of generations 0, 1 and 2 in turn.
        Resources.UnloadUnusedAssets();
        GC.Collect(0, GCCollectionMode.Forced);
        GC.Collect(1, GCCollectionMode.Forced);
        GC.Collect(2, GCCollectionMode.Forced);
    }

	/// <summary>
	/// 查找子
	/// </summary>
	/// <returns>The child.</returns>
	/// <param name="trans">Trans.</param>
	/// <param name="goName">Go name.</param>
	public static Transform FindChild(Transform trans, string goName)
	{
		// Depth-first search by name. It first tries Find on trans, which also accepts a path like
		// "a/b", then each child's subtree in order. Returns null when nothing matches.
		Transform child = trans.Find(goName);
		if (child != null)
			return child;

		Transform go = null;
		for (int i = 0; i < trans.childCount; i++)
		{
			child = trans.GetChild(i);
			go = FindChild(child, goName);
			if (go != null)
				return go;
		}

		return null;
	}

	/// <summary>
	/// Adds the widget.
	/// </summary>
	/// <returns>The widget.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="item">Item.</param>
	public static T AddWidget<T>(Transform parent, GameObject item)
	{
		// Setting transform.parent keeps the clone's world pose. Resetting local position,
		// rotation and scale therefore places it at the parent's origin, whatever the prefab's own
		// transform was. Returns null when the clone has no component of type T.
		GameObject go = GameObject.Instantiate(item) as GameObject;

		go.transform.parent = parent;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;
		return go.GetComponent<T>();
	}

	/// <summary>
	/// 位运算 与
	/// </summary>
	/// <param name="operateNumA">Operate number a.</param>
	/// <param name="operateNumB">Operate number b.</param>
	public static int AndOperation(int operateNumA, int operateNumB)
	{
		// Plain Int32 operators exposed as methods.
		return (operateNumA & operateNumB);
	}

	/// <summary>
	/// 位运算 或
	/// </summary>
	/// <param name="operateNumA">Operate number a.</param>
	/// <param name="operateNumB">Operate number b.</param>
	public static int OrOperation(int operateNumA, int operateNumB)
	{
		return (operateNumA | operateNumB);
	}

	/// <summary>
	/// 位运算 异或
	/// </summary>
	/// <param name="operateNumA">Operate number a.</param>
	/// <param name="operateNumB">Operate number b.</param>
	public static int XOrOperation(int operateNumA, int operateNumB)
	{
		return (operateNumA ^ operateNumB);
	}	


	/// <summary>
	/// 位运算 左移
	/// </summary>
	/// <param name="operateNum">Operate number .</param>
	/// <param name="moveIndex">Move index.</param>
	public static int MoveLeftOperation(int operateNum, int moveIndex)
	{
		// C# masks the shift count to its low five bits, so MoveLeftOperation(1, 33) gives 2.
		return (operateNum << moveIndex);
	}

	/// <summary>
	/// 位运算 右移
	/// </summary>
	/// <param name="operateNum">Operate number .</param>
	/// <param name="moveIndex">Move index.</param>
	public static int MoveRightOperation(int operateNum, int moveIndex)
	{
		// Arithmetic shift: the sign bit is kept, so -8 shifted right by 1 gives -4.
		return (operateNum >> moveIndex);
	}

	/// <summary>
	/// 销毁物体
	/// </summary>
	/// <param name="mb"></param>
	public static void DestroyWidget(MonoBehaviour mb)
	{
		// Destroys the whole GameObject the component sits on, not only the component.
		if (mb != null)
		{
			GameObject.Destroy(mb.gameObject);
		}
	}

	/// <summary>
	/// "1001;5|1002;3" gives (1001,5) and (1002,3). Records that do not have exactly two ';' fields
	/// are skipped. Values are stored as floats, which hold integers exactly only up to 16777216.
	/// </summary>
	public static List<Vector2> SplitItemConfig(string config)
	{
		List<Vector2> list = new List<Vector2>();
		string[] str = StringHelper.SplitString(config, '|');

		foreach(string temp in str)
		{
			string[] parts = StringHelper.SplitString(temp, ';');
			if(parts.Length == 2)
			{
				var key = StringExpand.AFToInt(parts[0]);
				var value = StringExpand.AFToInt(parts[1]);
				
				list.Add(new Vector2(key, value));
			}
		}
		return list;
	}

	//通过props计算战力
	public static long ComputeFightByAttri(Dictionary<int, long> attris)
	{
		// Sums each attribute's value times its table _rate: 100 at rate 2.5 plus 50 at rate 1.2
		// gives 310. Attributes without a row add nothing.
		double sum = 0;
		foreach(var e in attris)
		{
			var db = JsonDB.Get_character_attributeDB(e.Key);
			if(db != null)
			{
				sum += (db._rate * e.Value);
			}
		}
		// The cast truncates toward zero, so 310.9 gives 310.
		return (long)(float)sum;
	}

    public static string GetSortName(int index)
    {
        // Zero-padded four-digit prefix plus '_', so these names sort as text in numeric order. 37
        // gives "0037_" and 1234 gives "1234_". From 10000 up, the first place holds more digits:
        // 12345 gives "12345_".
        StringBuilder stringBuilder = new StringBuilder();
        StringHelper.AddString(index / 1000, ref stringBuilder);
        index = index % 1000;
        StringHelper.AddString(index / 100, ref stringBuilder);
        index = index % 100;
        StringHelper.AddString(index / 10, ref stringBuilder);
        index = index % 10;
        StringHelper.AddString(index, ref stringBuilder);
        StringHelper.AddString("_", ref stringBuilder);
        return StringHelper.BuildString(stringBuilder);
    }

    /// <summary>
    /// An attribute without a row gets "0000_", which sorts before all others.
    /// </summary>
    public static string GetAttrSortName(int type)
    {
        var db = JsonDB.Get_character_attributeDB(type);
        if (db != null)
        {
            return GetSortName(db._sort);
        }
        return "0000_";
    }

    /// <summary>
    /// Builds the sprite name from the head icon row: the default icon, then "_sex" when _use_sex
    /// &gt; 0 and "_job" when _use_job &gt; 0. Icon "h5" with both flags, sex 201 and job 101 gives
    /// "h5_201_101". Id 0 or an unknown id falls back to "head_&lt;sex&gt;_&lt;job&gt;". isMain is
    /// not used.
    /// </summary>
    public static string GetPlayerHeadIconName(int id, int sex, int job = 100, bool isMain = false)
    {
        if (id > 0)
        {
            headiconDB db = JsonDB.Get_headiconDB(id);
            if (db != null)
            {
                StringBuilder spriteName = new StringBuilder();
                StringHelper.AddString(db._icon_default, ref spriteName);
                if (db._use_sex > 0)
                {
                    StringHelper.AddString("_", ref spriteName);
                    StringHelper.AddString(sex, ref spriteName);
                }
                if (db._use_job > 0)
                {
                    StringHelper.AddString("_", ref spriteName);
                    StringHelper.AddString(job, ref spriteName);
                }
                return StringHelper.BuildString(spriteName);
            }
        }
        return StringHelper.BuildString("head_", sex, "_", job);
    }

    //获取我自己的头像名字
    public static string GetSelfHeadIconName(bool isMain = false)
    {
        // Appearance slot 2200 holds the head icon id, passed with the main character's gender and
        // job.
        return GetPlayerHeadIconName(mInterClient.mMainCharacter.GetAppearanceID(2200), mInterClient.mMainCharacter.mGender, mInterClient.mMainCharacter.mJob,isMain);
    }

    //获取职业头像
    public static string GetJobHeadIconName(int job)
    {
        // "skill_" followed by the job's first attack id. An unknown job gives an empty string.
        var db = JsonDB.Get_jobskilldefDB(job);
        if (db != null)
        {
            return StringHelper.BuildString("skill_", db._attack1);
        }
        return "";
    }

    public static string GetHeadIconName(int sex, int job)
    {
        // Builds twelve job and sex pairs on each call, for jobs 100 to 105 and sexes 200 and 201.
        // It returns the spriteName of the pair matching both arguments.
        return new List<UtilHeadIconSpriteName>() { new UtilHeadIconSpriteName(100, 200),
                                                    new UtilHeadIconSpriteName(100, 201),
                                                    new UtilHeadIconSpriteName(101, 200),
                                                    new UtilHeadIconSpriteName(101, 201),
                                                    new UtilHeadIconSpriteName(102, 200),
                                                    new UtilHeadIconSpriteName(102, 201),
                                                    new UtilHeadIconSpriteName(103, 200),
                                                    new UtilHeadIconSpriteName(103, 201),
                                                    new UtilHeadIconSpriteName(104, 200),
                                                    new UtilHeadIconSpriteName(104, 201),
                                                    new UtilHeadIconSpriteName(105, 200),
                                                    new UtilHeadIconSpriteName(105, 201)}.Find((h) => { return h.job == job && h.sex == sex; }).spriteName;
    }

    /// <summary>
    /// 玩家头框图片
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetPlayerHeadIconBgName(int id)
    {
        // Id 0 or less, or an id without a fashion row, gives an empty name.
        if (id > 0)
        {
            fashionsystemDB db = JsonDB.Get_fashionsystemDB(id);
            if (db != null)
            {
                return db._spriteName;
            }
        }
        return "";
    }

    //获取我自己的头框
    public static string GetSelfHeadIconBgName()
    {
        // Appearance slot 2000 holds the head frame id.
        return GetPlayerHeadIconBgName(mInterClient.mMainCharacter.GetAppearanceID(2000));
    }

    /// <summary>
    /// 玩家聊天泡泡背景
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetPlayerChatBubbleName(int id)
    {
        // Unlike the head frame, a missing bubble falls back to liaotkuangDefaultName instead of
        // an empty name.
        if (id > 0)
        {
            fashionsystemDB db = JsonDB.Get_fashionsystemDB(id);
            if (db != null)
            {
                return db._spriteName;
            }
        }
        return liaotkuangDefaultName;
    }

    public static readonly string liaotkuangDefaultName = "img_liaotkuang_default";
    //获取我自己的聊天气泡
    public static string GetSelfChatBubbleName()
    {
        // Appearance slot 2100 holds the chat bubble id.
        return GetPlayerChatBubbleName(mInterClient.mMainCharacter.GetAppearanceID(2100));
    }

    /// <summary>
    /// Materials loaded lazily from Resources/UIMaterial and shared by every widget they are put
    /// on. uiTexSweepMat is used only by the UITexture sweep overload.
    /// </summary>
    private static Material uiImageMat = null;
    private static Material uiTextMat = null;
    private static Material uiSweepMat = null;
    private static Material uiTexSweepMat = null;
    public static void SetUISweepLight(UISprite sprite, bool sweep = true)
    {
        // Loads the sweep material once. sweep false clears the sprite's material override. A null
        // sprite is skipped.
        if (uiSweepMat == null)
        {
            uiSweepMat = Resources.Load<Material>("UIMaterial/UIImageSweep");
        }
        if (sweep)
        {
            if (sprite != null)
            {
                sprite.material = uiSweepMat;
            }
        }
        else
        {
            if (sprite != null)
            {
                sprite.material = null;
            }
        }
    }

    public static void SetUISweepLight(UITexture texture, bool sweep = true)
    {
        if (uiTexSweepMat == null)
        {
            uiTexSweepMat = Resources.Load<Material>("UIMaterial/UITextureSweep"); 
        }
        if (sweep)
        {
            if (texture != null)
            {
                texture.material = uiTexSweepMat;
            }
        }
        else
        {
            if (texture != null)
            {
                texture.material = null;
            }
        }
    }

    /// <summary>
    /// Gives the texture the image sweep material too, not the UITextureSweep material that the
    /// single-texture overload uses.
    /// </summary>
    public static void SetUISweepLight(UISprite sprite, UITexture texture, bool sweep = true)
    {
        if (uiSweepMat == null)
        {
            uiSweepMat = Resources.Load<Material>("UIMaterial/UIImageSweep");
        }
        if (sweep)
        {
            if (sprite != null)
            {
                sprite.material = uiSweepMat;
            }
            if (texture != null)
            {
                texture.material = uiSweepMat;
            }
        }
        else
        {
            if (sprite != null)
            {
                sprite.material = null;
            }
            if (texture != null)
            {
                texture.material = null;
            }
        }
    }

    /// <summary>
    /// With isSetEffect, greying removes any label effect, and restoring applies the effect
    /// argument. A caller restoring must pass the label's earlier effect, or the label ends with
    /// None.
    /// </summary>
    public static void SetGrey(UISprite sprite, UILabel label, bool isGrey = true, bool isSetEffect = false, UILabel.Effect effect = UILabel.Effect.None)
    {
        if (uiImageMat == null)
        {
            uiImageMat = Resources.Load<Material>("UIMaterial/UIImageGrey");
        }
        if (uiTextMat == null)
        {
            uiTextMat = Resources.Load<Material>("UIMaterial/UITextGrey");
        }
        if (isGrey)
        {
            if (sprite != null)
            {
                sprite.material = uiImageMat;
            }
            if (label != null)
            {
                label.material = uiTextMat;
                if (isSetEffect && label.effectStyle != UILabel.Effect.None)
                {
                    label.effectStyle = UILabel.Effect.None;
                }
            }
        }
        else
        {
            if (sprite != null)
            {
                sprite.material = null;
            }
            if (label != null)
            {
                label.material = null;
                if (isSetEffect)
                {
                    label.effectStyle = effect;
                }
            }
        }
    }

	/// <summary>
	/// 置灰
	/// </summary>
	/// <param name="sprite">Sprite.</param>
	/// <param name="isGrey">If set to <c>true</c> is grey.</param>
	public static void SetGrey(UISprite sprite, bool isGrey = true)
	{
		// Loads the grey image material once, then puts it on the sprite or clears the override. A
		// null sprite is skipped.
		if (uiImageMat == null)
		{
			uiImageMat = Resources.Load<Material>("UIMaterial/UIImageGrey");
		}
		if (isGrey)
		{
			if (sprite != null)
			{
				sprite.material = uiImageMat;
			}
		} 
		else
		{
			if (sprite != null)
			{
				sprite.material = null;
			}
		}
    }

	/// <summary>
	/// Textures share the grey image material with sprites.
	/// </summary>
	public static void SetGrey(UITexture texture, bool isGrey)
	{
		if(uiImageMat == null)
		{
			uiImageMat = Resources.Load<Material>("UIMaterial/UIImageGrey");
		}
		if(isGrey)
		{
			if(texture != null)
			{
				texture.material = uiImageMat;
			}
		}
		else 
		{
			if(texture != null)
			{
				texture.material = null;
			}
		}
	}

	/// <summary>
	/// Labels use the separate grey text material.
	/// </summary>
	public static void SetGrey(UILabel label, bool isGrey)
	{
		if(uiTextMat == null)
		{
			uiTextMat = Resources.Load<Material> ("UIMaterial/UITextGrey");
		}
		if(isGrey)
		{
			if (label != null) 
			{
				label.material = uiTextMat;
			}
		}
		else
		{
			if (label != null) 
			{
				label.material = null;
			}
		}
	}

    /// <summary>
    /// 所有字体及图片以递归的形式置灰（不建议使用此方法）
    /// </summary>
    public static void SetGreyRecursively(GameObject go, bool isGrey = true)
    {
        // Greys children before the node itself, covering every descendant. Each node's sprite,
        // label and texture are handled; label effects are left alone because isSetEffect stays
        // false.
        int childCount = go.transform.childCount;
        for (int i = 0; i < childCount; ++i)
        {
            SetGreyRecursively(go.transform.GetChild(i).gameObject, isGrey);
        }

        var sprite = go.GetComponent<UISprite>();
        var label = go.GetComponent<UILabel>();

        SetGrey(sprite, label, isGrey);
		SetGrey (go.GetComponent<UITexture> (), isGrey);
    }

    //是否显示跨服标识
    public static bool NeedShowCrossServerFlag()
    {
        // Substring match on the map id, so any id containing one of these fragments counts.
        string[] _array = new string[] { "kfzc", "crosswar", "crossfightwar", "huanjtz", "kfrw" };
        foreach (var item in _array)
        {
            if (mInterClient.mMap.mMap_ID.Contains(item))
            {
                return true;
            }
        }
        return false;
    }

    public static bool NoShowCoupleName()
    {
        // MapNoShowCoupleName lists map-id fragments separated by '|'. A map matches when its id
        // contains any fragment.
        var _global_configDB = Global.GetGlobalConfig("MapNoShowCoupleName");
        if (!string.IsNullOrEmpty(_global_configDB))
        {
            string[] _maps = _global_configDB.Split('|');

            foreach (var item in _maps)
            {
                if (mInterClient.mMap.mMap_ID.Contains(item))
                {
                    return true;
                }
            }  
        }
        return false;
    }


    /// <summary>
    /// 地区战隐藏玩家头注
    /// </summary>
    /// <returns></returns>
    public static bool NeedHidePlayerHead()
    {
        // Substring match on the map id, so "dqz2" also counts.
        string[] _arrEnemy = new string[] { "dqz", "dfdj" };
        foreach (var item in _arrEnemy)
        {
            if (mInterClient.mMap.mMap_ID.Contains(item))
            {
                return true;
            }
        }
        return false;
    }

    public static bool NeedHideMonsterLevel()
    {
        // Same two map-id fragments as NeedHidePlayerHead.
        string[] _arrEnemy = new string[] { "dqz", "dfdj" };
        foreach (var item in _arrEnemy)
        {
            if (mInterClient.mMap.mMap_ID.Contains(item))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 需要把敌对玩家名字设置为红色的地图列表
    /// </summary>
    /// <returns></returns>
    public static bool NeedSetEnemyNameRedColorMaps()
    {
        // RedColorNameMaps lists map-id fragments separated by '|'. An empty entry, as in "a||b",
        // matches every map, because every string contains the empty string.
        var _configDB = Global.GetGlobalConfig("RedColorNameMaps");
        if (!string.IsNullOrEmpty(_configDB))
        {
            string[] _arrEnemy = _configDB.Split('|');
            foreach (var item in _arrEnemy)
            {
                if (mInterClient.mMap.mMap_ID.Contains(item))
                {
                    return true;
                }
            }
        }
        return false;
    }

    //是否显示复活按钮
    public static bool NeedShowRelive()
    {
        // Substring match: "supremeboss1" also matches an id such as "supremeboss10".
        string[] _array = new string[] { "supremeboss1", "supremeboss2", "supremeboss3", "supremeboss4", "supremeboss5", "supremeboss6" };
        foreach (var item in _array)
        {
            if (mInterClient.mMap.mMap_ID.Contains(item))
            {
                return true;
            }
        }
        return false;
    }

    public static bool NeedShowEnemyNameMap()
    {
        // The map's _special column holds flags separated by '|'. The check is an exact match on
        // "monnameshow". A map without a row gives false.
        mapinfoDB _db = JsonDB.Get_mapinfoDB(mInterClient.mMap.mMap_ID);
        if (_db != null)
        {
            string[] _specialArr = _db._special.Split('|');
            foreach (var item in _specialArr)
            {
                if (item.Equals("monnameshow"))
                {
                    return true;
                }
            }
        }
        return false;
    }

    //是否显示怪物国家的 icon
    public static bool NeedShowMonsterCountryIconMap()
    {
        // Same lookup as NeedShowEnemyNameMap, for the "moncountryiconshow" flag.
        mapinfoDB _db = JsonDB.Get_mapinfoDB(mInterClient.mMap.mMap_ID);
        if (_db != null)
        {
            string[] _specialArr = _db._special.Split('|');
            foreach (var item in _specialArr)
            {
                if (item.Equals("moncountryiconshow"))
                {
                    return true;
                }
            }
        }
        return false;
    }


    //检查此系统是否在指定等级前开启
    public static bool ChechSytemIdIsOpenOnLV(int systemId, int lv)
    {
        bool _chechResult = false;
        // true when lv reaches the activation level: level 30 against _t_level_active 30 gives
        // true. An unknown system gives false.
        var _db = JsonDB.Get_system_openDB(systemId);
        if (_db != null)
        {
            _chechResult = lv >= _db._t_level_active;
        }
        return _chechResult;
    }

    /// <summary>
    /// 是否需要旋转地图
    /// </summary>
    /// <returns></returns>
    public static bool NeedRotationMap()
    {
        // Unlike the map checks above, this compares whole ids for equality against each '|' entry
        // of NEED_TO_ROTATE_MAP.
        if (string.IsNullOrEmpty(mInterClient.mMap.mMap_ID))
        {
            return false;
        }
        else
        {
            if (GetGlobalConfig("NEED_TO_ROTATE_MAP").Split('|').Any(c => mInterClient.mMap.mMap_ID.Equals(c)))
            {
                return true;
            }
        }
        return false;
    }

    //获取buffDB信息
    public static buff_msgDB Get_buff_msgDB(int buffID)
    {
        // One buff id is excluded: callers get null for it, just as for an id without a row.
        if (buffID == 250003)
        {
            return null;
        }
        return JsonDB.Get_buff_msgDB(buffID);
    }

	public static string GetMoneyTypeSpriteName(int itemID)
	{
		// The sprite name is the item id as text.
		return itemID.ToString();
	}

	#region 豪华奖励显示
	public static List<CommonAwardInfo> ParseAwardMsg(int id)
	{
		List<CommonAwardInfo> awardList = new List<CommonAwardInfo>();

        // Keeps only reward tiers whose level range holds the main character's total level, both
        // bounds inclusive. Each value triple becomes item id, count and bound flag (bound when z
        // > 0). With tiers 1 to 50 and 51 to 100, a level 50 character gets only the first. An
        // unknown id gives an empty list.
        common_front_award_showDB fa_db = JsonDB.Get_common_front_award_showDB(id);
        if (fa_db != null) {

            int level = GetTotalLevel(mInterClient.mMainCharacter);
            for (int i = 0; i < fa_db._award.Length; i++) {
                DBReward awardItem = fa_db._award [i];
                if (awardItem._min_level <= level && level <= awardItem._max_level) {
					for (int n = 0; n < awardItem._value.Length; n++) {
						CommonAwardInfo temp = new CommonAwardInfo ();
						temp.typeId = awardItem._value [n]._value_x;
						temp.num = awardItem._value [n]._value_y;
						temp.bind = awardItem._value [n]._value_z > 0;

						awardList.Add(temp);
					}
				}
            }
        }

		return awardList;
	}

	public static List<CommonAwardInfo> ParseAwardMsg(System.Collections.Generic.List<AwardItemNode> award)
	{
		List<CommonAwardInfo> awardList = new List<CommonAwardInfo>();

		for (int n = 0; n < award.Count; n++)
		{
			CommonAwardInfo temp = new CommonAwardInfo();
			temp.typeId = award[n].nItemID;
			// Optional protobuf fields: num and bind are set only when the message marks them as
			// specified. Otherwise CommonAwardInfo keeps its defaults.
			if (award[n].nItemMinNumSpecified)
				temp.num = award[n].nItemMinNum;
			if (award[n].nBindSpecified)
				temp.bind = award[n].nBind > 0;

			awardList.Add(temp);
		}

		return awardList;
	}

	public static List<CommonAwardInfo> ParseAwardMsg(System.Collections.Generic.List<ItemNode> award)
	{
		List<CommonAwardInfo> awardList = new List<CommonAwardInfo>();

		for (int n = 0; n < award.Count; n++)
		{
			CommonAwardInfo temp = new CommonAwardInfo();

			temp.typeId = award[n].nItemID;
			// Same as the AwardItemNode overload, with the count taken from nCount.
			if (award[n].nCountSpecified)
				temp.num = award[n].nCount;
			if (award[n].nBindSpecified)
				temp.bind = award[n].nBind > 0;

			awardList.Add(temp);
		}
		return awardList;
	}

	public static List<CommonAwardInfo> ParseAwardMsg(DBReward[] awardArr)
	{
		List<CommonAwardInfo> awardList = new List<CommonAwardInfo>();

		// Same level filter as ParseAwardMsg(int), applied to a reward array the caller already
		// holds.
		int level = GetTotalLevel(mInterClient.mMainCharacter);
		for (int i = 0; i < awardArr.Length; i++)
		{
			DBReward awardItem = awardArr[i];
			if (awardItem._min_level <= level && level <= awardItem._max_level)
			{
				for (int n = 0; n < awardItem._value.Length; n++)
				{
					CommonAwardInfo temp = new CommonAwardInfo();
					temp.typeId = awardItem._value[n]._value_x;
					temp.num = awardItem._value[n]._value_y;
					temp.bind = awardItem._value[n]._value_z > 0;

					awardList.Add(temp);
				}
			}
		}
		return awardList;
	}
    #endregion

	#region UI



	/// <summary>
    /// scrollView滚动使目标对象居中
    /// </summary>
    /// <value>The m scroll view.</value>
    public static void CenterOnScrollView(UIScrollView mScrollView, Transform target) {
        // Springs the panel so target moves to the centre of the clip area, clamped so the content
        // does not scroll past its edges. A scroll view without a panel does nothing.
        if (mScrollView == null || mScrollView.panel == null)
            return;

        var panelTrans = mScrollView.panel.cachedTransform;
        // Bounds of all widgets in panel space. Zero width or height means there is nothing to
        // scroll, so the method returns.
        var b2 = NGUIMath.CalculateRelativeWidgetBounds(panelTrans, panelTrans);
        // No need to drag the scroll view if where scrolling is not possible anyway
        if (b2.min.x == b2.max.x || b2.min.y == b2.max.y)
            return;

        var _finalClipRegion = mScrollView.panel.finalClipRegion;
        float _clipRegionXHalf = _finalClipRegion.z * 0.5f;
        float _clipRegionYHalf = _finalClipRegion.w * 0.5f;
        // Half the clip size inset from each bound gives the range the clip centre may occupy.
        var pointMinX = b2.min.x + _clipRegionXHalf;
        var pointMaxX = b2.max.x - _clipRegionXHalf;
        var pointMinY = b2.min.y + _clipRegionYHalf;
        var pointMaxY = b2.max.y - _clipRegionYHalf;

        // Adjust the bounds by the clipping range
        if (mScrollView.panel.clipping == UIDrawCall.Clipping.SoftClip) {
            pointMinX -= mScrollView.panel.clipSoftness.x;
            pointMaxX += mScrollView.panel.clipSoftness.x;
            pointMinY -= mScrollView.panel.clipSoftness.y;
            pointMaxY += mScrollView.panel.clipSoftness.y;
        }

        // Calculate the offset to place this object at the center of the scroll view
        var worldCorners = mScrollView.panel.worldCorners;
        // worldCorners[0] and [2] are opposite corners, so their midpoint is the visible centre in
        // world space.
        var worldCenter = (worldCorners[2] + worldCorners[0]) * 0.5f;
        var localCenter = panelTrans.InverseTransformPoint(target.position);
        var worldCenterLocal = panelTrans.InverseTransformPoint(worldCenter);
        // off is how far the target sits from that centre in panel space. Moving the panel by -off
        // brings the target there.
        var off = localCenter - worldCenterLocal;
        off.z = 0f;

        var pos = panelTrans.localPosition - off;
        var currentPos = panelTrans.localPosition;

        if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
            if (mScrollView.canMoveHorizontally) {
                // Clamps the new x between the positions that put the left and right content edges
                // at the clip edges.
                var minDataX = currentPos.x + _finalClipRegion.x - pointMinX;
                var maxDataX = currentPos.x + _finalClipRegion.x - pointMaxX;
                if (minDataX < pos.x)
                    pos.x = minDataX;
                else if (pos.x < maxDataX)
                    pos.x = maxDataX;
            }
            // Only the scroll axis moves: the panel's other coordinate is set to 0.
            pos.y = 0f;
        } else if (mScrollView.movement == UIScrollView.Movement.Vertical) {
            if (mScrollView.canMoveVertically) {
                var minDataY = currentPos.y + _finalClipRegion.y - pointMinY;
                var maxDataY = currentPos.y + _finalClipRegion.y - pointMaxY;
                if (minDataY < pos.y && pos.y > maxDataY)
                    pos.y = minDataY;
                else if (pos.y < maxDataY)
                    pos.y = maxDataY;
            }
            pos.x = 0f;
        }
        // SpringPanel animates toward pos with strength 8 instead of jumping.
        SpringPanel.Begin(mScrollView.panel.cachedGameObject, pos, 8f);
    }

    /// <summary>
    /// Estimates the scroll bar value, from 0 to 1, that brings itemTrans's row into view. With 20
    /// active children, 4 per line, cell height 100 and clip height 300: totalLine is 5, curLine
    /// for index 9 is 2, the scrollable length is 500 - 300 = 200, and the value is 200/200 = 1.
    /// Null grid or view gives 0.
    /// </summary>
    public static float GetScrollBarValue(UIGrid mGrid, UIScrollView mScrollView, Transform itemTrans)
    {
        if (mGrid == null || mScrollView == null)
            return 0;

        int totalNum = 0;
        // Only active children count, matching what the grid lays out.
        for (int i = 0; i < mGrid.transform.childCount; i++)
        {
            if (mGrid.transform.GetChild(i).gameObject.activeSelf)
                totalNum++;
        }

        int maxPerLine = mGrid.maxPerLine;
        int totalLine = GetIndexLine(totalNum - 1, maxPerLine);
        int curLine = GetIndexLine(mGrid.GetIndex(itemTrans), maxPerLine) - 1;
        float value = 0;
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            var clipSize = (totalLine * mGrid.cellWidth) - mScrollView.panel.baseClipRegion.z;
            // A zero scrollable length is replaced by 0.0001 to avoid dividing by zero. The result
            // is clamped below.
            value = curLine * mGrid.cellWidth * 1.0f / (clipSize == 0 ? 0.0001f : clipSize);
        }
        else if (mScrollView.movement == UIScrollView.Movement.Vertical)
        {
            var clipSize = (totalLine * mGrid.cellHeight) - mScrollView.panel.baseClipRegion.w;
            value = curLine * mGrid.cellHeight * 1.0f / (clipSize == 0 ? 0.0001f : clipSize);
        }
        if (value < 0)
            value = 0;
        else if (value > 1)
            value = 1;
        return value;
    }

    public static void SetScroll(UIScrollView sv, UtilScrollDic dic = UtilScrollDic.Up, float delta = 200)
    {
        if (sv != null && dic != UtilScrollDic.None)
        {
            // The direction's integer value multiplies delta. The None direction and a null view
            // do nothing.
            sv.Scroll((int)dic * delta);
        }
    }

    private static int GetIndexLine(int index, int maxPerLine)
    {
        if (maxPerLine <= 0)
            return index + 1;
        return index / maxPerLine + 1;
    }

    public static string GetNationSprName(UtilCountryType type)
    {
        // Country types wu and ximang share one sprite. Unknown types get the wei sprite.
        switch (type)
        {
            case UtilCountryType.country_type_wei:
                return "img_cj_xian";
            case UtilCountryType.country_type_shu:
                return "img_cj_mo";
            case UtilCountryType.country_type_wu:
                return "img_cj_yao";
            case UtilCountryType.country_type_ximang:
                return "img_cj_yao";
            default:
                return "img_cj_xian";
        }
    }

    public static string GetNationState(Country.CountryState state)
    {
        // Unknown states get the normal-state sprite.
        switch (state)
        {
            case Country.CountryState.enStateNormal:
                return "img_jszg_bz1";
            case Country.CountryState.enStateStrong:
                return "img_jszg_bz2";
            case Country.CountryState.enStateSuper:
                return "img_jszg_bz3";
            default:
                return "img_jszg_bz1";
        }
    }

  
    #endregion

    public static string GetEquipPosDefaultSpriteName(int Pos)
    {
        // Placeholder sprite for an empty slot, by negative position code. Positions in the first
        // switch return at once. Any other position is logged and tried against the second switch,
        // which adds only -34, -28 and -20; a position in neither is logged again and gets an
        // empty name.
        switch (Pos)
        {
            case -22:
                return "img_tubiao9";//护身符
            case -10:
                return "img_tubiao5";//护肩
            case -6:
                return "img_tubiao4";
            case -56:
                return "img_tubiao10";
            case -38:
                return "img_tubiao6";
            case -40:
                return "img_tubiao11";
            case -42:
                return "img_tubiao10";
            case -14:
                return "img_tubiao6";
            case -16:
                return "img_tubiao8";
            case -18:
                return "img_tubiao7";
            case -44:
                return "220010";
            case -46:
                return "230010";
            case -48:
                return "240010";
            case -50:
                return "250010";
            case -52:
                return "260010";
            case -4:
                return "img_tubiao2";
            case -8:
                return "img_tubiao1";
            case -12:
                return "img_tubiao3";
        }
        LoggerHelper.Error("不存在pos   --> " + Pos);
        switch (Pos)
        {
            case -34:
                return "img_tubiao12";
            case -28:
                return "img_tubiao11";
            case -4:
                return "img_tubiao2";
            case -8:
                return "img_tubiao1";
            case -6:
                return "img_tubiao4";
            case -12:
                return "img_tubiao3";
            case -10:
                return "img_tubiao5";
            case -14:
                return "img_tubiao6";
            case -18:
                return "img_tubiao7";
            case -16:
                return "img_tubiao8";
            case -22:
                return "img_tubiao9";
            case -20:
                return "img_tubiao10";
        }
        LoggerHelper.Error("不存在pos   --> " + Pos);
        return "";
    }

    public static string GetEquipPosDefaultLabelName(int pos)
    {
        // Twelve positions have a label tip. Any other position gives an empty string.
        switch (pos)
        {
            case -34:
                return Global.GetTip("G_10455");
            case -28:
                return Global.GetTip("G_10423");
            case -4:
                return Global.GetTip("G_10445");
            case -8:
                return Global.GetTip("G_10446");
            case -6:
                return Global.GetTip("G_10447");
            case -12:
                return Global.GetTip("G_10448");
            case -10:
                return Global.GetTip("G_10449");
            case -14:
                return Global.GetTip("G_10450");
            case -18:
                return Global.GetTip("G_10451");
            case -16:
                return Global.GetTip("G_10452");
            case -22:
                return Global.GetTip("G_10453");
            case -20:
                return Global.GetTip("G_10454");
        }
        
        return "";
    }

	public static void AddSelectTween(GameObject go)
	{
		// Fades alpha between 0.3 and 1 over 0.7 seconds, back and forth without end.
		var temlp = UITweener.Begin<TweenAlpha>(go,0.7f);
		temlp.from = 0.3f;
		temlp.to = 1;
		temlp.style = UITweener.Style.PingPong;
	}

	public static void CancelDoubleMount()
	{
		// Script message 202 to the "mount" system, with an empty payload.
		Global.mInterClient.LuaMsg("mount", 202, "");
	}

    public static void CancelDoubleSauan()
    {
        // Script message 105 to the "sauna" system, with an empty payload.
        Global.mInterClient.LuaMsg("sauna", 105, "");
    }

    public static void CancelDoubleMountBox(int ntype)
    {
        // ntype picks the text: 1 for the cruise, 2 for the sauna, anything else for the double
        // mount. The 10-second countdown runs on the left button, labelled C_cancel2. Only the
        // right button runs the cancel action, chosen by the same ntype.
        var tempData = new TipParam();
        tempData.Title = GetTip("A_U_G_P_L_10119");
        switch (ntype)
        {
            case 1:
                tempData.Text = GetTip("TIP_CANCEL_MARRY_CRUISE");
                break;
            case 2:
                tempData.Text = GetTip("TIP_CANCEL_DOUBLE_SAUAN");
                break;
            default:
                tempData.Text = GetTip("TIP_CANCEL_DOUBLE_MOUNT");
                break;
        }
        tempData.LButtonFont = GetTip("C_cancel2");
        tempData.RButtonFont = GetTip("Sure_tip2");
        tempData.nCountDown = 10;
        tempData.countDownButton = "Left";
        tempData.RCallBack = () => {
            if (ntype == 1)
            {
                DisplayMap.mTarget.SetWeddingPartyFollow(false);
            }
            else if (ntype == 2)
            { 
                CancelDoubleSauan();
            }
            else
            {
                CancelDoubleMount();
            }
            
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tempData, true);
    }

    public static bool IsDoubleMount(int model_id)
    {
        // Double-mount models occupy ids 36400 to 36500, both inclusive.
        return model_id >= 36400 && model_id <= 36500;
    }

    public static string GetDoubleMountModeName(int ntype, string name)
    {
        // The shortened name fills the {0} placeholder of the chosen tip.
        switch (ntype)
        {
            case 1:
                return GetTip("G_10456", StringHelper.GetShortName(name));
            case 2:
                return GetTip("G_10457", StringHelper.GetShortName(name));
            default:
                return GetTip("G_10458", StringHelper.GetShortName(name));
        }
    }

    public static UIEffectNode ShowUIEffectPanel(string effect_name, float duration = 0, float interval_time = 0, float begin_delayTime = 0, bool isScene = false, UIEffectNode.DisposeCallback callback = null)
    {
        // Moves the shared effect panel to the foreground layer before spawning, so the effect
        // draws above other UI. The node comes from the UIEffectPool pool. When the pooled object
        // has no UIEffectNode, nothing is configured and null is returned.
        UIManager.GetInstance().ChangeSpecificLayer(uiMsgReceive.uiEffectPanel, UIManager.UILayerType.Foreground);

        UIEffectNode node = PoolManager.Instance().Spawn("UIEffectPool").GetComponent<UIEffectNode>();
        if (node != null)
        {
            node.SetEffect(effect_name, duration, interval_time, begin_delayTime, isScene, callback);
        }
        return node;
    }

    public static string GetRankIconStr(int _num)
    {
        // Only ranks 1 to 3 have an icon; other ranks get an empty name.
        string _spriteName = "";
        switch (_num)
        {
            case 1:
                _spriteName = "img_phb_dymicon";
                break;
            case 2:
                _spriteName = "img_phb_demicon";
                break;
            case 3:
                _spriteName = "img_phb_dsmicon";
                break;
            default:
                _spriteName = "";
                break;

        }
        return _spriteName;
    }

    public static void DoShake(GameObject go)
    {
        // Adds an Animation component when missing. Each call registers the shared shake clip
        // under the name "shake" before playing it.
        var tempAni = go.GetComponent<Animation>();
        if (tempAni == null)
        {
            tempAni = go.AddComponent<Animation>();
        }

        tempAni.AddClip(UIMsgReceive.instance.mShakeAnimClip, "shake");
        tempAni.Play("shake");
    }

    public static string SetCardNationIcon(int nation)
    {
        // The nation number is appended to the icon prefix: nation 2 gives "img_zjm_gjicon2".
        return StringHelper.BuildString("img_zjm_gjicon", nation);
    }

    public static string GetBossNationIcon(int nation)
    {
        // Nations 1 to 3 have an icon; any other value gives an empty name.
        string _spriteName = "";
        switch (nation)
        {
            case 1:
                _spriteName = "img_xianicon";//魏国
                break;
            case 2:
                _spriteName = "img_moicon";//蜀国
                break;
            case 3:
                _spriteName = "img_yaoicon";//吴国
                break;
            default:
                break;
        }
        return _spriteName;
    }

    public static int GetPlantIDByName(int plant_id)
    {
        // mGameMsgReceive.mPlantScaleDic caches monster id to _tpeffect_type. On a miss, the whole
        // cache is rebuilt from every monster with a positive type and the lookup retried. An id
        // without such a type therefore rebuilds the cache on each call and returns 0.
        if (mGameMsgReceive.mPlantScaleDic.ContainsKey(plant_id))
            return mGameMsgReceive.mPlantScaleDic[plant_id];

        mGameMsgReceive.mPlantScaleDic.Clear();
        foreach (mondefDB _mondefDB in JsonDB.mondefDBDict.Values)
        {
            if (_mondefDB._tpeffect_type > 0 && !mGameMsgReceive.mPlantScaleDic.ContainsKey(_mondefDB._id))
            {
                mGameMsgReceive.mPlantScaleDic.Add(_mondefDB._id, _mondefDB._tpeffect_type);
            }
        }
        if (mGameMsgReceive.mPlantScaleDic.ContainsKey(plant_id))
            return mGameMsgReceive.mPlantScaleDic[plant_id];
        return 0;
    }

    public static string GetGodBeastBeadName()
    {
        // Always an empty string.
        return "";
    }

    public static string GetCardTypeName(int type)
    {
        string _dbName = "";
        // Types 2 and 3 use the attack label. Other types use their attribute name, prefixed with
        // the R_DD_6 text.
        if (type == 2 || type == 3)
        {
            _dbName = Global.GetTip("I_R_attack");
        }
        else {
            _dbName = Global.GetDBAttriTypeName(type);
        }
        return Global.GetTip("R_DD_6") + _dbName;
    }

    public static string GetSexString(int sex)
    {
        // 201 gives the SEX_M text; every other value gives the SEX_G text.
        return sex == 201 ? Global.GetTip("SEX_M") : Global.GetTip("SEX_G");
    }

    /// <summary>
    /// Scales a transform up on screens narrower or wider than 16:9 and returns the scale; a null
    /// target gives 0. Height priority on 1024x768: 1024/1280*720 = 576, so the scale is 768/576 ≈
    /// 1.333. Width priority on 2400x1080: 1080/720*1280 = 1920, so the scale is 2400/1920 = 1.25.
    /// Other screens get 1. The height branch uses the fixed 1280 and 720, not baseWidth and
    /// baseHeight.
    /// </summary>
    public static float ComputeAndSetUIScale(Transform targetTrans, bool isHeightPriority = true, int baseWidth = 1280, int baseHeight = 720)
    {
        if (targetTrans == null)
        {
            return 0;
        }

        var curScale = 1f;
        if (isHeightPriority)
        {
            //比最高的屏幕还高
            if ((float)Screen.width / Screen.height < 16f / 9)
            {
                var baseWidthF = Screen.width / 1280f * 720f;
                curScale = Screen.height / baseWidthF;
            }
        }
        else
        {
            //比最宽的屏幕还宽
            if ((float)Screen.width / Screen.height > 16f / 9)
            {
                var baseHeightF = (float)Screen.height / baseHeight * baseWidth;
                curScale = Screen.width / baseHeightF;
            }
        }

        var scale = targetTrans.localScale;
        // Writes the scale only when an axis differs, so an unchanged transform is not touched.
        if (Mathf.Abs(scale.x - curScale) > float.Epsilon || Mathf.Abs(scale.y - curScale) > float.Epsilon || Mathf.Abs(scale.z - curScale) > float.Epsilon)
        {
            targetTrans.transform.localScale = new Vector3(curScale, curScale, curScale);
        }
        return curScale;
    }

    /// <summary>
    /// Looks for pos in each equipment position array in turn. Where it is found at an index from 0
    /// to 5, the tip for that index is returned. A position in none of the arrays gives an empty
    /// string.
    /// </summary>
    public static string GetFourSystemEquipNameByPos(int pos)
    {
        //坐骑装备部位判断
        int i = -1;
        for (int horsei = 0; horsei < EquipUtil.horseEquipPos.Length; horsei++)
        {
            if (EquipUtil.horseEquipPos[horsei] == pos)
            {
                i = horsei;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("F_S_E_P_1");
                case 1:
                    return Global.GetTip("F_S_E_P_2");
                case 2:
                    return Global.GetTip("F_S_E_P_3");
                case 3:
                    return Global.GetTip("F_S_E_P_4");
                case 4:
                    return Global.GetTip("F_S_E_P_5");
                case 5:
                    return Global.GetTip("F_S_E_P_6");
            }
        }

        //翅膀装备部位判断
        for (int winngi = 0; winngi < EquipUtil.wingEquipPos.Length; winngi++)
        {
            if (EquipUtil.wingEquipPos[winngi] == pos)
            {
                i = winngi;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("W_S_P_2");
                case 1:
                    return Global.GetTip("W_S_P_3");
                case 2:
                    return Global.GetTip("W_S_P_4");
                case 3:
                    return Global.GetTip("W_S_P_5");
                case 4:
                    return Global.GetTip("W_S_P_6");
                case 5:
                    return Global.GetTip("W_S_P_7");
            }
        }

        //法宝装备部位判断
        for (int fazheni = 0; fazheni < EquipUtil.fazhenEquipPos.Length; fazheni++)
        {
            if (EquipUtil.fazhenEquipPos[fazheni] == pos)
            {
                i = fazheni;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("P&F_Z_S_P&2");
                case 1:
                    return Global.GetTip("P&F_Z_S_P&3");
                case 2:
                    return Global.GetTip("P&F_Z_S_P&4");
                case 3:
                    return Global.GetTip("P&F_Z_S_P&5");
                case 4:
                    return Global.GetTip("P&F_Z_S_P&6");
                case 5:
                    return Global.GetTip("P&F_Z_S_P&7");
            }

        }

        //宝甲装备部位判断
        for (int traceEquipi = 0; traceEquipi < EquipUtil.traceEquipPos.Length; traceEquipi++)
        {
            if (EquipUtil.traceEquipPos[traceEquipi] == pos)
            {
                i = traceEquipi;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("P&T_S_P&5");
                case 1:
                    return Global.GetTip("P&T_S_P&6");
                case 2:
                    return Global.GetTip("P&T_S_P&7");
                case 3:
                    return Global.GetTip("P&T_S_P&8");
                case 4:
                    return Global.GetTip("P&T_S_P&9");
                case 5:
                    return Global.GetTip("P&T_S_P&10");
            }
        }

        //护玉装备部位判断
        for (int jadei = 0; jadei < EquipUtil.jadeEquipPos.Length; jadei++)
        {
            if (EquipUtil.jadeEquipPos[jadei] == pos)
            {
                i = jadei;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("P&H_H_S_P&2");
                case 1:
                    return Global.GetTip("P&H_H_S_P&3");
                case 2:
                    return Global.GetTip("P&H_H_S_P&4");
                case 3:
                    return Global.GetTip("P&H_H_S_P&5");
                case 4:
                    return Global.GetTip("P&H_H_S_P&6");
                case 5:
                    return Global.GetTip("P&H_H_S_P&7");
            }
        }

        //护斗装备部位判断
        for (int cloaki = 0; cloaki < EquipUtil.cloakEquipPos.Length; cloaki++)
        {
            if (EquipUtil.cloakEquipPos[cloaki] == pos)
            {
                i = cloaki;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("P&H_D_S_P&2");
                case 1:
                    return Global.GetTip("P&H_D_S_P&3");
                case 2:
                    return Global.GetTip("P&H_D_S_P&4");
                case 3:
                    return Global.GetTip("P&H_D_S_P&5");
                case 4:
                    return Global.GetTip("P&H_D_S_P&6");
                case 5:
                    return Global.GetTip("P&H_D_S_P&7");
            }
        }

        //神兵装备部位判断
        for (int trumpi = 0; trumpi < EquipUtil.trumpEquipPos.Length; trumpi++)
        {
            if (EquipUtil.trumpEquipPos[trumpi] == pos)
            {
                i = trumpi;
                break;
            }
        }
        if (i >= 0)
        {
            switch (i)
            {
                case 0:
                    return Global.GetTip("G_10495");
                case 1:
                    return Global.GetTip("G_10496");
                case 2:
                    return Global.GetTip("G_10497");
                case 3:
                    return Global.GetTip("G_10498");
                case 4:
                    return Global.GetTip("G_10499");
                case 5:
                    return Global.GetTip("G_10500");
            }
        }
        return "";
    }

    //获取宠物展示界面的边框
    public static string GetPetQuality(int quality)
    {
        // Quality 5 and any unknown quality share the img_5S frame.
        switch (quality)
        {
            case 1:
                return "img_1C";
            case 2:
                return "img_2A";
            case 3:
                return "img_3B";
            case 4:
                return "img_4s";
            case 5:
                return "img_5S";
            default:
                return "img_5S";
        }
    }

    public static int GetServerAreaChange(int area)
    {
        // Areas 3301 to 3600 cycle through 1, 2, 3: 3301 gives 1, 3303 gives 3 and 3304 gives 1.
        // Areas 3601 to 3900 become 1 to 300, so 3650 gives 50. Other values pass through
        // unchanged.
        if (area >= 3301 && area <= 3600)
        {
            var remainder = (area - 3300) % 3;
            return remainder > 0 ? remainder : remainder + 3;
        }
        else if (area >= 3601 && area <= 3900)
        {
            return area - 3600;
        }
        return area;
    }

    /// <summary>
    /// 处理拍卖重复请求，与上次请求同名时直接返回true
    /// </summary>
    public static bool Auction_IsSameClick(string name)
    {
        // The first call with a name stores it and returns false. A repeat returns true until a
        // different name arrives. The stored name is written only here.
        if (Global.btnName == name)
        {
            return true;
        }
        else
        {
            Global.btnName = name;
            return false;
        }
    }

    /// <summary>
    /// Starts empty, so a first call with an empty name is reported as a repeat.
    /// </summary>
    private static string btnName = "";

    /// <summary>
    /// "1.5;2|3;4.25" gives (1.5,2) and (3,4.25). Records without exactly two ';' fields are
    /// skipped.
    /// </summary>
    public static List<Vector2> GetPosVec(string config)
    {
        List<Vector2> list = new List<Vector2>();
        string[] str = StringHelper.SplitString(config, '|');

        foreach (string temp in str)
        {
            string[] parts = StringHelper.SplitString(temp, ';');
            if (parts.Length == 2)
            {
                var x = StringExpand.AFToFloat(parts[0]);
                var y = StringExpand.AFToFloat(parts[1]);

                list.Add(new Vector2(x, y));
            }
        }
        return list;
    }

    public static void ShowItemInsufficientTips(int itemID, bool needShowItemTips = true)
    {
        // An unknown item shows nothing. Otherwise the item name, coloured by quality, goes into
        // an alert, optionally followed by the item tips panel.
        var _itemDB = JsonDB.Get_itemdefDB(itemID);
        if (_itemDB != null)
        {
            Global.Alert(Global.GetTip("TIP_ITEM_INSUFFICIENT", EquipUtil.GetEffectLabelColor(_itemDB._quality), _itemDB._name));

            if (needShowItemTips)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("typeid", itemID);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict, false);
            }
        }
    }

    /// <summary>
    /// Returns the country of the first world-map row whose source map equals map_Id, or 0 when
    /// there is none.
    /// </summary>
    public static int GetMapCountry(string map_Id)
    {
        foreach (var worldInfo in JsonDB.worldmapDBDict.Values)
        {
            if (worldInfo._srcmapid.Equals(map_Id))
            {
                return worldInfo._in_country;
            }
        }
        return 0;
    }

    public static Vector2 GetTreasureMapVec()
    {
        // Picks one configured position at random. TreasureMapRandom_Pos must yield at least one
        // valid pair, because index 0 of an empty list throws.
        var _array = GetPosVec(Global.GetGlobalConfig("TreasureMapRandom_Pos"));
        System.Random rad = new System.Random();
        int _index = rad.Next(0, _array.Count);
        return _array[_index];
    }

    /// <summary>
    /// Returns the first row, in enumeration order, that belongs to the country and whose source
    /// map id starts with "jydy". Returns an empty string when none does.
    /// </summary>
    public static string GetCountryJydyMap(int county)
    {
        foreach (var worldInfo in JsonDB.worldmapDBDict.Values)
        {
            if (worldInfo._in_country == county && worldInfo._srcmapid.StartsWith("jydy"))
            {
                return worldInfo._srcmapid;
            }
        }
        return "";
    }

    /// <summary>
    /// 获取可使用的飞鞋
    /// </summary>
    /// <returns></returns>
    public static int GetShonesId()
    {
        // Sorts the flying-shoe rows by _orderOfuse and returns the first item the character can
        // use. That requires office id at least _officerLimit, level at least _openLevel, and at
        // least one in the bag; otherwise the result is 0. _defaultValue records the first
        // unrestricted row, but it is not returned.
        int _returnValue = 0;
        int _defaultValue = 0;

        List<FlyingShoesDB> _tempList = JsonDB.FlyingShoesDBDict.Values.ToList();
        _tempList.Sort(delegate (FlyingShoesDB left_db, FlyingShoesDB right_db) { return left_db._orderOfuse.CompareTo(right_db._orderOfuse); });
        for (int i = 0; i < _tempList.Count; i++)
        {
            FlyingShoesDB _tempDB = _tempList[i];
            if (_defaultValue == 0 && _tempDB._officerLimit == 0 && mInterClient.mMainCharacter.mLevel >= _tempDB._openLevel)
            {
                _defaultValue =_tempDB._nItemId;
            }
            if (_returnValue == 0 && mInterClient.mMainCharacter.officeId >= _tempDB._officerLimit && mInterClient.mMainCharacter.mLevel >= _tempDB._openLevel && InterItemDef.GetItemNumInBag(_tempDB._nItemId) >0)
            {                
                _returnValue = _tempDB._nItemId;
            }
        }
        

        return _returnValue;
    }

    /// <summary>
    /// 获取对应的Bit所在的值（0或者1）
    /// </summary>
    /// <param name="data"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public static int GetBit(long data, int index)
    {
        // A 64-bit mask, so indexes up to 63 work: GetBit(1L << 40, 40) is 1.
        return (int)((data & (1L << index)) != 0 ? 1 : 0);
    }

    public static int GetBit(int data, int index)
    {
        // A 32-bit mask: GetBit(5, 2) is 1 and GetBit(5, 1) is 0.
        return (int)((data & (1 << index)) > 0 ? 1 : 0);
    }

    /// <summary>
    /// 计算转换率星星数
    /// </summary>
    /// <param name="sum"></param>
    /// <returns></returns>
    public static int SetMountRateStar(long sum)
    {
        // Divides sum by 5 and walks the "threshold;star" pairs of mount config row 1 in order. It
        // keeps the star of the last threshold reached, stops at the first one not reached, then
        // subtracts 1. With "10;1|20;2|40;3" and sum 120, 24 reaches 10 and 20, giving 2 - 1 = 1.
        // A sum below 50 gives -1.
        int _returnVal = 0;
        var _sumTemp = sum / 5;
        string[] vars = JsonDB.Get_MountPublicCfgDB(1)._conversionRateStarRule.Split('|');
        for (int i = 0; i<vars.Length;i++)
        {
            var item = vars[i];
            var values = item.Split(';');
            int countNum = Convert.ToInt32(values[0]);
            int star = Convert.ToInt32(values[1]);

            //长度不足，跳出
            if (_sumTemp < countNum)
                break;

            _returnVal = star;
        }
        return _returnVal-1;
    }

    /// <summary>
    /// 设置UISprite列表星星亮灰
    /// </summary>
    public static void SetStar(int value, List<UISprite> star_list, bool show_grey = true)
    {
        // Each star i is coloured by value - i, compared against multiples of the list length.
        // With five stars and value 7, stars 0 and 1 (7 and 6, both above 5) get img_lanxing, and
        // stars 2 to 4 (5, 4, 3) get img_xing1. Values of 0 or less show img_xingyinying, or hide
        // the star when show_grey is false.
        int _val = 0;

        for (int i = 0; i<star_list.Count;i++)
        {
            star_list[i].gameObject.AFShow();
            _val = value - i;
            if (_val > star_list.Count * 5)                    //star_list.Count == 5
            {
                star_list[i].spriteName = "img_xingcaise";
            }
            else if (_val > star_list.Count * 4)
            {
                star_list[i].spriteName = "img_xingfense";
            }
            else if (_val > star_list.Count * 3)
            {
                star_list[i].spriteName = "img_xinghongse";
            }
            else if (_val > star_list.Count * 2)
            {
                star_list[i].spriteName = "img_xingzise";
            }
            else if (_val > star_list.Count)
            {
                star_list[i].spriteName = "img_lanxing";
            }
            else if (_val > 0)
            {
                star_list[i].spriteName = "img_xing1";
            }
            else
            {
                if (show_grey)
                {
                    star_list[i].spriteName = "img_xingyinying";
                }    
                else
                {
                    star_list[i].gameObject.AFHide();
                }
            }
                
        }
    }

    public static slave_awakeDB GetSlaveAwakeDBBySlaveIdAndLv(int slave_id, int level)
    {
        // Key is "<slave id>_<level>": id 12 at level 3 gives "12_3". A missing key gives null.
        string temp = slave_id.ToString() + "_" + level.ToString();
        if (InterClient.slaveAwakeDataByIdAndLvDic.ContainsKey(temp))
        {
            return InterClient.slaveAwakeDataByIdAndLvDic[temp];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 替换文本中的白色为自己的颜色--配套ChangeToDefaultColor方法有固定的behind值
    /// </summary>
    /// <param name="text"></param>
    /// <param name="myColor">Hex格式的颜色(若为空则返回ColorFormatHelper.defaultColorHex)</param>
    /// <returns></returns>
    public static string ChangeWhiteToMyColor(string text, string myColor = "")
    {
        // Replaces the upper- and lower-case FFFFFF tags and the F2F2F2 tag with myColor. An empty
        // myColor means the default colour.
        var _default = myColor;
        if (string.IsNullOrEmpty(_default))
        {
            _default = ColorFormatHelper.GetDefaultColorHex();
        }
        return text.Replace("[FFFFFF]", _default).Replace("[ffffff]", _default).Replace("[F2F2F2]", _default);
    }

    public static string GetBigHeadIcon(int sex, int job)
    {
        // Sex 201 and job 100 give "head0_201_100".
        return StringHelper.BuildString("head0_", sex, "_", job);
    }

    public static void SendPlayerLimitInfo(int realName, int adult)
    {
        // Sent as protobuf message 110 to the "misc" script system, through SendLuaMsg.
        var _player_limit_info = new Misc.c_s_player_limit_info();
        _player_limit_info.realName = realName;
        _player_limit_info.adult = adult;
        SendLuaMsg("misc", 110, _player_limit_info);
    }

    public static void LoadEffect(string effect_name, UISprite center_spr, Action<GameObject> loadDoneAction = null, bool isUseShardedMat = true)
    {
        // The effect is parented to center_spr, so the sprite must not be null. The load action is
        // set only when one is given.
        var param = new UIEffectParam();
        param.uiCenterSprite = center_spr;
        param.effectName = effect_name;
        param.parentTf = center_spr.transform;
        param.isUseShardedMat = isUseShardedMat;//默认true，使用自动合批材质
        if (loadDoneAction != null)
        {
            param.loadDoneAction = loadDoneAction;
        }
        UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// 是否在王城地图
    /// </summary>
    /// <returns></returns>
    public static bool IsInWangchengMap()
    {
        // Exact match on the four map ids. No map gives false.
        return mInterClient.mMap != null && (mInterClient.mMap.mMap_ID.Equals("zc") || mInterClient.mMap.mMap_ID.Equals("zc1") || mInterClient.mMap.mMap_ID.Equals("zc2") || mInterClient.mMap.mMap_ID.Equals("zc3"));
    }

    public static void OpenSystemEquipSourceUI(int type, int model_z = 1000)
    {
        // SYSTEM_EQUIP_JUMP_UI_ID holds records separated by '|', indexed by type. Each record is
        // "panelId;subId" with subId starting at 1. Type 1 with "5;1|7;3" opens panel 7 at sub
        // index 2. A type past the end, or a record with one field, does nothing.
        var _strConfig = GetGlobalConfig("SYSTEM_EQUIP_JUMP_UI_ID");
        if (!string.IsNullOrEmpty(_strConfig))
        {
            var _confArr = _strConfig.Split('|');
            if (_confArr.Length > type)
            {
                var _arr = _confArr[type].Split(';');
                if (_arr.Length > 1)
                {
                    int id = StringExpand.AFToInt(_arr[0], 0);
                    var _subId = StringExpand.AFToInt(_arr[1], 0);
                    SystemOpenUtil.OpenPanel(id, _subId - 1, false, null, model_z);
                }
            }
        }
    }

    /// <summary>
    /// 设置价格文本
    /// </summary>
    /// <param name="sprName">要设置的图片</param>
    /// <param name="price">要设置的价格(不包含"，"分割符)</param>
    /// <param name="spr">需要显示或者需要隐藏的UISprite</param>
    /// <param name="tex">需要显示或者需要隐藏的UITexture</param>
    /// <param name="lbl">价格文本</param>
    public static void SetPrice(string sprName, string price, UISprite spr, UITexture tex, UILabel lbl)
    {
        // Sets the text, then shows either the sprite or the texture. An unchanged sprite name, or
        // one found in the sprite's atlas, shows the sprite. A texture already named sprName is
        // reused. Otherwise the texture is cleared, loaded from the goods icon path, and shown.
        lbl.text = price;
        if (spr.spriteName.Equals(sprName))
        {
            tex.gameObject.AFHide();
            spr.gameObject.AFShow();
            return;
        }

        spr.spriteName = sprName;

        if (spr.GetAtlasSprite() != null)
        {
            tex.gameObject.AFHide();
            spr.gameObject.AFShow();
            return;
        }
        else
        {
            if (tex.mainTexture != null && tex.mainTexture.name.Equals(sprName))
            {
                spr.gameObject.AFHide();
                tex.gameObject.AFShow();
                return;
            }
            else
            {
                UITextureManager.Instance.ClearTexture(tex);
                var param = new UITextureParam(tex.gameObject);
                param.texturePath = AssetsManager.data_GoodIconPath + sprName;
                param.texture = tex;
                UITextureManager.Instance.LoadTexture(param, true);
                spr.gameObject.AFHide();
                tex.gameObject.AFShow();
                return;
            }
        }
    }

    /// <summary>
    /// The id is kept in AttributeData.RoleID, not on the system clipboard. PasteRoleID reads it
    /// back.
    /// </summary>
    public static void CopyRoleID(long _id)
    {
        Alert(GetTip("Copy_RoleID"));
        AttributeData.RoleID = _id;
    }

    public static long PasteRoleID()
    {
        return AttributeData.RoleID;
    }

    /// <summary>
    /// 是否是越南版本
    /// </summary>
    /// <returns></returns>
    public static bool IsVietnam()
    {
        // Exact match on the configured value. Before config parsing finishes, GetGlobalConfig
        // returns an empty string, so this gives false.
        if(Global.GetGlobalConfig("CURRENT_BRANCH_ENVIRONMENT").Equals("Vietnam"))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Values below 1000 come back as is. Otherwise the last two digits are dropped: 12345 gives
    /// 123 and 1000 gives 10.
    /// </summary>
    public static int ParseSubType(int sub_type)
    {
        if (sub_type < 1000)
            return sub_type;

        var _str = sub_type.ToString();
        return StringExpand.AFToInt(_str.Substring(0, _str.Length - 2));
    }

    /// <summary>
    /// 设置通用属性条
    /// </summary>
    /// <param name="attr_dic"></param>
    /// <param name="item_list"></param>
    /// <param name="item_grid"></param>
    public static void SetCommonAttributeItem(Dictionary<int, long> attr_dic, List<CommonSingleAttrItemData> item_list, UIGrid item_grid, UIScrollView item_sv = null, bool show_special_attack = true)
    {
        // Fills pooled attribute rows: one combined attack row first, then one row per remaining
        // attribute. It reuses item_list entries, clones the shared prefab when it needs more, and
        // hides any leftover rows. attr_dic is changed, because the attack keys are removed. A
        // null item_list is replaced by a local list the caller never sees.
        if (item_list == null)
            item_list = new List<CommonSingleAttrItemData>();
        var indexNum = 0;

        // Passed to each row's InitData. This overload passes true; the array overload passes
        // false.
        var needShowOtherKeyData = true;
        //先插入普攻数据
        if (show_special_attack && attr_dic.ContainsKey((int)PropertyDefine.min_atk) && attr_dic.ContainsKey((int)PropertyDefine.max_atk))
        {
            // The max value is formatted with the min attack's rules, so both halves follow the
            // same percent setting.
            var tempData = new CommonAttrData(StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(),
                                            Global.GetAttributeName((int)PropertyDefine.min_atk),
                                            ":[-]    ", ColorFormatHelper.GetAttrValueColorHex(),
                                            Global.GetAttributeNum((int)PropertyDefine.min_atk, attr_dic[(int)PropertyDefine.min_atk]),
                                            "-", Global.GetAttributeNum((int)PropertyDefine.min_atk, attr_dic[(int)PropertyDefine.max_atk])));

            CommonSingleAttrItemData obj;

            if (indexNum >= item_list.Count)
            {
				obj = Global.AddWidget<CommonSingleAttrItemData>(item_grid.transform, Global.uiMsgReceive.commonSingleAttrPrefab);
                item_list.Add(obj);
            }
            else
            {
                item_list[indexNum].gameObject.AFShow();
            }

            item_list[indexNum].InitData(tempData, needShowOtherKeyData);
            indexNum++;
            attr_dic.Remove((int)PropertyDefine.min_atk);
            attr_dic.Remove((int)PropertyDefine.max_atk);
        }
        //剩余数据
        foreach (var data in attr_dic)
        {
            var tempData = new CommonAttrData((int)data.Key, (long)data.Value);

            CommonSingleAttrItemData obj;

            if (indexNum >= item_list.Count)
            {
				obj = Global.AddWidget<CommonSingleAttrItemData>(item_grid.transform, Global.uiMsgReceive.commonSingleAttrPrefab);
                item_list.Add(obj);
            }
            else
            {
                item_list[indexNum].gameObject.AFShow();
            }

            item_list[indexNum].InitData(tempData, needShowOtherKeyData);
            indexNum++;
        }

        //剩下的隐藏
        for (var i = indexNum; i < item_list.Count; i++)
        {
            item_list[i].gameObject.AFHide();
        }

    }

    /// <summary>
    /// 设置通用属性条
    /// </summary>
    /// <param name="attr_arry"></param>
    /// <param name="item_list"></param>
    /// <param name="item_grid"></param>
    public static void SetCommonAttributeItem(DBVectorL2[] attr_arry, List<CommonSingleAttrItemData> item_list, UIGrid item_grid, UIScrollView item_sv = null, bool show_special_attack = true)
    {
        //转换为attr_dic
        var _tempAttrDic = new Dictionary<int, long>();
        // Copies the array into a private dictionary, so the caller's array is not changed. When a
        // key repeats, its first entry wins.
        for (var i = 0; i < attr_arry.Length; i++)
        {
            if (!_tempAttrDic.ContainsKey(attr_arry[i]._key))
            {
                _tempAttrDic.Add(attr_arry[i]._key, attr_arry[i]._value);
            }
        }

        if (item_list == null)
            item_list = new List<CommonSingleAttrItemData>();


        var indexNum = 0;
        var needShowOtherKeyData = false;
        //先插入普攻数据
        if (show_special_attack && _tempAttrDic.ContainsKey((int)PropertyDefine.min_atk) && _tempAttrDic.ContainsKey((int)PropertyDefine.max_atk))
        {
            // StringHelper.GetAttackValue builds the combined attack text from the min and max
            // values.
            var tempData = new CommonAttrData(StringHelper.GetAttackValue(_tempAttrDic[(int)PropertyDefine.min_atk], _tempAttrDic[(int)PropertyDefine.max_atk]));


            CommonSingleAttrItemData obj;

            if (indexNum >= item_list.Count)
            {
				obj = Global.AddWidget<CommonSingleAttrItemData>(item_grid.transform, Global.uiMsgReceive.commonSingleAttrPrefab);
                item_list.Add(obj);
            }
            else
            {
                item_list[indexNum].gameObject.AFShow();
            }
            // The grid is repositioned after each row, once more at the end, and then the scroll
            // view is reset so the list starts at its top.
            item_grid.Reposition();
            item_list[indexNum].InitData(tempData, needShowOtherKeyData);
            indexNum++;
            _tempAttrDic.Remove((int)PropertyDefine.min_atk);
            _tempAttrDic.Remove((int)PropertyDefine.max_atk);
        }
        //剩余数据
        foreach (var data in _tempAttrDic)
        {
            var tempData = new CommonAttrData((int)data.Key, (long)data.Value);

            CommonSingleAttrItemData obj;

            if (indexNum >= item_list.Count)
            {
				obj = Global.AddWidget<CommonSingleAttrItemData>(item_grid.transform, Global.uiMsgReceive.commonSingleAttrPrefab);
                item_list.Add(obj);
            }
            else
            {
                item_list[indexNum].gameObject.AFShow();
            }

            item_list[indexNum].InitData(tempData, needShowOtherKeyData);
            indexNum++;

            item_grid.Reposition();
        }

        //剩下的隐藏
        for (var i = indexNum; i < item_list.Count; i++)
        {
            item_list[i].gameObject.AFHide();
        }
        item_grid.Reposition();

        if (item_sv != null)
        {
            item_sv.ResetPosition();
        }
    }

    public static int GetRecommendedPlacedCengNnum()
    {
        // Walks floor keys in dictionary order and returns the first floor whose level range holds
        // the player's level, both bounds inclusive. Below floor 1's minimum it returns 1. Above
        // every range it returns the last key visited.
        int _defaultValue = 0;
        int _playerlevel = mInterClient.mMainCharacter.mLevel;

        foreach(int _key in JsonDB.DiGongGuaJiCfgDBDict.Keys)
        {
            _defaultValue = _key;
            var DiGongGuaJiCfgDB = JsonDB.DiGongGuaJiCfgDBDict[_key];

            if (_key == 1 && _playerlevel < DiGongGuaJiCfgDB._levelRange._key)
            {
                return _defaultValue;
            }
            if (_playerlevel >= DiGongGuaJiCfgDB._levelRange._key && _playerlevel <= DiGongGuaJiCfgDB._levelRange._value)
            {
                return _defaultValue;
            }
        }

        return _defaultValue;
    }

    /// <summary>
    /// 当前地图是否可以发送定位信息
    /// </summary>
    /// <returns></returns>
    public static bool CurrentMapChatTypeIsCanSendPos(int chatType)
    {
        // Reads the map's _canIsSendPos. Empty or "0" allows every channel, and "1" blocks them
        // all. Otherwise it holds "channel;flag" pairs separated by '|', where the first pair for
        // chatType decides and a flag above 0 blocks. With "1;0|3;1", channel 3 is blocked and
        // channel 2, which is not listed, is allowed.
        bool _returnValue = true;

        //当前地图是否限制发送招募
        var _currentMapDB =  JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (_currentMapDB != null && !string.IsNullOrEmpty(_currentMapDB._canIsSendPos))
        {
            if (_currentMapDB._canIsSendPos.Equals("1"))//该地图，该项功能屏蔽
            {
                _returnValue = false;
            }
            else if (!_currentMapDB._canIsSendPos.Equals("0"))
            {
                string[] _vec;
                if (_currentMapDB._canIsSendPos.Contains("|"))
                {
                    _vec = _currentMapDB._canIsSendPos.Split('|');
                }
                else
                {
                    _vec = new string[]{ _currentMapDB._canIsSendPos } ;
                }
                for (int i = 0; i < _vec.Length; i++)
                {
                    var _tempLimit = _vec[i].Split(';');
                    if (_tempLimit.Length > 1)
                    {
                        int sendType;
                        int strFuncion;
                        if (int.TryParse(_tempLimit[0], out sendType) && int.TryParse(_tempLimit[1], out strFuncion))
                        {
                            if (chatType == sendType)
                            {
                                if (strFuncion > 0)
                                {
                                    _returnValue = false;
                                    break;
                                }
                                else
                                {
                                    _returnValue = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A record without both fields is logged and skipped.
                        LoggerHelper.Debug("地图表==字段==canIsSendPos==配置错误" );
                    }
                }
            }
        }

        return _returnValue;
    }


    /// <summary>
    /// 通用和世界定位信息是否屏蔽（过图需要隐藏掉定位发送）
    /// </summary>
    /// <returns></returns>
    public static bool ZongHeCanIsShowPosMessage()
    {
        // Any _canIsSendPos other than "0" hides the position message, including "1" and pair
        // lists that allow some channels.
        bool _returnValue =  true;

        //当前地图是否限制发送招募
        var _currentMapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (_currentMapDB != null && !_currentMapDB._canIsSendPos.Equals("0"))
        {
            _returnValue = false;
        }

        return _returnValue;
    }

    /// <summary>
    /// 是否正在执行窝心长担任务
    /// </summary>
    /// <returns></returns>
    public static bool IsHaveWoXinChangDanTask()
    {
        // Copies the task values into a list. Reports true when any matching task has a state
        // other than 0.
        bool _isHavewoxincahngdanTask = false;
        List<object> _taskList = new List<object>(mInterClient.mMainCharacter.mTasks.Values);
        for (int i = 0; i < _taskList.Count; i++)
        {
            InterTask _task = _taskList[i] as InterTask;
            if (InterTask.IsWoXinChangDanTask(_task.mTaskID))
            {
                if (_task.mState != 0)
                {
                    _isHavewoxincahngdanTask = true;
                    break;
                }
            }
        }

        return _isHavewoxincahngdanTask;
    }

    /// <summary>
    /// 是否正在执行气运之阵任务
    /// </summary>
    /// <returns></returns>
    public static bool IsHaveQiYunZhiZhenTask()
    {
        // Only states 2 and 3 count as the task being under way.
        bool _isQiYunZhiZhen = false;
        List<object> _taskList = new List<object>(mInterClient.mMainCharacter.mTasks.Values);
        for (int i = 0; i < _taskList.Count; i++)
        {
            InterTask _task = _taskList[i] as InterTask;
            if (InterTask.IsQYZZ(_task.mTaskID))
            {
                if (_task.mState == 2 || _task.mState == 3)
                {
                    _isQiYunZhiZhen = true;
                    break;
                }
            }
        }

        return _isQiYunZhiZhen;
    }


    /// <summary>
    /// 是否正在执行刺探军情任务
    /// </summary>
    /// <returns></returns>
    public static bool IsHaveCiTanJunQingTask()
    {
        // Same state rule as IsHaveQiYunZhiZhenTask, for this task type.
        bool _IsHaveCiTanJunQingTask = false;
        List<object> _taskList = new List<object>(mInterClient.mMainCharacter.mTasks.Values);
        for (int i = 0; i < _taskList.Count; i++)
        {
            InterTask _task = _taskList[i] as InterTask;
            if (InterTask.IsCTJQ(_task.mTaskID))
            {
                if (_task.mState == 2 || _task.mState == 3)
                {
                    _IsHaveCiTanJunQingTask = true;
                    break;
                }
            }
        }

        return _IsHaveCiTanJunQingTask;
    }

    /// <summary>
    /// Read from SceneMonsterPigId and cached once it is not empty. An empty setting is read again
    /// on each access.
    /// </summary>
    public static string GetMonsterPigOnlyId
    {
        get
        {
            if (string.IsNullOrEmpty(monsterPigOnlyId))
            {
                monsterPigOnlyId = GetGlobalConfig("SceneMonsterPigId");
            }
            return monsterPigOnlyId;
        }
    }

    /// <summary>
    /// An empty monster id, or an unset SceneMonsterPigId, gives false. Otherwise the ids must
    /// match exactly.
    /// </summary>
    public static bool MonsterIsPig(string monsterTypeID = "")
    {
        if (string.IsNullOrEmpty(monsterTypeID))
        {
            return false;
        }
        else
        {
            if (string.IsNullOrEmpty(GetMonsterPigOnlyId))
            {
                return false;
            }
            else
            {
                return monsterTypeID == GetMonsterPigOnlyId;
            }
        }
    }

    static string monsterPigOnlyId;

    /// <summary>
    /// Returns the name unchanged. Null becomes an empty string.
    /// </summary>
    public static string Get_newJsonDB_dbName(string configName)
    {
        if (!string.IsNullOrEmpty(configName))
        {
            return configName;
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Whole newJson table by name, or null when the name is empty or unknown.
    /// </summary>
    public static ItemDBDictSerializableDictionary Get_newJsonDB_DBValue(string configName)
    {
        var dbName = Get_newJsonDB_dbName(configName);
        if (!string.IsNullOrEmpty(dbName) && JsonDB.newJson.ContainsKey(dbName))
        {
            return JsonDB.newJson[dbName];
        }
        return null;
    }

    /// <summary>
    /// One row of a newJson table by its key, or null when the table or row is missing.
    /// </summary>
    public static DetailDBDictSerializableDictionary Get_newJsonDB_itemValue(string configName, string key)
    {
        var dbName = Get_newJsonDB_dbName(configName);
        if (!string.IsNullOrEmpty(dbName) && JsonDB.newJson.ContainsKey(dbName))
        {
            var itemValue = JsonDB.newJson[dbName];
            if (itemValue.ContainsKey(key))
            {
                return itemValue[key];
            }
        }
        return null;
    }

    /// <summary>
    /// keyName is mapped through JsonDB.newJsonKeys to the row's own column key before the lookup.
    /// A missing step at any point gives an empty string.
    /// </summary>
    public static string Get_newJsonDB_value_byItemValue(DetailDBDictSerializableDictionary value, string keyName)
    {
        if (value != null && JsonDB.newJsonKeys.ContainsKey(keyName))
        {
            var keyValue = JsonDB.newJsonKeys[keyName];
            if (value.ContainsKey(keyValue))
            {
                return value[keyValue];
            }
        }
        return "";
    }

    /// <summary>
    /// 读取数据，处理数据（用于NewJson 解析）
    /// </summary>
    /// <param name="configName">格式为“DataSummary”</param>
    /// <param name="key">ID</param>
    /// <param name="keyName">数据的key</param>
    /// <returns></returns>
    public static string Get_newJsondb_value_byConfigName(string configName, string key, string keyName)
    {
        // Chains the row lookup and the column lookup. Any missing table, row or column gives an
        // empty string.
        var value = Global.Get_newJsonDB_itemValue(configName, key);
        return Get_newJsonDB_value_byItemValue(value, keyName);
    }

    /// <summary>
    /// 获取表格中某个key对应的值
    /// </summary>
    /// <param name="configName">表格名称</param>
    /// <param name="keyName">key的名称</param>
    /// <returns>键值表</returns>
    public static Dictionary<string, string> Get_newJsondb_GetAllValueTb_byConfigName(string configName, string keyName)
    {
        // One entry per row, from row key to that column's value. Rows without the column map to
        // an empty string, and an unknown table gives an empty dictionary.
        Dictionary<string, string> returnObj = new Dictionary<string, string>();
        ItemDBDictSerializableDictionary _dicValues = Global.Get_newJsonDB_DBValue(configName);
        if (_dicValues != null)
        {
            foreach (KeyValuePair<string, DetailDBDictSerializableDictionary> _item in _dicValues)
            {
                if (_item.Value != null)
                {
                    var value = Global.Get_newJsonDB_value_byItemValue(_item.Value, keyName);
                    //key暂定为keyvalue
                    returnObj[_item.Key] = value;
                }
            }
        }
        return returnObj;
    }


    /// <summary>
    /// 3D转盘动画
    /// </summary>
    /// <param name="arrow_tf"></param>
    /// <param name="end_rat_z"></param>
    /// <param name="loop_count"></param>
    /// <param name="duration"></param>
    /// <param name="clockwise"></param>
    /// <param name="callback"></param>
    public static void DoTurntableAnim(Transform arrow_tf, float end_rat_z, int loop_count, float duration, bool clockwise = true, TweenCallback callback = null)
    {
        // Target angle is ±360 × loop_count + end_rat_z, minus a further 360 when clockwise.
        // FastBeyond360 spins the full amount instead of taking the shortest path. Clockwise with
        // 3 loops and end 90 gives -1080 + (90 - 360) = -1350 degrees; counter-clockwise gives
        // 1080 + 90 = 1170. Eases out over duration.
        if (callback == null)
        {
            arrow_tf.DOLocalRotate(new Vector3(0, 0, (clockwise? -1 : 1 ) * 360 * loop_count + (end_rat_z - (clockwise ? 360 : 0))), duration, RotateMode.FastBeyond360).SetEase(Ease.OutSine);
        }
        else {
            arrow_tf.DOLocalRotate(new Vector3(0, 0, (clockwise ? -1 : 1) * 360 * loop_count + (end_rat_z - (clockwise ? 360 : 0))), duration, RotateMode.FastBeyond360).SetEase(Ease.OutSine).OnComplete(callback);
        }
    }

	/// <summary>
    /// 聊天语音 是否开启
    /// </summary>
    /// <returns></returns>
    public static bool ChatYuYinIsOpen()
    {
        // Only the exact value "1" switches voice chat on.
        bool _isOpen = false;
        if (Global.GetGlobalConfig("Chat_YuYinIsOpen") == "1")
        {
            _isOpen = true;
        }
        return _isOpen;
    }

    /// <summary>
    /// Whether this desktop client runs for a PC channel SDK (any PCSdkType but None).
    /// </summary>
    public static bool isUsePCSDK()
    {
        return GamePCSDK.InterfacePCsdk.PCSdkType != GamePCSDK.InterfacePCsdk.PCSdkTypeEnum.None;
    }

    /// <summary>
    /// 获取传递聊天室类型
    /// </summary>
    /// <returns></returns>
    public static int GetMainChatChannelType(NewChatType chatType)
    {
        // Normal and WORLD both map to 1, and ZHUBO maps to 8. Types not listed give 0.
        int _type = 0;
        switch (chatType)
        {
          
            case NewChatType.Normal:
            case NewChatType.WORLD:
                _type = 1;
                break;
            case NewChatType.GUILD:
                _type = 2;
                break;
            case NewChatType.TEAM:
                _type = 3;
                break;
            case NewChatType.FUJIN:
                _type = 4;
                break;
            case NewChatType.ZHUBO:
                _type = 8;
                break;
            case NewChatType.CountryAlly:
                _type = 7;
                break;
            case NewChatType.Country:
                _type = 6;
                break;
        }
        return _type;
    }


    public static int GetLittleChatChannelType(UtilMainUISoundType chatType)
    {
        // Same channel numbers as GetMainChatChannelType, with no anchor channel. Unlisted sound
        // types give 0.
        int _type = 0;
        switch (chatType)
        {
            case UtilMainUISoundType.World:
                _type = 1;
                break;
            case UtilMainUISoundType.Guild:
                _type = 2;
                break;
            case UtilMainUISoundType.Team:
                _type = 3;
                break;
            case UtilMainUISoundType.Near:
                _type = 4;
                break;
           
            case UtilMainUISoundType.GroupCountries:
                _type = 7;
                break;
            case UtilMainUISoundType.Country:
                _type = 6;
                break;
        }
        return _type;
    }


    public static  bool ChannelSendMsgCondition(int channelType = 0)
    {
        // Always true; channelType is not used.
        return true;
    }

    /// <summary>
    /// 获取弹幕聊天 是否开启
    /// </summary>
    /// <returns></returns>
    public static bool BarrageMessageIsOpen()
    {
        // On only when the stored value is 1. A missing key gives false.
        bool _open = false;
        if (PlayerPrefs.HasKey("little_chat_other2"))
        {
            if (PlayerPrefs.GetInt("little_chat_other2", 0) == 1)
            {
                _open = true;
            }
        }
        return _open;
    }

    /// <summary>
    /// 获取自动语音播报的聊天类型
    /// </summary>
    /// <returns></returns>
    public static  NewChatType GetAutoPlaySoundChatType()
    {
        // Checks the per-channel voice switches in a fixed order: world, ally, country, guild,
        // team, nearby. It returns the first one stored as 1, so only one channel auto-plays even
        // when several are on.
        NewChatType _chatType = NewChatType.None;
        if (PlayerPrefs.HasKey("little_chat_worldYunYin"))
        {
            //世界
            if (PlayerPrefs.GetInt("little_chat_worldYunYin", 0) == 1)
            {
                _chatType = NewChatType.WORLD;
                return (_chatType);
            }
        }
        if (PlayerPrefs.HasKey("little_chat_mengguoYunYin"))
        {
            //盟国
            if (PlayerPrefs.GetInt("little_chat_mengguoYunYin", 0) == 1)
            {
                _chatType = NewChatType.CountryAlly;
                return (_chatType);
            }
        }
        if (PlayerPrefs.HasKey("little_chat_guojiaYunYin"))
        {
            //国家
            if (PlayerPrefs.GetInt("little_chat_guojiaYunYin", 0) == 1)
            {
                _chatType = NewChatType.Country;
                return (_chatType);
            }
        }
        if (PlayerPrefs.HasKey("little_chat_bangpaiYunYin"))
        {
            //帮派
            if (PlayerPrefs.GetInt("little_chat_bangpaiYunYin", 0) == 1)
            {
                _chatType = NewChatType.GUILD;
                return (_chatType);
            }
        }
        if (PlayerPrefs.HasKey("little_chat_duiwuYunYin"))
        {
            if (PlayerPrefs.GetInt("little_chat_duiwuYunYin", 0) == 1)
            {
                _chatType = NewChatType.TEAM;
                return (_chatType);
            }
        }
        if (PlayerPrefs.HasKey("little_chat_fujinYunYin"))
        {
            if (PlayerPrefs.GetInt("little_chat_fujinYunYin", 0) == 1)
            {
                _chatType = NewChatType.FUJIN;
                return (_chatType);
            }
        }

        return (_chatType);
    }

    /// <summary>
    /// 自动播放消息
    /// </summary>
    public static void AutoPlaySoundMessage()
    {
        // Stores the chosen channel before sending, so handlers of the start message can read
        // mAutoChatSoundType.
        mAutoChatSoundType = GetAutoPlaySoundChatType();
        if(mAutoChatSoundType != NewChatType.None)
        {
            MsgDispatch.SendMsg("ChatMessage_StartAutoPlaySoundChat", null, true);
        }
        else
        {
            MsgDispatch.SendMsg("ChatMessage_StopAutoPlaySoundChat", null, true);
        }
    }

    /// <summary>
    /// 私聊 有变化 删除私聊频道的聊天信息
    /// </summary>
    public static void DeleteSocialMessage()
    {
        // Clears the main character's private chat list.
        mInterClient.mMainCharacter.mListPrivate.Clear();
    }

    /// <summary>
    /// 边境进攻战 boss
    /// </summary>
    /// <param name="mUniqueID"></param>
    /// <returns></returns>
    public static bool IsBianJingBoss(string mUniqueID = "")
    {
        bool result = false;
        // Exact match on three boss ids.
        if (mUniqueID == "3500120" || mUniqueID == "3500121" || mUniqueID == "3500122")
        {
            result = true;
        }
        return result;
    }

    #region 原生代码

    public static void ClearLastLoginData()
    {
        // Writes -1 instead of deleting the key.
        PlayerPrefs.SetInt("EquipLevelUpPanel_CheckOneKey", -1);//清空强化一键数据缓存
    }

    /// <summary>
    /// 该国家是否可以开启，实际作用于锁定了的国家
    /// </summary>
    /// <param name="countryId"></param>
    /// <returns></returns>
    public static bool NationIsShow(int countryId = 1)
    {
        // Shown only when _country_show is 1. An unknown country gives false.
        bool _isShow = false;
        country_baseDB _temp = JsonDB.Get_country_baseDB(countryId);
        if (_temp != null)
        {
            //是否需要开启
            _isShow = (_temp._country_show == 1);
        }
        return _isShow;
    }

    /// <summary>
    /// 世界地图屏蔽气运（锁定了的四个入口）
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static bool NpcIdIs_QiYun(string npcId = "")
    {
        bool _flag = false;
        // QiYun_Npc_Id separates ids with '_', not '|', and each id must match npcId exactly.
        string _str = GetGlobalConfig("QiYun_Npc_Id");
        if (!string.IsNullOrEmpty(_str))
        {
            string[] _strVec = _str.Split('_');
            for (int i = 0; i < _strVec.Length; i++)
            {
                if (npcId.Equals(_strVec[i]))
                {
                    _flag = true;
                    break;
                }
            }
        }
        return _flag;
    }

    /// <summary>
    /// 世界地图屏蔽刺探（锁定了的四个入口）
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static bool NpcIdIs_CiTan(string npcId = "")
    {
        bool _flag = false;
        // Same format as QiYun_Npc_Id, read from CiTan_Npc_Id.
        string _str = GetGlobalConfig("CiTan_Npc_Id");
        if (!string.IsNullOrEmpty(_str))
        {
            string[] _strVec = _str.Split('_');
            for (int i = 0; i < _strVec.Length; i++)
            {
                if (npcId.Equals(_strVec[i]))
                {
                    _flag = true;
                    break;
                }
            }
        }
        return _flag;
    }

    /// <summary>
    /// 获取对应渠道的代理协议URL
    /// </summary>
    /// <param name="channel_id">对应渠道的ID</param>
    /// <returns></returns>
    public static string GetAgreementURL(string channel_id)
    {
        // Returns the URL of the first row whose channel id equals channel_id, or an empty string
        // when none does.
        foreach (var temp in JsonDB.agreementURLDBDict.Values)
        {
            if (temp._channel_id.Equals(channel_id))
            {
                return temp._agreement_url;
            }
        }
        return "";
    }

    /// <summary>
    /// 获取对应渠道的隐私协议URL
    /// </summary>
    /// <param name="channel_id">对应渠道的ID</param>
    /// <returns></returns>
    public static string GetPrivacyURL(string channel_id)
    {
        // Same lookup as GetAgreementURL, returning the privacy URL column.
        foreach (var temp in JsonDB.agreementURLDBDict.Values)
        {
            if (temp._channel_id.Equals(channel_id))
            {
                return temp._privacy_url;
            }
        }
        return "";
    }

    /// <summary>
    /// 时装是否需要表现为材料激活
    /// </summary>
    /// <param name="fashionId"></param>
    /// <returns></returns>
    public static bool FashionIsNeedMaterialActive(int fashionId = 0)
    {
        bool _flag = false;
        // true when the fashion row names a material id above 0. Unknown fashions give false.
        fashionsystemDB _fDB = JsonDB.Get_fashionsystemDB(fashionId);
        if (_fDB != null)
        {
            if (_fDB._material_id._key > 0)
            {
                _flag = true;
            }
            else
            {
                _flag = false;
            }
        }
        return _flag;
    }
    #endregion

    /// <summary>
    /// Whole map ids, listed one by one. No method of this class reads the list.
    /// </summary>
    public static List<string> mapNeedShowHPBar = new List<string>() { "mwmk", "zysxzs11", "zysxzs12", "zysxzs13", "zysxzs14", "zysxzs15", "zysxzs16", "zysxzs17", "zysxzs18", "zysxzs19", "zysxfs110", "zysxss11", "zysxss12", "zysxss13", "zysxss14", "zysxss15", "zysxss16", "zysxss17", "zysxss18", "zysxss19", "zysxss110", "zysxzs2", "zysxfs2", "zysxgjs2", "zysxss2", "dqz", "dfdj", "calbevo1", "calbevo2", "calbevo3", "calbevo4", "calbevo5", "calbevo6" };
}
