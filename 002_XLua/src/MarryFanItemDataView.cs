/*
 * Fills one row of a relationship list for a single player, and handles that row's buttons.
 * SetData is the entry point. It clears the row, stores the list type and the player's
 * Relationship_Data, fills the labels and head icon, and then picks which buttons are visible. The
 * middle group shows one of add-friend, propose or contact, chosen by the server-provided
 * nButtonState. The right side shows remove-concern or remove-fan, chosen by the list type. Each
 * click handler reads the stored data. They either send a C_S_Rem_Relationship request, open
 * another panel with the player's id and name, or check the proposal rules before opening the
 * proposal panel.
 */
using UnityEngine;
using System.Collections.Generic;
using LogicLibrary;
using XLua;

/// <summary>
/// MarryFanItemDataView.cs
/// 粉丝ItemDataView八卦面板
/// </summary>
[Hotfix]
public class MarryFanItemDataView : MonoBehaviour {

    #region 控件
    /// <summary>
    /// M按钮组
    /// </summary>
    public UIGrid btn_grid;

    /// <summary>
    /// 在线
    /// </summary>
    public GameObject online_go;

    /// <summary>
    /// 头像
    /// </summary>
    public UIButton icon_btn;

    /// <summary>
    /// 头像品阶
    /// </summary>
    public UISprite iconQuality_spr;

    /// <summary>
    /// 头像
    /// </summary>
    public UISprite icon_spr;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel level_lbl;

    /// <summary>
    /// 名字
    /// </summary>
    public UILabel name_lbl;

    /// <summary>
    /// 亲密度
    /// </summary>
    public UILabel intimacy_lbl;

    /// <summary>
    /// 状态
    /// </summary>
    public UILabel status_lbl;

    /// <summary>
    /// 献花
    /// </summary>
    public UIButton flower_btn;

    /// <summary>
    /// 加好友
    /// </summary>
    public UIButton addFriend_btn;

    /// <summary>
    /// 求婚
    /// </summary>
    public UIButton propose_btn;

    /// <summary>
    /// 联系
    /// </summary>
    public UIButton contact_btn;

    /// <summary>
    /// 取消关注
    /// </summary>
    public UIButton removeConcern_btn;

    /// <summary>
    /// 取消粉丝
    /// </summary>
    public UIButton removeFan_btn;

    /// <summary>
    /// 国家旗帜
    /// </summary>
    public UISprite country_spr;
    #endregion

    #region 字段
    /// <summary>
    /// List type passed to SetData (1 for the concern list, 2 for the fan list). It chooses the
    /// right-hand button and is sent back in removal requests.
    /// </summary>
    private int relationType;
    /// <summary>
    /// The row's player data, set by SetData. Every click handler reads it; only IconClick and
    /// FlowerClick check it for null.
    /// </summary>
    private MarrySystem.Relationship_Data relationship_Data;
    #endregion

    #region 周期方法
    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
        this.Reset();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region 方法
    /// <summary>
    /// 绑定界面按钮事件方法
    /// </summary>
    private void AddUIListeners()
    {
    }
    /// <summary>
    /// 注册事件监听相应方法
    /// </summary>
    private void AddListeners()
    {
    }
    /// <summary>
    /// 移除事件监听相应方法
    /// </summary>
    private void RemoveListeners()
    {
    }

    /// <summary>
    /// Puts the row back to a blank state, so a reused row shows nothing left over from the
    /// previous player. All five state-dependent buttons are hidden; flower_btn is left as it is.
    /// </summary>
    private void Reset()
    {
        NGUITools.SetActive(online_go, false);
        level_lbl.text = "";
        name_lbl.text = "";
        intimacy_lbl.text = "";
        status_lbl.text = "";

        // The white-quality background and a sprite literally named "null" are the placeholders
        // until SetData fills in real values.
        iconQuality_spr.spriteName = EquipUtil.GetQualityBgSprName((int)Quality.white);
        icon_spr.spriteName = "null";

        NGUITools.SetActive(addFriend_btn.gameObject, false);
        NGUITools.SetActive(propose_btn.gameObject, false);
        NGUITools.SetActive(contact_btn.gameObject, false);
        NGUITools.SetActive(removeConcern_btn.gameObject, false);
        NGUITools.SetActive(removeFan_btn.gameObject, false);
    }

