/*
 * Drives one row of the friends list. GetData fills the name, level, country, avatar, frame,
 * intimacy, online flag and red point from a friend dictionary, preferring the cached record in
 * mFriends when one exists. It then decides whether the row is highlighted against the owning
 * FriendPanelView and sends a request for the role's online state. ChangeInfo is a lighter refresh
 * that leaves selection and the red point alone. Clicks go through SeleteFriend, which restyles
 * every row of the panel's list and passes the chosen friend to the panel. Dispatcher listeners
 * update the red point and online indicator, and they read mTarget and mParam, which GetData sets.
 */
using UnityEngine;
using System.Collections.Generic;
using ObnoRio;
using AllaNor;
using System;
using LogicLibrary;
using FriendProto;

public class FriendItemView : MonoBehaviour
{
    /// <summary>
    /// 被选中的朋友BG
    /// </summary>
    public UISprite select_spr;

    /// <summary>
    /// There are two holders for the avatar frame. SettingHeadKuangIcon uses the sprite when its
    /// atlas has the named sprite, and otherwise loads the frame into this texture if one is
    /// assigned.
    /// </summary>
    public UITexture headKuang_tex;
    public UISprite headKuang_spr;
    /// <summary>
    /// 国家Icon
    /// </summary>
    public UISprite contryIcon_spr;
    /// <summary>
    /// 角色职业
    /// </summary>
    public UILabel jobName_lbl;

    /// <summary>
    /// 朋友信息
    /// </summary>
    public UIGrid friendInfo_grid;

    /// <summary>
    /// 背景图
    /// </summary>
    public UISprite bg_spr;

    /// <summary>
    /// 名字
    /// </summary>
    public UILabel name_lbl;

    /// <summary>
    /// 关系
    /// </summary>
    public UILabel friendIntimacy_lbl;

    public UILabel mLoverIntimacy_lbl;

    /// <summary>
    /// 头像Icon
    /// </summary>
    public UISprite touXiang_spr;
    /// <summary>
    /// 在线状态
    /// </summary>
    public UISprite upLine_spr;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel level_lbl;
    /// <summary>
    /// 关注按钮
    /// </summary>
    public GameObject addBtn_go;

    /// <summary>
    /// 选中的背景图sprite名称
    /// </summary>
    public string selectSprName = "img_tanchuangdi_L";

    /// <summary>
    /// 未选中的背景图sprite名称
    /// </summary>
    public string unselectSprName = "img_tanchuangdi_L";

    /// <summary>
    /// 选中朋友时的名字文本1颜色
    /// </summary>
    public Color selectLabColor_1;
    /// <summary>
    /// 选中朋友时的名字文本2颜色
    /// </summary>
    public Color selectLabColor_2;
    /// <summary>
    /// 未选中朋友时的名字文本1颜色
    /// </summary>
    public Color unSelectLabColor_1;
    /// <summary>
    /// 未选中朋友时的名字文本2颜色
    /// </summary>
    public Color unSelectLabColor_2;

    /// <summary>
    /// 红点通用对象
    /// </summary>
    public GameObject mRedPoint;

    /// <summary>
    /// Holds the full role name; the label shows only a shortened form, and the full name is what
    /// goes to the panel on selection.
    /// </summary>
    private string thisName = "";

    /// <summary>
    /// Identifies the row for SeleteFriend and for the first-row auto-select in GetData; it stays
    /// -1 until GetData runs.
    /// </summary>
    [HideInInspector]
    public int mIndex = -1;

    /// <summary>
    /// Parsed from the record's ullRoleID. Red-point matching, the online request and AddFriend all
    /// use it; it stays -1 until GetData or ChangeInfo runs.
    /// </summary>
    [HideInInspector]
    public long ullRoleID = -1;

    /// <summary>
    /// The owning panel, set only in GetData; SeleteFriend, SendDataToTarGet and
    /// SettingRedPointState all dereference it.
    /// </summary>
    private FriendPanelView mTarget;

    /// <summary>
    /// The record last applied to the row. After GetData it may be the cached entry from mFriends
    /// rather than the dictionary the caller passed.
    /// </summary>
    private Dictionary<object, object> mParam = new Dictionary<object, object>();

    /// <summary>
    /// These constants equal the names of public methods on this class.
    /// </summary>
    public const string GetData_Str = "GetData";

