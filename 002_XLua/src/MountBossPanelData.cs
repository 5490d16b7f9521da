/*
 * Requests boss info for a boss type, groups the returned bosses by their configured layer, and
 * fills pooled layer buttons and boss entries. Replies arrive through MsgDispatch:
 * UpdateMountBossData rebuilds the layers, OnClickLayer fills the boss list for one layer, and
 * OnClickItem selects a boss so FreshPanel can show its drops, 3D model and level requirement.
 * Attention state is requested after the first rebuild, cached in mAttentionInfo, and merged into
 * the entries whenever a layer is shown or an action reply arrives. SendPanelMsg resets the
 * selection state and sets the type that later replies must match. A one-second coroutine counts
 * the seconds since the latest accepted reply, and each entry receives that count.
 */
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;
using SelfCommonBoss;

public class MountBossPanelData : MonoBehaviour {

    public UIScrollView dropItem_sv;
    public GameObject godPowerBossUI_go;
    public UILabel getAwardTimes_lbl;
    public UIButton addEnergy_btn;
    public UILabel energyNum_lbl;
    public UIButton godPowerShop_btn;
    public UIButton target_btn;
    public GameObject targetRP_go;
    
    public UIButton attentionBg_btn;
    public UILabel limitLv_lbl;
    
    public GameObject attentionMsg_go;
    public GameObject attentionState_go;
    public UIGrid itemsParent_grid;
    public UIScrollBar itemsScrollBar_sbar;
    public Transform modelParent_tf;
    public UIScrollView leftList_sv;
    public UIScrollBar scrollBar_sbar;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public UILabel btnOperate_lbl;

    public UIScrollView layerScrollView_sv;
    public UIGrid layerItemsParent_grid;
    public UIScrollBar layerScrollBar_sbar;
    
    public UILabel doubleTimeTip_lbl;

    public UILabel fatigue_lbl;

    public GameObject MountBossLayerItem_pref;
    public GameObject MountBossPanelItem_pref;
    

    #region 变量
    /// <summary>
    /// Seconds counted by Timer since the latest accepted reply; it is handed to every boss entry
    /// together with that boss's relive time.
    /// </summary>
    private int lastTime;
    private Vector3 selectBgPos = new Vector3(17, 0, 0);
    //3d模型
    private UI3DModel ui3DModel;

    /// <summary>
    /// Selected boss entry; OnClickItem returns early when the same entry is clicked again, so code
    /// that must force a reselection sets this to null first.
    /// </summary>
    private MountBossPanelItemData curItem;
    /// <summary>
    /// Selected layer button; a refresh reply reopens this layer, and OnClickLayer skips a layer
    /// that equals it.
    /// </summary>
    private MountBossLayerItemData curLayerItem;

    /// <summary>
    /// Pooled layer buttons, in ascending layer order; they are never destroyed, and surplus
    /// buttons are hidden rather than removed.
    /// </summary>
    private List<MountBossLayerItemData> cacheLayerItems = new List<MountBossLayerItemData>();
    /// <summary>
    /// Pooled boss entries reused by position across layers; entries past the current layer's boss
    /// count are hidden.
    /// </summary>
    private List<MountBossPanelItemData> cacheItems = new List<MountBossPanelItemData>();

    /// <summary>
    /// Layer number mapped to the bosses of that layer from the latest accepted reply; cleared
    /// before each rebuild.
    /// </summary>
    private Dictionary<int, List<BossInfoStu>> cacheDicMountBossInfo =
        new Dictionary<int, List<BossInfoStu>>();

    private int openServerDay = -1;
    /// <summary>
    /// True from SendPanelMsg until the first matching reply is processed; it decides whether a
    /// layer is auto-selected and scroll positions are reset.
    /// </summary>
    private bool firstOpen = true;
    /// <summary>
    /// Cleared only while a refresh reopens the current layer, so the boss list keeps its scroll
    /// position and selection; OnClickLayer sets it back to true.
    /// </summary>
    private bool leftListCanResetPos;

    /// <summary>
    /// Latest attention state reply for attention type 8; action replies patch it in place so newly
    /// shown layers get current marks.
    /// </summary>
    private BossAttention.Msg_S_C_Boss_Attention_State_Res mAttentionInfo;
    private NewBossViewData mLogic;

