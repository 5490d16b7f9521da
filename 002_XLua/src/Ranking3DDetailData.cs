/*
 * Fills a ranking panel that shows another player's details. Init picks its open parameters,
 * falling back to the last non-null ones kept in a static field. It then sends an info request for
 * the role ID and fills the job and head icon from the caller's data. The reply arrives through
 * MsgID_ResInfoPlayer, and OnResInfoPlayer stores the viewed player in mIg, shows the model and
 * fills labels and attributes; the click handlers use that mIg afterwards. CommonLuaMsg decodes
 * fashion, wing and house-pet replies into static fields, and the fashion data feeds a pooled grid
 * of item views.
 */
using UnityEngine;
using System.Collections.Generic;
using InterMsg;
using AllaNor;

public class Ranking3DDetailData : AttributeData
{
    /// <summary>
    /// Arguments for Init. mainData may carry job, gender and head_icon, which Init reads only when
    /// present, and ClickTeam replaces it before opening the team panel.
    /// </summary>
    public class OpenParam
    {
        public int type;//查看角色类型
        public long roleid;
        public System.String playerName;
        public int rank;
        /// <summary>
        /// Starts as an empty dictionary, so the ContainsKey checks in Init work even when the
        /// caller never fills it.
        /// </summary>
        public Dictionary<object, object> mainData = new Dictionary<object, object>();

        private void AddUIListeners()
        {
        }

        private void AddListeners()
        {
        }

        private void RemoveListeners()
        {
        }
    }

    public UIScrollView activeItem_sv;
    public UIGrid activeItem_grid;
    public GameObject left_go;
    public GameObject right_go;

    public UITexture headKuang_tex;//头像框
    public UISprite roleIcon_spr;//头像
    public UISprite headKuang_spr;//头像框
    public UILabel jobTxt_lbl;
    public UILabel roleId_lbl;
    public UILabel roleName_lbl;
    public UILabel roleLevel_lbl;
    public UILabel roleGroup_lbl;

    public GameObject addFriendBtn;
    public GameObject sendFlowerBtn;
    public GameObject privateChatBtn;
    public UIGrid btnGrid;

    /// <summary>
    /// Maps fashion type to the fashions that pass Global.FashionIsNeedMaterialActive. CommonLuaMsg
    /// replaces it with a new dictionary on every fashion reply, and it stays static so it outlives
    /// the panel instance.
    /// </summary>
    public static Dictionary<int, List<fashion.FashionInfo>> allActiveFashionData = new Dictionary<int, List<fashion.FashionInfo>>();
    public GameObject activeFashionItemPre;
    /// <summary>
    /// Only the list stored under this type key is drawn by ShowActiveFashion; other types are kept
    /// but not shown.
    /// </summary>
    private int nFashionType = 2;
    public static fashion.ResFashionData roleAllActiveFashionData = null;
    /// <summary>
    /// Item count above which the scroll content is pinned left instead of centered, e.g. 5 items
    /// gives Left and 4 gives Center.
    /// </summary>
    private int showActiveFashionCount = 4;

    private OpenParam mParam;
    /// <summary>
    /// Same object as the last non-null mParam, so changes made through mParam, such as ClickTeam
    /// replacing mainData, are seen by a later Init(null).
    /// </summary>
    public static OpenParam mParam2;

    Dictionary<long, Dictionary<string, long>> mDic = null;

    // Use this for initialization
    void Awake()
    {
        // Listeners are registered at Awake, before Init sends the info request, so the reply
        // handler is already in place when it arrives.
        base.Awake();
        AddListeners();
    }


    void Start() {

    }
    void OnStart() { 

    }

    /// <summary>
    /// Set only by OnResInfoPlayer. It stays null until that reply arrives, or if
    /// Global.GetMiniPlayer returns nothing for the reported player_id.
    /// </summary>
    private InterMsg.InterGhost mIg;
    /// <summary>
    /// Written by CommonLuaMsg and kept static so that other views can read the last decoded wing
    /// and house-pet replies.
    /// </summary>
    public static Wing.S_C_ResWing_data viewPlayerWingData;
    public static HousePet.ResHousePetData viewPlayerHousePetData;

