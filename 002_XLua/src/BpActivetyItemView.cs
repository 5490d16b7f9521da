/*
 * Shows one row of a guild activity list and runs its button. InitInfoShow takes a config record
 * and optional server data, fills the title, level, time and description labels and chooses a
 * sprite or texture icon. It then picks a state method by activity id, which sets the two status
 * labels, the button and the red point. A click runs PlaySound, then a matching click handler,
 * many of which first check the daily time window in ButtonClickTip. InitInfoShow must run before
 * any click, because every path reads selfDb.
 */
using System;
using UnityEngine;
using AllaNor;
using DG.Tweening;

/// <summary>
/// All public widget fields must be set before InitInfoShow, which uses each of them without a null
/// check; actId, actName, openPanelId and mState are written by this class.
/// </summary>
public class BpActivetyItemView : MonoBehaviour
{
    /// <summary>
    /// 遍历行
    /// </summary>
    public UIGrid lab_grid;
    /// <summary>
    /// 红点
    /// </summary>
    public GameObject redPoint_go;
    /// <summary>
    /// 按钮名称
    /// </summary>
    public UILabel button_lbl;
    /// <summary>
    /// 描述1 
    /// </summary>
    public UILabel lab1_lbl;
    /// <summary>
    /// 描述2
    /// </summary>
    public UILabel lab2_lbl;
    /// <summary>
    /// 标题
    /// </summary>
    public UILabel title_lbl;
    /// <summary>
    /// 等级要求
    /// </summary>
    public UILabel levelInfo_lbl;
    /// <summary>
    /// 开放时间
    /// </summary>
    public UILabel dayTime_lbl;
    /// <summary>
    /// 图标
    /// </summary>
    public UISprite icon_spr;
    /// <summary>
    /// 图标
    /// </summary>
    public UITexture icon_tex;
    /// <summary>
    /// 描述
    /// </summary>
    public UILabel desc_lbl;
    /// <summary>
    /// 点击区域
    /// </summary>
    public GameObject button_go;
    /// <summary>
    /// 拖动相关
    /// </summary>
    public UIDragScrollView dragSv;
    /// <summary>
    /// 行为id
    /// </summary>
    public int actId;
    /// <summary>
    /// 行为名称
    /// </summary>
    public string actName;
    /// <summary>
    /// Copied from the config panel id in InitInfoShow; the click handlers read selfDb._panelId
    /// directly rather than this field.
    /// </summary>
    public int openPanelId;

    /// <summary>
    /// 状态
    /// </summary>
    public int mState;

    /// <summary>
    /// Filled by GetPanelLogic on first use and reused after that; it stays null until a state or
    /// click path needs the logic model.
    /// </summary>
    private LogicLibrary.BangPaiActivityPanelLogic panelLogic;
    /// <summary>
    /// 本地行为db数据
    /// </summary>
    private GuildActCfgDB selfDb;
    /// <summary>
    /// 保存了数据的行为
    /// </summary>
    private GuildActivity.S_C_PanelInfo selfData;
    /// <summary>
    /// 红点消息
    /// </summary>
    string redPointUID;


    #region init