    private int curType;
    /// <summary>
    /// Button position requested through SendPanelMsg's openLayer; -1 means none was requested.
    /// </summary>
    private int selectLayer = -1;
    /// <summary>
    /// Position in cacheLayerItems of the layer to select; recomputed on every reply and set from
    /// mIndex - 1 on each layer click.
    /// </summary>
    private int layerIndex = -1;
    //玩家战力
    private long myGodPower = 0;
    //默认层
    private int defaultLayer;

    /// <summary>
    /// Handle of the running Timer coroutine, kept so the next reply can stop it before starting a
    /// new one.
    /// </summary>
    private Coroutine timer;
    #endregion

    #region 点击方法
    /// <summary>
    /// 增加活力
    /// </summary>
    public void AddEnergyClick()
    {
        // Does nothing unless the equip logic and its data exist; with no purchases left it shows
        // an alert, otherwise it opens a confirm window.
        var vEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (vEquipLogic != null)
        {
            if (vEquipLogic.godPowerEquipData != null)
            {
                if (vEquipLogic.godPowerEquipData.nRemainBuyEnergyCnt <= 0)
                {
                    Global.Alert(Global.GetTip("P&M_B_P&5"));
                    return;
                }
                // Public config row 1 supplies the energy gained per purchase, which is shown next
                // to the price in the confirm text.
                GodPowerEquipPublicDB vPublicDB = JsonDB.Get_GodPowerEquipPublicDB(1);
                TipParam vParam = new TipParam();
                vParam.LButtonFont = Global.GetTip("C_cancel2");
                vParam.Text = Global.GetTip("P&M_B_P&6", vEquipLogic.godPowerEquipData.nBuyEnergyPrice, vPublicDB._buyGetEnergy);
                vParam.RButtonFont = Global.GetTip("Sure_tip2");
                // The purchase request is sent only when the right-hand confirm button is pressed;
                // cancelling sends nothing.
                vParam.RCallBack = () =>
                {
                    Global.mInterClient.LuaMsg("GodPowerEquip", 105, "");
                };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, vParam, true);
            }
        }
    }

    /// <summary>
    /// 神力碎片商店点击
    /// </summary>
    public void GodPowerShopClick()
    {
        SystemOpenUtil.OpenPanel(2215);
    }
    /// <summary>
    /// 目标点击
    /// </summary>
    public void TargetClick()
    {
        // Opens on the internal panel layer, unlike the shop panel above, which uses OpenPanel's
        // defaults.
        SystemOpenUtil.OpenPanel(123605, null, false, null, PanelLayer.Interal);
    }
    /// <summary>
    /// 关注点击
    /// </summary>
    public void AttentionBgClick()
    {
        if (curItem != null)
        {
            if (curItem.mDB != null)
            {
                // Sends 2 while the attention indicator is shown and 1 while it is hidden; the
                // reply is applied in FreshSingleBossAttentionState.
                var state = attentionState_go.activeSelf ? 2 : 1;
                mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(8,
                    curItem.mDB._bossId, state);
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region Unity回调
    void Awake()
    {
        // Listeners are added here and removed only in OnDestroy, so the handlers still run while
        // the panel is disabled.
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        // The model instance is taken from the pool under modelParent_tf, and rotation is enabled
        // once; ShowModel reuses it for every boss.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
    }

    void OnEnable()
    {
        // Paired with RemoveInternalPanelLayer in OnDisable, so the panel is registered on the
        // internal layer only while it is enabled.
        UIManager.GetInstance().AddInternalPanelLayer(this.gameObject, false, 1000);
    }


    void Start()
    {
        CheckTargetBtnOpen();
        RefreshRedPoint(null);
        // The first request uses boss type 4 and no remembered layer, so the first reply picks the
        // layer by the player's level.
        SendPanelMsg(4);
    }

    void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(this.gameObject);
    }
    
    void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion
    #region 方法
    /// <summary>
    /// Resets the selection so the next matching reply is treated as a first open; openLayer is a
    /// position in cacheLayerItems, used only if that button is within range and active.
    /// </summary>
    public void SendPanelMsg(int type,int openLayer = -1)
    {
        selectLayer = openLayer;
        layerIndex = selectLayer;
        curLayerItem = null;
        firstOpen = true;
        curType = type;
        //发消息
        C_S_ReqBossInfo msg = new C_S_ReqBossInfo();
        msg.nBossType = type;
        Global.SendLuaMsg("SelfCommonBoss", 100, msg);
    }
    #endregion
    #region 私有成员

    void AddListeners()
    {
        MsgDispatch.AddListener(NewBossViewData.SelfCommonBoss_Data, UpdateMountBossData);
        // Layer buttons and boss entries report clicks through these string messages; the handlers
        // cast the parameter to the widget that was clicked.
        MsgDispatch.AddListener("MountBossLayerItemData_ClickLayerItem", OnClickLayer);
        MsgDispatch.AddListener("MountBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);

        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateEnergyData", UpdateEnergy);
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateAwardsCountData", UpdateAwardCount);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(NewBossViewData.SelfCommonBoss_Data, UpdateMountBossData);
        MsgDispatch.RemoveListener("MountBossLayerItemData_ClickLayerItem", OnClickLayer);
        MsgDispatch.RemoveListener("MountBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);

        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateEnergyData", UpdateEnergy);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateAwardsCountData", UpdateAwardCount);
    }

    private void RefreshRedPoint(object param)
    {
        // Ignores the parameter and reads the red-point state again on every refresh broadcast.
        targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123605));
    }
    private void CheckTargetBtnOpen()
    {
        // The target button is hidden when that system is not open for the player.
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123605"));
    }
    private void UpdateEnergy(object param)
    {
        var vEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (vEquipLogic != null)
        {
            if (vEquipLogic.godPowerEquipData != null)
            {
                var vPublic = JsonDB.Get_GodPowerEquipPublicDB(1);
                int vnEnergy = vEquipLogic.godPowerEquipData.nEnergy;
                int vnEnergyMax = vEquipLogic.godPowerEquipData.nEnergyMax;
                // The colour depends on energy > 0, so for example 0 of 100 is shown in the
                // not-enough colour.
                energyNum_lbl.text = Global.GetTip("P&M_B_P&3",
                    ColorFormatHelper.GetEnoughColorHex(vnEnergy > 0), vnEnergy, vnEnergyMax);
            }
        }
    }

    private void UpdateAwardCount(object param)
    {
        var vEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (vEquipLogic != null)
        {
            if (vEquipLogic.godPowerEquipData != null)
            {
                int vnCount = vEquipLogic.godPowerEquipData.nPartInAwardsCnt;
                // Same colour rule as energy: a count of zero is shown in the not-enough colour.
                getAwardTimes_lbl.text = Global.GetTip("P&M_B_P&2", ColorFormatHelper.GetEnoughColorHex(vnCount > 0), vnCount);
            }
        }
    }

    void UpdateMountBossData(object param)
    {
        var msg = param as S_C_BossInfo;
        if (msg != null)
        {
            // Replies for any type other than the one last requested are dropped, so a late reply
            // from an earlier request cannot overwrite the panel.
            if (curType != msg.nBossType)
            {
                return;
            }

            cacheDicMountBossInfo.Clear();

            // Type 8 shows the energy and award counters and records the player's power value;
            // every other type shows the weariness line instead.
            if (curType == 8)
            {
               //神力BOSS
               fatigue_lbl.gameObject.AFHide();
               godPowerBossUI_go.AFShow();
               var vEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
               if (vEquipLogic != null)
               {
                   if (vEquipLogic.godPowerEquipData != null)
                   {
                       int vnCount = vEquipLogic.godPowerEquipData.nPartInAwardsCnt;
                       getAwardTimes_lbl.text = Global.GetTip("P&M_B_P&2", 
                           ColorFormatHelper.GetEnoughColorHex(vnCount > 0), vnCount);
                       var vPublic = JsonDB.Get_GodPowerEquipPublicDB(1);
                       int vnEnergy = vEquipLogic.godPowerEquipData.nEnergy;
                       int vnEnergyMax = vEquipLogic.godPowerEquipData.nEnergyMax;
                       energyNum_lbl.text = Global.GetTip("P&M_B_P&3",
                           ColorFormatHelper.GetEnoughColorHex(vnEnergy > 0), vnEnergy, vnEnergyMax);
                       myGodPower = vEquipLogic.godPowerEquipData.nGodPowerValue;
                   }
               }
            }
            else
            {
                //普通BOSS
                godPowerBossUI_go.AFHide();
                fatigue_lbl.gameObject.AFShow();
                // Builds the tip text followed by current/max weariness, for example 3/10.
                fatigue_lbl.text = StringHelper.BuildString("[F8F1E7]",
                    Global.GetTip("M_B_P_D_11594"), "[-]           [E58B11]", msg.nCurWeary, "/", msg.nMaxWeary);
            }

            // A previous timer is stopped and the count is reset to 0, so lastTime restarts with
            // each accepted reply.
            if (timer != null)
            {
                StopCoroutine(timer);
                lastTime = 0;
            }
            //加个判断看对象是否存在，有的时候退出游戏会报错
            if (this != null && gameObject.activeInHierarchy)
                timer = StartCoroutine(Timer());
            //按层数分组
            List<int> layers = new List<int>();
            // Bosses without a config row are skipped; layers collects each distinct layer number
            // once, and the dictionary collects the bosses under each layer.
            for (int i = 0; i < msg.BossInfo.Count; i++)
            {
                SelfCommonBossCfgDB vBossCfg = JsonDB.Get_SelfCommonBossCfgDB(msg.BossInfo[i].nBossID);
                if (vBossCfg != null)
                {
                    if (!layers.Contains(vBossCfg._layer))
                    {
                        layers.Add(vBossCfg._layer);
                    }

                    if (cacheDicMountBossInfo.ContainsKey(vBossCfg._layer))
                    {
                        cacheDicMountBossInfo[vBossCfg._layer].Add(msg.BossInfo[i]);
                    }
                    else
                    {
                        cacheDicMountBossInfo[vBossCfg._layer] = new List<BossInfoStu>();
                        cacheDicMountBossInfo[vBossCfg._layer].Add(msg.BossInfo[i]);
                    }
                }
            }

            // Ascending sort, so button position 0 is the lowest layer.
            layers.Sort();

            // realCount counts the buttons filled so far; layerIndex is reset to -1 so the level
            // check below can set it again.
            var realCount = 0;
            layerIndex = -1;
            //初始化层按钮
            for (int i = 0; i < layers.Count; i++)
            {
                var vLayer = layers[i];
                if (cacheDicMountBossInfo.ContainsKey(vLayer))
                {
                    var vInfos = cacheDicMountBossInfo[vLayer];
                    var vLayerName = vLayer;

                    // Reuses a pooled button when one exists at this position and shows it again
                    // if it was hidden; otherwise it creates one and adds it to the pool.
                    if (cacheLayerItems.Count > realCount)
                    {
                        //获取缓存的层
                        cacheLayerItems[realCount].SetLayerData(vLayerName);
                        if (!cacheLayerItems[realCount].gameObject.activeSelf)
                        {
                            cacheLayerItems[realCount].gameObject.AFShow();
                        }
                    }
                    else
                    {
                        //需要创建作为缓存
                        MountBossLayerItemData vLayerItem = Global.AddWidget<MountBossLayerItemData>(layerItemsParent_grid.transform, MountBossLayerItem_pref);
                        vLayerItem.SetLayerData(vLayerName);
                        cacheLayerItems.Add(vLayerItem);
                    }
                    realCount++;

                    #region 找到玩家可达到的最高层数显示高亮
                    // Except for type 8, the first boss's map sets the layer's required level. At
                    // the first layer the player cannot enter, the loop stops and the previous
                    // button is chosen. Example: layers 1, 2 and 3 with only layer 3 locked gives
                    // realCount 3 and layerIndex 1. Because of the break, buttons are built only
                    // up to that locked layer, and the loop below hides the later ones.
                    if (vInfos.Count > 0)
                    {
                        SelfCommonBossCfgDB cfg = JsonDB.Get_SelfCommonBossCfgDB(vInfos[0].nBossID);
                        if (cfg != null)
                        {
                            mapinfoDB map = JsonDB.Get_mapinfoDB(cfg._mapId);
                            if (map != null)
                            {
                                if (curType != 8 && Global.mInterClient.mMainCharacter.mLevel < map._need_level)
                                {
                                    layerIndex = realCount - 2;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            // Hides pooled buttons beyond those filled in this pass.
            if (realCount < cacheLayerItems.Count)
            {
                for (int i = realCount; i < cacheLayerItems.Count; i++)
                {
                    cacheLayerItems[i].gameObject.AFHide();
                }
            }

            // When no layer was locked, the last built button is chosen, so with three open layers
            // layerIndex is 2. When the lowest layer is locked, -1 also becomes 0 here. With no
            // layers at all it stays -1.
            if (layerIndex < 0)
            {
                layerIndex = realCount - 1;
            }

            layerItemsParent_grid.Reposition();
            layerScrollView_sv.ResetPosition();
            //只刷新时打开第一个或者根据记忆中的进行定位
            if (firstOpen)
            {
                // On a first open, the remembered position wins if its button is in range and
                // active; otherwise ClickSelecLayer selects layerIndex and the scroll bar moves to
                // that button.
                if (selectLayer >= 0 && cacheLayerItems.Count > selectLayer && cacheLayerItems[selectLayer].gameObject.activeSelf)
                {
                    OnClickLayer(cacheLayerItems[selectLayer]);
                }
                else
                {
                    if (cacheDicMountBossInfo.Count > 0)
                    {
                        ClickSelecLayer();
                        layerScrollBar_sbar.value = Global.GetScrollBarValue(layerItemsParent_grid,
                            layerScrollView_sv, cacheLayerItems[layerIndex].transform);
                    }
                }

                // Attention state is requested only after the first build, so the entries exist
                // when the reply marks them.
                firstOpen = false;
                leftList_sv.ResetPosition();
                mLogic.Send_Msg_C_S_Boss_Attention_State_Req(8);
            }
            else
            {
                // On a refresh, curLayerItem is cleared so OnClickLayer does not skip the same
                // layer, and the flag keeps the boss list's scroll position and selection.
                if (curLayerItem != null)
                {
                    leftListCanResetPos = false;
                    var vLayerItem = curLayerItem;
                    curLayerItem = null;
                    OnClickLayer(vLayerItem);
                    leftListCanResetPos = true;
                }
            }
        }
    }

    /// <summary>
    /// Sets the chosen position directly; the next reply or layer click overwrites it.
    /// </summary>
    public void SetLayer(int layer)
    {
        layerIndex = layer;
    }
    
    //点击选择层
    private void ClickSelecLayer()
    {
        // Does nothing with an empty pool; -1 falls back to the last pooled button.
        if (cacheLayerItems.Count > 0)
        {
            if (layerIndex >= 0)
            {
                OnClickLayer(cacheLayerItems[layerIndex]);
            }
            else if (layerIndex == -1)
            {
                //当玩家未达到最低层时默认显示第一层
                layerIndex = cacheLayerItems.Count - 1;
                OnClickLayer(cacheLayerItems[layerIndex]);
            }
        }
    }

    void UpdateAttentionStateRes(object param)
    {
        var msg = param as BossAttention.Msg_S_C_Boss_Attention_State_Res;
        if (msg != null)
        {
            FreshAttentionStateList(msg);
        }
    }

    void UpdateAttentionActionRes(object param)
    {
        var msg = param as BossAttention.Msg_S_C_Boss_Attention_Action_Res;
        if (msg != null)
        {
            FreshSingleBossAttentionState(msg);
        }
    }
    #endregion
    #region 按钮点击消息

    void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("MountBoss", id, msg);
    }

    public void ClickHelp()
    {
        if (curItem != null && curItem.mDB != null)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }
    #endregion
    #region item点击表现
    /// <summary>
    /// 点击了层
    /// </summary>
    /// <param name="param"></param>
    void OnClickLayer(object param)
    {
        // The button's mIndex is the layer key used in the dictionary lookup below, and layerIndex
        // becomes mIndex - 1 even when the click is then ignored.
        var layerItem = param as MountBossLayerItemData;
        layerIndex = layerItem.mIndex - 1;
        if (curLayerItem == layerItem)
        {
            return;
        }
        curLayerItem = layerItem;
        ChangeLayerBg();

        var count = 0;
     
        List<BossInfoStu> vInfo = new List<BossInfoStu>();
        // When the layer has no entry, the boss list, attention marks and selection are left as
        // they were.
        if (cacheDicMountBossInfo.TryGetValue(curLayerItem.mIndex, out vInfo))
        {
            //按boss编号排序
            vInfo.Sort(ComparedMountBoss);
            for (int i = 0; i < vInfo.Count; i++)
            {
                SelfCommonBossCfgDB vBossCfg = JsonDB.Get_SelfCommonBossCfgDB(vInfo[i].nBossID);
                if (vBossCfg != null)
                {
                    if (cacheItems.Count > i)
                    {
                        // Passes relive time, the refresh flag, 0, the elapsed seconds and count,
                        // which is the entry's position among bosses that have a config row.
                        cacheItems[i].SetMountBossData(vBossCfg, vInfo[i].nReliveTime, vInfo[i].nIsRefresh, 0, lastTime, count);
                        if (!cacheItems[i].gameObject.activeSelf)
                        {
                            cacheItems[i].gameObject.AFShow();
                        }
                    }
                    else
                    {
                        MountBossPanelItemData item = Global.AddWidget<MountBossPanelItemData>(
                            buttonsParent_grid.transform, MountBossPanelItem_pref);
                        cacheItems.Add(item);
                        item.SetMountBossData(vBossCfg, vInfo[i].nReliveTime, vInfo[i].nIsRefresh, 0, lastTime, count);
                    }
                    count++;
                }
            }

            // Entries past this layer's boss count are hidden so that bosses from a longer,
            // earlier layer do not remain visible.
            if (vInfo.Count < cacheItems.Count)
            {
                //多余的缓存直接隐藏
                for (int i = vInfo.Count; i < cacheItems.Count; i++)
                {
                    cacheItems[i].gameObject.AFHide();
                }
            }

            // Reapplies cached attention marks, because the reused entries may still carry marks
            // from another layer.
            ChangeItemsAttentionState();
            //刷新的时候不会强制定位到第一个
            if (firstOpen || leftListCanResetPos)
            {
                buttonsParent_grid.Reposition();
                scrollBar_sbar.value = 0;
                leftList_sv.ResetPosition();
                
                if (vInfo.Count > 0)
                {
                    curItem = null;
                    OnClickItem(cacheItems[0]);
                }
            }

            // Restores the flag after a refresh pass so later user clicks reset the list again.
            if (!leftListCanResetPos)
            {
                leftListCanResetPos = true;
            }
        }
    }
    /// <summary>
    /// 点击了item
    /// </summary>
    /// <param name="param"></param>
    void OnClickItem(object param)
    {
        // A second click on the selected entry is ignored; otherwise the logic records the boss
        // ID, the selection highlight moves and the detail view is refreshed.
        var item = param as MountBossPanelItemData;
        if (curItem == item)
        { 
            return;
        }

        curItem = item;
        
        mLogic.bossId = curItem.mDB._bossId;

        if (curItem != null)
        {
            ChangeButtons();
            FreshPanel();
        }
    }

    /// <summary>
    /// Asks the logic to enter the selected boss's scene, then closes the floating menu of the
    /// current window.
    /// </summary>
    public void ClickOperate()
    {
        if (curItem != null)
        {
            if (curItem.mDB != null)
            {
                mLogic.Send_SelfCommonBoss_EnterScene(curItem.mDB._bossId);
                //传送时强制关闭浮动菜单
                AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.CloseClick(null);
            }
        }
    }
    #endregion
    #region 界面表现
    /// <summary>
    /// 表现界面
    /// </summary>
    void FreshPanel()
    {
        // Fills drops, attention state and model, then the level line. The level is green unless
        // the player is below the map's need level, in which case it uses the not-enough colour.
        // For type 8 the level label is left unchanged, and it is emptied when the map is missing.
        if (curItem.mDB != null)
        {
            CreateDropItems();
            SetDoubleTimesTips();
            ChangeAttentionState();
            if (curItem.mMondefDB!=null)
            {
                ShowModel(curItem.mMondefDB._res_id.AFToInt());
            }
            mapinfoDB map = JsonDB.Get_mapinfoDB(curItem.mDB._mapId);
            if (map != null)
            {
                string vstrColor = "[43BA27FF]";
                if (Global.mInterClient.mMainCharacter.mLevel < map._need_level)
                {
                    vstrColor = ColorFormatHelper.GetEnoughColorHex(false);
                }  
                {
                    if (curType != 8)
                    {
                        limitLv_lbl.text ="[FEFBE4FF]" + Global.GetTip("W_B_P_D_11599", vstrColor, Global.GetTotalLevelString(curItem.mDB._levelLimit)) + "[-]";
                    }
                }
            }
            else
            {
                limitLv_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// Pooled drop item views reused by position; surplus views are hidden.
    /// </summary>
    private List<PubItemView> dropItemList = new List<PubItemView>();

    private void CreateDropItems()
    {
        // _items holds entries split by ';' with fields split by '#': item type ID, a flag where 1
        // turns on BiaoQian, and an optional third field for mZipNum. For example,
        // "1001#1#5;1002#0" gives two items, the first with BiaoQian on and mZipNum 5. IDs missing
        // from mItemDesp2 are skipped and take no slot.
        string[] vStrs = curItem.mDB._items.Split(new char[] { ';' });
        int idx = 0;
        for (int i = 0; i < vStrs.Length; i++)
        {
            string[] vItemStrs = vStrs[i].Split(new char[] { '#' });
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(vItemStrs[0])))
            {
                var vdp = InterClient.mItemDesp2[AFUtil.ParseInt(vItemStrs[0])];
                //适配SectionItemDB类型
                UtilItemParam vParam = new UtilItemParam();
                vParam.mParent = itemsParent_grid.transform;
                vParam.mTypeID = AFUtil.ParseInt(vItemStrs[0]);
                vParam.ShowItemLevel = true;

                if (AFUtil.ParseInt(vItemStrs[1]) == 1)
                { vParam.BiaoQian = true; }
                if (vItemStrs.Length >= 3) vParam.mZipNum = AFUtil.ParseInt(vItemStrs[2]);

                // Creates a view only when the pool is exhausted; otherwise it shows the pooled
                // view and rebuilds it with the new parameters.
                if (idx >= dropItemList.Count)
                { 
                    dropItemList.Add(Global.uiMsgReceive.CreatPubItem(vParam));
                }
                else
                {
                    dropItemList[idx].gameObject.AFShow();
                    dropItemList[idx].Create(vParam);
                }
                idx++;
                itemsParent_grid.repositionNow = true;
            }
        }
        for (int i = idx; i < dropItemList.Count; i++)
        {
            dropItemList[i].gameObject.AFHide();
        }

        itemsParent_grid.repositionNow = true;
        dropItem_sv.ResetPosition();
    }

    void SetDoubleTimesTips()
    {
    }

    /// <summary>
    /// Mirrors the selected entry's own attention mark into the panel's indicator.
    /// </summary>
    void ChangeAttentionState()
    {
        attentionMsg_go.AFShow();
        attentionState_go.SetActive(curItem.attention_go.activeSelf);
    }

    /// <summary>
    /// Exactly the entry equal to curItem is marked selected, and all others are cleared.
    /// </summary>
    void ChangeButtons()
    {
        foreach (var button in cacheItems)
        {
            if (button == curItem)
            {
                button.SetSelectState(true);
                continue;
            }
            button.SetSelectState(false);
        }
    }

    /// <summary>
    /// Matches buttons by mIndex; the matching button gets the selected sprite and colour, and
    /// every other button gets the other sprite and curLayerItem's unselected colour.
    /// </summary>
    void ChangeLayerBg()
    {
        if (curLayerItem != null)
        {
            for (int i = 0; i < cacheLayerItems.Count; i++)
            {
                if (curLayerItem.mIndex == cacheLayerItems[i].mIndex)
                {
                    curLayerItem.bg_spr.spriteName = "btn_boss_csan";
                    curLayerItem.layer_lbl.color = curLayerItem.layerSelectColor;
                    continue;
                }
                cacheLayerItems[i].bg_spr.spriteName = "btn_boss_csan2";
                cacheLayerItems[i].layer_lbl.color = curLayerItem.layerUnSelectColor;
            }
        }
    }
    #endregion
    #region 关注相关处理

    /// <summary>
    /// Handles and stores only attention type 8. For each listed boss, the first active entry with
    /// that ID is updated, and so is the indicator if that entry is selected. Entries not in the
    /// list are unchanged here; ChangeItemsAttentionState clears them later.
    /// </summary>
    void FreshAttentionStateList(BossAttention.Msg_S_C_Boss_Attention_State_Res msg)
    {
        if(msg.nType == 8)
        {
            mAttentionInfo = msg;
            if (msg.list.Count > 0)
            {
                for (int i = 0; i < msg.list.Count; i++)
                {
                    foreach (var vMountItem in cacheItems)
                    {
                        if (vMountItem.gameObject.activeSelf && vMountItem.mDB != null)
                        {
                            if (vMountItem.mDB._bossId == msg.list[i].nBossID)
                            {
                                vMountItem.SetAttentionState(msg.list[i].nState == 1);
                                if (curItem != null)
                                {
                                    if (curItem == vMountItem)
                                    {
                                        attentionState_go.SetActive(msg.list[i].nState == 1);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates the cached record for the boss or appends it when absent; if no state reply has been
    /// cached yet, nothing is stored, but the tip, the entry and the indicator are still updated.
    /// </summary>
    void FreshSingleBossAttentionState(BossAttention.Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if (msg.nType == 8)
        {
            if (mAttentionInfo != null)
            {
                bool vbFind = false;
                for (int i = 0; i < mAttentionInfo.list.Count; i++)
                {
                    if (mAttentionInfo.list[i].nBossID == msg.data.nBossID)
                    {
                        mAttentionInfo.list[i].nState = msg.data.nState;
                        vbFind = true;
                        break;
                    }
                }

                if (!vbFind)
                {
                   mAttentionInfo.list.Add(msg.data); 
                }
            }
            
            mLogic.ShowAttentionSuccessTip(msg.data);
            foreach (var vMountItem in cacheItems)
            {
                if (vMountItem.gameObject.activeSelf && vMountItem.mDB != null)
                {
                    if (vMountItem.mDB._bossId == msg.data.nBossID)
                    {
                        vMountItem.SetAttentionState(msg.data.nState == 1);
                        break;
                    }
                }
            }
            
            if (curItem != null)
            {
                if (curItem.mDB != null)
                {
                    if (curItem.mDB._bossId == msg.data.nBossID)
                    {
                        attentionState_go.SetActive(msg.data.nState == 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing before the first state reply; active entries with no cached record are cleared.
    /// </summary>
    void ChangeItemsAttentionState()
    {
        if (mAttentionInfo != null)
        {
            foreach (var vMountItem in cacheItems)
            {
                if (vMountItem.gameObject.activeSelf && vMountItem.mDB != null)
                {
                    bool vbFind = false;
                    for (int i = 0; i < mAttentionInfo.list.Count; i++)
                    {
                        if (vMountItem.mDB._bossId == mAttentionInfo.list[i].nBossID)
                        {
                            vMountItem.SetAttentionState(mAttentionInfo.list[i].nState == 1);
                            vbFind = true;
                            break;
                        }
                    }

                    if (!vbFind)
                    {
                        vMountItem.SetAttentionState(false);
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// The model ID comes from the selected boss's monster definition; the other parameters are
    /// fixed, and the sprite on modelParent_tf is passed as the center sprite.
    /// </summary>
    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = 1009;
            param.defaultAni = 1;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// Adds one to lastTime each second using a shared cached wait; it runs until StopCoroutine is
    /// called or the GameObject is deactivated.
    /// </summary>
    IEnumerator Timer()
    {
        //当前倒计时时间
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            lastTime++;
        }
    }

    /// <summary>
    /// Orders by ascending boss ID and returns 0 for equal IDs; it compares the values instead of
    /// subtracting them, so large IDs cannot overflow.
    /// </summary>
    int ComparedMountBoss(BossInfoStu left, BossInfoStu right)
    {
        if (left.nBossID < right.nBossID)
        { return -1 ;}
        if (left.nBossID > right.nBossID)
        { return 1; }

        return 0;
    }
}