    public override void Init(object param) {
        // A null param reuses mParam2; a non-null param must be an OpenParam, since the as-cast
        // otherwise yields null.
        if (param == null)
        {
            mParam = mParam2;
        }
        else
        {
            mParam = param as OpenParam;
            mParam2 = mParam;
        }
        // Both global dictionaries are emptied before the info request goes out on the next line.
        Global.otherPlayerHardenNodeDic.Clear();
        Global.otherPlayerSignatureNodeDic.Clear();
        // The answer is not returned here; it comes back later as MsgID_ResInfoPlayer and is
        // handled by OnResInfoPlayer.
        Global.mInterClient.InfoPlayer(mParam.roleid,mParam.playerName);
        GameObjectExpand.AFHide(mModelPanel.gameObject);

        if (mParam.mainData.ContainsKey("job"))
        {
            // The stored value must be a boxed int, because the unboxing cast throws for any other
            // type.
            jobTxt_lbl.text = StringHelper.GetRoleJobName((int)mParam.mainData["job"]);
        }

        // The icon is set only when all three keys exist; otherwise the sprite keeps its prefab
        // name.
        if (mParam.mainData.ContainsKey("head_icon") && mParam.mainData.ContainsKey("gender") && mParam.mainData.ContainsKey("job"))
        {
            roleIcon_spr.spriteName = Global.GetPlayerHeadIconName((int)mParam.mainData["head_icon"], (int)mParam.mainData["gender"], (int)mParam.mainData["job"]);
        }
        SettingButtonStste();
    }


    void OnDestroy()
    {
        base.OnDestroy();
        RemoveListeners();
    }

    private void AddListeners()
    {
        //监听查看信息处理结果
        MsgDispatch.AddListener(Msg.MsgID_ResInfoPlayer, OnResInfoPlayer);
        MsgDispatch.AddListener(Msg.MsgID_NotifyPlayerSystemInfo,OnNoitfyPlayerSystemInfo);//添加检测系统属性
        MsgDispatch.AddListener(Msg.MsgID_Common_LuaMessage, CommonLuaMsg);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(Msg.MsgID_ResInfoPlayer, OnResInfoPlayer);
        MsgDispatch.RemoveListener(Msg.MsgID_NotifyPlayerSystemInfo,OnNoitfyPlayerSystemInfo);
        MsgDispatch.RemoveListener(Msg.MsgID_Common_LuaMessage, CommonLuaMsg);
    }
    private const int PANEL_UID = 3003;
    private void SetModelSystemID()
    {
        if (mModelPanel != null)
        {
            mModelPanel.systemPanelUID = PANEL_UID;
        }
    }
    /// <summary>
    /// 更新角色属性
    /// </summary>
    private void UpdateAttribute()
    {
        // Created on first use and then reused for every later info reply.
        if (helper == null)
            this.helper = new AttributeSpace.AttributeHelper(this);
        helper.UpdateOtherAttribute(mIg);
    }

    private void SettingButtonStste() {
        addFriendBtn.SetActive(true);
        sendFlowerBtn.SetActive(true);
        privateChatBtn.SetActive(true);
        // Each ';'-separated slot turns on a button only when it equals "1". For example, "1;0;1"
        // shows add-friend and private chat and hides send-flower, and "0" hides only add-friend.
        // Missing slots or an empty config leave the buttons visible, as set above.
        string stste = Global.GetGlobalConfig("ChaKan_ButtonState_Tip");
        if (!string.IsNullOrEmpty(stste))
        {
            string[] sz = new string[]{ stste };
            if (stste.Contains(";"))
            {
                sz = stste.Split(';'); ;
            }
            if (sz.Length > 0)
            {
                addFriendBtn.SetActive(sz[0] == "1");
            }
            if (sz.Length > 1)
            {
                sendFlowerBtn.SetActive(sz[1] == "1");
            }
            if (sz.Length > 2)
            {
                privateChatBtn.SetActive(sz[2] == "1");
            }
        }
        // Asks the grid to lay out again, so the buttons that are still shown move into the gaps
        // left by hidden ones.
        btnGrid.repositionNow = true;
    }