    /// <summary>
    /// 放入数据
    /// </summary>
    /// <param name="relationType">1关注列表，2粉丝列表</param>
    /// <param name="relationship_Data"></param>
    public void SetData(int relationType, MarrySystem.Relationship_Data relationship_Data)
    {
        // Reset runs before the null check, so null data leaves a blank row. relationType and
        // relationship_Data are still stored, even as null.
        this.Reset();
        this.relationType = relationType;
        this.relationship_Data = relationship_Data;
        if(relationship_Data==null)
        {
            LoggerHelper.Debug("MarryFanItemDataView.SetData，relationship_Data为空");
            return;
        }

        // The name is shortened by StringHelper.GetShortName before display.
        this.name_lbl.text = StringHelper.GetShortName(relationship_Data.PlayerInfo.strRoleName);

        level_lbl.text = Global.GetTip("Level_Num", Global.GetTotalLevelString(relationship_Data.PlayerInfo.nLevel));

        intimacy_lbl.text = Global.GetTip("M_H_I_D_11530", relationship_Data.nIntimacy);

        iconQuality_spr.spriteName = Global.GetPlayerHeadIconBgName(relationship_Data.PlayerInfo.nHeadBgId);

        icon_spr.spriteName = Global.GetPlayerHeadIconName(relationship_Data.PlayerInfo.nHeadId, relationship_Data.PlayerInfo.nGender, relationship_Data.PlayerInfo.nJob);
        icon_spr.MakePixelPerfect();

        country_spr.spriteName = Global.SetCardNationIcon(relationship_Data.PlayerInfo.nCountry);

        // Any nonzero ullMateRoleId selects the first status text; zero selects the second.
        if (relationship_Data.ullMateRoleId != 0)
        {
            status_lbl.text = Global.GetTip("M_F_I_D_11528");
        }
        else
        {
            status_lbl.text = Global.GetTip("M_F_I_D_11529");
        }

        // online_go is shown when sOnlineState.bOnline is false, and hidden when it is true.
        if(relationship_Data.sOnlineState.bOnline)
        {
            NGUITools.SetActive(online_go, false);
        }
        else
        {
            NGUITools.SetActive(online_go, true);
        }

        // Both button methods read the fields stored above, so they must run after those
        // assignments.
        this.SetMButtonStatus();
        this.SetRButtonStatus();
    }

    /// <summary>
    /// 设置M键的状态
    /// </summary>
    public void SetMButtonStatus()
    {
        // State 0 shows add-friend, 1 shows propose, 2 shows contact. Any other value leaves all
        // three as Reset hid them.
        if(relationship_Data.nButtonState==0)
        {
            NGUITools.SetActive(addFriend_btn.gameObject, true);
            NGUITools.SetActive(propose_btn.gameObject, false);
            NGUITools.SetActive(contact_btn.gameObject, false);
        }
        else if(relationship_Data.nButtonState == 1)
        {
            NGUITools.SetActive(addFriend_btn.gameObject, false);
            NGUITools.SetActive(propose_btn.gameObject, true);
            NGUITools.SetActive(contact_btn.gameObject, false);
        }
        else if (relationship_Data.nButtonState == 2)
        {
            NGUITools.SetActive(addFriend_btn.gameObject, false);
            NGUITools.SetActive(propose_btn.gameObject, false);
            NGUITools.SetActive(contact_btn.gameObject, true);
        }
    }

    /// <summary>
    /// 设置最右边的按键的状态
    /// </summary>
    public void SetRButtonStatus()
    {
        // Concern rows get the remove-concern button, fan rows the remove-fan button. Any other
        // relationType leaves both hidden.
        if (relationType == (int)MarryEffectButtonType.CONCERN)
        {
            NGUITools.SetActive(removeConcern_btn.gameObject, true);
            NGUITools.SetActive(removeFan_btn.gameObject, false);
        }
        else if (relationType == (int)MarryEffectButtonType.FANS)
        {
            NGUITools.SetActive(removeConcern_btn.gameObject, false);
            NGUITools.SetActive(removeFan_btn.gameObject, true);
        }
    }

