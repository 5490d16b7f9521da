/*
 * A player-info popup for a Unity NGUI panel: it fills in a clicked player's name, level, head
 * icon, country, guild and relation from a dictionary and shows only the action buttons that fit
 * that player and the local character. A UI click calls an XxxClick handler, which plays a sound
 * and calls a public Xxx_Button() that only posts a string message through MsgDispatch. The
 * private Xxx_Button(object) overload registered for that key in Awake then does the work, usually
 * by sending a client request and hiding the panel. Most handlers read state stored by GetDataInfo
 * (role id, title code, country, gender). Info_Player later corrects the marriage, icon and level
 * fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DataLibrary;

public class FriendAttributePanelView : MonoBehaviour {
    /// <summary>
    /// Message keys shared by AddListeners, RemoveListeners and the public trigger methods;
    /// renaming one on only one side leaves its handler unreachable.
    /// </summary>
    public const string GetDataInfo_Str = "GetDataInfo";
    public const string ChaKan_Button_Str = "ChaKan_Button";
    public const string SiLiao_Button_Str = "SiLiao_Button";
    public const string ZuDui_Button_Str = "ZuDui_Button";
    public const string AddFriend_Button_Str = "AddFriend_Button";
    public const string DeleteEnemy_Button_Str = "DeleteEnemy_Button";
    public const string AddBlackList_Button_Str = "AddBlackList_Button";
    public const string QiuHun_Button_Str = "QiuHun_Button";
    public const string Songhua_Button_Str = "Songhua_Button";
    public const string KickGuild_Button_Str = "KickGuild_Button";
    public const string ReqDoubleMount_Button_Str = "ReqDoubleMount_Button";
    public const string ClosePanel_Str = "ClosePanel";
    public const string CloseIfNear_Str = "CloseIfNear";
    /// <summary>
    /// Default position for content_go, used by GetData when paramX or paramY is absent or does not
    /// parse as an int.
    /// </summary>
    public const int contentX = -57;
    public const int contentY = -28;

    public GameObject appoint_go;
    public GameObject fly_go;
    
    public GameObject guild_go;
    public UILabel guildTime_lbl;

    public GameObject onLine_go;

    public GameObject content_go;

    public UISprite countryIcon_spr;
    public UISprite upLine_spr;
    public GameObject jinYan_go;
    /// <summary>
    /// Each line assigns onClick with '=', replacing any delegate already set on that object rather
    /// than adding to it, so running this twice does not double the handlers.
    /// </summary>
    private void AddUIListeners() {
        UIEventListener.Get(this.chaKan_go).onClick = this.ChaKanClick;
        UIEventListener.Get(this.songHua_go).onClick = this.SongHuaClick;
        UIEventListener.Get(this.siLiao_go).onClick = this.SiLiaoClick;
        UIEventListener.Get(this.qiuHun_go).onClick = this.QiuHunClick;
        UIEventListener.Get(this.addBlackList_go).onClick = this.AddBlackListClick;
        UIEventListener.Get(this.zuDui_go).onClick = this.ZuDuiClick;
        UIEventListener.Get(this.addFriend_go).onClick = this.AddFriendClick;
        UIEventListener.Get(this.deleteEnemy_go).onClick = this.DeleteEnemyClick;
        UIEventListener.Get(this.kickGuild_go).onClick = this.KickGuildClick;
        UIEventListener.Get(this.doubleMount_go).onClick = this.DoubleMountClick;
        UIEventListener.Get(this.mengban).onClick = this.MengBanClick;
        UIEventListener.Get(this.jinYan_go).onClick = this.JinYanClick;
        UIEventListener.Get(this.appoint_go).onClick = this.AppointClick;
        UIEventListener.Get(this.fly_go).onClick = this.FlyClick;
    }
   
    public UILabel gongHui_lbl;
    public UILabel hunYin_lbl;
    public UILabel playerName_lbl;
    public GameObject chaKan_go;
    public GameObject songHua_go;
    public GameObject siLiao_go;
    public GameObject qiuHun_go;
    public GameObject addBlackList_go;
    public GameObject zuDui_go;
    public GameObject addFriend_go;
    public GameObject deleteEnemy_go;
    public GameObject kickGuild_go;
    public GameObject doubleMount_go;
    public GameObject mengban;

    public UISprite mBg;
    public UISprite mTouXiang;
    public UISprite mTouXiangBg;
    public UITexture mTouXiangBgTex;
    public UILabel mLevel;
    public UILabel mRelation;
    public UILabel mGongHuiName;
    public UILabel mMarryState;
    public UILabel mfriend;
    public UILabel mEnemy;
    public UILabel BlackList;
    public GameObject mQiuHun_Button;
    public GameObject mSongHua_Button;
    public GameObject mTiChu_Button;
    public GameObject mDoubleMount_Button;
    public UIGrid mButtonGrid;
    public GameObject mYaoqingGuild_Button;

    /// <summary>
    /// Mate role id of the shown player, set only by Info_Player; QiuHun_Button refuses to propose
    /// when it is above zero.
    /// </summary>
    public long ullMateRoleId;
    /// <summary>
    /// Relation code read from "title" in GetDataInfo; the switch there and the three relation
    /// toggles compare it against 0, 20, 50 and 100.
    /// </summary>
    private int m_type;
    public long m_roleId;
    public string playerName;
    /// <summary>
    /// True only when the last GetDataInfo dictionary carried isNear = true; CloseIfNear hides the
    /// panel only in that case.
    /// </summary>
    private bool m_IsNear = false;
    private bool m_IsChat = false;
    private string m_igId; //驮骑老婆专用,老婆id(或戒灵)

    private int mJobId;
    private int m_Level;
    private int mGender;
    public int mCountryId;

    private int headIconID;
    private int headBackgroundID;

    private int m_guildTitle;
    /// <summary>
    /// Handle of the running CheckIfOutLine loop, kept so GetDataInfo can stop the old loop before
    /// it starts a new one.
    /// </summary>
    private Coroutine mCheckCloseCor;
    /// <summary>
    /// Set by GetDataInfo from "online_state"; OnClickInviteJoinGuild sends the invite only while
    /// this is true.
    /// </summary>
    private bool isOnLine = false;

    /// <summary>
    /// The whole dictionary from the last GetDataInfo, passed on unchanged to the private chat
    /// window by SiLiao_Button.
    /// </summary>
    private Dictionary<object, object> mDataparam = null;

    /// <summary>
    /// Registered in Awake and removed only in OnDestroy, so these handlers stay live while the
    /// panel is merely hidden, and a CloseIfNear or 118 message can reach a hidden panel.
    /// </summary>
    private void AddListeners() {
        MsgDispatch.AddListener(GetDataInfo_Str, this.GetDataInfo);
        MsgDispatch.AddListener(ChaKan_Button_Str, this.ChaKan_Button);
        MsgDispatch.AddListener(SiLiao_Button_Str, this.SiLiao_Button);
        MsgDispatch.AddListener(ZuDui_Button_Str, this.ZuDui_Button);
        MsgDispatch.AddListener(AddFriend_Button_Str, this.AddFriend_Button);
        MsgDispatch.AddListener(DeleteEnemy_Button_Str, this.DeleteEnemy_Button);
        MsgDispatch.AddListener(AddBlackList_Button_Str, this.AddBlackList_Button);
        MsgDispatch.AddListener(QiuHun_Button_Str, this.QiuHun_Button);
        MsgDispatch.AddListener(Songhua_Button_Str, this.Songhua_Button);
        MsgDispatch.AddListener(KickGuild_Button_Str, this.KickGuild_Button);
        MsgDispatch.AddListener(ReqDoubleMount_Button_Str, this.ReqDoubleMount_Button);
        MsgDispatch.AddListener(ClosePanel_Str, this.ClosePanel);
        MsgDispatch.AddListener(CloseIfNear_Str, this.CloseIfNear);
        // Numeric message 118 routes to Info_Player, which applies only when its role_id matches
        // m_roleId.
        MsgDispatch.AddListener(118, this.Info_Player);
    }

    /// <summary>
    /// Must mirror AddListeners with the same delegates, or a destroyed panel would stay registered
    /// with MsgDispatch.
    /// </summary>
    private void RemoveListeners() {
        MsgDispatch.RemoveListener(GetDataInfo_Str, this.GetDataInfo);
        MsgDispatch.RemoveListener(ChaKan_Button_Str, this.ChaKan_Button);
        MsgDispatch.RemoveListener(SiLiao_Button_Str, this.SiLiao_Button);
        MsgDispatch.RemoveListener(ZuDui_Button_Str, this.ZuDui_Button);
        MsgDispatch.RemoveListener(AddFriend_Button_Str, this.AddFriend_Button);
        MsgDispatch.RemoveListener(DeleteEnemy_Button_Str, this.DeleteEnemy_Button);
        MsgDispatch.RemoveListener(AddBlackList_Button_Str, this.AddBlackList_Button);
        MsgDispatch.RemoveListener(QiuHun_Button_Str, this.QiuHun_Button);
        MsgDispatch.RemoveListener(Songhua_Button_Str, this.Songhua_Button);
        MsgDispatch.RemoveListener(KickGuild_Button_Str, this.KickGuild_Button);
        MsgDispatch.RemoveListener(ReqDoubleMount_Button_Str, this.ReqDoubleMount_Button);
        MsgDispatch.RemoveListener(ClosePanel_Str, this.ClosePanel);
        MsgDispatch.RemoveListener(CloseIfNear_Str, this.CloseIfNear);
        MsgDispatch.RemoveListener(118, this.Info_Player);
    }

    /// <summary>
    /// Dispatch listeners go in Awake so GetDataInfo can be received as soon as the object is
    /// active, before Start wires the buttons.
    /// </summary>
    private void Awake() {
        this.AddListeners();
    }

    private void Start() {
        this.AddUIListeners();
    }

    private void OnDestroy() {
        this.RemoveListeners();
    }

    //param:{"name":name,"title":title}
    public void GetData(object param, object paramX = null, object paramY = null, bool isLocal = true) {
        // Routes the data through the GetDataInfo message instead of calling the method directly.
        // Each offset is parsed from its ToString text: paramX "-80" gives x = -80, but 12.5f
        // gives "12.5", which fails int.TryParse, so x stays -57. isLocal chooses between a
        // parent-relative and a world position; z is always 0.
        MsgDispatch.SendMsg(GetDataInfo_Str, param, true);
        var x = contentX;
        if (paramX != null) {
            int xx;
            if (int.TryParse(paramX.ToString(), out xx)) {
                x = xx;
            }
        }

        var y = contentY;
        if (paramY != null) {
            int yy;
            if (int.TryParse(paramY.ToString(), out yy)) {
                y = yy;
            }
        }

        if (isLocal) {
            this.content_go.transform.localPosition = new Vector3(x, y);
        } else {
            this.content_go.transform.position = new Vector3(x, y);
        }
    }

    /// <summary>
    /// Maps the country id to a sprite name; the default 0 is only used when no id is passed.
    /// </summary>
    private void SettingCountryIcon(int countryId = 0) {
        countryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
    }

    /// <summary>
    /// Hides the button first, then shows it only when the local character's officeId has a
    /// country_officeDB row with _denyChat_ctl above 0 and the character's nation equals the shown
    /// player's country. With no row the button stays hidden.
    /// </summary>
    private void SettingJinYanButtonState() {
        this.jinYan_go.AFHide();
        LoggerHelper.Debug("查看玩家属性==禁言按钮==111==" + Global.mInterClient.mMainCharacter.officeId);
        country_officeDB tempDB = JsonDB.Get_country_officeDB(Global.mInterClient.mMainCharacter.officeId);
        if (tempDB != null) {
            LoggerHelper.Debug("查看玩家属性==禁言按钮==222==" + this.mCountryId.ToString());
            if (Global.mInterClient.mMainCharacter.mNation == mCountryId && tempDB._denyChat_ctl > 0) {
                LoggerHelper.Debug("查看玩家属性==禁言按钮==333==");
                this.jinYan_go.AFShow();
            }
        }
    }

    /// <summary>
    /// Shown only for a same-country player whose gender and the local gender are both known (above
    /// 0) and differ. Afterwards the local level is checked against the unlock level in
    /// system_openDB row 1167, and a lower level hides the button again whatever the first check
    /// decided.
    /// </summary>
    private void SettingQiuHunButtonState() {
        this.qiuHun_go.AFHide();
        if (mCountryId==Global.mInterClient.mMainCharacter.mNation) {
            if (mGender>0&&Global.mInterClient.mMainCharacter.mGender>0) {
                if (mGender!= Global.mInterClient.mMainCharacter.mGender) {
                    this.qiuHun_go.AFShow();
                }
            }
        }
        system_openDB openConf = JsonDB.Get_system_openDB(1167);
        if (openConf!=null) {
            if (Global.mInterClient.mMainCharacter.mLevel< openConf._t_level_active) {
                this.qiuHun_go.AFHide();
            }
        }
    }

    /// <summary>
    /// Runs last in GetDataInfo, so its same-country rule overrides the siLiao_go visibility chosen
    /// by the guild branch there.
    /// </summary>
    private void SettingSiLiaoButtonStste() {
        if (mCountryId== Global.mInterClient.mMainCharacter.mNation) {
            this.siLiao_go.AFShow();
        } else {
            this.siLiao_go.AFHide();
        }
    }
    /// <summary>
    /// The public triggers below take no argument and only post their key; the handling is done by
    /// the private overloads of the same name, which MsgDispatch calls with the payload.
    /// </summary>
    public void ChaKan_Button() {
        MsgDispatch.SendMsg(ChaKan_Button_Str);
    }

    public void SiLiao_Button() {
        MsgDispatch.SendMsg(SiLiao_Button_Str);
    }

    public void ZuDui_Button() {
        MsgDispatch.SendMsg(ZuDui_Button_Str);
    }

    public void AddFriend_Button() {
        MsgDispatch.SendMsg(AddFriend_Button_Str);
    }

    public void DeleteEnemy_Button() {
        MsgDispatch.SendMsg(DeleteEnemy_Button_Str);
    }

    public void AddBlackList_Button() {
        MsgDispatch.SendMsg(AddBlackList_Button_Str);
    }

    public void QiuHun_Button() {
        MsgDispatch.SendMsg(QiuHun_Button_Str);
    }

    public void SongHua_Button() {
        MsgDispatch.SendMsg(Songhua_Button_Str);
    }

    public void KickGuild_Button() {
        MsgDispatch.SendMsg(KickGuild_Button_Str);
    }

    public void ReqDoubleMount_Button() {
        MsgDispatch.SendMsg(ReqDoubleMount_Button_Str);
    }

    /// <summary>
    /// Any code holding the panel can close it through the dispatcher this way; the private
    /// ClosePanel(object) does the cleanup.
    /// </summary>
    public void ClosePanel() {
        MsgDispatch.SendMsg(ClosePanel_Str);
    }

    //{"title":0 好友 -1陌生人 20黑名单 50敌人 100 仇人,"name":"famm"}
    private void GetDataInfo(object param) {
        // Stopping the previous CheckIfOutLine first means reopening the panel never leaves two
        // polling loops running.
        if (this.mCheckCloseCor != null) {
            StopCoroutine(this.mCheckCloseCor);
        }
        bool isGuild = false;
        bool isSameCountry = false;

        mCheckCloseCor = StartCoroutine(CheckIfOutLine());

        m_IsNear = false;

        // The cast throws if param is not a Dictionary<object, object>. The keys "level", "name"
        // and "title" are read with the indexer and must be present, or a KeyNotFoundException
        // ends the method before any button is set. All other keys are checked with ContainsKey
        // first.
        mDataparam = (Dictionary<object, object>)param;
        var dataparam = (Dictionary<object, object>)param;
        Global.GetTip("G_10437");
        mLevel.text = dataparam["level"].ToString();
        m_Level = Convert.ToInt32(dataparam["level"]);
        playerName = dataparam["name"].ToString();
        string PlayerName = StringHelper.GetShortName(playerName);
        m_type = Convert.ToInt32(dataparam["title"]);

        this.isOnLine = false;
        // A missing "online_state" counts as online, and only the exact text "0" counts as
        // offline, so a value of 0 or "0" is offline and 2 is online.
        if (dataparam.ContainsKey("online_state")) {
            if (dataparam["online_state"].ToString() == "0") {
                this.upLine_spr.spriteName = "img_gjzl_lx";
                LoggerHelper.Debug("在线状态==离线");
            } else {
                this.upLine_spr.spriteName = "img_gjzl_zx";
                this.isOnLine = true;
                LoggerHelper.Debug("在线状态==在线");
            }
        } else {
            this.upLine_spr.spriteName = "img_gjzl_zx";
            this.isOnLine = true;
            LoggerHelper.Debug("在线状态==在线");
        }

        if (dataparam.ContainsKey("isNear"))
            m_IsNear = (bool)dataparam["isNear"];

        if (dataparam.ContainsKey("isChat"))
            m_IsChat = (bool)dataparam["isChat"];

        if (dataparam.ContainsKey("ullRoleID")) {
            m_roleId = Convert.ToInt64(dataparam["ullRoleID"]);
            LoggerHelper.Debug("查看好友属性==" + m_roleId);
        } else
            m_roleId = 0;

        // The head icon is changed only when head_icon, gender and job are all present; otherwise
        // the sprite from the previous player stays.
        if (dataparam.ContainsKey("head_icon") && dataparam.ContainsKey("gender") && dataparam.ContainsKey("job")) {
            LoggerHelper.Debug("查看好友属性==查看111==HeadIcon==" + Convert.ToInt32(dataparam["head_icon"]) + "==Gender==" + Convert.ToInt32(dataparam["gender"]) + "==Job==" + Convert.ToInt32(dataparam["job"]));
            mTouXiang.spriteName = Global.GetPlayerHeadIconName(Convert.ToInt32(dataparam["head_icon"]), Convert.ToInt32(dataparam["gender"]), Convert.ToInt32(dataparam["job"]), false);

            headIconID = Convert.ToInt32(dataparam["head_icon"]);
            mJobId = Convert.ToInt32(dataparam["job"]);
        }

        if (dataparam.ContainsKey("head_bg_id")) {
            SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(Convert.ToInt32(dataparam["head_bg_id"])));

            headBackgroundID = Convert.ToInt32(dataparam["head_bg_id"]);
        }

        if (dataparam.ContainsKey("gender")) {
            this.mGender = Convert.ToInt32(dataparam["gender"]);
        }

        if (dataparam.ContainsKey("countryId")) {
            this.mCountryId = Convert.ToInt32(dataparam["countryId"]);
            // mCountryId is not reset when countryId is absent, so it keeps the previous player's
            // value and the country-based button rules below use that old value. isSameCountry
            // stays false in that case.
            isSameCountry = (this.mCountryId == Global.mInterClient.mMainCharacter.mNation);
            this.SettingCountryIcon(this.mCountryId);
        }

        mBg.pivot = UIWidget.Pivot.Top;
        // Title codes follow the comment above the method. Any other title, including -1 for a
        // stranger, clears the relation text and resets the name and button labels.
        switch (m_type) {
            case 0:
                playerName_lbl.text = StringHelper.BuildString("[FF0D07]", PlayerName);
                mRelation.text = ColorFormatHelper.GetDefaultColorHex() + Global.GetTip("F_A_P_L_10948");
                mfriend.text = Global.GetTip("F_add_friend");
                mEnemy.text = Global.GetTip("F_A_P_L_10949");
                BlackList.text = Global.GetTip("F_A_P_L_10950");
                break;
            case 100:
                playerName_lbl.text = StringHelper.BuildString("[FFCC00]", PlayerName);
                mRelation.text = Global.GetTip("F_A_P_L_10951",
                    ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6));
                mfriend.text = Global.GetTip("F_A_P_L_10952");
                mEnemy.text = Global.GetTip("F_A_P_L_10949");
                BlackList.text = Global.GetTip("F_A_P_L_10950");
                break;
            case 50:
                playerName_lbl.text = StringHelper.BuildString("[FFCC00]", PlayerName);
                mRelation.text = Global.GetTip("F_A_P_L_10953",
                    ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4));
                mfriend.text = Global.GetTip("F_add_friend");
                mEnemy.text = Global.GetTip("F_A_P_L_10954");
                BlackList.text = Global.GetTip("F_A_P_L_10950");
                break;
            case 20:
                playerName_lbl.text = StringHelper.BuildString("[FFCC00]", PlayerName);
                mRelation.text = Global.GetTip("F_A_P_L_10955",
                    ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4));
                mfriend.text = Global.GetTip("F_add_friend");
                mEnemy.text = Global.GetTip("F_A_P_L_10949");
                BlackList.text = Global.GetTip("F_A_P_L_10956");
                break;
            default:
                playerName_lbl.text = PlayerName;
                mRelation.text = "";
                mfriend.text = Global.GetTip("F_add_friend");
                mEnemy.text = Global.GetTip("F_A_P_L_10949");
                BlackList.text = Global.GetTip("F_A_P_L_10950");
                break;
        }

        // m_igId is cleared on every call so a value from an earlier player cannot enable the
        // double mount button or request.
        m_igId = "";
        if (dataparam.ContainsKey("igId")) {
            m_igId = dataparam["igId"].ToString();
        }

        // The double mount button is shown only when igId is non-empty, the current map target's
        // ghost is found, and its appearance id 200 passes Global.IsDoubleMount; every other path
        // hides it.
        if (!string.IsNullOrEmpty(m_igId)) {
            InterMsg.InterGhost player = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(DisplayMap.mTarget.mParam.ToString(), out player)) {
                if (Global.IsDoubleMount(player.GetAppearanceID(200))) {
                    mDoubleMount_Button.AFShow();
                } else {
                    mDoubleMount_Button.AFHide();
                }
            } else {
                mDoubleMount_Button.AFHide();
            }
        } else {
            mDoubleMount_Button.AFHide();
        }

        // A non-empty guildName shows the shortened name and sets isGuild, which later blocks the
        // invite button. An empty name shows a fallback tip. A key holding null changes neither
        // the label nor its position.
        if (dataparam.ContainsKey("guildName")) {
            if (dataparam["guildName"] != null) {
                this.mGongHuiName.gameObject.SetActive(true);
                this.mMarryState.transform.AFSetY(63);
                if (dataparam["guildName"].ToString() != null && dataparam["guildName"].ToString() != "") {
                    mGongHuiName.text = StringHelper.GetShortName(dataparam["guildName"].ToString());
                    isGuild = true;
                } else {
                    mGongHuiName.text = Global.GetTip("F_Z_S_P_3");
                }
            }
        } else if (dataparam.ContainsKey("isChat") && (bool)dataparam["isChat"] == true)
            this.mGongHuiName.gameObject.SetActive(false);
        else {
            // With no guildName and not opened from chat, the label still shows the fallback tip
            // and the marriage label moves to y 63, as in the guild-name case.
            this.mGongHuiName.gameObject.SetActive(true);
            this.mGongHuiName.text = Global.GetTip("F_Z_S_P_3");
            this.mMarryState.transform.AFSetY(63);
        }

        // Guild-member view. Kick visibility comes from the local character's guild title, and
        // appoint_go is shown only for appoint = true and never hidden here. mYaoqingGuild_Button
        // is left as the last call set it.
        if (dataparam.ContainsKey("guild") && (bool)dataparam["guild"] == true) {
            mTiChu_Button.SetActive(this.hasPermission());
            siLiao_go.AFShow();
            fly_go.AFShow();
            // fly_go is shown on the line above and hidden again at once here, so the net result
            // is hidden.
            ShieldingFlyBtnShow();
            this.hunYin_lbl.gameObject.AFHide();
            if (dataparam.ContainsKey("appoint") && (bool)dataparam["appoint"] == true) {
                this.appoint_go.AFShow();
            }
            guild_go.AFShow();
            if (dataparam.ContainsKey("joinTime")) {
                int joinTime = Convert.ToInt32(dataparam["joinTime"]);
                guildTime_lbl.text = TimeFormatHelper.GetDateTimeFrom1970Ticks(joinTime).ToString("yyyy-MM-dd");
            }
            if (dataparam.ContainsKey("guildTitle")) {
                m_guildTitle = Convert.ToInt32(dataparam["guildTitle"]);
            }
        } else {
            // Non-member view. The invite button needs invite permission, no guild name on the
            // player, the system-1058 unlock at the shown player's level, and the same country;
            // one failing condition hides it.
            bool isOpenGuild = Global.ChechSytemIdIsOpenOnLV(1058, Convert.ToInt32(dataparam["level"]));

            mYaoqingGuild_Button.SetActive(this.hasGuildInviteJoinPermission() && !isGuild && isOpenGuild && isSameCountry);
            mTiChu_Button.AFHide();
            this.appoint_go.AFHide();
            fly_go.AFHide();
            siLiao_go.AFHide();
            hunYin_lbl.gameObject.AFShow();
            guild_go.AFHide();
        }

        // Order matters: these run after the guild branch, and the SiLiao rule replaces that
        // branch's siLiao_go choice.
        this.SettingJinYanButtonState();
        this.SettingQiuHunButtonState();
        this.SettingSiLiaoButtonStste();

        this.mButtonGrid.Reposition();

        // Asks the client for fuller data on this role; Info_Player applies only 118 messages
        // whose role_id equals m_roleId.
        Global.mInterClient.InfoPlayer(m_roleId, playerName);

        // The background height grows by one cell per started row of two active buttons: 180 +
        // cellHeight * ceil(count / 2). With 5 active buttons and cellHeight 50 that is 180 + 50 *
        // 2 + 50 = 330, so the size is 310 x 330.
        int count = 0;
        for (int i = 0; i < mButtonGrid.transform.childCount; i++) {
            if (mButtonGrid.transform.GetChild(i).gameObject.activeSelf) {
                count++;
            }
        }
        int height = 180 + ((int)mButtonGrid.cellHeight * (count / 2));
        height += count % 2 > 0 ? (int)mButtonGrid.cellHeight : 0;
        mBg.SetDimensions(310, height);
    }

    /// <summary>
    /// Uses the local character's guild title, not the shown player's. It is true only for a
    /// GuildTitleDB row with _canKickGuild exactly 1, and false without a client, character or row.
    /// </summary>
    private bool hasPermission() {
        if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            return false;
        GuildTitleDB GTDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);

        if (GTDB != null && GTDB._canKickGuild == 1) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same lookup as hasPermission but reads _guildInviteJoin; GetDataInfo combines it with the
    /// guild, unlock and country checks.
    /// </summary>
    public bool hasGuildInviteJoinPermission() {
        if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            return false;
        GuildTitleDB GTDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);

        if (GTDB != null && GTDB._guildInviteJoin == 1) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Prefers an atlas sprite of this name and hides the texture widget. Otherwise it loads the
    /// name as a file under data_GoodIconPath into the texture and shows that instead. With no
    /// atlas match and no texture widget, nothing changes.
    /// </summary>
    private void SettingHeadKuangIcon(string nameIcon = "") {
        var hxName = nameIcon;
        if (this.mTouXiangBg.atlas != null && this.mTouXiangBg.atlas.GetSprite(hxName) != null) {
            this.mTouXiangBg.spriteName = hxName;
            this.mTouXiangBg.gameObject.AFShow();
            if (mTouXiangBgTex != null) {
                this.mTouXiangBgTex.gameObject.AFHide();
            }
        } else if (mTouXiangBgTex != null) {
            var data = new UITextureParam(this.mTouXiangBgTex.gameObject);
            data.texturePath = AssetsManager.data_GoodIconPath + hxName;
            data.texture = this.mTouXiangBgTex;
            UITextureManager.Instance.LoadTexture(data);
            this.mTouXiangBg.gameObject.AFHide();
            this.mTouXiangBgTex.gameObject.AFShow();
        }
    }

    //陌生人 查看
    private void ChaKan_Button(object param) {
        // Opens system panel 1233 for this role with type 0 and rank -1, then hides this panel
        // without the cleanup done by ClosePanel.
        LoggerHelper.Debug("查看:" + playerName);
        var paramIn = new Ranking3DDetailData.OpenParam();
        paramIn.type = 0;
        paramIn.roleid = m_roleId;
        paramIn.playerName = playerName;
        paramIn.rank = -1;
        SystemOpenUtil.OpenPanel(1233, paramIn, false);
        this.gameObject.AFHide();
    }

    // 私聊
    private void SiLiao_Button(object param) {
        // The chat panel is closed before the private chat opens, and the full stored dictionary
        // is passed, not a rebuilt one.
        UIManager.GetInstance().Close("chatpanel");
        ChatMessage.OpenPrivatePanel(this.mDataparam);
        this.ClosePanel(null);
    }

    //整队
    private void ZuDui_Button(object param) {
        // Sends the invite only when UID "1183" is open; otherwise it shows that UID's error text
        // and leaves the panel open.
        if (SystemOpenUtil.CheckUIDOpen("1183")) {
            Global.mInterClient.InviteGroup(m_roleId);
            gameObject.AFHide();
        } else {
            Global.Alert(SystemOpenUtil.GetUIDErrorText(1183));
        }
    }

    //添加好友
    private void AddFriend_Button(object param) {
        // Toggle: a role already at code 100 is sent -1, and any other role is sent 100. The panel
        // hides either way, and m_type is not updated here.
        if (m_type == 100) {
            Global.mInterClient.FriendChange(m_roleId, -1);
        } else {
            Global.mInterClient.FriendChange(m_roleId, 100);
        }
        gameObject.AFHide();

        LoggerHelper.Debug("查看好友属性==添加好友==" + m_type + "==" + m_roleId);
    }

    //放弃敌人
    private void DeleteEnemy_Button(object param) {
        // Same toggle as AddFriend_Button with code 50: 50 becomes -1, anything else becomes 50.
        if (m_type == 50) {
            Global.mInterClient.FriendChange(m_roleId, -1);
        } else {
            Global.mInterClient.FriendChange(m_roleId, 50);
        }
        gameObject.AFHide();
    }

    //加入黑名单
    private void AddBlackList_Button(object param) {
        // Same toggle with code 20: 20 becomes -1, anything else becomes 20.
        if (m_type == 20) {
            Global.mInterClient.FriendChange(m_roleId, -1);
        } else {
            Global.mInterClient.FriendChange(m_roleId, 20);
        }
        gameObject.AFHide();
    }

    //求婚
    private void QiuHun_Button(object param) {
        // Both checks run only when MARRIED_SET is non-empty. A value of "1" requires relation
        // code 100, and a known mate (from Info_Player) blocks the proposal. With the config
        // empty, the panel opens regardless.
        string MARRIED_SET = Global.GetGlobalConfig("MARRIED_SET");
        if (!string.IsNullOrEmpty(MARRIED_SET)) {
            if (MARRIED_SET == "1" && m_type != 100) {
                Global.Alert(Global.GetTip("MARRIED_NEED_FRIENDTIP"));
                return;
            }
            if (ullMateRoleId > 0) {
                Global.Alert(Global.GetTip("ALERT_MARRY_GET_MARRIED_ALREADY"));
                return;
            }
        }

        // Passes the role id and full name to "marryproposepanel", then hides this panel.
        var param2 = new LogicLibrary.MarryProposeParam() {
            rollID = m_roleId,
            name = playerName
        };
        UIManager.GetInstance().Open("marryproposepanel", param2, 0, null, null, false, UIManager.UILayerType.Default);
        this.gameObject.AFHide();
    }

    //送花
    private void Songhua_Button(object param) {
        var paramIn = new Ranking3DDetailData.OpenParam();
        paramIn.type = 0;
        paramIn.roleid = m_roleId;
        paramIn.playerName = playerName;
        paramIn.rank = -1;
        // Rebuilds a dictionary with the same key names GetDataInfo reads, so panel 1204 gets a
        // subset of the usual data. online_state, igId and the guild keys are not included.
        var dic = new Dictionary<object, object>() {
            { "job", this.mJobId },
            { "level", this.m_Level },
            { "name", playerName },
            { "ullRoleID", m_roleId },
            { "title", m_type },
            { "isNear", this.m_IsNear },
            { "isChat", this.m_IsChat },
            { "head_icon", this.headIconID },
            { "gender", this.mGender },
            { "countryId", this.mCountryId },
            { "head_bg_id", this.headBackgroundID }
        };
        paramIn.mainData = dic;
        SystemOpenUtil.OpenPanel(1204, paramIn, false);
        this.gameObject.AFHide();
    }

    /// <summary>
    /// Shows a confirm window; the kick itself runs only from the confirm callback, KickGuild.
    /// </summary>
    private void KickGuild_Button(object param) {
        var sendParam = new TipParam();
        sendParam.Title = Global.GetTip("G_O_T");
        sendParam.Text = Global.GetTip("G_O_TIP", StringHelper.GetShortName(playerName));
        sendParam.RCallBack = KickGuild;
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, sendParam, false);
    }

    /// <summary>
    /// Uses isOnLine from the last GetDataInfo and does not request the current state. The panel
    /// closes whether the invite was sent or refused.
    /// </summary>
    public void OnClickInviteJoinGuild() {
        if (this.isOnLine)
            ModelManager.Instance.Get<GuildSystemViewData>().Send_InviteJoin(this.m_roleId.ToString());
        else
            Global.Alert(Global.GetTip("offLineInvite"));

        PlaySound();
        this.ClosePanel(null);
    }

    private void OnClickAppoin() {
        // Payload is "title;name;roleId" joined with semicolons, for example guild title 3, name
        // "Ann" and role 1001 give "3;Ann;1001".
        MsgDispatch.SendMsg("Guild_OnClickAppoint", StringHelper.BuildString(m_guildTitle, ";", playerName, ";", m_roleId), false);
    }

    /// <summary>
    /// Closes the panel, sets the player's guild title to 0 through Send_ChangeTitle, then asks for
    /// a fresh member list. Any exception in these steps is caught and dropped.
    /// </summary>
    private void KickGuild() {
        try {
            this.ClosePanel(null);
            ModelManager.Instance.Get<GuildSystemViewData>().Send_ChangeTitle(m_roleId.ToString(), 0, 0);
            this.FreshGuildMember();
        } catch {

        }
    }


    private void FreshGuildMember() {
        try {
            // Asks for the member list of the local character's guild with argument 101;
            // exceptions are caught and dropped.
            Global.mInterClient.ListGuildMember(Global.mInterClient.mMainCharacter.mGuildName, 101);
        } catch {

        }

    }

    /// <summary>
    /// Needs m_igId, and a ghost under that id in the current map. It then checks the current map
    /// target's ghost, not m_igId, for the double mount appearance. If that target is missing or
    /// fails the check, nothing is sent and no alert is shown.
    /// </summary>
    private void ReqDoubleMount_Button(object param) {
        if (!string.IsNullOrEmpty(m_igId)) {
            if (Global.mInterClient.mMap.mGhosts.ContainsKey(m_igId)) {
                InterMsg.InterGhost player = null;
                if (Global.mInterClient.mMap.mGhosts.TryGetValue(DisplayMap.mTarget.mParam.ToString(), out player)) {
                    if (Global.IsDoubleMount(player.GetAppearanceID(200))) {

                        var reqNotify = new Mount.Msg_C2S_Mount_Notify_Love();
                        reqNotify.strTargetRoleID = m_roleId.ToString();
                        Global.SendLuaMsg<Mount.Msg_C2S_Mount_Notify_Love>("mount", 200, reqNotify);
                    }
                }
            } else {
                Global.Alert(Global.GetTip("F_A_P_L_10959"));
            }
        } else {
            Global.Alert(Global.GetTip("F_A_P_L_10960"));
        }

        // Runs on every path, so the panel closes after a request or either alert.
        ClosePanel(null);
    }

    /// <summary>
    /// Clears the head sprite and hides both frame widgets so the next player never briefly shows
    /// the old icon; the panel is also removed from the UIManager layer.
    /// </summary>
    private void ClosePanel(object param) {
        this.mTouXiang.spriteName = "";
        this.mTouXiangBg.gameObject.AFHide();
        mTouXiangBgTex.gameObject.AFHide();
        this.gameObject.AFHide();
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject.gameObject);
    }

    /// <summary>
    /// Lets other code close the panel only when it was opened with isNear = true; otherwise the
    /// message is ignored.
    /// </summary>
    private void CloseIfNear(object param) {
        if (m_IsNear) {
            this.gameObject.AFHide();
        }
    }

    /// <summary>
    /// Checks once per real-time second, so a timeScale of 0 does not stop it. It hides the panel
    /// and ends when the client or the main character becomes null, and otherwise runs until
    /// GetDataInfo stops it.
    /// </summary>
    System.Collections.IEnumerator CheckIfOutLine() {

        while (true) {
            yield return new WaitForSecondsRealtime(1f);

            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null) {
                this.gameObject.AFHide();
                yield break;
            }
        }

    }

    private void Info_Player(object param) {
        // The mate id is cleared before the role check, so a 118 message for any other role also
        // resets it to 0.
        ullMateRoleId = 0;
        Dictionary<object, object> Info_Player = param as Dictionary<object, object>;
        if (Info_Player != null) {
            // Role ids are compared as Int64 values, so a numeric or string role_id gives the same
            // result.
            if (Info_Player.ContainsKey("role_id") && m_roleId == Convert.ToInt64(Info_Player["role_id"])) {
                if (Info_Player.ContainsKey("gender")) {
                    // The marriage text and the head icon are set only when the message carries
                    // "gender"; the frame and level below do not need it.
                    if (Info_Player.ContainsKey("ullMateRoleId") && Convert.ToInt64(Info_Player["ullMateRoleId"]) > 0) {
                        mMarryState.text = Global.GetTip("F_A_P_L_10961");
                        this.ullMateRoleId = Convert.ToInt64(Info_Player["ullMateRoleId"]);
                    } else {
                        mMarryState.text = Global.GetTip("F_A_P_L_10962");
                    }

                    if (Info_Player.ContainsKey("head_icon_id") && Info_Player.ContainsKey("job") && Info_Player.ContainsKey("gender")) {
                        if (GameConfigManager.IS_AF_DEMO()) {
                            LoggerHelper.Debug("查看好友属性==查看222==HeadIcon==" + Convert.ToInt32(Info_Player["head_icon_id"])
                            + "==Gender==" + Convert.ToInt32(Info_Player["gender"])
                                + "==Job==" + Convert.ToInt32(Info_Player["job"]));
                        }

                        mTouXiang.spriteName = Global.GetPlayerHeadIconName(Convert.ToInt32(Info_Player["head_icon_id"]),
                            Convert.ToInt32(Info_Player["gender"]),
                            Convert.ToInt32(Info_Player["job"]), false);
                    }

                }
                // The frame and level use the same helpers as GetDataInfo, but the level text goes
                // through GetTotalLevelString instead of the raw number.
                if (Info_Player.ContainsKey("head_background_id")) {
                    this.SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(Convert.ToInt32(Info_Player["head_background_id"])));
                }
                if (Info_Player.ContainsKey("level")) {
                    Global.GetTip("G_10437");
                    mLevel.text = Global.GetTotalLevelString(Convert.ToInt32(Info_Player["level"]));
                }
            }
        }
    }


    /// <summary>
    /// Always hides fly_go; GetDataInfo calls it right after showing that button.
    /// </summary>
    public void ShieldingFlyBtnShow() {
        fly_go.AFHide();
    }

    #region ui事件

    /// <summary>
    /// Posts the appoint payload and hides the panel without ClosePanel's icon cleanup.
    /// </summary>
    public void AppointClick(GameObject go) {
        this.PlaySound();
        this.OnClickAppoin();
        this.gameObject.AFHide();
    }

    /// <summary>
    /// Only logs an error and hides the panel; no request is sent.
    /// </summary>
    public void FlyClick(GameObject go) {
        this.PlaySound();
        LoggerHelper.Error("点击帮派英雄令，还没有功能");
        gameObject.AFHide();
    }

    public void SongLiClick(GameObject go) {
        this.PlaySound();
        Global.Alert(Global.GetTip("Function_OpenTip"));
        gameObject.AFHide();
    }

    /// <summary>
    /// The confirm callback reads m_roleId when the player confirms, not when this click happens,
    /// and casts the long to ulong for the request. The panel is hidden at once, before the choice.
    /// </summary>
    public void JinYanClick(GameObject go) {
        this.PlaySound();
        var param = new TipParam();
        {
            param.Title = Global.GetTip("JinYan_Title");
            param.Text = Global.GetTip("JinYan_Content");
            param.RButtonFont = Global.GetTip("JinYan");
            param.RCallBack = () => {
                var nReq = new Country.c_s_country_deny_chat();
                nReq.targetRoleId = (ulong)this.m_roleId;
                LoggerHelper.Debug("查看玩家属性==禁言==RoleId==" + nReq.targetRoleId);
                Global.SendLuaMsg<Country.c_s_country_deny_chat>("Country", 115, nReq);
            };
        }
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
        gameObject.AFHide();
    }

    /// <summary>
    /// Clicks on the mengban object close the panel through the same path as the close button.
    /// </summary>
    public void MengBanClick(GameObject go) {
        this.PlaySound();
        this.ClosePanelClick(go);
    }

    public void ChaKanClick(GameObject go) {
        this.PlaySound();
        this.ChaKan_Button();
    }

    public void SongHuaClick(GameObject go) {
        this.PlaySound();
        this.SongHua_Button();
    }

    public void SiLiaoClick(GameObject go) {
        this.PlaySound();
        this.SiLiao_Button();
    }

    public void QiuHunClick(GameObject go) {
        this.PlaySound();
        this.QiuHun_Button();
    }

    public void AddBlackListClick(GameObject go) {
        this.PlaySound();
        this.AddBlackList_Button();
    }

    public void ZuDuiClick(GameObject go) {
        this.PlaySound();
        this.ZuDui_Button();
    }

    public void AddFriendClick(GameObject go) {
        this.PlaySound();
        this.AddFriend_Button();
    }

    public void DeleteEnemyClick(GameObject go) {
        this.PlaySound();
        this.DeleteEnemy_Button();
    }

    public void KickGuildClick(GameObject go) {
        this.PlaySound();
        this.KickGuild_Button();
    }

    public void DoubleMountClick(GameObject go) {
        this.PlaySound();
        this.ReqDoubleMount_Button();
    }

    /// <summary>
    /// Goes through the dispatcher, so ClosePanel(object) does the icon cleanup and removes the
    /// layer.
    /// </summary>
    public void ClosePanelClick(GameObject go) {
        this.PlaySound();
        this.ClosePanel();
    }

    /// <summary>
    /// Every click handler calls this first, so each button plays the same open/close sound.
    /// </summary>
    public void PlaySound() {
        Global.OpenCloseSound();
    }

    #endregion
}