    /// <summary>
    /// 加好友
    /// </summary>
    public void ClickAddFriend()
    {
        //添加好友请求
        AllaNor.MsgDispatch.SendMsg(ActionDispatcher.Reflect(typeof(RelationCommandHandler), ProtoCommon.CS_REQ_RELATION_APPLY), mParam.roleid);
    }
    /// <summary>
    /// 私聊
    /// </summary>
    public void ClickPrivateChat()
    {
        // Private chat, ClickTeam and ClickCopyButton check mIg for null, but ClickDetails_Btn
        // passes mIg without that check.
        if (mIg == null)
        {
            LoggerHelper.Debug("排行榜无此角色，私聊失败", null, false);
            return;
        }
        // Keys are filled both by indexer and by Add; every key is new in this fresh dictionary,
        // so neither form throws.
        Dictionary<object, object> data = new Dictionary<object, object>();
        data["job"] = mIg.mGhostJob;
        data["level"] = mIg.mLevel;
        data["name"] = mParam.playerName;
        data["ullRoleID"] = mParam.roleid;
        data["title"] = 0;
        data["guildName"] = mIg.mGuildName;
        data["isNear"] = false;
        data.Add("gender", mIg.mGhostGender);
        data.Add("head_icon", mIg.GetAppearanceID(AppearanceType.HEAD));
        data.Add("countryId", mIg.mNation);
        // head_bg_id is added only when key 2000 exists in mPlayerSystem, so the chat panel gets
        // it only for players who have that entry.
        if (mIg.mPlayerSystem.ContainsKey(2000))
        {
            data.Add("head_bg_id", mIg.mPlayerSystem[2000]);
        }
        ChatMessage.OpenPrivatePanel(data);
    }
    /// <summary>
    /// 邀请组队
    /// </summary>
    public void ClickTeam()
    {
        if (mIg == null)
            return;
        Dictionary<object, object> data = new Dictionary<object, object>();
        data.Add("job", mIg.mGhostJob);
        data.Add("level", mIg.mLevel);
        data.Add("name", mIg.mName);
        data.Add("ullRoleID", mParam.roleid);
        data.Add("title", 0);
        data.Add("isNear", false);
        data.Add("isChat", false);
        data.Add("head_icon", mIg.GetAppearanceID(AppearanceType.HEAD));
        data.Add("gender", mIg.mGhostGender);
        data.Add("countryId", mIg.mNation);
        if (mIg.mPlayerSystem.ContainsKey(2000))
        {
            data.Add("head_bg_id", mIg.mPlayerSystem[2000]);
        }
        // The team panel receives mParam itself. Since mParam2 is the same object, the replaced
        // mainData also persists for a later Init(null).
        mParam.mainData = data;
        Global.OpenUI(UIDefine.UI_TEAM_OTHER_PANEL, mParam);
    }
    /// <summary>
    /// 复制ID按钮方法
    /// </summary>
    public void ClickCopyButton()
    {
        if (mIg == null)
            return;
        Global.CopyRoleID(mIg.roleID);
    }

    private void OnResInfoPlayer(object param)
    {
        Dictionary<object, object> mainData = param as Dictionary<object, object>;
        if (mainData == null)
            return;
        // The unboxing casts need player_id stored as uint and role_id as long exactly; any other
        // boxed type throws.
        uint playerID = (uint)mainData["player_id"];
        LoggerHelper.Debug("查看==神力==0==curPlayerId-->" + playerID);
        // These static values are set before the mini-player lookup, so they change even when mIg
        // turns out to be null.
        GodPowerEquipPanelData.curPlayerId = playerID;
        GodPowerEquipPanelData.curPlayerRoleId = (long)mainData["role_id"];
        mIg = Global.GetMiniPlayer(playerID);
        if (mIg != null)
        {
            PubPlayerShowParam param3 = new PubPlayerShowParam(this.transform, false, mIg, 0, true, true, true);
            param3.downType = 1;
            param3.showDown = false;
            param3.isMain = false;
            // The model, labels, mount-view statics and attributes are filled only when mIg is
            // found; RoleAttribute and UpdateAttribute both read mIg.
            playerShowData = Global.uiMsgReceive.ShowPubPlayerShowPrefab(param3);
            ChangeInternalLayer();
            RoleAttribute();
            ViewingMountBasePanelView.TempId = mIg.mID;
            ViewingMountBasePanelView.mIg = mIg;
            UpdateAttribute();
        }
    }

