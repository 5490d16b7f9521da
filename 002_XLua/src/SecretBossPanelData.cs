/*
 * Runs a Unity panel that lists secret bosses grouped into level layers and lets the player pick
 * one, follow it, read its requirements and enter its scene. Start sends request 100 through the
 * "SecretBoss" Lua channel. The reply reaches UpdateSecretBossData through MsgDispatch, which
 * regroups the bosses by level into dic_SecretBossInfo and fills pooled layer widgets. Choosing a
 * layer (OnClickLayerItem) fills pooled boss widgets, and choosing a boss (OnClickItem) redraws
 * the right side through FreshPanel. Follow state comes from a full state response cached in
 * mAttentionInfo, which single action responses then patch. Listeners are added in Awake and
 * removed only in OnDestroy, so they stay registered while the panel is disabled.
 */
using BossAttention;
using DataLibrary;
using LogicLibrary;
using SecretBoss;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// Init is empty, so all setup runs through Awake, Start and the message handlers registered in
/// AddListeners.
/// </summary>
public class SecretBossPanelData : CustomBehavior
{
    public UIButton target_btn;
    public GameObject targetRP_go;
    public UILabel limitLv_lbl;
    public GameObject attentionMsg_go;
    public UIButton attentionBg_btn;
    public GameObject attentionState_go;
    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;
    public GameObject limitLblTipBg_go;
    public UIGrid itemsParent_grid;
    public Transform modelParent_tf;
    public UIScrollBar scrollBar_sbar;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public UILabel btnOperate_lbl;
    public UIGrid layerItemsParent_grid;
    public UIScrollBar layerScrollBar_sbar;
    public UILabel enterLimitTip_lbl;
    /// <summary>
    /// Seconds counted by Timer since the current boss data arrived; each boss widget receives it
    /// in SetSecretBossData when a layer is filled.
    /// </summary>
    private int lastTime;
    public GameObject SecretBossLayerItem_pre;
    public GameObject SecretBossPanelItem_pre;
    /// <summary>
    /// Checkbox state reported by the confirm window through DontShowTipToday, read only when that
    /// window's confirm button is pressed.
    /// </summary>
    private bool isSelectGou;
    private Vector3 selectBgPos = new Vector3(17f, 0f, 0f);
    private UI3DModel ui3DModel;
    /// <summary>
    /// Selected boss widget; FreshPanel, ClickHelp, AttentionBgClick and ClickOperateBtn all read
    /// its mDB row.
    /// </summary>
    private SecretBossPanelItemData curItem;
    /// <summary>
    /// Cleared in OnDisable so the next OnClickLayerItem call is not skipped as a repeat click on
    /// the same layer.
    /// </summary>
    private SecretBossLayerItemData curSelectLayerItem;
    /// <summary>
    /// Pooled layer widgets reused across refreshes; surplus ones are hidden, not destroyed, and
    /// the list is re-sorted by the numeric name set in UpdateSecretBossData.
    /// </summary>
    private List<SecretBossLayerItemData> cacheLayerItems = new List<SecretBossLayerItemData>();
    /// <summary>
    /// Pooled boss widgets, filled slot by slot for the chosen layer; slots past the layer's boss
    /// count are hidden.
    /// </summary>
    private List<SecretBossPanelItemData> cacheItems = new List<SecretBossPanelItemData>();
    /// <summary>
    /// Boss level (_level of SecretBossDB) to the server entries at that level; on refresh the
    /// lists are emptied but the keys stay.
    /// </summary>
    private Dictionary<int, List<SecretBoss.sSecretBossInfo>> dic_SecretBossInfo = new Dictionary<int, List<SecretBoss.sSecretBossInfo>>();
    /// <summary>
    /// True until the first data set is laid out; it gates the initial layer selection, scroll
    /// reset and the follow-state request.
    /// </summary>
    private bool firstOpen = true;
    /// <summary>
    /// When false, the next layer switch keeps the left list's scroll and selection;
    /// OnClickLayerItem sets it back to true afterwards.
    /// </summary>
    private bool leftListCanResetPos;
    /// <summary>
    /// Last full follow-state response of type 3; FreshSingleBossAttentionState edits its list in
    /// place and ChangeItemsAttentionState reapplies it.
    /// </summary>
    private Msg_S_C_Boss_Attention_State_Res mAttentionInfo;
    private NewBossViewData mLogic;
    public UIScrollView layer_sv;
    /// <summary>
    /// Zero-based index into cacheLayerItems for the layer to select; -1 means none chosen yet, and
    /// SetLayer can preset it.
    /// </summary>
    private int layerIndex = -1;
    private Coroutine timer;

    /// <summary>
    /// Opens panel 123601, the same id that RefreshRedPoint and CheckTargetBtnOpen test.
    /// </summary>
    public void TargetClick()
    {
        SystemOpenUtil.OpenPanel(123601, null, false, null, 0x7d0);
    }