    public const string SeleteFriend_Str = "SeleteFriend";

    public const string ShowAttributePanel_Str = "ShowAttributePanel";

    public const string ChangeInfo_Str = "ChangeInfo";

    public int countryId = 0;

    /// <summary>
    /// headBgId keeps the raw frame id from frameID or head_bg_id; headBgName keeps the
    /// headIconName text.
    /// </summary>
    public int headBgId = 0;
    public string headBgName = "";

    /// <summary>
    /// Parsed from the record's "title"; a value of 100 stops RequestOnlineState from sending.
    /// </summary>
    int type = 0;

    public const string RpState = "RedPointState";

    #region 按钮事件

    /// <summary>
    /// 关注按钮
    /// </summary>
    public void ShowAttributePanel()
    {
        ShowAttributePanel((object)this);
    }

    /// <summary>
    /// 选中好友
    /// </summary>
    public void SeleteFriend()
    {
        SeleteFriend((object)this);
    }

    /// <summary>
    /// 加关注
    /// </summary>
    public void AddFriend()
    {
        // The object overload ignores its argument and acts on ullRoleID.
        AddFriend((object)null);
    }

    #endregion

    /// <summary>
    /// Uses assignment rather than +=, so any earlier click handler on these objects is replaced;
    /// addBtn_go and bg_spr must be assigned before Start.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(addBtn_go).onClick = AddBtnClick;
        UIEventListener.Get(bg_spr.gameObject).onClick = SeleteFriendClick;
    }

    void AddListeners()
    {
        // The dispatcher calls CommonLuaMsg for message 219, and that method filters the payload
        // itself.
        MsgDispatch.AddListener(RpState, SettingRedPointState);
        MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    void RemoveListeners()
    {
        // Must mirror AddListeners, otherwise the dispatcher keeps delegates that point at a
        // destroyed row.
        MsgDispatch.RemoveListener(RpState, SettingRedPointState);
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    private void Awake()
    {
        // Runs before GetData, so messages can arrive while mTarget is null; SettingRedPointState
        // swallows that case, and CommonLuaMsg finds no key in the initially empty mParam.
        AddListeners();
    }

    // Use this for initialization
    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <param name="param"></param>
    public void GetData(FriendPanelView target, Dictionary<object, object> param, int index,UIScrollView uIScrollView = null)
    {
        // Packs the arguments under the string keys that GetData(object) reads.
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("target", target);
        dic.Add("param", param);
        dic.Add("index", index);
        GetData(dic);
        if (uIScrollView != null)
        {
            // Expects a UIDragScrollView among the children; pointing it at the list lets drags on
            // the row scroll the list.
            transform.GetComponentInChildren<UIDragScrollView>().scrollView = uIScrollView;
        }
        // Called after GetData so that type and ullRoleID are already set for this record.
        RequestOnlineState();
    }

    public void ChangeInfo(Dictionary<object, object> param)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("param", param);
        ChangeInfo(dic);
    }

    #region 加载数据
    /// <summary>
    /// 获取数据
    /// </summary>
    /// <param name="param1"></param>
    public void GetData(object param1)
    {
        // The argument must be a string-keyed dictionary; any other type becomes null and fails on
        // the first lookup.
        Dictionary<string, object> dic = param1 as Dictionary<string, object>;
        FriendPanelView target = dic["target"] as FriendPanelView;
        Dictionary<object, object> param = dic["param"] as Dictionary<object, object>;

        // isNew is read from the incoming dictionary before it may be replaced by the cached
        // record, so the red point follows the caller's flag.
        bool isNewMsg = false;
        if (param.ContainsKey("isNew"))
        {
            isNewMsg = (bool)param["isNew"];
            GetPanelLogic().MyDebugLog("好友消息状态==111==" + isNewMsg);
        }
        else
        {
            GetPanelLogic().MyDebugLog("好友消息状态==222");
        }

        // When a cached friend record exists, it replaces param for every read that follows;
        // strangers keep the incoming dictionary.
        if (Global.mInterClient.mMainCharacter.mFriends.ContainsKey(param["ullRoleID"]))
        {
            param = Global.mInterClient.mMainCharacter.mFriends[param["ullRoleID"]] as Dictionary<object, object>;
        }
        if (isNewMsg)
        {
            mRedPoint.AFShow();
        }
        else
        {
            mRedPoint.AFHide();
        }


        int index = Convert.ToInt32(dic["index"]);

        mTarget = target;
        mParam = param;
        mIndex = index;

        thisName = param["name"].ToString();
        name_lbl.text = StringHelper.GetShortName(thisName);
        GetPanelLogic().MyDebugLog("角色名称==" + thisName + "==等级==" + Global.GetTotalLevelString((int)param["level"]));
        string nameKey = Global.GetTip("G_10437");
        // Removes every occurrence of the localized G_10437 tip text from the formatted level
        // string.
        level_lbl.text = Global.GetTotalLevelString((int)param["level"]).Replace(nameKey, "");
        ullRoleID = AFUtil.ParseInt64(param["ullRoleID"].ToString());
        type = AFUtil.ParseInt(param["title"].ToString());        
        if (param.ContainsKey("countryId"))
        {
            countryId = Convert.ToInt32(param["countryId"]);
            contryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
        }
        else
        {
            LoggerHelper.Debug("私聊消息通知==不存在国家Id");
        }
        if (param.ContainsKey("loveValue") && Convert.ToInt32(param["loveValue"]) >= 0)
        {
            mLoverIntimacy_lbl.gameObject.SetActive(false);
        }
        else
        {
            mLoverIntimacy_lbl.gameObject.SetActive(false);
        }
        // The add button is shown in both branches; the intimacy label shows only for a present,
        // non-null value.
        if (param.ContainsKey("intimacy") && param["intimacy"] != null)
        {
            addBtn_go.SetActive(true);
            friendIntimacy_lbl.gameObject.SetActive(true);
            friendIntimacy_lbl.text = Global.GetTip("FlowerSystem_Tip3", param["intimacy"].ToString());
        }
        else
        {
            friendIntimacy_lbl.gameObject.SetActive(false);
            addBtn_go.SetActive(true);
        }
        // headIconID takes priority over head_icon, and iconID stays 0 if neither is present. The
        // avatar sprite changes only when gender and job are both present.
        int iconID = 0;
        if (param.ContainsKey("headIconID") && param["headIconID"] != null)
        {
            iconID = Convert.ToInt32(param["headIconID"]);
        }
        else if (param.ContainsKey("head_icon") && param["head_icon"] != null)
        {
            iconID = Convert.ToInt32(param["head_icon"]);
        }

        if (iconID >= 0 && param.ContainsKey("gender") && param["gender"] != null && param.ContainsKey("job") && param["job"] != null)
        {
            touXiang_spr.spriteName = Global.GetPlayerHeadIconName(iconID, Convert.ToInt32(param["gender"]), Convert.ToInt32(param["job"]));
        }

        //设置部头像框
        int bgId = 0;
        // frameID takes priority over head_bg_id. A null head_bg_id converts to 0, and no frame is
        // applied because only positive ids pass the check below.
        if (param.ContainsKey("frameID") && param["frameID"] != null)
        {
            bgId = Convert.ToInt32(param["frameID"]);
            headBgId = bgId;
		}
		else if (param.ContainsKey("head_bg_id"))
        {
            bgId = Convert.ToInt32(param["head_bg_id"]);
            headBgId = bgId;
        }
        if (bgId > 0)
        {
            SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(bgId));
        }
            

        // Applied after the id-based frame, so a given headIconName overrides it.
        if (param.ContainsKey("headIconName"))
        {
            headBgName = param["headIconName"].ToString();
            LoggerHelper.Debug("好友头像名称==11==" + headBgName);
            SettingHeadKuangIcon(headBgName);            
        }

        // Missing or non-numeric states leave the indicator as it was. "0" shows it and any other
        // number hides it, for example "2" hides it.
        if (param.ContainsKey("online_state") && param["online_state"] != null && int.TryParse(param["online_state"].ToString(), out _))
        {
            if (param["online_state"].ToString() == "0")
            {
                upLine_spr.gameObject.SetActive(true);
            }
            else if (param["online_state"].ToString() == "2")
            {
                upLine_spr.gameObject.SetActive(false);
            }
            else
            {
                upLine_spr.gameObject.SetActive(false);
            }
        }
        long playerId = Convert.ToInt64(mParam["ullRoleID"]); 

		// Three cases decide selection. If the panel has a friend open (nowFriendID > 0), only the
		// matching row is highlighted. If none is open, the row whose mIndex equals the first list
		// item's is selected and reported to the panel. Every other row is unselected. For
		// example, with nowFriendID 0 and item 0 having mIndex 0, the row with mIndex 0 becomes
		// selected.
		if (target.nowFriendID > 0)
	    {
    if (mParam.ContainsKey("ullRoleID") && playerId == target.nowFriendID)
    {
        bg_spr.spriteName = selectSprName;
        name_lbl.color = selectLabColor_1;
        friendIntimacy_lbl.color = selectLabColor_2;
        select_spr.gameObject.SetActive(true);
        mRedPoint.AFHide();

        // 选中好友时清除该好友的未读消息状态
        if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(playerId))
        {
            Dictionary<object, object> fMsg = Global.mInterClient.mMainCharacter.mListPrivate[playerId] as Dictionary<object, object>;
            if (fMsg.ContainsKey("isNew"))
            {
                fMsg["isNew"] = false;
            }
        }
    }
    else
    {
        bg_spr.spriteName = unselectSprName;
        name_lbl.color = unSelectLabColor_1;
        friendIntimacy_lbl.color = unSelectLabColor_2;
        select_spr.gameObject.SetActive(false);
    }
        }
        else if (target.mFriendItemList.Count > 0 && mIndex == target.mFriendItemList[0].mIndex)
	    {
		    bg_spr.spriteName = selectSprName;
		    name_lbl.color = selectLabColor_1;
		    friendIntimacy_lbl.color = selectLabColor_2;
		    mRedPoint.AFHide();

		    // Reads the avatar set earlier in this method. Icon and frame are written to
		    // FriendPanelView's static fields before the panel is told which friend to show.
		    FriendPanelView.mFriendIcon = touXiang_spr.spriteName;
		    select_spr.gameObject.SetActive(true);
		
		    if (param.ContainsKey("frameID") && param["frameID"] != null)
		    {
			    FriendPanelView.mFriendHeadBg = Convert.ToInt32(param["frameID"]);
		    }
		    else if (param.ContainsKey("head_bg_id"))
		    {
			    FriendPanelView.mFriendHeadBg = Convert.ToInt32(param["head_bg_id"]);
		    }
		    LoggerHelper.Debug("选择玩家==头像框==Id-->" + FriendPanelView.mFriendHeadBg);

		    SendDataToTarGet(thisName, Convert.ToInt64(param["ullRoleID"]));
			
			// Clears the unread flag in the cached private-message record for this role, the same
			// as the explicit-selection branch.
			if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(playerId))
            {
                Dictionary<object, object> fMsg =
                    Global.mInterClient.mMainCharacter.mListPrivate[playerId] as Dictionary<object, object>;
                if (fMsg.ContainsKey("isNew"))
                {
                    fMsg["isNew"] = false;
                }
            }

	    }
        else
        {
            bg_spr.spriteName = unselectSprName;
            name_lbl.color = unSelectLabColor_1;
            friendIntimacy_lbl.color = unSelectLabColor_2;
            select_spr.gameObject.SetActive(false);
        }
        // job is read without a check here, so a record missing it throws even though the avatar
        // step tolerated its absence. Reposition runs last, after the visibility changes above.
        jobName_lbl.text = Global.GetJobInfo(param["job"].ToString());
        friendInfo_grid.Reposition();
    }


    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> dic = param as Dictionary<object, object>;
        // Direct casts: windowid and talkid must be boxed ints.
        int windowID = (int)dic["windowid"];
        int tagid = (int)dic["talkid"];
        System.IO.Stream stream = (System.IO.Stream)dic["msg"];


        // Only the payload with window 106, talk 2 and a non-null stream is handled.
        if (windowID == 106 && tagid == 2 && stream != null)
        {
            FriendProto.S_C_SendStrangerData res = Global.ProtoDeserialize<FriendProto.S_C_SendStrangerData>(stream);
            if (res != null)
            {
                // Each row receives every broadcast and picks out its own entry, comparing role
                // ids as strings and stopping at the first match.
                for (int i = 0; i < res.list.Count; i++)
                {
                    if (mParam.ContainsKey("ullRoleID") && res.list[i].sRoleId == mParam["ullRoleID"].ToString())
                    {
                        upLine_spr.gameObject.SetActive(res.list[i].nOnlineState == 0);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置头像框
    /// </summary>
    void SettingHeadKuangIcon(string nameIcon = "")
    {
        LoggerHelper.Debug("好友头像名称==2==" + nameIcon);
        string iconPath = nameIcon;
        // Tries the atlas first; a null atlas or a missing sprite falls through to the texture
        // path.
        if (headKuang_spr.atlas!=null&&headKuang_spr.atlas.GetSprite(iconPath) != null)
        {
            headKuang_spr.spriteName = iconPath;
            headKuang_spr.gameObject.AFShow();
            if (headKuang_tex != null)
            {
                headKuang_tex.gameObject.AFHide();
            }
        }
        else if (headKuang_tex != null)
        {
            UITextureParam uITextureParam = new UITextureParam(headKuang_tex.gameObject);
            // The texture path is AssetsManager.data_GoodIconPath followed by the same name. If no
            // texture holder is assigned, the frame is left unchanged.
            uITextureParam.texturePath = AssetsManager.data_GoodIconPath + iconPath;
            uITextureParam.texture = headKuang_tex;
            UITextureManager.Instance.LoadTexture(uITextureParam, true);
            headKuang_spr.gameObject.AFHide();
            headKuang_tex.gameObject.AFShow();
        }
    }
    #endregion


    /// <summary>
    /// Refreshes the displayed fields only; selection styling, the red point and mTarget are
    /// untouched. The (int) casts require these values to be boxed ints, and unboxing any other
    /// numeric type throws.
    /// </summary>
    private void ChangeInfo(object param1)
    {
        Dictionary<string, object> dic = param1 as Dictionary<string, object>;
        Dictionary<object, object> param = dic["param"] as Dictionary<object, object>;
        mParam = param;
        thisName = param["name"].ToString();
        name_lbl.text = StringHelper.GetShortName(thisName);
        string nameKey = Global.GetTip("G_10437");
        level_lbl.text = Global.GetTotalLevelString((int)param["level"]).Replace(nameKey, "");
        ullRoleID = AFUtil.ParseInt64(param["ullRoleID"].ToString()) ;
        GetPanelLogic().MyDebugLog("好友Item属性=="+ullRoleID);
        type =  AFUtil.ParseInt(param["title"].ToString());

        // Without an intimacy key, the label keeps whatever visibility and text it had before.
        if (param.ContainsKey("intimacy"))
        {
            friendIntimacy_lbl.gameObject.SetActive(true);
            friendIntimacy_lbl.text = Global.GetTip("FlowerSystem_Tip3", param["intimacy"].ToString());
        }

        int iconID = 0;
        if (param.ContainsKey("headIconID") && param["headIconID"] != null)
        {
            iconID = (int)param["headIconID"];
        }
        else if (param.ContainsKey("head_icon") && param["head_icon"] != null)
        {
            iconID = (int)param["head_icon"];
        }

        // gender and job are read without checks, so both must be present in the record.
        touXiang_spr.spriteName = Global.GetPlayerHeadIconName(iconID, (int)param["gender"], (int)param["job"]);

        if (param.ContainsKey("online_state") && param["online_state"] != null)
        {
            // Compares online_state as an int here, whereas GetData compares its string form.
            if ((int)param["online_state"] == 0)
            {
                upLine_spr.gameObject.SetActive(true);
            }
            else if ((int)param["online_state"] == 2)
            {
                upLine_spr.gameObject.SetActive(false);
            }
            else
            {
                upLine_spr.gameObject.SetActive(false);
            }
        }
        if (param.ContainsKey("countryId"))
        {
            countryId = (int)param["countryId"];
            contryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
        }
        // Sent after ullRoleID and type are refreshed, so the request uses the new role.
        RequestOnlineState();
    }

    /// <summary>
    /// 通过Rpc获取玩家状态  在线。。。。
    /// </summary>
    private void RequestOnlineState()
    {
        //获取在线状态 默认为Online=0 Offline=2
        if (type != 100)
        {            
            // The request carries just this row's role id and goes out on "FriendSystem" with id
            // 101.
            C_S_ReqStrangerData req = new C_S_ReqStrangerData();
            req.sRoleIdList.Add(this.ullRoleID.ToString());
            Global.SendLuaMsg("FriendSystem", 101, req);            
        }
    }

    public void SeleteFriend(object param)
    {
        FriendItemView fv = param as FriendItemView;
        if (fv == null)
        {
            return;
        }
        // Visits every row of the panel's list; mTarget must already be set by GetData.
        foreach (var iterator in mTarget.mFriendItemList)
        {
            if (fv.mIndex == iterator.mIndex)
            {
                // Styling uses this instance's sprite names and colors. The red point, icon, frame
                // and record below also come from this instance, so the method is expected to run
                // on the clicked row, which SeleteFriendClick ensures by passing this.
                iterator.bg_spr.spriteName = selectSprName;
                iterator.name_lbl.color = selectLabColor_1;
                iterator.friendIntimacy_lbl.color = selectLabColor_2;
                iterator.select_spr.gameObject.SetActive(true);
                mRedPoint.AFHide();

                // Sets the icon on both FriendData and FriendPanelView, while the frame goes only
                // to FriendPanelView.
                FriendData.mFriendIcon = touXiang_spr.spriteName;
                FriendPanelView.mFriendIcon = touXiang_spr.spriteName;
                if (mParam.ContainsKey("frameID") && mParam["frameID"] != null)
                {
                    FriendPanelView.mFriendHeadBg = Convert.ToInt32(mParam["frameID"]);
                }
                else if (mParam.ContainsKey("head_bg_id"))
                {
                    FriendPanelView.mFriendHeadBg = Convert.ToInt32(mParam["head_bg_id"]);
                }
                LoggerHelper.Debug("头像框名称==1==左-->" + FriendPanelView.mFriendHeadBg);

                // 清除该好友的未读消息状态
                long playerId = Convert.ToInt64(mParam["ullRoleID"]);
                if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(playerId))
                {
                    Dictionary<object, object> fMsg =
                        Global.mInterClient.mMainCharacter.mListPrivate[playerId] as Dictionary<object, object>;
                    if (fMsg.ContainsKey("isNew"))
                    {
                        fMsg["isNew"] = false;
                    }
                }
                // The panel is notified after the unread flag is cleared.
                SendDataToTarGet(thisName, Convert.ToInt64(mParam["ullRoleID"]));
            }
            else
            {
                iterator.bg_spr.spriteName = unselectSprName;
                iterator.name_lbl.color = unSelectLabColor_1;
                iterator.friendIntimacy_lbl.color = unSelectLabColor_2;
                iterator.select_spr.gameObject.SetActive(false);
            }
        }
    }

    

    /// <summary>
    /// 显示或隐藏红点
    /// </summary>
    public void SettingRedPointState(object param = null)
    {
        // Any failure is swallowed, including a payload that is not a dictionary or a null
        // mTarget.
        try
        {
            Dictionary<object, object> dic = param as Dictionary<object, object>;
            if (dic.ContainsKey("ullRoleID") && ullRoleID == Convert.ToInt64(dic["ullRoleID"]))
            {
                // The red point is hidden for the friend currently open in the panel. For example,
                // with ullRoleID 5 it is hidden when nowFriendID is 5 and shown when nowFriendID
                // is 7.
                if (ullRoleID != mTarget.nowFriendID)
                {
                    mRedPoint.AFShow();
                }
                else
                {
                    mRedPoint.AFHide();
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    #region Private Method

    public void ShowAttributePanel(object param)
    {
        // Passes the whole current record to the attribute view.
        UIMsgReceive.instance.ShowPlayerAttribute(mParam, null, null, true);
    }

    private void SendDataToTarGet(string name, long roleid)
    {
        mTarget.ShowNowFriendData(name, roleid);
    }

    private void AddFriend(object param)
    {
        // Acts on the parsed ullRoleID with the value 100.
        Global.mInterClient.FriendChange(ullRoleID, 100);
    }

    LogicLibrary.FriendPanelLogic panelLogic;

    private FriendPanelLogic GetPanelLogic()
    {
        // Fetched once from ModelManager and cached for later calls.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FriendPanelLogic>();
        }
        return panelLogic;
    }

    #endregion

    #region 按钮事件
    public void AddBtnClick(GameObject go)
    {
        // The sound plays before the attribute panel is shown.
        PlaySound();
        ShowAttributePanel((object)this);
    }

    public void SeleteFriendClick(GameObject go)
    {
        PlaySound();
        LoggerHelper.Debug("社交===查看好友");
        // Passes this row, so the selection logic treats it as the clicked item.
        SeleteFriend((object)this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