    private void CommonLuaMsg(object param)
    {
        // Expects windowid, talkid and msg keys. A window/talk pair that matches no branch leaves
        // the stream unread.
        Dictionary<object, object> data = (Dictionary<object, object>)param;
        int windowid = (int)data["windowid"];
        int talkid = (int)data["talkid"];
        System.IO.Stream stream = (System.IO.Stream)data["msg"];

        if (windowid == 21)
        {
            if (talkid == (int)fashion.proto_id.S_C_RESFASHIONDATA)
            {
                // A fresh dictionary is made before decoding, so items from an earlier fashion
                // reply do not pile up in the lists.
                allActiveFashionData = new Dictionary<int, List<fashion.FashionInfo>>();
                roleAllActiveFashionData = Global.ProtoDeserialize<fashion.ResFashionData>(stream);
                DearWithActiveFashionData(roleAllActiveFashionData.activeList);
                LoggerHelper.Debug("查看数据==时装==nUiId-->" + roleAllActiveFashionData.nUiId);
            }
        }
        else if (windowid == 1)
        {
            if (talkid == (int)Wing.proto_id.S_C_RESWING_DATA)
            {

                viewPlayerWingData = Global.ProtoDeserialize<Wing.S_C_ResWing_data>(stream);
                LoggerHelper.Debug("查看数据==翅膀==nUiId-->" + viewPlayerWingData.nUiId);
            }
        }
        else if (windowid == (int)WindowID.WINDOWID_HOUSEPET)
        {
            if (talkid == (int)HousePet.proto_id.S_C_RESHOUSEPETDATA)
            {

                viewPlayerHousePetData = Global.ProtoDeserialize<HousePet.ResHousePetData>(stream);
                LoggerHelper.Debug("查看数据==宠物==nUiId-->" + viewPlayerHousePetData.nUiId);
            }
        }
    }

    /// <summary>
    /// Groups each node's fashions by nFashionType. A type's key is created even if none of its
    /// fashions pass the material check, so a key can map to an empty list.
    /// </summary>
    private void DearWithActiveFashionData(List<fashion.ResFashionNode> activeList)
    {
        for (int i = 0; i < activeList.Count; i++)
        {
            if (!allActiveFashionData.ContainsKey(activeList[i].nFashionType))
            {
                allActiveFashionData.Add(activeList[i].nFashionType, new List<fashion.FashionInfo>());
            }
            for (int p = 0; p < activeList[i].fashionList.Count; p++)
            {
                //需要材料激活
                if (Global.FashionIsNeedMaterialActive(activeList[i].fashionList[p].nFashionID))
                    allActiveFashionData[activeList[i].nFashionType].Add(activeList[i].fashionList[p]);
            }
        }

        ShowActiveFashion(allActiveFashionData);

    }