    /// <summary>
    /// Called from Start, so the click handler is attached after Awake has already subscribed to
    /// the red-point message. Assigning onClick replaces any handler set earlier on the same
    /// listener.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(button_go).onClick = ButtonClick;
    }

    private void AddListeners()
    {
        // The subscription lasts for the object's whole life. Each BangPaiActivityShowRedPoint
        // dispatch refreshes the red point from redPointUID, which stays null until InitInfoShow
        // runs, so an event that arrives earlier changes nothing.
        MsgDispatch.AddListener((int)AFMsgDef.eEvent.BangPaiActivityShowRedPoint, SettingRedPointState);
    }

    private void RemoveListeners()
    {
        // Removes the same handler that AddListeners registered, so the dispatcher stops calling
        // into this row once it is destroyed.
        MsgDispatch.RemoveListener((int)AFMsgDef.eEvent.BangPaiActivityShowRedPoint, SettingRedPointState);
    }

    /// <summary>
    /// The message subscription is made here, before Start.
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
    /// Undoes the subscription made in Awake.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Entry point for each row. db must be non-null because its fields are read at once; data may
    /// be null and is used only by the territory-war state and click. The scroll view goes to the
    /// drag component, so dragging on the row scrolls the list. The row is first reset to defaults
    /// (both status labels hidden, button shown with GangAct_Tip_9) and SettingState may then
    /// overwrite them.
    /// </summary>
    public void InitInfoShow(UIScrollView uIScrollView, GuildActCfgDB db = null, GuildActivity.S_C_PanelInfo data = null)
    {
        dragSv.scrollView = uIScrollView;

        selfDb = db;
        selfData = data;
        // Config values copied into public fields; openPanelId and actName are not read again
        // inside this class.
        actId = selfDb._id;
        openPanelId = selfDb._panelId;
        // Kept as a string and parsed to an int only when the red point is refreshed. An empty or
        // non-numeric value leaves the red point to the state methods.
        redPointUID = selfDb._RedPointUID;

        actName = selfDb._name;
        //显示标题
        title_lbl.text = selfDb._name;
        //等级要求
        levelInfo_lbl.text = Global.GetTip("GangAct_Tip_1", selfDb._openLevel);
        //开放时间
        string openDayTime = Global.GetTip("GangAct_Tip_2", selfDb._openTime, selfDb._closeTime);
        // With no close time, the single-time tip GangAct_Tip_3 replaces the open-to-close tip
        // built just above.
        if (string.IsNullOrEmpty(selfDb._closeTime))
        {
            openDayTime = Global.GetTip("GangAct_Tip_3", selfDb._openTime);
        }
        dayTime_lbl.text = openDayTime;
        //描述
        desc_lbl.text = selfDb._desc;
        // These defaults stay for activity ids that have no state handler, and for handlers that
        // return without touching the widgets, such as the vehicle row when the level is met.
        GameObjectExpand.AFHide(lab1_lbl.gameObject);
        GameObjectExpand.AFHide(lab2_lbl.gameObject);
        GameObjectExpand.AFShow(button_go);
        // Default button text; several state methods replace it with GangAct_Tip_10.
        button_lbl.text = Global.GetTip("GangAct_Tip_9");
        //展示图片
        ShowIcon();
        // SettingRedPointState runs last, so when redPointUID parses as an int its HasRedPoint
        // result overrides whatever red point the state method chose.
        SettingState(data);
        SettingRedPointState();
    }


    /// <summary>
    /// 展示头像
    /// </summary>
    private void ShowIcon()
    {
        // The same _icon value is tried as a sprite name and, if that fails, used as a file name
        // under the common texture path.
        string iconStr = selfDb._icon;
        // A null atlas, or a name that the atlas lacks, leads to loading a texture instead, and
        // whichever widget is not used is hidden.
        if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(iconStr) != null)
        {
            icon_spr.spriteName = iconStr;
            GameObjectExpand.AFShow(icon_spr.gameObject);
            GameObjectExpand.AFHide(icon_tex.gameObject);
        }
        else
        {
            // Builds a load request bound to icon_tex. The path is the common texture folder plus
            // the icon name, so folder "T/" and icon "a1" give "T/a1".
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texturePath = AssetsManager.data_CommonTexPath + iconStr;
            param.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(param, true);
            GameObjectExpand.AFShow(icon_tex.gameObject);

            // Clears the sprite name so the hidden sprite keeps no name left from an earlier
            // InitInfoShow.
            icon_spr.spriteName = "";
            GameObjectExpand.AFHide(icon_spr.gameObject);
        }
    }

    /// <summary>
    /// Used both as the message handler (param is ignored) and as the last step of InitInfoShow.
    /// TryParse fails on an empty or non-numeric id, and redPoint_go is then left as it is; an id
    /// of "12" looks up red point 12 and sets the visibility to the result.
    /// </summary>
    private void SettingRedPointState(object param = null)
    {
        int redPointUIDCount;
        if (!string.IsNullOrEmpty(redPointUID) && int.TryParse(redPointUID, out redPointUIDCount))
        {
            redPoint_go.SetActive(RedPointTipsData.HasRedPoint(redPointUIDCount));
        }
    }

    #endregion

    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="data"></param>
    private void SettingState(GuildActivity.S_C_PanelInfo data = null)
    {
        // Switches on the config id; after InitInfoShow, actId holds the same value. Ids other
        // than 1 to 8 run no handler and keep the InitInfoShow defaults. Only the territory-war
        // case receives the server data.
        switch (selfDb._id)
        {
            case 1://领地战
                LingDiZhan_State(data);
                break;
            case 2://帮派任务
                GangTask_State();
                break;
            case 3://帮派试炼
                GangShiLian_State();
                break;
            case 4://24帮派大盗
                GangDaDao_State();
                break;
            case 5://帮派飙车
                GangBiaoCar_State();
                break;
            case 6://帮派养猪
                GangRaisePig_State();
                break;
            case 7://攻城掠地
                GangGongChengLueDi_State();
                break;
            case 8://篝火派对
                GangGouHuo_State();
                break;
        }

        // Runs after the per-activity handler, so a config flag of zero or below overrides every
        // state: the red not-open tip replaces the status and the button is hidden. The red point
        // is not touched here, so what the handler or SettingRedPointState decides still shows.
        if (selfDb._openIs <= 0)
        {
            // [E90000] and [-] are NGUI colour markup: the text between them is drawn in that
            // colour, and [-] restores the previous colour.
            lab1_lbl.text = "[" + "E90000" + "]" + Global.GetTip("Function_OpenTip") + "[-]";
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 领地战状态判定
    /// </summary>
    private void LingDiZhan_State(GuildActivity.S_C_PanelInfo data = null)
    {
        // Starts with the red point hidden; only server state -1 turns it back on. Below the open
        // level the GangAct_Tip_17 branch applies whatever the data is. At or above the level but
        // with null data nothing else changes, and the InitInfoShow defaults stay.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (data != null)
            {
                // Debug trace through the panel logic of the server state and both domain ids,
                // with the local time.
                GetPanelLogic().MyDebugLog("领地战状态==" + data.nState + "==本帮领地Id==" + data.sMyDomainId + "==宣战领地==" + data.sDeclareWarDomainId + "==" + DateTime.Now);


                //记录状态
                mState = data.nState;

                // State 0 shows only the button, whose click opens the configured panel. mState is
                // recorded for every non-null data. Values below -4 match no branch and leave the
                // defaults.
                if (data.nState == 0)
                {
                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);
                    GameObjectExpand.AFShow(button_go);
                }
                else if (data.nState > 0)
                {
                    // Any positive state is passed as it is to GetTimeInfo, and the text it
                    // returns goes into lab1; lab2 then names a domain when one of the ids
                    // resolves to a domain config.
                    string mgTimeStr = GetPanelLogic().GetTimeInfo(data.nState);

                    lab1_lbl.text = mgTimeStr;
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);

                    // The own domain id is checked first, so when both ids are set only
                    // GangAct_Tip_6 can show. An id that does not resolve leaves lab2 hidden, as
                    // InitInfoShow set it.
                    if (!string.IsNullOrEmpty(data.sMyDomainId))
                    {
                        GuildDomainWarCfgDB guildDomainWarCfgDB = GetPanelLogic().GetGuildDomainWarCfgDB(data.sMyDomainId);
                        if (guildDomainWarCfgDB != null)
                        {
                            lab2_lbl.text = Global.GetTip("GangAct_Tip_6", guildDomainWarCfgDB._name);
                            GameObjectExpand.AFShow(lab2_lbl.gameObject);
                        }
                    }
                    else if (!string.IsNullOrEmpty(data.sDeclareWarDomainId))
                    {
                        GuildDomainWarCfgDB guildDomainWarCfgDB = GetPanelLogic().GetGuildDomainWarCfgDB(data.sDeclareWarDomainId);
                        if (guildDomainWarCfgDB != null)
                        {
                            lab2_lbl.text = Global.GetTip("GangAct_Tip_7", guildDomainWarCfgDB._name);
                            GameObjectExpand.AFShow(lab2_lbl.gameObject);
                        }
                    }

                    // The button hides and the grid re-lays out the rows whose visibility just
                    // changed.
                    GameObjectExpand.AFHide(button_go);
                    lab_grid.Reposition();
                }
                else if (data.nState == -1)
                {
                    // State -1 shows the button with GangAct_Tip_10 plus the red point; its click
                    // closes the panel and sends the enter-war message.
                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    GameObjectExpand.AFShow(button_go);
                    button_lbl.text = Global.GetTip("GangAct_Tip_10");

                    GameObjectExpand.AFShow(redPoint_go);
                }
                else if (data.nState == -2)
                {
                    // State -2 shows GangAct_Tip_11 in lab1 and hides the button.
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_11");
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);

                    if (!string.IsNullOrEmpty(data.sMyDomainId))
                    {
                        GuildDomainWarCfgDB guildDomainWarCfgDB = GetPanelLogic().GetGuildDomainWarCfgDB(data.sDeclareWarDomainId);
                        if (guildDomainWarCfgDB != null)
                        {
                            lab2_lbl.text = Global.GetTip("GangAct_Tip_6", guildDomainWarCfgDB._name);
                            GameObjectExpand.AFShow(lab2_lbl.gameObject);
                        }
                    }

                    GameObjectExpand.AFHide(button_go);
                    lab_grid.Reposition();
                }
                else if (data.nState == -3)
                {
                    // State -3 shows the same button text as -1 but without the red point; its
                    // click only shows GangAct_Tip_12.
                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);
                    GameObjectExpand.AFShow(button_go);
                    lab_grid.Reposition();
                    button_lbl.text = Global.GetTip("GangAct_Tip_10");
                }
                else if (data.nState == -4)
                {
                    // For state -4, lab2's text is cleared first, so if the declared domain does
                    // not resolve no earlier text remains; its visibility is left as it was.
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_5");
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab2_lbl.text = "";
                    if (!string.IsNullOrEmpty(data.sDeclareWarDomainId))
                    {
                        GuildDomainWarCfgDB guildDomainWarCfgDB = GetPanelLogic().GetGuildDomainWarCfgDB(data.sDeclareWarDomainId);
                        if (guildDomainWarCfgDB != null)
                        {
                            lab2_lbl.text = Global.GetTip("GangAct_Tip_7", guildDomainWarCfgDB._name);
                            GameObjectExpand.AFShow(lab2_lbl.gameObject);
                        }
                    }

                    GameObjectExpand.AFHide(button_go);
                    lab_grid.Reposition();
                }
            }
        }
        else
        {
            // Under-level branch, repeated in every state method: GangAct_Tip_17 with the required
            // level replaces the status, and the button hides.
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }

    /// <summary>
    /// 帮派任务状态
    /// </summary>
    private void GangTask_State()
    {
        // Whether the button shows depends only on IsHaveGuildTask; no time window is checked
        // here, but the click still runs ButtonClickTip.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (GetPanelLogic().IsHaveGuildTask())
            {
                GameObjectExpand.AFHide(lab1_lbl.gameObject);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                button_lbl.text = Global.GetTip("GangAct_Tip_9");
                GameObjectExpand.AFShow(button_go);
            }
            else
            {
                // With no guild task, GangAct_Tip_13 replaces the button.
                lab1_lbl.text = Global.GetTip("GangAct_Tip_13");
                GameObjectExpand.AFShow(lab1_lbl.gameObject);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                GameObjectExpand.AFHide(button_go);
            }
        }
        else
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }

    /// <summary>
    /// 帮派试炼状态
    /// </summary>
    private void GangShiLian_State()
    {
        // Three checks in order: level; then the daily window, when the open time contains a
        // colon; then the secret-place state from the panel logic together with the player's guild
        // title permission.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (!string.IsNullOrEmpty(selfDb._openTime) && selfDb._openTime.Contains(":"))
            {
                //获得当前时间
                int snowTimeSeconds = DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

                // The open time is split on colons, and missing minute or second parts count as
                // zero, so "20:30" gives 73800. A non-numeric part makes int.Parse throw a
                // FormatException.
                string[] openTimeAry = selfDb._openTime.Split(':');
                int hour_1 = 0;
                int minute_1 = 0;
                int second_1 = 0;

                hour_1 = int.Parse(openTimeAry[0]);
                if (openTimeAry.Length > 1)
                {
                    minute_1 = int.Parse(openTimeAry[1]);
                }
                if (openTimeAry.Length > 2)
                {
                    second_1 = int.Parse(openTimeAry[2]);
                }
                int onceSeconds = hour_1 * 60 * 60 + minute_1 * 60 + second_1;

                // Before the open time, GangAct_Tip_16 shows with the open-time string and the
                // button hides.
                if (snowTimeSeconds < onceSeconds)
                {
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_16", selfDb._openTime);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    GameObjectExpand.AFHide(button_go);
                }
                else
                {
                    // When the close time is empty or has no colon, no widget is changed in this
                    // branch and the InitInfoShow defaults remain.
                    if (!string.IsNullOrEmpty(selfDb._closeTime) && selfDb._closeTime.Contains(":"))
                    {
                        string[] closeTimeAry = selfDb._closeTime.Split(':');
                        int y_hour_1 = 0;
                        int y_minute_1 = 0;
                        int y_second_1 = 0;

                        y_hour_1 = int.Parse(closeTimeAry[0]);
                        if (closeTimeAry.Length > 1)
                        {
                            y_minute_1 = int.Parse(closeTimeAry[1]);
                        }
                        if (closeTimeAry.Length > 2)
                        {
                            y_second_1 = int.Parse(closeTimeAry[2]);
                        }
                        int yonceSeconds = y_hour_1 * 60 * 60 + y_minute_1 * 60 + y_second_1;

                        // This row counts the close second itself as ended (>=); the other timed
                        // rows and ButtonClickTip still count it as open (>).
                        if (snowTimeSeconds >= yonceSeconds)
                        {
                            GameObjectExpand.AFShow(lab1_lbl.gameObject);
                            lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            GameObjectExpand.AFHide(button_go);
                        }
                        else
                        {
                            // The state splits three ways: 0 or below needs a title permission,
                            // above 1 shows the ended tip, and 1 shows the button.
                            bool isGuildSecret = GetPanelLogic().GetMiJingState > 0;

                            int guildTitleId = Global.mInterClient.mMainCharacter.mGuildTitle;
                            if (!isGuildSecret)
                            {
                                bool hasMiJingQuanXian = false;
                                // Permission comes from the guild title config: a positive
                                // _GuildSecretPlace grants it, and a title id with no config
                                // counts as no permission.
                                GuildTitleDB titleCfg = JsonDB.Get_GuildTitleDB(guildTitleId);
                                if (titleCfg != null)
                                {
                                    hasMiJingQuanXian = titleCfg._GuildSecretPlace > 0;
                                }
                                if (hasMiJingQuanXian)
                                {
                                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                    lab_grid.Reposition();

                                    button_lbl.text = Global.GetTip("GangAct_Tip_10");
                                    GameObjectExpand.AFShow(button_go);
                                }
                                else
                                {
                                    // Without permission, GangAct_Tip_19 shows and there is no
                                    // button.
                                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                                    lab1_lbl.text = Global.GetTip("GangAct_Tip_19");
                                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                    lab_grid.Reposition();

                                    GameObjectExpand.AFHide(button_go);
                                }
                            }
                            else
                            {
                                // Above 1 is shown with the same ended tip used after the close
                                // time.
                                if (GetPanelLogic().GetMiJingState > 1)
                                {
                                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                                    lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                    lab_grid.Reposition();

                                    GameObjectExpand.AFHide(button_go);
                                }
                                else
                                {
                                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                    lab_grid.Reposition();

                                    button_lbl.text = Global.GetTip("GangAct_Tip_10");
                                    GameObjectExpand.AFShow(button_go);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Used when the open time has no colon. It makes the same permission and state
                // checks as the timed path, except that state 1 here also shows the red point.
                bool isGuildSecret = GetPanelLogic().GetMiJingState > 0;

                if (!isGuildSecret)
                {
                    int guildTitleId = Global.mInterClient.mMainCharacter.mGuildTitle;
                    bool hasMiJingQuanXian = false;
                    GuildTitleDB titleCfg = JsonDB.Get_GuildTitleDB(guildTitleId);
                    if (titleCfg != null)
                    {
                        hasMiJingQuanXian = titleCfg._GuildSecretPlace > 0;
                    }
                    if (hasMiJingQuanXian)
                    {
                        GameObjectExpand.AFHide(lab1_lbl.gameObject);
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        button_lbl.text = Global.GetTip("GangAct_Tip_10");
                        GameObjectExpand.AFShow(button_go);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(lab1_lbl.gameObject);
                        lab1_lbl.text = Global.GetTip("GangAct_Tip_19");
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        GameObjectExpand.AFHide(button_go);
                    }
                }
                else
                {
                    if (GetPanelLogic().GetMiJingState > 1)
                    {
                        GameObjectExpand.AFShow(lab1_lbl.gameObject);
                        lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        GameObjectExpand.AFHide(button_go);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(redPoint_go);
                        GameObjectExpand.AFHide(lab1_lbl.gameObject);
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        button_lbl.text = Global.GetTip("GangAct_Tip_10");
                        GameObjectExpand.AFShow(button_go);
                    }
                }
            }
        }
        else
        {
            // Same under-level fallback as the other rows.
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 24门派大盗
    /// </summary>
    private void GangDaDao_State()
    {
        // Unlike the trial row, there is no permission check, and a missing open or close time
        // makes the button show.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (!string.IsNullOrEmpty(selfDb._openTime) && selfDb._openTime.Contains(":"))
            {
                string[] openTimeAry = selfDb._openTime.Split(':');
                int hour_1 = 0;
                int minute_1 = 0;
                int second_1 = 0;

                hour_1 = int.Parse(openTimeAry[0]);
                if (openTimeAry.Length > 1)
                {
                    minute_1 = int.Parse(openTimeAry[1]);
                }
                if (openTimeAry.Length > 2)
                {
                    second_1 = int.Parse(openTimeAry[2]);
                }
                int onceSeconds = hour_1 * 60 * 60 + minute_1 * 60 + second_1;
                //获得当前时间
                int snowTimeSeconds = DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

                // e.g. open "12:00" is 43200; at 11:59:59 (43199) GangAct_Tip_16 shows, and at
                // 12:00:00 the comparison fails and the close time decides.
                if (snowTimeSeconds < onceSeconds)
                {
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_16", selfDb._openTime);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    GameObjectExpand.AFHide(button_go);
                }
                else
                {
                    if (!string.IsNullOrEmpty(selfDb._closeTime) && selfDb._closeTime.Contains(":"))
                    {
                        string[] closeTimeAry = selfDb._closeTime.Split(':');
                        int y_hour_1 = 0;
                        int y_minute_1 = 0;
                        int y_second_1 = 0;

                        y_hour_1 = int.Parse(closeTimeAry[0]);
                        if (closeTimeAry.Length > 1)
                        {
                            y_minute_1 = int.Parse(closeTimeAry[1]);
                        }
                        if (closeTimeAry.Length > 2)
                        {
                            y_second_1 = int.Parse(closeTimeAry[2]);
                        }
                        int yonceSeconds = y_hour_1 * 60 * 60 + y_minute_1 * 60 + y_second_1;

                        // Only strictly after the close second counts as ended; at the close
                        // second itself the button still shows.
                        if (snowTimeSeconds > yonceSeconds)
                        {
                            GameObjectExpand.AFShow(lab1_lbl.gameObject);
                            lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            GameObjectExpand.AFHide(button_go);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(lab1_lbl.gameObject);
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            button_lbl.text = Global.GetTip("GangAct_Tip_10");
                            GameObjectExpand.AFShow(button_go);
                        }

                    }
                    else
                    {
                        // The open time has a colon but there is no usable close time, so once the
                        // start has passed the button shows with no end.
                        GameObjectExpand.AFHide(lab1_lbl.gameObject);
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        button_lbl.text = Global.GetTip("GangAct_Tip_10");
                        GameObjectExpand.AFShow(button_go);
                    }                    
                }
            }
            else
            {
                // With no colon in the open time, no time check is made and the button shows.
                GameObjectExpand.AFHide(lab1_lbl.gameObject);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                button_lbl.text = Global.GetTip("GangAct_Tip_10");
                GameObjectExpand.AFShow(button_go);
            }
        }
        else
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 帮派飙车
    /// </summary>
    private void GangBiaoCar_State()
    {
        // Only the level check is handled. At or above the level the row keeps the InitInfoShow
        // defaults, so the button shows with GangAct_Tip_9 and its click ends in a not-open alert.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel < selfDb._openLevel)
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 帮派养猪
    /// </summary>
    private void GangRaisePig_State()
    {
        // Driven by the raise state from the panel logic; the config times appear only as text.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            // 0 shows GangAct_Tip_15 with the open time and no button, 3 shows GangAct_Tip_14, and
            // any other value shows the button.
            int state = GetPanelLogic().GetRaiseState;
            if (state == 0)
            {
                GameObjectExpand.AFShow(lab1_lbl.gameObject);
                lab1_lbl.text = Global.GetTip("GangAct_Tip_15", selfDb._openTime);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                GameObjectExpand.AFHide(button_go);
            }
            else if (state == 3)
            {
                GameObjectExpand.AFShow(lab1_lbl.gameObject);
                lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                GameObjectExpand.AFHide(button_go);
            }
            else
            {
                // Reads the state again: the red point shows for positive values such as 1 or 2
                // and stays hidden for negative ones.
                bool isShowRedPoint = GetPanelLogic().GetRaiseState > 0;
                redPoint_go.SetActive(isShowRedPoint);

                GameObjectExpand.AFHide(lab1_lbl.gameObject);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                button_lbl.text = Global.GetTip("GangAct_Tip_10");
                GameObjectExpand.AFShow(button_go);
            }
        }
        else
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 攻城掠地
    /// </summary>
    private void GangGongChengLueDi_State()
    {
        GameObjectExpand.AFHide(redPoint_go);
        // The task count is fetched before the level check, so the panel logic is queried even for
        // players below the level.
        int count = GetPanelLogic().IsHaveGuildGongChengLueDiTask();
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (!string.IsNullOrEmpty(selfDb._openTime) && selfDb._openTime.Contains(":"))
            {
                string[] openTimeAry = selfDb._openTime.Split(':');
                int hour_1 = 0;
                int minute_1 = 0;
                int second_1 = 0;

                hour_1 = int.Parse(openTimeAry[0]);
                if (openTimeAry.Length > 1)
                {
                    minute_1 = int.Parse(openTimeAry[1]);
                }
                if (openTimeAry.Length > 2)
                {
                    second_1 = int.Parse(openTimeAry[2]);
                }
                int onceSeconds = hour_1 * 60 * 60 + minute_1 * 60 + second_1;
                //获得当前时间
                int snowTimeSeconds = DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

                // Before the open time this row uses GangAct_Tip_15, while the trial and bandit
                // rows use GangAct_Tip_16.
                if (snowTimeSeconds < onceSeconds)
                {
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_15", selfDb._openTime);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    GameObjectExpand.AFHide(button_go);
                }
                else
                {
                    if (!string.IsNullOrEmpty(selfDb._closeTime) && selfDb._closeTime.Contains(":"))
                    {
                        string[] closeTimeAry = selfDb._closeTime.Split(':');
                        int y_hour_1 = 0;
                        int y_minute_1 = 0;
                        int y_second_1 = 0;

                        y_hour_1 = int.Parse(closeTimeAry[0]);
                        if (closeTimeAry.Length > 1)
                        {
                            y_minute_1 = int.Parse(closeTimeAry[1]);
                        }
                        if (closeTimeAry.Length > 2)
                        {
                            y_second_1 = int.Parse(closeTimeAry[2]);
                        }
                        int yonceSeconds = y_hour_1 * 60 * 60 + y_minute_1 * 60 + y_second_1;

                        if (snowTimeSeconds > yonceSeconds)
                        {
                            GameObjectExpand.AFShow(lab1_lbl.gameObject);
                            lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            GameObjectExpand.AFHide(button_go);
                        }
                        else
                        {

                            // Inside the window the button needs at least one task; a count of
                            // zero or less shows the same ended tip as after the close time.
                            if (count <= 0)
                            {
                                GameObjectExpand.AFShow(lab1_lbl.gameObject);
                                lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                lab_grid.Reposition();

                                GameObjectExpand.AFHide(button_go);
                            }
                            else
                            {
                                GameObjectExpand.AFHide(lab1_lbl.gameObject);
                                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                                lab_grid.Reposition();

                                button_lbl.text = Global.GetTip("GangAct_Tip_10");
                                GameObjectExpand.AFShow(button_go);
                            }
                        }
                    }
                    else
                    {
                        // With no usable close time, only the task count decides once the start
                        // has passed.
                        if (count <= 0)
                        {
                            GameObjectExpand.AFShow(lab1_lbl.gameObject);
                            lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            GameObjectExpand.AFHide(button_go);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(lab1_lbl.gameObject);
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            button_lbl.text = Global.GetTip("GangAct_Tip_10");
                            GameObjectExpand.AFShow(button_go);
                        }
                    }
                }
            }
            else
            {
                // With no colon in the open time, only the task count decides.
                if (count <= 0)
                {
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    GameObjectExpand.AFHide(button_go);
                }
                else
                {
                    GameObjectExpand.AFHide(lab1_lbl.gameObject);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    button_lbl.text = Global.GetTip("GangAct_Tip_10");
                    GameObjectExpand.AFShow(button_go);
                }
            }
        }
        else
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }
    /// <summary>
    /// 篝火派对
    /// </summary>
    private void GangGouHuo_State()
    {
        // Same window logic as the bandit row, except that being inside the window, or past the
        // start with no close time, also shows the red point.
        GameObjectExpand.AFHide(redPoint_go);
        if (Global.mInterClient.mMainCharacter.mLevel >= selfDb._openLevel)
        {
            if (!string.IsNullOrEmpty(selfDb._openTime) && selfDb._openTime.Contains(":"))
            {
                string[] openTimeAry = selfDb._openTime.Split(':');
                int hour_1 = 0;
                int minute_1 = 0;
                int second_1 = 0;

                hour_1 = int.Parse(openTimeAry[0]);
                if (openTimeAry.Length > 1)
                {
                    minute_1 = int.Parse(openTimeAry[1]);
                }
                if (openTimeAry.Length > 2)
                {
                    second_1 = int.Parse(openTimeAry[2]);
                }
                int onceSeconds = hour_1 * 60 * 60 + minute_1 * 60 + second_1;
                //获得当前时间
                int snowTimeSeconds = DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

                if (snowTimeSeconds < onceSeconds)
                {
                    GameObjectExpand.AFShow(lab1_lbl.gameObject);
                    lab1_lbl.text = Global.GetTip("GangAct_Tip_15", selfDb._openTime);
                    GameObjectExpand.AFHide(lab2_lbl.gameObject);

                    lab_grid.Reposition();

                    GameObjectExpand.AFHide(button_go);
                }
                else
                {
                    if (!string.IsNullOrEmpty(selfDb._closeTime) && selfDb._closeTime.Contains(":"))
                    {
                        string[] closeTimeAry = selfDb._closeTime.Split(':');
                        int y_hour_1 = 0;
                        int y_minute_1 = 0;
                        int y_second_1 = 0;

                        y_hour_1 = int.Parse(closeTimeAry[0]);
                        if (closeTimeAry.Length > 1)
                        {
                            y_minute_1 = int.Parse(closeTimeAry[1]);
                        }
                        if (closeTimeAry.Length > 2)
                        {
                            y_second_1 = int.Parse(closeTimeAry[2]);
                        }
                        int yonceSeconds = y_hour_1 * 60 * 60 + y_minute_1 * 60 + y_second_1;

                        // Strictly after the close second counts as ended, as in the bandit row.
                        if (snowTimeSeconds > yonceSeconds)
                        {
                            GameObjectExpand.AFShow(lab1_lbl.gameObject);
                            lab1_lbl.text = Global.GetTip("GangAct_Tip_14");
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            GameObjectExpand.AFHide(button_go);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(redPoint_go);
                            GameObjectExpand.AFHide(lab1_lbl.gameObject);
                            GameObjectExpand.AFHide(lab2_lbl.gameObject);

                            lab_grid.Reposition();

                            button_lbl.text = Global.GetTip("GangAct_Tip_10");
                            GameObjectExpand.AFShow(button_go);
                        }
                    }
                    else
                    {
                        GameObjectExpand.AFShow(redPoint_go);
                        GameObjectExpand.AFHide(lab1_lbl.gameObject);
                        GameObjectExpand.AFHide(lab2_lbl.gameObject);

                        lab_grid.Reposition();

                        button_lbl.text = Global.GetTip("GangAct_Tip_10");
                        GameObjectExpand.AFShow(button_go);
                    }
                }
            }
            else
            {
                // With no colon in the open time the button shows, but the red point stays hidden.
                GameObjectExpand.AFHide(lab1_lbl.gameObject);
                GameObjectExpand.AFHide(lab2_lbl.gameObject);

                lab_grid.Reposition();

                button_lbl.text = Global.GetTip("GangAct_Tip_10");
                GameObjectExpand.AFShow(button_go);
            }
        }
        else
        {
            lab1_lbl.text = Global.GetTip("GangAct_Tip_17", selfDb._openLevel);
            GameObjectExpand.AFShow(lab1_lbl.gameObject);
            GameObjectExpand.AFHide(lab2_lbl.gameObject);
            lab_grid.Reposition();
            GameObjectExpand.AFHide(button_go);
        }
    }


    #region Click

    /// <summary>
    /// 点击事件
    /// </summary>
    private void ButtonClickEvents()
    {
        // Uses the same ids as SettingState; a button shown for an id outside 1 to 8 does nothing
        // when clicked.
        switch (selfDb._id)
        {
            case 1://领地战
                LingDiZhan_Click();
                break;
            case 2://帮派任务
                GangTask_Click();
                break;
            case 3://帮派试炼
                GangShiLian_Click();
                break;
            case 4://24门派大盗
                GangDaDao_Click();
                break;
            case 5://帮派飙车
                GangBiaoCar_Click();
                break;
            case 6://帮派养猪
                GangRaisePig_Click();
                break;
            case 7://攻城掠地
                GangGongChengLueDi_Click();
                break;
            case 8://篝火派对
                GangGouHuo_Click();
                break;
        }
    }
    /// <summary>
    /// 领地战按钮
    /// </summary>
    private void LingDiZhan_Click()
    {
        // Acts on the server state stored by InitInfoShow, not on a fresh one; null data, or any
        // state other than -1, -3 and 0, ignores the click. Unlike most handlers it does not call
        // ButtonClickTip.
        if (selfData != null)
        {
            if (selfData.nState == -1)
            {
                ClosePanel();

                // Sends the entry request through the Lua message path with an empty payload,
                // after the activity panel is closed.
                Global.SendLuaMsg<string>("GuildDomainWar", (int)GuildDomainWar.eMessageType.EntryGuildWar, "");
            }
            else if (selfData.nState == -3)
            {
                Global.Alert(Global.GetTip("GangAct_Tip_12"));
            }
            else if (selfData.nState == 0)
            {
                // Opens the configured panel before closing this one.
                SystemOpenUtil.OpenPanel(selfDb._panelId);
                ClosePanel();
            }
        }
    }
    /// <summary>
    /// 帮派任务按钮
    /// </summary>
    private void GangTask_Click()
    {
        // Returns early when outside the time window; ButtonClickTip has already shown the alert.
        if (!ButtonClickTip())
            return;

        SystemOpenUtil.OpenPanel(selfDb._panelId);
        ClosePanel();
    }
    /// <summary>
    /// 帮派试炼按钮
    /// </summary>
    private void GangShiLian_Click()
    {
        if (!ButtonClickTip())
            return;

        // Reads the title and the secret-place state again at click time instead of relying on
        // what the row showed.
        int guildTitleId = Global.mInterClient.mMainCharacter.mGuildTitle;
        bool isGuildSecret = GetPanelLogic().GetMiJingState > 0;

        if (!isGuildSecret)
        {
            bool hasMiJingQuanXian = false;
            GuildTitleDB titleCfg = JsonDB.Get_GuildTitleDB(guildTitleId);
            if (titleCfg != null)
            {
                hasMiJingQuanXian = titleCfg._GuildSecretPlace > 0;
            }
            if (hasMiJingQuanXian)
            {
                // An empty _npc string makes the click do nothing, and no panel is closed.
                if (!string.IsNullOrEmpty(selfDb._npc))
                {
                    // The activity panel and the union hall panel both close before travel begins.
                    ClosePanel();
                    CloseGuildMainPanel();

                    // Outside the guild map, the npc string is handed to ParseLinkText as a link;
                    // inside it, the string is split by DearWithNpcStr and a flight starts.
                    if (!GetPanelLogic().TargetMapIsGuildMap(selfDb))
                    {
                        XmlDataParse.mInstance.ParseLinkText(selfDb._npc, "", false, 0, false);
                    }
                    else
                    {
                        // Any exception from parsing, such as fewer than five parts after the
                        // split, is swallowed, so a bad string just means no flight.
                        try
                        {
                            string[] strAry = DearWithNpcStr(selfDb._npc);
                            string mapId = strAry[2];
                            float xPos;
                            float zPos;
                            // Both coordinates must parse as floats or nothing happens; the
                            // optional sixth part is passed on as the npc id, otherwise an empty
                            // string.
                            if (float.TryParse(strAry[3], out xPos) && float.TryParse(strAry[4], out zPos))
                            {
                                string npcId = "";
                                if (strAry.Length > 5)//这里是NPC的id
                                {
                                    npcId = strAry[5];
                                }
                                GetPanelLogic().UseFlying(mapId, xPos, zPos, 1, npcId);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            else
            {
                Global.Alert(Global.GetTip("GangAct_Tip_18"));
            }
        }
        else if (GetPanelLogic().GetMiJingState > 1)
        {
            // Above 1 gives GangAct_Tip_20, the same alert ButtonClickTip shows outside the
            // window.
            Global.Alert(Global.GetTip("GangAct_Tip_20"));
        }
        else
        {
            // State exactly 1: the panel logic is asked to send GuildSecretInThere with no
            // arguments.
            GetPanelLogic().SendMsg((int)AFMsgDef.eEvent.GuildSecretInThere, null, null);
        }
    }
    /// <summary>
    /// 24帮派大盗
    /// </summary>
    private void GangDaDao_Click()
    {
        if (!ButtonClickTip())
            return;

        //截至活动结束当前地图均不可再开启领地战 
        if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
        {
            // On that map id the click stops with tip P_U_H_P_9 before any confirmation dialog.
            Global.Alert(Global.GetTip("P_U_H_P_9"));
            return;
        }
        // The rest runs only from the dialog's right-button callback, which closes both panels and
        // sends the enterguildmap Lua message.
        TipParam tipP = new TipParam();
        tipP.Text = Global.GetTip("GOTOGUILDDOMAIN");
        tipP.RCallBack = delegate ()
        {
            ClosePanel();
            CloseGuildMainPanel();

            Global.mInterClient.LuaMsg("enterguildmap", (int)AFMsgDef.eLuaEvent.HttpEvent, "");
        };

        // The dialog is opened by dispatching OpenCommTip with the parameters, not by calling the
        // UI manager directly.
        MsgDispatch.SendMsg((int)AFMsgDef.eEvent.OpenCommTip, tipP);
    }
    /// <summary>
    /// 帮派飙车
    /// </summary>
    private void GangBiaoCar_Click()
    {
        if (!ButtonClickTip())
            return;

        // Passing the time check leads only to the not-open alert; this activity has no further
        // action.
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }
    /// <summary>
    /// 帮派养猪
    /// </summary>
    private void GangRaisePig_Click()
    {
        // Does not call ButtonClickTip; the raise state from the panel logic alone decides the
        // action.
        int guildTitleId = Global.mInterClient.mMainCharacter.mGuildTitle;
        int state = GetPanelLogic().GetRaiseState;
        // State 0 needs the title's _GuildRaisePig permission and then travels to the npc in the
        // same way as the trial handler.
        if (state == 0)
        {
            bool hasQuanXian = false;
            GuildTitleDB titleCfg = JsonDB.Get_GuildTitleDB(guildTitleId);
            if (titleCfg != null)
            {
                hasQuanXian = titleCfg._GuildRaisePig > 0;
            }
            if (hasQuanXian)
            {
                if (!string.IsNullOrEmpty(selfDb._npc))
                {
                    ClosePanel();
                    CloseGuildMainPanel();

                    if (!GetPanelLogic().TargetMapIsGuildMap(selfDb))
                    {
                        XmlDataParse.mInstance.ParseLinkText(selfDb._npc, "", false, 0, false);
                    }
                    else
                    {
                        try
                        {
                            string[] strAry = DearWithNpcStr(selfDb._npc);
                            string mapId = strAry[2];
                            float xPos;
                            float zPos;
                            if (float.TryParse(strAry[3], out xPos) && float.TryParse(strAry[4], out zPos))
                            {
                                string npcId = "";
                                if (strAry.Length > 5)//这里是NPC的id
                                {
                                    npcId = strAry[5];
                                }
                                GetPanelLogic().UseFlying(mapId, xPos, zPos, 1, npcId);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            else
            {
                Global.Alert(Global.GetTip("GangAct_Tip_18"));
            }
        }
        else if (state == 1 || state == 2)
        {
            // With a raise result pending, a three-button dialog opens instead of travel;
            // otherwise states 1 and 2 travel straight to the npc.
            if (GetPanelLogic().GetPigRaiseResult)
            {
                RaisePigTipData tipP = new RaisePigTipData();
                tipP.Title = Global.GetTip("RaiseTip_Tip_7");
                tipP.Text = Global.GetTip("RaiseTip_Tip_5");
                tipP.LButtonFont = Global.GetTip("RaiseTip_Tip_2");
                tipP.MButtonFont = Global.GetTip("RaiseTip_Tip_3");
                tipP.RButtonFont = Global.GetTip("RaiseTip_Tip_4");

                // The left callback is empty. The middle one checks GetPigRaiseResult again when
                // pressed before calling RaisePigQianWang and closing both panels. The right one
                // sends the fast-fly raise message and closes both panels.
                tipP.LCallBack = delegate () { };
                tipP.MCallBack = delegate ()
                {
                    if (GetPanelLogic().GetPigRaiseResult)
                    {
                        GetPanelLogic().RaisePigQianWang();
                        ClosePanel();
                        CloseGuildMainPanel();
                    }
                };
                tipP.RCallBack = delegate () { GetPanelLogic().SendMsgGuildRaisePig(new object[] { (int)AFMsgDef.eEvent.GuildRaisePigs_FlyToderEarbornes }); ClosePanel(); CloseGuildMainPanel(); };
                try
                {
                    // The right button's cost comes from raise-pig config 1: _fastFlyConsume is
                    // split on ';', with the icon name first and the count second, so "coin;20"
                    // gives icon "coin" and 20. A non-numeric count leaves RCostNum unset, and a
                    // missing second part throws, which the catch swallows.
                    GuildRaisePigsPublicDB sigRDB = GetPanelLogic().GetGuildRaisePigsPublicDB(1);
                    if (sigRDB != null)
                    {
                        string[] targetSigAry = sigRDB._fastFlyConsume.Split(';');
                        tipP.RCostIconName = targetSigAry[0];
                        int num;
                        if (int.TryParse(targetSigAry[1], out num))
                        {
                            tipP.RCostNum = num;
                        }
                    }
                }
                catch
                {

                }

                // Opens pigtippanel with the filled data; it still opens when the cost lookup
                // failed, just without a cost.
                UIManager.GetInstance().Open("pigtippanel", tipP, 1000, null, null, false, UIManager.UILayerType.Default);
            }
            else
            {
                if (!string.IsNullOrEmpty(selfDb._npc))
                {
                    ClosePanel();
                    CloseGuildMainPanel();

                    if (!GetPanelLogic().TargetMapIsGuildMap(selfDb))
                    {
                        XmlDataParse.mInstance.ParseLinkText(selfDb._npc, "", false, 0, false);
                    }
                    else
                    {
                        try
                        {
                            string[] strAry = DearWithNpcStr(selfDb._npc);
                            string mapId = strAry[2];
                            float xPos;
                            float zPos;
                            if (float.TryParse(strAry[3], out xPos) && float.TryParse(strAry[4], out zPos))
                            {
                                // Here the npc id defaults to "0", not to the empty string used in
                                // the other flights.
                                string npcId = "0";
                                if (strAry.Length > 5)//这里是NPC的id
                                {
                                    npcId = strAry[5];
                                }
                                GetPanelLogic().UseFlying(mapId, xPos, zPos, 1, npcId);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
        }
        else
        {
            // Any state other than 0, 1 or 2 only shows GangAct_Tip_20.
            Global.Alert(Global.GetTip("GangAct_Tip_20"));
        }
    }
    /// <summary>
    /// 攻城掠地
    /// </summary>
    private void GangGongChengLueDi_Click()
    {
        if (!ButtonClickTip())
            return;

        // The task count is queried again at click time; zero or fewer gives an alert and returns.
        int count = GetPanelLogic().IsHaveGuildGongChengLueDiTask();
        if (count <= 0)
        {
            Global.Alert(Global.GetTip("GangAct_Tip_20"));
            return;
        }
        else
        {
            // _npc is only checked for being non-empty; the message sent carries the daily task
            // type, not the npc string.
            if (!string.IsNullOrEmpty(selfDb._npc))
            {
                ClosePanel();
                CloseGuildMainPanel();

                MsgDispatch.SendMsg("MiTaskTaskItemClick", DailyTaskType.Gcld);
            }
        }
    }

    /// <summary>
    /// 篝火派对
    /// </summary>
    private void GangGouHuo_Click()
    {
        if (!ButtonClickTip())
            return;
        // Same travel logic as the trial and raise-pig handlers, checked only by ButtonClickTip
        // and a non-empty _npc.
        if (!string.IsNullOrEmpty(selfDb._npc))
        {
            ClosePanel();
            CloseGuildMainPanel();

            if (!GetPanelLogic().TargetMapIsGuildMap(selfDb))
            {
                XmlDataParse.mInstance.ParseLinkText(selfDb._npc, "", false, 0, false);
            }
            else
            {
                try
                {
                    string[] strAry = DearWithNpcStr(selfDb._npc);
                    string mapId = strAry[2];
                    float xPos;
                    float zPos;
                    if (float.TryParse(strAry[3], out xPos) && float.TryParse(strAry[4], out zPos))
                    {
                        string npcId = "";
                        if (strAry.Length > 5)//这里是NPC的id
                        {
                            npcId = strAry[5];
                        }
                        GetPanelLogic().UseFlying(mapId, xPos, zPos, 1, npcId);
                    }
                }
                catch
                { }
            }
        }
    }

    /// <summary>
    /// Closes the activity list panel by its registered name; most click actions call it before
    /// going on.
    /// </summary>
    private void ClosePanel()
    {
        UIManager.GetInstance().Close("bangpaiactivitypanel");
    }

	//摧毁UI
	private void CloseGuildMainPanel()
	{
		// Closes the panel registered as unionhallpanel; most travel paths call it together with
		// ClosePanel.
		UIManager.GetInstance().Close("unionhallpanel");
	}

    /// <summary>
    /// 处理好npc字符串
    /// </summary>
    private string[] DearWithNpcStr(string npcStr = "")
    {
        // Drops everything up to and including the first colon and splits the rest on underscores.
        // e.g. "x:p_q_m1_10.5_20_n9" gives p, q, m1, 10.5, 20, n9, so callers read index 2 as the
        // map id, 3 and 4 as coordinates and 5 as the optional npc id. With no colon, IndexOf
        // returns -1 and the whole string is split.
        return npcStr.Substring(npcStr.IndexOf(":") + 1).Split('_');
    }
    #endregion

    /// <summary>
    /// 按钮点击前提示
    /// </summary>
    /// <returns>是否提示</returns>
    private bool ButtonClickTip()
    {
        // Allows the click by default; the current time is checked only when both the open and
        // close times contain a colon.
        bool openState = true;

        //时间限制点击按钮提示判定
        if (selfDb._openTime.Contains(":") && selfDb._closeTime.Contains(":"))//XX:XX:XX伪时间判定
        {
            //获得当前时间
            int snowTimeSeconds = DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

            string[] openTimeAry = selfDb._openTime.Split(':');
            int hour_1 = 0;
            int minute_1 = 0;
            int second_1 = 0;

            // Same colon parsing as in the state methods; a non-numeric part throws a
            // FormatException.
            hour_1 = int.Parse(openTimeAry[0]);
            if (openTimeAry.Length > 1)
            {
                minute_1 = int.Parse(openTimeAry[1]);
            }
            if (openTimeAry.Length > 2)
            {
                second_1 = int.Parse(openTimeAry[2]);
            }
            int onceSeconds = hour_1 * 60 * 60 + minute_1 * 60 + second_1;

            string[] closeTimeAry = selfDb._closeTime.Split(':');
            int y_hour_1 = 0;
            int y_minute_1 = 0;
            int y_second_1 = 0;

            y_hour_1 = int.Parse(closeTimeAry[0]);
            if (closeTimeAry.Length > 1)
            {
                y_minute_1 = int.Parse(closeTimeAry[1]);
            }
            if (closeTimeAry.Length > 2)
            {
                y_second_1 = int.Parse(closeTimeAry[2]);
            }
            int yonceSeconds = y_hour_1 * 60 * 60 + y_minute_1 * 60 + y_second_1;

            // The allowed window includes both ends. e.g. 20:00:00 to 21:00:00 is 72000 to 75600;
            // at 21:00:01 the time is 75601, which fails, so GangAct_Tip_20 shows and false is
            // returned.
            if (snowTimeSeconds < onceSeconds || snowTimeSeconds > yonceSeconds)//结束
            {
                openState = false;

                Global.Alert(Global.GetTip("GangAct_Tip_20"));
            }
        }

        return openState;
    }

    /// <summary>
    /// 获取面板逻辑
    /// </summary>
    /// <returns></returns>
    private LogicLibrary.BangPaiActivityPanelLogic GetPanelLogic()
    {
        // Fetches the logic model from ModelManager once and reuses it; if Get returns null, the
        // lookup is tried again on the next call.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.BangPaiActivityPanelLogic>();
        }

        return panelLogic;
    }

    /// <summary>
    /// 点击行为
    /// </summary>
    public void ButtonClick(GameObject go)
    {
        // The sound plays before dispatch, so it plays even for clicks that the handlers then
        // reject.
        PlaySound();
        ButtonClickEvents();
    }

    /// <summary>
    /// 打开关闭都有一个声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