    /// <summary>
    /// Toggles follow on the selected boss: sends 1 while the marker is hidden and 2 while it is
    /// shown. The marker only changes when the action response comes back.
    /// </summary>
    public void AttentionBgClick()
    {
        if ((this.curItem != null) && (this.curItem.mDB != null))
        {
            int param = !this.attentionState_go.activeSelf ? 1 : 2;
            // Type 3 matches the type that both response handlers filter on.
            this.mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(3, this.curItem.mDB._bossname, param);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Runs before Start, so mLogic and the pooled 3D model exist before the first data request
    /// goes out.
    /// </summary>
    public void Awake()
    {
        this.mLogic = ModelManager.Instance.Get<NewBossViewData>();
        this.ui3DModel = UI3DModelMgr.Pool(this.modelParent_tf.gameObject);
        this.ui3DModel.SetRotateStatus(true);
        this.AddListeners();
    }

    /// <summary>
    /// Order: guide hook, target button visibility, red point, then the data request whose reply
    /// drives the rest of the panel.
    /// </summary>
    private void Start()
    {
        InitGuide();
        this.CheckTargetBtnOpen();
        this.RefreshRedPoint(null);
        this.SendPanelMsg();
    }

    private void OnEnable()
    {
        UIManager.GetInstance().AddInternalPanelLayer(base.gameObject, false, 0x3e8);
    }

    private void OnDisable()
    {
        // Dropping the selected layer makes UpdateSecretBossData take its no-selection branch on
        // the next refresh and pick a layer again.
        UIManager.GetInstance().RemoveInternalPanelLayer(base.gameObject);
        this.curSelectLayerItem = null;
    }

    public void OnDestroy()
    {
        this.RemoveListeners();
    }

    public override void Init(object param)
    {
    }

    /// <summary>
    /// Counts whole seconds for as long as the coroutine runs. UpdateSecretBossData restarts it,
    /// and Unity stops it when the object is deactivated.
    /// </summary>
    private IEnumerator Timer()
    {
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.lastTime++;
        }
    }

    public void SendPanelMsg()
    {
        // Id 100 with an empty payload; the reply arrives as NewBossViewData.Secret_Boss_Data.
        this.SendMsg(100, "");
    }

    /// <summary>
    /// RemoveListeners must mirror this list one to one. The delegates it builds are new instances,
    /// but they compare equal to these because they bind the same method on the same object.
    /// </summary>
    public void AddListeners()
    {
        MsgDispatch.AddListener(NewBossViewData.Secret_Boss_Data, new Action<object>(this.UpdateSecretBossData));
        MsgDispatch.AddListener("SecretBossPanelItemData_ClickItem", new Action<object>(this.OnClickItem));
        MsgDispatch.AddListener("SecretBossLayerItemData_ClickLayerItem", new Action<object>(this.OnClickLayerItem));
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, new Action<object>(this.UpdateAttentionStateRes));
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, new Action<object>(this.UpdateAttentionActionRes));
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.RefreshRedPoint));
    }

    public void RemoveListeners()
    {
        MsgDispatch.RemoveListener(NewBossViewData.Secret_Boss_Data, new Action<object>(this.UpdateSecretBossData));
        MsgDispatch.RemoveListener("SecretBossPanelItemData_ClickItem", new Action<object>(this.OnClickItem));
        MsgDispatch.RemoveListener("SecretBossLayerItemData_ClickLayerItem", new Action<object>(this.OnClickLayerItem));
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, new Action<object>(this.UpdateAttentionStateRes));
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, new Action<object>(this.UpdateAttentionActionRes));
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.RefreshRedPoint));
    }

    /// <summary>
    /// Expects curItem to be non-null; OnClickItem checks that before calling. The order is button
    /// text, drop items, follow marker, model, then the level label.
    /// </summary>
    private void FreshPanel()
    {
        if (this.curItem.mDB != null)
        {
            this.ChangeBtnState();
            this.CreateDropItems();
            this.ChangeAttentionState();
            if (this.curItem.mMondefDB != null)
            {
                this.ShowModel(this.curItem.mMondefDB._res_id.AFToInt(0));
            }
            mapinfoDB db = JsonDB.Get_mapinfoDB(this.curItem.mDB._mapid);
            if (db != null)
            {
                // Default color tag; it is swapped for the helper's not-enough color only when the
                // character is below the map's level. For example, need_level 100 with character
                // level 80 takes the helper color.
                string colorFormat = "[2FFD06]";
                if (Global.mInterClient.mMainCharacter.mLevel < db._need_level)
                {
                    colorFormat = ColorFormatHelper.GetEnoughColorHex(false, false);
                }
                // A fixed color prefix followed by the tip, formatted with the chosen color and
                // the total-level text for need_level.
                this.limitLv_lbl.text = StringHelper.BuildString(new object[] { "[E6F6FFFF]", Global.GetTip("W_B_P_D_11599", new object[] { colorFormat, Global.GetTotalLevelString(db._need_level, true, false, false) }) });
            }
            else
            {
                // A map row that is missing clears the label instead of leaving the previous
                // boss's text.
                this.limitLv_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// The parameter is ignored, so Start can call this with null and the FRESH_RED_POINT broadcast
    /// reuses it.
    /// </summary>
    private void RefreshRedPoint(object param)
    {
        this.targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
    }

    private void CheckTargetBtnOpen()
    {
        this.target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }

    /// <summary>
    /// _vip_level holds "vip;level". "0;0" gives the join tip, "3;0" gives TEXT2 with the name for
    /// 3, "0;5" gives TEXT3 with 5, and "2;4" gives TEXT1 with both. Anything that does not split
    /// into exactly two parts clears the label.
    /// </summary>
    private void ChangeBtnState()
    {
        if (this.curItem != null)
        {
            string[] strArray = this.curItem.mDB._vip_level.Split(new char[] { ';' });
            if (strArray.Length == 2)
            {
                if ((strArray[0] == "0") && (strArray[1] == "0"))
                {
                    this.btnOperate_lbl.text = Global.GetTip("Join_in_tip", new object[0]);
                }
                else
                {
                    int needVip = strArray[0].AFToInt(0);
                    int needVipLevel = strArray[1].AFToInt(0);
                    if (needVip > 0)
                    {
                        if (needVipLevel > 0)
                        {
                            this.btnOperate_lbl.text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSBTNTEXT1", new object[] { Global.GetVipName(needVip, false), needVipLevel });
                        }
                        else
                        {
                            this.btnOperate_lbl.text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSBTNTEXT2", new object[] { Global.GetVipName(needVip, false) });
                        }
                    }
                    else if (needVipLevel > 0)
                    {
                        this.btnOperate_lbl.text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSBTNTEXT3", new object[] { needVipLevel });
                    }
                    else
                    {
                        this.btnOperate_lbl.text = Global.GetTip("Join_in_tip", new object[0]);
                    }
                }
            }
            else
            {
                this.btnOperate_lbl.text = "";
            }
            // A positive _items count shows the entry tip with that count plus its background;
            // otherwise both are cleared or hidden.
            if (this.curItem.mDB._items > 0)
            {
                this.enterLimitTip_lbl.text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSTIP", new object[] { this.curItem.mDB._items });
                GameObjectExpand.AFShow(this.limitLblTipBg_go);
            }
            else
            {
                this.enterLimitTip_lbl.text = "";
                GameObjectExpand.AFHide(this.limitLblTipBg_go);
            }
        }
    }

    /// <summary>
    /// avata comes from the monster definition's _res_id. It is loaded into the pooled model with
    /// system id 0x3f1 and default animation 1, centered on the sprite under modelParent_tf.
    /// </summary>
    private void ShowModel(int avata)
    {
        if (this.ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = 0x3f1;
            param.defaultAni = 1;
            param.centerSprite = this.modelParent_tf.GetComponent<UISprite>();
            this.ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// _drop_item is ";"-separated entries of "id#flag" with an optional "#count". The existing
    /// children are destroyed first and the scroll bar is reset to the start.
    /// </summary>
    private void CreateDropItems()
    {
        string[] strArray = this.curItem.mDB._drop_item.Split(new char[] { ';' });
        foreach (Transform transform in this.itemsParent_grid.transform)
        {
            UnityEngine.Object.Destroy(transform.gameObject);
        }
        this.itemsScrollBar_sbar.value = 0f;
        if (strArray != null)
        {
            for (int k = 0; k < strArray.Length; k++)
            {
                // Example "1001#1#5" gives type 1001, label flag on and count 5, while "1001#0"
                // leaves the count unset. Index 1 is read without a length check, so each entry
                // needs at least the id and the flag.
                string[] strArray2 = strArray[k].Split(new char[] { '#' });
                // Ids not found in InterClient.mItemDesp2 are skipped, so they produce no icon.
                if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(strArray2[0], 0)))
                {
                    InterMsg.InterItemDef desp = InterClient.mItemDesp2[AFUtil.ParseInt(strArray2[0], 0)];
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = this.itemsParent_grid.transform;
                    param.mTypeID = AFUtil.ParseInt(strArray2[0], 0);
                    if (AFUtil.ParseInt(strArray2[1], 0) == 1)
                    {
                        param.BiaoQian = true;
                    }
                    if (strArray2.Length >= 3)
                    {
                        param.mZipNum = AFUtil.ParseInt(strArray2[2], 0);
                    }
                    Global.uiMsgReceive.CreatPubItem(param);
                }
            }
            // The grid is flagged to lay out again rather than repositioned immediately; Unity's
            // Destroy also takes effect only at the end of the frame.
            this.itemsParent_grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Copies the selected widget's own follow marker onto the panel's marker and makes sure the
    /// follow control is visible.
    /// </summary>
    private void ChangeAttentionState()
    {
        GameObjectExpand.AFShow(this.attentionMsg_go);
        if (this.curItem.attention_go.activeSelf)
        {
            this.attentionState_go.SetActive(true);
        }
        else
        {
            this.attentionState_go.SetActive(false);
        }
    }

    /// <summary>
    /// Marks exactly the widget that is curItem as selected; every other pooled widget, hidden ones
    /// included, is set unselected.
    /// </summary>
    private void ChangeButtons()
    {
        foreach (SecretBossPanelItemData data in this.cacheItems)
        {
            if (data == this.curItem)
            {
                data.SetSelectState(true);
            }
            else
            {
                data.SetSelectState(false);
            }
        }
    }

    /// <summary>
    /// Matches widgets by mIndex. The selected one gets the "btn_boss_csan" sprite and the others
    /// get the "2" variant, with label colors taken from the selected widget's two color fields.
    /// </summary>
    private void ChangeLayerBg()
    {
        if (this.curSelectLayerItem != null)
        {
            for (int i = 0; i < this.cacheLayerItems.Count; i++)
            {
                if (this.curSelectLayerItem.mIndex == this.cacheLayerItems[i].mIndex)
                {
                    this.curSelectLayerItem.bg_spr.spriteName = "btn_boss_csan";
                    this.curSelectLayerItem.layer_lbl.color = this.curSelectLayerItem.layerSelectColor;
                }
                else
                {
                    this.cacheLayerItems[i].bg_spr.spriteName = "btn_boss_csan2";
                    this.cacheLayerItems[i].layer_lbl.color = this.curSelectLayerItem.layerUnSelectColor;
                }
            }
        }
    }

    /// <summary>
    /// Ascending order by nSecretBossID: 5 against 7 gives -1, 7 against 5 gives 1, and equal ids
    /// give 0.
    /// </summary>
    private int ComparedSecretBoss(SecretBoss.sSecretBossInfo left, SecretBoss.sSecretBossInfo right)
    {
        if (left.nSecretBossID >= right.nSecretBossID)
        {
            if (left.nSecretBossID > right.nSecretBossID)
            {
                return 1;
            }
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Only type 3 responses are cached and applied. For each entry, the first active widget whose
    /// _bossname equals nBossID takes the state, and state 1 means followed. Widgets missing from
    /// the list are left as they were.
    /// </summary>
    private void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
    {
        if (msg.nType == 3)
        {
            this.mAttentionInfo = msg;
            if (msg.list.Count > 0)
            {
                for (int i = 0; i < msg.list.Count; i++)
                {
                    foreach (SecretBossPanelItemData data in this.cacheItems)
                    {
                        if ((data.gameObject.activeSelf && (data.mDB != null)) && (data.mDB._bossname == msg.list[i].nBossID))
                        {
                            data.SetAttentionState(msg.list[i].nState == 1);
                            // The panel marker follows the entry only when the matched widget is
                            // the selected one.
                            if ((this.curItem != null) && (this.curItem == data))
                            {
                                this.attentionState_go.SetActive(msg.list[i].nState == 1);
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Patches the cached entry for the boss, or appends the response data if there is none. Before
    /// any full response has arrived nothing is cached, but the tip and widget update still run.
    /// </summary>
    private void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if (msg.nType == 3)
        {
            if (this.mAttentionInfo != null)
            {
                bool found = false;
                for (int i = 0; i < this.mAttentionInfo.list.Count; i++)
                {
                    if (this.mAttentionInfo.list[i].nBossID == msg.data.nBossID)
                    {
                        this.mAttentionInfo.list[i].nState = msg.data.nState;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    this.mAttentionInfo.list.Add(msg.data);
                }
            }
            this.mLogic.ShowAttentionSuccessTip(msg.data);
            // Only the first active widget for that boss is updated, the same rule
            // FreshAttentionStateList uses.
            foreach (SecretBossPanelItemData data in this.cacheItems)
            {
                if ((data.gameObject.activeSelf && (data.mDB != null)) && (data.mDB._bossname == msg.data.nBossID))
                {
                    data.SetAttentionState(msg.data.nState == 1);
                    break;
                }
            }
            if (((this.curItem != null) && (this.curItem.mDB != null)) && (this.curItem.mDB._bossname == msg.data.nBossID))
            {
                this.attentionState_go.SetActive(msg.data.nState == 1);
            }
        }
    }

    /// <summary>
    /// Reapplies the cached follow states after OnClickLayerItem refills the widgets. Active
    /// widgets with no entry are set to not followed, and nothing happens until the first full
    /// response arrives.
    /// </summary>
    private void ChangeItemsAttentionState()
    {
        if (this.mAttentionInfo != null)
        {
            foreach (SecretBossPanelItemData data in this.cacheItems)
            {
                if (data.gameObject.activeSelf && (data.mDB != null))
                {
                    bool found = false;
                    for (int i = 0; i < this.mAttentionInfo.list.Count; i++)
                    {
                        if (data.mDB._bossname == this.mAttentionInfo.list[i].nBossID)
                        {
                            data.SetAttentionState(this.mAttentionInfo.list[i].nState == 1);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        data.SetAttentionState(false);
                    }
                }
            }
        }
    }

    public void ClickHelp()
    {
        if ((this.curItem != null) && (this.curItem.mDB != null))
        {
            // Opens the shared help window with the boss row's _boss_ii value.
            MsgDispatch.SendMsg("PubHelp_ShowHelp", this.curItem.mDB._boss_ii, true);
        }
    }

    /// <summary>
    /// Checks two "vip;level" thresholds. _low_vip_level is needed to enter at all; _vip_level
    /// separates direct entry from entry after a tip.
    /// </summary>
    public void ClickOperateBtn()
    {
        if (this.curItem != null)
        {
            int vip = Global.mInterClient.mMainCharacter.mVip;
            int vipLevel = Global.mInterClient.mMainCharacter.mVipLevel;
            bool meetsLowVip = false;
            bool meetsVip = false;
            int lowNeedVip = 0;
            int lowNeedVipLevel = 0;
            int needVip = 0;
            int needVipLevel = 0;
            // A threshold passes when it is "0;0", or when vip >= first and vipLevel >= second; a
            // string that is not two parts fails. Example: low "1;0" and high "3;2" with a
            // character at vip 2, level 5: low passes and high fails (2 < 3).
            string[] strArray = this.curItem.mDB._low_vip_level.Split(new char[] { ';' });
            if (strArray.Length == 2)
            {
                if ((strArray[0] == "0") && (strArray[1] == "0"))
                {
                    meetsLowVip = true;
                }
                else
                {
                    lowNeedVip = strArray[0].AFToInt(0);
                    lowNeedVipLevel = strArray[1].AFToInt(0);
                    if ((vip >= lowNeedVip) && (vipLevel >= lowNeedVipLevel))
                    {
                        meetsLowVip = true;
                    }
                    else
                    {
                        meetsLowVip = false;
                    }
                }
            }
            else
            {
                meetsLowVip = false;
            }
            string[] strArray2 = this.curItem.mDB._vip_level.Split(new char[] { ';' });
            if (strArray2.Length == 2)
            {
                if ((strArray2[0] == "0") && (strArray2[1] == "0"))
                {
                    meetsVip = true;
                }
                else
                {
                    needVip = strArray2[0].AFToInt(0);
                    needVipLevel = strArray2[1].AFToInt(0);
                    if ((vip >= needVip) && (vipLevel >= needVipLevel))
                    {
                        meetsVip = true;
                    }
                    else
                    {
                        meetsVip = false;
                    }
                }
            }
            else
            {
                meetsVip = false;
            }
            // Failing the low threshold shows a confirm window whose requirement text follows the
            // same three cases as ChangeBtnState; its right button opens panel 1220.
            if (!meetsLowVip)
            {
                TipParam param = new TipParam();
                if (lowNeedVip > 0)
                {
                    if (lowNeedVipLevel > 0)
                    {
                        param.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP1", new object[] { Global.GetVipName(lowNeedVip, false), lowNeedVipLevel });
                    }
                    else
                    {
                        param.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP2", new object[] { Global.GetVipName(lowNeedVip, false) });
                    }
                }
                else if (lowNeedVipLevel > 0)
                {
                    param.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP3", new object[] { lowNeedVipLevel });
                }
                param.RButtonFont = Global.GetTip("s_3");
                param.RCallBack = delegate {
                    SystemOpenUtil.OpenPanel(1220, null, false, null, 0);
                };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
            }
            else if (meetsLowVip && !meetsVip)
            {
                // The stored value is the DateTime.Now.DayOfYear from when the box was ticked. The
                // -1 default never matches, because DayOfYear runs from 1 to 366.
                int lastTipDay = PlayerPrefs.GetInt("SecretBossEnterTip", -1);
                if (lastTipDay == DateTime.Now.DayOfYear)
                {
                    this.mLogic.Send_SecretBoss_Notify_EnterScene(this.curItem.mDB._id);
                    UIManager.GetInstance().CloseAll("");
                }
                else
                {
                    TipParam param2 = new TipParam();
                    param2.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSENTERTIPTEXT", new object[] { this.curItem.mDB._items });
                    param2.LButtonFont = Global.GetTip("C_cancel2");
                    param2.RButtonFont = Global.GetTip("Sure_tip2");
                    // Reads isSelectGou at confirm time. A ticked box stores today's day, while an
                    // unticked box deletes the key so the tip returns. The boss is entered in both
                    // cases.
                    CommTipData.ButtonClick click2 = delegate {
                        if (this.isSelectGou)
                        {
                            PlayerPrefs.SetInt("SecretBossEnterTip", DateTime.Now.DayOfYear);
                        }
                        else if (PlayerPrefs.HasKey("SecretBossEnterTip"))
                        {
                            PlayerPrefs.DeleteKey("SecretBossEnterTip");
                        }
                        this.mLogic.Send_SecretBoss_Notify_EnterScene(this.curItem.mDB._id);
                        UIManager.GetInstance().CloseAll("");
                    };
                    param2.RCallBack = click2;
                    // The window reports each checkbox change here, so isSelectGou holds the last
                    // state shown.
                    param2.GCallBack = new CommTipData.GouClick(this.DontShowTipToday);
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param2, true);
                }
            }
            else
            {
                // Both thresholds met: requests entry to the boss scene and closes every open
                // panel.
                this.mLogic.Send_SecretBoss_Notify_EnterScene(this.curItem.mDB._id);
                UIManager.GetInstance().CloseAll("");
            }
        }
    }

    private void DontShowTipToday(bool select)
    {
        this.isSelectGou = select;
    }

    /// <summary>
    /// layerIndex is updated from mIndex even when the same layer is clicked again; the widgets are
    /// refilled only when the layer changes.
    /// </summary>
    private void OnClickLayerItem(object param)
    {
        SecretBossPanelItemData data3;
        SecretBossLayerItemData data = param as SecretBossLayerItemData;
        this.layerIndex = data.mIndex - 1;
        if (this.curSelectLayerItem != data)
        {
            this.curSelectLayerItem = data;
            this.ChangeLayerBg();
            List<SecretBoss.sSecretBossInfo> list = new List<SecretBoss.sSecretBossInfo>();
            int count = 0;
            if (this.dic_SecretBossInfo.TryGetValue(this.curSelectLayerItem.mIndex, out list))
            {
                // Sorts the stored list in place, so the dictionary keeps the id order for later
                // clicks.
                list.Sort(new Comparison<SecretBoss.sSecretBossInfo>(this.ComparedSecretBoss));
                for (int i = 0; i < list.Count; i++)
                {
                    SecretBossDB nid = JsonDB.Get_SecretBossDB(list[i].nSecretBossID);
                    if (nid != null)
                    {
                        if (this.cacheItems.Count > i)
                        {
                            // Widget slot i matches list position i. count only advances for
                            // entries that have a SecretBossDB row.
                            this.cacheItems[i].SetSecretBossData(nid, list[i].nReliveTime, list[i].nIsRefresh, this.lastTime, count);
                            if (!this.cacheItems[i].gameObject.activeSelf)
                            {
                                GameObjectExpand.AFShow(this.cacheItems[i].gameObject);
                            }
                        }
                        else
                        {
                            data3 = Global.AddWidget<SecretBossPanelItemData>(this.buttonsParent_grid.transform, this.SecretBossPanelItem_pre);
                            this.cacheItems.Add(data3);
                            data3.SetSecretBossData(nid, list[i].nReliveTime, list[i].nIsRefresh, this.lastTime, count);
                        }
                        count++;
                    }
                }
                // Hides pooled widgets past the layer's boss count so bosses from a larger layer
                // do not stay visible.
                if (list.Count < this.cacheItems.Count)
                {
                    for (int j = list.Count; j < this.cacheItems.Count; j++)
                    {
                        GameObjectExpand.AFHide(this.cacheItems[j].gameObject);
                    }
                }
                // The widgets were just refilled, so their follow markers are taken again from the
                // cached response.
                this.ChangeItemsAttentionState();
                // On the first open, or when resetting is allowed, the list is laid out again,
                // scrolled to the top, and its first boss is selected.
                if (this.firstOpen || this.leftListCanResetPos)
                {
                    this.buttonsParent_grid.Reposition();
                    this.scrollBar_sbar.value = 0f;
                    this.buttonsParent_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
                    if ((list != null) && (list.Count > 0))
                    {
                        // curItem is cleared first so OnClickItem does not skip the refresh when
                        // slot 0 is the same widget that was already selected.
                        this.curItem = null;
                        this.OnClickItem(this.cacheItems[0]);
                    }
                }
                // A false flag skips the reset for one switch only; this re-enables it for the
                // switches that follow.
                if (!this.leftListCanResetPos)
                {
                    this.leftListCanResetPos = true;
                }
            }
        }
    }

    /// <summary>
    /// A repeat click on the selected widget is ignored. The boss id is stored on mLogic before the
    /// panel is redrawn.
    /// </summary>
    private void OnClickItem(object param)
    {
        SecretBossPanelItemData data = param as SecretBossPanelItemData;
        if (this.curItem != data)
        {
            this.curItem = data;
            this.mLogic.bossId = this.curItem.mDB._id;
            if (this.curItem != null)
            {
                this.ChangeButtons();
                this.FreshPanel();
            }
        }
    }

    /// <summary>
    /// Rebuilds the layer list from a full server list. It restarts the seconds counter, groups
    /// bosses by level, fills the layer widgets in ascending level order, and picks a layer.
    /// </summary>
    private void UpdateSecretBossData(object param)
    {
        SecretBoss.Msg_S2C_SecretBoss_Notify_SecretBossInfo info = param as SecretBoss.Msg_S2C_SecretBoss_Notify_SecretBossInfo;
        if (info != null)
        {
            // The counter goes back to zero only when a previous coroutine existed; before the
            // first data set it is already zero.
            if (this.timer != null)
            {
                base.StopCoroutine(this.timer);
                this.lastTime = 0;
            }
            // Unity cannot start a coroutine on an inactive object, so the counter only runs while
            // the panel is visible.
            if ((this != null) && base.gameObject.activeInHierarchy)
            {
                this.timer = base.StartCoroutine(this.Timer());
            }
            // Keys stay and lists are emptied, so a level missing from the new data keeps an empty
            // list.
            foreach (List<SecretBoss.sSecretBossInfo> list in this.dic_SecretBossInfo.Values)
            {
                list.Clear();
            }
            // dictionary maps each level to the map name of the first boss seen at that level that
            // has a map row; list2 collects the distinct levels.
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            List<int> list2 = new List<int>();
            for (int i = 0; i < info.secretBossInfo.Count; i++)
            {
                SecretBossDB nid = JsonDB.Get_SecretBossDB(info.secretBossInfo[i].nSecretBossID);
                if (nid != null)
                {
                    if (!list2.Contains(nid._level))
                    {
                        list2.Add(nid._level);
                    }
                    if (!dictionary.ContainsKey(nid._level))
                    {
                        mapinfoDB _db = JsonDB.Get_mapinfoDB(nid._mapid);
                        if (_db != null)
                        {
                            dictionary[nid._level] = _db._mapname;
                        }
                    }
                    if (this.dic_SecretBossInfo.ContainsKey(nid._level))
                    {
                        this.dic_SecretBossInfo[nid._level].Add(info.secretBossInfo[i]);
                    }
                    else
                    {
                        this.dic_SecretBossInfo[nid._level] = new List<SecretBoss.sSecretBossInfo>();
                        this.dic_SecretBossInfo[nid._level].Add(info.secretBossInfo[i]);
                    }
                }
            }
            // Levels are handled in ascending order. Layers are created up to and including the
            // first one whose map the character cannot enter yet, and the loop stops there.
            list2.Sort();
            int index = 0;
            for (int j = 0; j < list2.Count; j++)
            {
                SecretBossLayerItemData data;
                int key = list2[j];
                if (this.dic_SecretBossInfo.ContainsKey(key))
                {
                    List<SecretBoss.sSecretBossInfo> list4 = this.dic_SecretBossInfo[key];
                    string str = "";
                    if (dictionary.ContainsKey(key))
                    {
                        str = dictionary[key];
                    }
                    if (this.cacheLayerItems.Count > index)
                    {
                        this.cacheLayerItems[index].SetLayerData(key, str);
                        // The name is the level plus 1000 (level 3 becomes "1003"); the sort below
                        // parses it back to order the pool.
                        this.cacheLayerItems[index].name = (key + 0x3e8).ToString();
                        if (!this.cacheLayerItems[index].gameObject.activeSelf)
                        {
                            GameObjectExpand.AFShow(this.cacheLayerItems[index].gameObject);
                        }
                    }
                    else
                    {
                        data = Global.AddWidget<SecretBossLayerItemData>(this.layerItemsParent_grid.transform, this.SecretBossLayerItem_pre);
                        data.SetLayerData(key, str);
                        data.name = (key + 0x3e8).ToString();
                        this.cacheLayerItems.Add(data);
                    }
                    // index is incremented before the level check, so the locked layer is still
                    // counted and shown.
                    index++;
                    if (list4.Count > 0)
                    {
                        SecretBossDB nb = JsonDB.Get_SecretBossDB(list4[0].nSecretBossID);
                        if (nb != null)
                        {
                            mapinfoDB _db2 = JsonDB.Get_mapinfoDB(nb._mapid);
                            if ((_db2 != null) && (Global.mInterClient.mMainCharacter.mLevel < _db2._need_level))
                            {
                                if (this.layerIndex == -1)
                                {
                                    // Example with levels 1, 2 and 3 where level 3's map is too
                                    // high: index becomes 3 at the break, so layerIndex is 1, the
                                    // layer for level 2. A preset layerIndex is kept.
                                    this.layerIndex = index - 2;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // When fewer layers were filled than are pooled, widgets are hidden starting at the
            // position given by the number of stored level keys.
            if (index < this.cacheLayerItems.Count)
            {
                for (int k = this.dic_SecretBossInfo.Count; k < this.cacheLayerItems.Count; k++)
                {
                    GameObjectExpand.AFHide(this.cacheLayerItems[k].gameObject);
                }
            }
            // Orders the pool by the numeric name, which is by level, so pool positions line up
            // with the order they were filled in.
            this.cacheLayerItems.Sort(delegate (SecretBossLayerItemData left, SecretBossLayerItemData right) {
                if (left.name.AFToInt(0) <= right.name.AFToInt(0))
                {
                    if (left.name.AFToInt(0) >= right.name.AFToInt(0))
                    {
                        return 0;
                    }
                    return -1;
                }
                return 1;
            });
            // First open: lays out the layer grid, selects the default layer, scrolls the layer
            // bar to it, then requests follow states so the reply finds widgets already filled.
            if (this.firstOpen)
            {
                this.layerItemsParent_grid.Reposition();
                this.layer_sv.ResetPosition();
                this.ClickSelecLayer();
                this.layerScrollBar_sbar.value = Global.GetScrollBarValue(this.layerItemsParent_grid, this.layer_sv, this.cacheLayerItems[this.layerIndex].transform);
                this.firstOpen = false;
                this.leftList_sv.ResetPosition();
                this.mLogic.Send_Msg_C_S_Boss_Attention_State_Req(3);
            }
            else if (this.curSelectLayerItem != null)
            {
                this.leftListCanResetPos = false;
            }
            else
            {
                this.leftListCanResetPos = false;
                this.ClickSelecLayer();
            }
        }
    }

    /// <summary>
    /// Uses layerIndex when it is 0 or more. When it is -1, it takes the second-to-last layer if
    /// there are several and the only one otherwise. Example: 4 layers gives layerIndex 3 and
    /// selects the widget at position 2.
    /// </summary>
    private void ClickSelecLayer()
    {
        if (this.cacheLayerItems.Count > 0)
        {
            if (this.layerIndex >= 0)
            {
                this.OnClickLayerItem(this.cacheLayerItems[this.layerIndex]);
            }
            else if (this.layerIndex == -1)
            {
                this.layerIndex = this.cacheLayerItems.Count - 1;
                if (this.layerIndex > 0)
                {
                    this.OnClickLayerItem(this.cacheLayerItems[this.layerIndex - 1]);
                }
                else
                {
                    this.OnClickLayerItem(this.cacheLayerItems[this.layerIndex]);
                }
            }
        }
    }

    /// <summary>
    /// Presets the layer to select. The value must be a valid position in cacheLayerItems by the
    /// time ClickSelecLayer or the first-open branch uses it.
    /// </summary>
    public void SetLayer(int layer)
    {
        this.layerIndex = layer;
    }

    private void UpdateAttentionStateRes(object param)
    {
        // Payloads of any other type are ignored.
        Msg_S_C_Boss_Attention_State_Res res = param as Msg_S_C_Boss_Attention_State_Res;
        if (res != null)
        {
            this.FreshAttentionStateList(res);
        }
    }

    private void UpdateAttentionActionRes(object param)
    {
        // Payloads of any other type are ignored.
        Msg_S_C_Boss_Attention_Action_Res res = param as Msg_S_C_Boss_Attention_Action_Res;
        if (res != null)
        {
            this.FreshSingleBossAttentionState(res);
        }
    }

    private void SendMsg(int id, string msg = "")
    {
        // Every request from this panel goes through the Lua channel named "SecretBoss" with a
        // numeric id and a string payload.
        Global.mInterClient.LuaMsg("SecretBoss", id, msg);
    }

    private void InitGuide()
    {
        GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
        // Continues only while the secret boss guide is on this panel, or when the guide's last
        // step opened panel 1104.
        if (!logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideSecretBoss) && !logic.CheckLastStepIsOpenPanel(1104))
        {
            return;
        }
        // Registers the operate button under guide step 110403 so the guide can click it through
        // ClickOperateBtn, then moves the guide on.
        logic.AddGuideAllBtnDic(110403, this.btn_Operate_go.transform, new Action(() => this.ClickOperateBtn()), false);
        logic.DoNextGuideStep();
    }
}