    private void ShowActiveFashion(Dictionary<int, List<fashion.FashionInfo>> activeFashionInfoList)
    {
        // Grid children are pooled: all are hidden first, the first ones are reused in order and
        // only the extra items are instantiated. For example, 3 children and 5 fashions reuse 3
        // and create 2, while 2 fashions leave the third child hidden.
        Transform gridTran = activeItem_grid.transform;
        int count = gridTran.childCount;
        for (int h = 0; h < count; h++)
        {
            gridTran.GetChild(h).gameObject.SetActive(false);
        }
        right_go.SetActive(false);
        left_go.SetActive(false);

        if (activeFashionInfoList.ContainsKey(nFashionType) && activeFashionInfoList[nFashionType].Count > 0)
        {
            right_go.SetActive(true);
            left_go.SetActive(true);
            // Sorts the static list in place by ascending nFashionID, so the item order stays
            // fixed no matter what order the reply used.
            activeFashionInfoList[nFashionType].Sort(delegate (fashion.FashionInfo fashionId1, fashion.FashionInfo fashionId2)
            {
                return fashionId1.nFashionID.CompareTo(fashionId2.nFashionID);
            });

            GameObject itemGo = null;
            for (int f = 0; f < activeFashionInfoList[nFashionType].Count; f++)
            {
                if (f < count)
                {
                    itemGo = gridTran.GetChild(f).gameObject;
                    itemGo.SetActive(true);
                }
                else
                {
                    // New instances are parented without keeping world position and must carry a
                    // RankActiveItemView, which the InitInfo call below requires.
                    itemGo = GameObject.Instantiate(activeFashionItemPre);
                    itemGo.transform.SetParent(gridTran, false);
                }

                itemGo.transform.GetComponent<RankActiveItemView>().InitInfo(activeFashionInfoList[nFashionType][f]);
            }

            if (activeFashionInfoList[nFashionType].Count > showActiveFashionCount)
            {
                activeItem_sv.contentPivot = UIWidget.Pivot.Left;
            }
            else
            {
                activeItem_sv.contentPivot = UIWidget.Pivot.Center;
            }
            // The grid is repositioned before the scroll view resets, so the reset uses the new
            // child layout.
            activeItem_grid.Reposition();
            activeItem_sv.ResetPosition();
        }
    }
    //角色基础属性
    public void RoleAttribute()
    {
        nameLabel.text = StringHelper.GetShortName(mIg.mName);
        roleJob_lbl.text = StringHelper.GetRoleJobName(mIg.mGhostJob);
        // The head icon index is fixed at 0 here, while Init passes the head_icon value from
        // mainData.
        icon.spriteName = Global.GetPlayerHeadIconName(0, mIg.mGhostGender, mIg.mGhostJob);
        roleCountry_lbl.text = Global.GetTip("P&R_M_P&4") + Global.GetCountryName(mIg.mNation.ToString());
        // Both an empty and a null guild name fall back to the Rank_WBP tip; otherwise the
        // shortened name is prefixed with a tip.
        if (mIg.mGuildName == "" || mIg.mGuildName == null)
            guildLabel.text = Global.GetTip("Rank_WBP");
        else
            guildLabel.text = Global.GetTip("P&R_M_P&5") + StringHelper.GetShortName(mIg.mGuildName);
        levelLabel.text = Global.GetTip("P&R_M_P&3") + mIg.mLevel.ToString();
        roleID_lbl.text = "（ID:" + mIg.roleID.ToString() + "）";
        SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(mIg.GetAppearanceID(AppearanceType.HEAD_BG)));
    }

    /// <summary>
    /// Prefers a sprite of that name from the frame atlas. If none exists, it loads a texture from
    /// data_GoodIconPath plus the name and swaps which widget is visible. With neither, nothing
    /// changes.
    /// </summary>
    private void SettingHeadKuangIcon(string nameIcon = "")
    {
        string name = nameIcon;
        if (headKuang_spr.atlas != null && headKuang_spr.atlas.GetSprite(name) != null)
        {
            headKuang_spr.spriteName = name;
            GameObjectExpand.AFShow(headKuang_spr.gameObject);
            if (headKuang_tex != null)
            {
                GameObjectExpand.AFHide(headKuang_tex.gameObject);
            }
        }
        else
        {
            if (headKuang_tex != null)
            {
                UITextureParam parama = new UITextureParam(headKuang_tex.gameObject);
                parama.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
                parama.texture = headKuang_tex;
                UITextureManager.Instance.LoadTexture(parama);
                GameObjectExpand.AFHide(headKuang_spr.gameObject);
                GameObjectExpand.AFShow(headKuang_tex.gameObject);
            }
        }
    }

    /// <summary>
    /// 收到系统属性通知处理
    /// </summary>
    /// <param name="param"></param>
    private void OnNoitfyPlayerSystemInfo(object param)
    {
        // Any payload of another type sets mDic to null.
        mDic = param as Dictionary<long, Dictionary<string, long>>;
    }

    public void ClickDetails_Btn()
    {
        // Opens the attribute panel by its name string and passes mIg as the argument.
        UIManager.GetInstance().Open("viewingplayerattributepanel", mIg);
    }
}
