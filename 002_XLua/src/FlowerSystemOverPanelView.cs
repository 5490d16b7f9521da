/*
 * Shows the result of a flower gift and offers buttons to close, open social chat, or give again.
 * Awake subscribes UpdateGetShowInfo to a dispatcher message and OnDestroy removes it, while Start
 * binds the three button clicks. Both Init and that message pass the same dictionary into
 * UpdateGetShowInfo, which fills two labels and stores the target's name and role id. ZaiSongClick
 * later reads those two fields to open another panel, so it relies on UpdateGetShowInfo having run
 * with a "msg" entry first. ZaiSongEvent builds a give request from _FlowerData and _PlayerInfo
 * and either sends it directly or routes it through a confirm window.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlowerSystemOverPanelView : CustomBehavior
{
	/// <summary>
	/// Every button handler and every confirm callback closes this panel through UIManager by this
	/// name.
	/// </summary>
	public const string flowerSystemOverPanel = "flowersystemoverpanel";//送花结束界面的panel名 

	public GameObject close_go;
	public UILabel songChuTip_lbl;
	public UILabel songChuLeiJiTip_lbl;
	public GameObject chat_go;
	public GameObject zaiSong_go;

	/// <summary>
	/// First argument of every Global.SendLuaMsg call in this class.
	/// </summary>
	public const string systemName = "flower";
	/// <summary>
	/// Subscribed in Awake and removed in OnDestroy, so the panel only receives it while it exists.
	/// </summary>
	public const string flowerSystemGet_UpdateOverShowInfo= "FlowerSystem_UpdateOverShowInfo";


	//数据
	private flower_systemDB _FlowerData;
	private CommonSpace.PlayerFacadeInfo _PlayerInfo;
	/// <summary>
	/// playerName and roleId are set only in UpdateGetShowInfo and are read by ZaiSongClick.
	/// </summary>
	private string playerName;
	private string roleId;

	private void AddUIListeners()
	{
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(chat_go).onClick = ChatClick;
        UIEventListener.Get(zaiSong_go).onClick = ZaiSongClick;
    }

	private void AddListeners()
	{
        AllaNor.MsgDispatch.AddListener(flowerSystemGet_UpdateOverShowInfo, UpdateGetShowInfo);
	}

	private void RemoveListeners()
	{
        AllaNor.MsgDispatch.RemoveListener(flowerSystemGet_UpdateOverShowInfo, UpdateGetShowInfo);

	}

	/// <summary>
	/// Awake runs before Start, so the dispatcher message can update the labels before the buttons
	/// are bound.
	/// </summary>
	void Awake()
	{
        AddListeners();

	}

	void Start()
	{
        AddUIListeners();
    }

	/// <summary>
	/// Removing the listener stops the dispatcher from calling UpdateGetShowInfo on a destroyed
	/// panel.
	/// </summary>
	void OnDestroy()
	{
        RemoveListeners();

	}

	#region interface for comannd

	//初始化函数
	public override void Init(object param)
	{
        // Init takes the same path as the dispatcher message, so both callers need the same
        // dictionary shape.
        UpdateGetShowInfo(param);
	}
	#endregion


	private void UpdateGetShowInfo(object param)
	{
        // On null input it only logs and returns, and the labels keep their previous text.
        if (param == null)
		{
			LoggerHelper.Debug("鲜花系统==送花结束==111==param 为空");
			return;
		}
		var dic = param as Dictionary<string,object>;
		// Without a "msg" key nothing is updated and the stored name and role id stay unchanged.
		if (dic.ContainsKey("msg"))
		{
            FlowerSystem.s_c_ClickGiveButton_res _s_c_ClickGiveButton_res = dic["msg"] as FlowerSystem.s_c_ClickGiveButton_res;
			if (_s_c_ClickGiveButton_res == null)
			{
				LoggerHelper.Debug("鲜花系统==送花结束==222==msg 为空" );
				return;
			}

			//具体显示数据
			string name = StringHelper.GetShortName(_s_c_ClickGiveButton_res.targetName);
			// If no table row matches nFlowerType, the flower name stays empty in the label text.
			string flowerName = "";
			flower_systemDB db = JsonDB.Get_flower_systemDB(_s_c_ClickGiveButton_res.nFlowerType);
			if (db != null)
			{
				flowerName = db._name;
			}
			LoggerHelper.Debug("鲜花系统==送花结束==具体数据==名字=="+name+"==数量=="+_s_c_ClickGiveButton_res.dailyGiveCount+"=="+ _s_c_ClickGiveButton_res.nFlowerType);
			songChuTip_lbl.text = Global.GetTip("FlowerSystem_Tip6", name, flowerName, _s_c_ClickGiveButton_res.nCount);
			songChuLeiJiTip_lbl.text = Global.GetTip("FlowerSystem_Tip7", _s_c_ClickGiveButton_res.dailyGiveCount);


			//再送时需要的数据
			playerName = _s_c_ClickGiveButton_res.targetName;
			// The indexer throws KeyNotFoundException if "ullRoleID" is absent, so senders must
			// include it alongside "msg".
			roleId = dic["ullRoleID"].ToString();
		}
	}

	private void ZaiSongEvent()
	{
        LogicLibrary.FlowerSystemPanelLogic flowerModel = ModelManager.Instance.Get<LogicLibrary.FlowerSystemPanelLogic>();
        // Both fields are required to build the request; if either is null, the method returns
        // without sending anything.
        if (_FlowerData == null || _PlayerInfo == null) {
            return;
        }
        FlowerSystem.C_S_ClickGiveButton C_S_ClickGiveButtonTmp = new FlowerSystem.C_S_ClickGiveButton();
        C_S_ClickGiveButtonTmp.nFlowerType = _FlowerData._id;
        C_S_ClickGiveButtonTmp.strTargetRoleId = _PlayerInfo.strRoleID;
        // One request object is shared by every callback below, and each callback overwrites nNum
        // before sending.
        C_S_ClickGiveButtonTmp.nNum = 1;

        int spendNum = _FlowerData._price._value;
        int id = _FlowerData._item_id;
        string itemName = _FlowerData._name;
        InterMsg.InterItemDef itemDf = Global.mInterClient.TryGetItemDesp(id);
        if (itemDf != null) {
            // The item name is wrapped in its quality colour, and "[-]" closes the colour tag.
            itemName = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(itemDf._DB._quality), itemDf._DB._name, "[-]");
        }
        string friendName = StringHelper.GetShortName(_PlayerInfo.strRoleName);

        // With isPopWindow false, only flower id 1 at friend status 100 that passes the check for
        // 20 gets a batch prompt; every other case closes and sends nNum 1.
        if (!flowerModel.isPopWindow) {
            if (_FlowerData._id == 1 && flowerModel.GetFriendStatus(StringExpand.AFToInt64(_PlayerInfo.strRoleID)) == 100 && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(id, 20)) {
                int bagNum = InterMsg.InterItemDef.GetItemNumInBag(id);
                // With bagNum 35, the left button sends 10 and the right sends 35. With bagNum 0,
                // nothing is shown or sent.
                if (bagNum > 0) {
                    TipParam param = new TipParam();
                    param.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", bagNum, itemName);
                    param.LButtonFont = Global.GetTip("F_S_P_D_11378");
                    param.RButtonFont = Global.GetTip("ZZDA_P_1");
                    param.Width = 550;
                    param.LCallBack = () => {
                        UIManager.GetInstance().Close(flowerSystemOverPanel);
                        C_S_ClickGiveButtonTmp.nNum = 10;
                        Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                    };
                    param.RCallBack = () => {
                        UIManager.GetInstance().Close(flowerSystemOverPanel);
                        C_S_ClickGiveButtonTmp.nNum = bagNum;
                        Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                    };
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
                }
            } else {
                UIManager.GetInstance().Close(flowerSystemOverPanel);
                Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
            }
        } else {
            // With isPopWindow true, status 100 avoids the prompt only when the item check for 1
            // passes. Any other status always shows a confirm window.
            if (flowerModel.GetFriendStatus(StringExpand.AFToInt64(_PlayerInfo.strRoleID)) == 100) {
                if (_FlowerData._id == 1 && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(id, 20)) {
                    int bagNum = InterMsg.InterItemDef.GetItemNumInBag(id);
                    if (bagNum > 0) {
                        TipParam param = new TipParam();
                        param.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", bagNum, itemName);
                        param.LButtonFont = Global.GetTip("F_S_P_D_11378");
                        param.RButtonFont = Global.GetTip("ZZDA_P_1");
                        param.Width = 550;
                        param.LCallBack = () => {
                            UIManager.GetInstance().Close(flowerSystemOverPanel);
                            C_S_ClickGiveButtonTmp.nNum = 10;
                            Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                        };
                        param.RCallBack = () => {
                            UIManager.GetInstance().Close(flowerSystemOverPanel);
                            C_S_ClickGiveButtonTmp.nNum = bagNum;
                            Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                        };
                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
                        // Returning here skips the plain send, so the batch choice is the only way
                        // to send.
                        return;
                    }
                } else {
                    // If the item check for 1 passes, the request is sent directly. Otherwise the
                    // window shows spendNum as the cost.
                    if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(id, 1)) {
                        UIManager.GetInstance().Close(flowerSystemOverPanel);
                        Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                    } else {
                        TipParam param = new TipParam();
                        param.Text = Global.GetTip("TIP_FLOWER_BUY_FRIEND_ITEM", spendNum, itemName, friendName);
                        param.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                        param.Width = 550;
                        param.Height = 450;
                        param.RCallBack = () => {
                            UIManager.GetInstance().Close(flowerSystemOverPanel);
                            Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                        };
                        // If isShow is true, isPopWindow becomes false, so the next ZaiSongEvent
                        // call takes the branch at 126 with fewer prompts.
                        param.GCallBack = (bool isShow) => {
                            UIManager.GetInstance().Close(flowerSystemOverPanel);
                            flowerModel.isPopWindow = !isShow;
                        };
                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
                    }
                }
            } else {
                string text = "";
                // Only the wording changes here, and both texts lead to the same send and checkbox
                // handling.
                if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(id, 1)) {
                    text = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_ITEM", itemName, friendName);
                } else {
                    text = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_NOT_ITEM", spendNum, itemName, friendName);
                }
                TipParam param = new TipParam();
                param.Text = text;
                param.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                param.Width = 550;
                param.Height = 450;
                param.RCallBack = () => {
                    UIManager.GetInstance().Close(flowerSystemOverPanel);
                    Global.SendLuaMsg(systemName, 103, C_S_ClickGiveButtonTmp);
                };
                param.GCallBack = (bool isShow) => {
                    UIManager.GetInstance().Close(flowerSystemOverPanel);
                    flowerModel.isPopWindow = !isShow;
                };
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
        }
    }

	/// <summary>
	/// After closing, it sends a marrySystem message with an empty payload, but only while a
	/// MarryCouplePanelDataView exists in the scene.
	/// </summary>
	public void CloseClick(GameObject go)
	{
        LoggerHelper.Debug("送花系统==关闭送花结束页面");
		PlaySound();
		UIManager.GetInstance().Close(flowerSystemOverPanel);
        if (GameObject.FindObjectOfType<MarryCouplePanelDataView>() != null) {
            Global.mInterClient.LuaMsg("marrySystem", 100, "");
        }
	}

	/// <summary>
	/// Closes this panel before opening the social friend panel.
	/// </summary>
	public void ChatClick(GameObject go)
	{
        LoggerHelper.Debug("送花系统==切换到社交聊天");
		PlaySound();
		UIManager.GetInstance().Close(flowerSystemOverPanel);
        SystemOpenUtil.OpenPanel((int)uinameConst.N_UInameTable.SOCIAL_SYSTEM_FRIEND);
    }


	/// <summary>
	/// Closes first and then opens the player panel, using only the fields that UpdateGetShowInfo
	/// stored.
	/// </summary>
	public void ZaiSongClick(GameObject go)
	{
        LoggerHelper.Debug("送花系统==再送");
		PlaySound();
		UIManager.GetInstance().Close(flowerSystemOverPanel);

		//必要的数据
		Dictionary<object,object> m_mainData = new Dictionary<object, object>();
		int title = 0;
		m_mainData.Add("name", playerName);
		// The friend list is scanned by display name. On a match, title becomes 100; otherwise it
		// stays 0.
		foreach(Dictionary<object, object> v in Global.mInterClient.mMainCharacter.mFriends.Values)
		{
			if (playerName == v["name"].ToString())
			{
				title = 100;
				break;
			}
		}
		m_mainData.Add("ullRoleID", roleId);
		m_mainData.Add("title", title);



		//传参最终是传：Ranking3DDetailData.OpenParam
		Ranking3DDetailData.OpenParam param = new Ranking3DDetailData.OpenParam();
		param.type = 0;
		// long.Parse throws if roleId is null or not numeric, which happens when no "msg" update
		// has stored it.
		param.roleid = long.Parse(roleId);
		param.playerName = playerName;
		param.rank = -1;
		param.mainData = m_mainData;


		SystemOpenUtil.OpenPanel((int)uinameConst.N_UInameTable.A_PLAYEVENT_PAPER, param);
    }


    /// <summary>
    /// Each button handler calls this before closing the panel.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