    /// <summary>
    /// 点击头像
    /// </summary>
    public void IconClick()
    {
        if (this.relationship_Data != null)
        {
            Dictionary<object, object> data = new Dictionary<object, object>();
            int titleId = 0;
            object valueObj;
            // The friend lookup uses strRoleID converted to a 64-bit id. The title comes from the
            // friend entry's "title" key when the player is a friend, and is 0 otherwise. The
            // entry's value must be a Dictionary<object, object> whose "title" holds a boxed int,
            // or the cast throws.
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID), out valueObj))
            {
                titleId = (int)(valueObj as Dictionary<object, object>)["title"];
            }
            data.Add("title", titleId);
            data.Add("job", this.relationship_Data.PlayerInfo.nJob);
            data.Add("level", this.relationship_Data.PlayerInfo.nLevel);
            data.Add("name", this.relationship_Data.PlayerInfo.strRoleName);
            data.Add("ullRoleID", StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID));

            // The dictionary keys are what ShowPlayerAttribute reads: title, job, level, name and
            // ullRoleID.
            UIMsgReceive.instance.ShowPlayerAttribute(data);
        }
    }

    /// <summary>
    /// 点击献花按钮
    /// </summary>
    public void FlowerClick()
    {
        if (this.relationship_Data != null)
        {
            // Opens the Shenroujingxianquan system with this player's id and name. The type is set
            // to KILL_BOSS and the rank to -1.
            Ranking3DDetailData.OpenParam param = new Ranking3DDetailData.OpenParam();
            param.type = (int)Global.Ranking3DType.KILL_BOSS;
            param.roleid = StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID);
            param.playerName = this.relationship_Data.PlayerInfo.strRoleName;
            param.rank = -1;

            SystemOpenUtil.OpenPanel((int)SystemId.Shenroujingxianquan, param, false);
        }
    }

    /// <summary>
    /// 加好友
    /// </summary>
    public void AddFriendClick()
    {
        // Sends a friend change for this player with FriendType.OTHER.
        Global.mInterClient.FriendChange(StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID), (int)Global.FriendType.OTHER);
    }

    /// <summary>
    /// 点击求婚
    /// </summary>
    public void ProposeClick()
    {
        // UNMARRIED, READY_MARRY and MARRIED all go through CheckProposal. INVITAIDON_WEDDING only
        // shows an alert. Any other status does nothing.
        int nMarriageStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
        switch (nMarriageStatus)
        {
            case (int)Marrystatus.UNMARRIED:
                this.CheckProposal();
                break;
            case (int)Marrystatus.READY_MARRY:
                this.CheckProposal();
                break;
            case (int)Marrystatus.INVITAIDON_WEDDING:
                // In this status a different nation gets the "NoJieHun" alert, and the same nation
                // gets the already-married alert.
                if(this.relationship_Data.PlayerInfo.nCountry!= Global.mInterClient.mMainCharacter.mNation)
                {
                    Global.Alert(Global.GetTip("NoJieHun"));
                }
                else
                {
                    Global.Alert(Global.GetTip("ALERT_MARRY_GET_MARRIED_ALREADY"));
                }                
                break;
            case (int)Marrystatus.MARRIED:
                this.CheckProposal();
                break;
        }
    }

    /// <summary>
    /// Checks three rules in order, and the first that fails shows its own alert. The target must
    /// share the player's nation, have a different gender, and have strParentRoleID equal to "0".
    /// For example, same nation and same gender shows "NoJieHun_2", and the parent check is never
    /// reached.
    /// </summary>
    private void CheckProposal()
    {
        if (this.relationship_Data.PlayerInfo.nCountry == Global.mInterClient.mMainCharacter.mNation)
        {
            if (this.relationship_Data.PlayerInfo.nGender != Global.mInterClient.mMainCharacter.mGender)
            {
                if (this.relationship_Data.PlayerInfo.strParentRoleID == "0")
                {
                    // The proposal panel receives the target's numeric role id and name.
                    MarryProposeParam param = new MarryProposeParam();
                    param.rollID = StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID);
                    param.name = this.relationship_Data.PlayerInfo.strRoleName;
                    UIManager.GetInstance().Open("marryproposepanel", param);
                }
                else
                {
                    Global.Alert(Global.GetTip("TIP_MARRYHALLPANELDATA_CANNOTPROPOSE"));
                }
            }
            else
            {
                Global.Alert(Global.GetTip("NoJieHun_2"));
            }

        }
        else
        {
            Global.Alert(Global.GetTip("NoJieHun"));
        }
    }

    /// <summary>
    /// 点击联系按钮
    /// </summary>
    public void ContactClick()
    {
        Dictionary<object, object> param = new Dictionary<object, object>();

        int titleId = 0;
        object valueObj;
        // Same friend-title lookup as in IconClick: 0 when the player is not a friend.
        if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID), out valueObj))
        {
            titleId = (int)(valueObj as Dictionary<object, object>)["title"];
        }

        param["title"] = titleId;
        param["level"] = this.relationship_Data.PlayerInfo.nLevel;
        param["name"] = this.relationship_Data.PlayerInfo.strRoleName;
        param["ullRoleID"] = StringExpand.AFToInt64(this.relationship_Data.PlayerInfo.strRoleID);
        // Unlike IconClick, this also passes head icon, gender and job, for the private chat
        // window.
        param["headIconID"] = this.relationship_Data.PlayerInfo.nHeadId;
        param["gender"] = this.relationship_Data.PlayerInfo.nGender;
        param["job"] = this.relationship_Data.PlayerInfo.nJob;

        // Opens a private chat with this player through ChatMessage.
        ChatMessage.OpenPrivatePanel(param);
    }

    /// <summary>
    /// 点击取消关注
    /// </summary>
    public void RemoveConcernClick()
    {
        // The target id comes from ullRoleId converted to a string, not from PlayerInfo.strRoleID.
        // The row itself is not removed here.
        MarrySystem.C_S_Rem_Relationship removeConcern_C_S = new MarrySystem.C_S_Rem_Relationship();
        removeConcern_C_S.nRelationType = this.relationType;
        removeConcern_C_S.strTargetRoleId = StringHelper.ConvertToString(this.relationship_Data.ullRoleId);
        Global.SendLuaMsg(ECommandSystem.ECmdMarry, removeConcern_C_S);
    }

    /// <summary>
    /// 点击取消粉丝
    /// </summary>
    public void RemoveFanClick()
    {
        // Built the same way as in RemoveConcernClick; the stored relationType tells the two
        // requests apart.
        MarrySystem.C_S_Rem_Relationship removeFan_C_S = new MarrySystem.C_S_Rem_Relationship();
        removeFan_C_S.nRelationType = this.relationType;
        removeFan_C_S.strTargetRoleId = StringHelper.ConvertToString(this.relationship_Data.ullRoleId);
        Global.SendLuaMsg(ECommandSystem.ECmdMarry, removeFan_C_S);
    }

    /// <summary>
    /// 点击音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
