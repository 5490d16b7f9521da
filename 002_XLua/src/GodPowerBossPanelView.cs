/*
 * Drives a boss panel: boss rows come from the static JsonDB table, grouped by layer and type and
 * filtered by the boss info the server sends, and a selected boss shows its model, drops, level
 * requirement and attention tick. Control flows from layer tab to type tabs to boss rows to the
 * detail area; each handler builds the next level and auto-selects an entry in it. Init asks for
 * attention states, and that reply starts a coroutine that keeps asking godPowerLogic for panel
 * data; each panel reply updates bossInfoDic, refreshes the rows and, when needed, restarts the
 * energy countdown. Tab, row and award widgets are pooled in lists and reused, with surplus ones
 * hidden rather than destroyed.
 */
using BossAttention;
using DataLibrary;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;

public class GodPowerBossPanelView : CustomBehavior
{
    #region 变量
    //选中的boss项
    bossItemView selectBossItem;
    /// <summary>
    /// Pool of boss row views reused by SelectTypeItem; rows past the current boss list are hidden,
    /// not removed.
    /// </summary>
    List<bossItemView> itemList = new List<bossItemView>();
    //选中的层数
    int selectLayer = -1;
    /// <summary>
    /// False until the first panel reply, which clicks a layer tab to build the whole tree; later
    /// replies only refresh visible rows.
    /// </summary>
    bool IsRefresh = false;
    UI3DModel ui3DModel;
    //界面参数
    List<PubItemView> awardItemList = new List<PubItemView>();
    //协议的boss信息字典
    Dictionary<int, GodPowerEquip.GodBossStu> bossInfoDic = new Dictionary<int, GodPowerEquip.GodBossStu>();
    //数据库boss字典
    Dictionary<int, Dictionary<int, List<GodPowerBossDB>>> bossDBDic = new Dictionary<int, Dictionary<int, List<GodPowerBossDB>>>();
    /// <summary>
    /// Lowest _needPlyLevel of any boss on the layer, used by CreateLayer as the layer's unlock
    /// level.
    /// </summary>
    Dictionary<int, int> layerOpenLevel = new Dictionary<int, int>();
    List<GodPowerLayerItemView> layerItemList = new List<GodPowerLayerItemView>();
    List<GodPowerTypeItemView> typeItemList = new List<GodPowerTypeItemView>();
    GodPowerTypeItemView selectTypeItem;
    GodPowerEquipPanelLogic godPowerLogic;
    NewBossViewData newBossViewData;
    /// <summary>
    /// Boss id to the last attention state from the server; FreshAttentionStateList replaces it
    /// wholesale, FreshSingleBossAttentionState updates one entry.
    /// </summary>
    Dictionary<int, BossAttentionState> attentionDic = new Dictionary<int, BossAttentionState>();


    //返回刷新时间秒
    int energyTime = 0;

    /// <summary>
    /// 能量倒计时文本
    /// </summary>
    public UILabel energyCountTime_lbl;
    /// <summary>
    /// 添加能量
    /// </summary>
    public GameObject addEnergy_go;
    /// <summary>
    /// 能量
    /// </summary>
    public UILabel energy_lbl;
    /// <summary>
    /// 商城
    /// </summary>
    public GameObject shop_go;


    //需求等级
    public UILabel needLevel_lbl;
    public UIGrid type_grid;
    public UIScrollView type_sv;
    //分层选中标识
    public Transform layerSelect_tf;
    public UIScrollView layer_sv;
    public UIGrid layer_grid;
    public UIGrid item_grid;
    public UIGrid award_grid;
    public UILabel time_lbl;
    public UIScrollView item_sv;
    //帮助
    public GameObject help_go;
    //关注
    public GameObject attention_go;
    public GameObject attentionGou_go;
    public Transform model_tf;
    public UILabel title_lbl;
    public UIScrollView award_sv;
    public Transform arrow_tf;
    //去击杀
    public GameObject kill_go;
    public GameObject bossItem_pref;
    public GameObject GodPowerLayerItem_pref;
    public GameObject GodPowerTypeItem_pref;
    private GodPowerLayerItemView selectLayerItem;
    /// <summary>
    /// Id of the last selected boss, compared by OnSelectItem to detect a reselect of the same
    /// boss.
    /// </summary>
    int selectItemId;
    /// <summary>
    /// Runs CountDown; energyCountTimeCor below runs CountEnergyTime.
    /// </summary>
    Coroutine co;
    Coroutine energyCountTimeCor;

    #endregion


    #region 逻辑方法

    /// <summary>
    /// Groups every row of GodPowerBossDBDict into bossDBDic and records each layer's unlock level,
    /// then builds the layer tabs; it runs once from Awake, so nothing is cleared first.
    /// </summary>
    void LoadBossDBData()
    {
        int layer, bossType;
        foreach (var item in JsonDB.GodPowerBossDBDict.Values)
        {
            layer = item._layer;
            bossType = item._godPowerType;
            if (!bossDBDic.ContainsKey(layer))
            {
                bossDBDic.Add(layer, new Dictionary<int, List<GodPowerBossDB>>());
            }

            if (!bossDBDic[layer].ContainsKey(bossType))
            {
                bossDBDic[layer].Add(bossType, new List<GodPowerBossDB>());
            }

            bossDBDic[layer][bossType].Add(item);
            //初始化每一层的开放等级
            if (!layerOpenLevel.ContainsKey(layer))
            {
                layerOpenLevel.Add(layer, item._needPlyLevel);
            }

            // Keeps the minimum: rows of one layer needing 40 and then 30 leave 30.
            if (!layerOpenLevel.ContainsKey(layer) || layerOpenLevel[layer] > item._needPlyLevel)
            {
                layerOpenLevel[layer] = item._needPlyLevel;
            }

        }

        //初始化layer数据
        CreateLayer();
    }

    /// <summary>
    /// Creates layer tabs in ascending layer order and stops after the first layer the player's
    /// level can't open, so that locked tab is still created. Example: open levels {1:10, 2:50,
    /// 3:100, 4:150} and player level 60 give tabs 1, 2 and 3, break at 3, defaulLayer 2, and no
    /// tab for layer 4.
    /// </summary>
    void CreateLayer()
    {
        List<int> l = layerOpenLevel.Keys.ToList();
        l.Sort();
        int defaulLayer = 0;
        GodPowerLayerItemView item;
        for (int i = 0; i < l.Count; i++)
        {
            item = Global.AddWidget<GodPowerLayerItemView>(layer_grid.transform, GodPowerLayerItem_pref);
            item.SetLayerData(l[i], "Select_GodPowerBossLayer");
            layerItemList.Add(item);
            layer_grid.Reposition();
            if (layerOpenLevel[l[i]] > Global.mInterClient.mMainCharacter.mLevel)
            {
                break;

            }
            defaulLayer = item.Layer;

        }

        LoggerHelper.Error("selectLayer========="+ selectLayer);

        // If even the first layer is locked, defaulLayer is still 0 here.
        if (selectLayer < 0)
        {
            selectLayer = defaulLayer;
        }


        LoggerHelper.Error("defaulLayer=========" + defaulLayer);

    }
    /// <summary>
    /// Rebuilds type tabs for selectLayer, skipping types with no subsystem row or whose open level
    /// exceeds the player's, then clicks the previously selected type if its tab is still shown,
    /// otherwise the first tab.
    /// </summary>
    void CreateGodPowerType()
    {
        List<int> keys;
        int openIndex = 0;
        bool isExist;
        //先按type个数来创建系统页签

        if (!bossDBDic.ContainsKey(selectLayer))
        {
            return;
        }
        keys = bossDBDic[selectLayer].Keys.ToList();
        keys.Sort();
        GodPowerSubSystemDB db;
        GodPowerTypeItemView item;
        openIndex = 0;
        for (int i = 0; i < keys.Count; i++)
        {
            db = JsonDB.Get_GodPowerSubSystemDB(keys[i]);
            if (db == null || db._openNeedPlyLevel > Global.mInterClient.mMainCharacter.mLevel)
            {
                continue;
            }

            if(openIndex>= typeItemList.Count)
            {
               item= Global.AddWidget<GodPowerTypeItemView>(type_grid.transform, GodPowerTypeItem_pref);
                typeItemList.Add(item);

            }
            else
            {
                GameObjectExpand.AFShow(typeItemList[openIndex].gameObject);
            }
            typeItemList[openIndex].SetTypeData(keys[i], "Select_GodPowerBossType");
            type_grid.Reposition();
            openIndex++;
        }

        // The hiding starts at openIndex, so every tab past the shown types is hidden.
        for (int i = openIndex; i < typeItemList.Count; i++)
        {
            GameObjectExpand.AFHide(typeItemList[i].gameObject);
        }

        type_grid.Reposition();

        type_sv.ResetPosition();

        // Type 1 is tried when no type was selected before.
        int selectType = 1;
        if (selectTypeItem != null)
        {

            selectType = selectTypeItem.Type;
            selectTypeItem.Select = false;
            // Clearing the selection is needed because SelectTypeItem returns early for an already
            // selected type, so without it the new layer's boss rows would not be built.
            selectTypeItem = null;
        }

        isExist = false;
        for (int i = 0; i < typeItemList.Count; i++)
        {
            if (typeItemList[i].Type == selectType&& typeItemList[i].gameObject.activeSelf)
            {
                // Each tab was given "Select_GodPowerBossType" in SetTypeData, the message
                // SelectTypeItem listens for.
                typeItemList[i].ItemClick(null);
                isExist = true;
                break;
            }
        }


        if (!isExist&&typeItemList.Count > 0&& typeItemList[0].gameObject.activeSelf)
        {
            typeItemList[0].ItemClick(null);
        }
    }
    /// <summary>
    /// Polls panel data endlessly, waiting WaitForSecondsCache.WaitForSeconds_5 between requests;
    /// UpdateAttentionStateRes starts it, and Init, OnDestroy or a restart stop it.
    /// </summary>
    IEnumerator CountDown()
    {
        while (true)
        {
            godPowerLogic.GetGodPowerBossPanel();
            yield return WaitForSecondsCache.WaitForSeconds_5;
        }
    }
    /// <summary>
    /// Parses str as ';'-separated entries of '#'-separated fields: item id, a flag, and an
    /// optional count. Entries whose id is not in InterClient.mItemDesp2 are skipped and take no
    /// slot. Example: "1001#1#5;1002#0" gives two icons, the first with BiaoQian set and mZipNum 5,
    /// the second with no count.
    /// </summary>
    void CreateDropItems(string str)
    {
        int itemIndex = 0;
        foreach (var item in str.Split(';'))
        {
            string[] detail = item.Split('#');
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(detail[0], 0)))
            {
                UtilItemParam uParam = new UtilItemParam();
                uParam.mParent = award_grid.transform;
                uParam.mLocalScale = Vector3.one * 0.9f;
                uParam.mTypeID = AFUtil.ParseInt(detail[0]);
                if (AFUtil.ParseInt(detail[1]) == 1)
                {
                    uParam.BiaoQian = true;
                }
                if (detail.Length >= 3)
                {
                    uParam.mZipNum = AFUtil.ParseInt(detail[2]);
                }
                // Creates a new icon only when the pool is exhausted; otherwise the existing view
                // is shown and refilled.
                if (itemIndex >= awardItemList.Count)
                {
                    awardItemList.Add(Global.uiMsgReceive.CreatPubItem(uParam));
                }
                else
                {
                    GameObjectExpand.AFShow(awardItemList[itemIndex].gameObject);
                    awardItemList[itemIndex].Create(uParam);
                }

                itemIndex++;
                award_grid.Reposition();
            }
        }

        for (int i = itemIndex; i < awardItemList.Count; i++)
        {
            GameObjectExpand.AFHide(awardItemList[i].gameObject);
        }

        award_grid.Reposition();

        award_sv.ResetPosition();

        // The arrow appears only when there are eight or more icons.
        arrow_tf.gameObject.SetActive(itemIndex >= 8);
    }
    /// <summary>
    /// Fills the detail area for selectBossItem; isSame true skips reloading the model and drops,
    /// as happens on the periodic refresh of the same boss.
    /// </summary>
    void SetUI(bool isSame=false)
    {
        GodPowerBossDB db = selectBossItem.GetGodPowerBossDB();
        // The colour marks the requirement as met only when both the player level and the VIP
        // level reach the boss's needs.
        string color = ColorFormatHelper.GetEnoughColorHex(db._needPlyLevel <= Global.mInterClient.mMainCharacter.mLevel && !(db._needVipLevel > Global.mInterClient.mMainCharacter.mVipLevel));
        // The VIP part is appended only when _needVipLevel is above 0.
        needLevel_lbl.text = color + Global.GetTip("P&G_P_B_P&5", Global.GetTotalLevelString(db._needPlyLevel)) + (db._needVipLevel > 0 ? Global.GetTip("P&G_P_B_P&7") + "VIP" + db._needVipLevel : "");

        if (godPowerLogic.godPowerEquipData != null)
        {
            if (JsonDB.Get_GodPowerEquipPublicDB(1) != null)
            {
                energy_lbl.text = godPowerLogic.godPowerEquipData.nEnergy + "/" + godPowerLogic.godPowerEquipData.nEnergyMax;
            }

            time_lbl.text = godPowerLogic.godPowerEquipData.nPartInAwardsCnt + "";
        }

        if (!isSame)
        {
            ShowModel(db._model);
            CreateDropItems(db._drop_item);
        }
        int bossId = selectBossItem.GetGodPowerBossId();
        // A boss with no attention entry shows unticked.
        attentionGou_go.SetActive(attentionDic.ContainsKey(bossId)&&attentionDic[bossId].nState==(int)AttentionState.Attention);

    }
    /// <summary>
    /// Does nothing when Awake got no UI3DModel; otherwise loads avata as the instance id with
    /// defaultAni 1, using model_tf's sprite as the centre.
    /// </summary>
    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam p = new PlayerSculptParam();
            p.instanceID = avata;
            p.systemUId = (int)SystemOpenEnum.GodPowerEquip;
            p.defaultAni = 1;
            p.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(p);
        }

    }
    /// <summary>
    /// Handles the panel reply: merges its bosses into bossInfoDic by id, then either builds the
    /// tree (first reply) or refreshes visible rows and the selected boss, and finally hands nGap
    /// to RefreshEnergyTime.
    /// </summary>
    void Update_OpenInfo(object param)
    {
        GodPowerEquip.S_C_GodPowerBossPanel msg = param as GodPowerEquip.S_C_GodPowerBossPanel;
        for (int i = 0; i < msg.list.Count; i++)
        {
            bossInfoDic[msg.list[i].nBossId] = msg.list[i];
        }
        if (!IsRefresh)
        {
            IsRefresh = true;
            // The tab index is selectLayer minus 1, clamped at 0: selectLayer 3 clicks
            // layerItemList[2], selectLayer 0 clicks the first tab. If that tab is missing or
            // inactive, nothing is clicked and IsRefresh still stays true.
            int layer = selectLayer - 1;
            if (layer < 0)
            {
                layer = 0;
            }
            if (layerItemList.Count > layer&& layerItemList[layer].gameObject.activeSelf)
            {

                layerItemList[layer].ItemCliclClick(null);
            }

        }
        else
        {
            int bossId;
            for (int i = 0; i < itemList.Count; i++)
            {
                if (!itemList[i].gameObject.activeSelf)
                {
                    continue;
                }
                bossId = itemList[i].GetGodPowerBossId();
                if (itemList[i].gameObject.activeSelf && bossInfoDic.ContainsKey(bossId))
                {
                    itemList[i].SetGodPowerBossInfo(bossInfoDic[bossId], itemList[i].GetGodPowerBossDB());
                }
            }
      
            if (selectBossItem != null)
            {
                // BgClick re-enters OnSelectItem with the same boss, so isSame is true and only
                // labels and the tick refresh.
                selectBossItem.BgClick(null);
            }
        }
        //刷新能量倒计时
        RefreshEnergyTime(msg.nGap);
    }
    /// <summary>
    /// Restarts the countdown only when none has been set (energyTime 0) or the server gap differs
    /// from the local count by more than 3 seconds: local 120 with server 122 keeps running, server
    /// 130 restarts at 130. The label is hidden and the coroutine stopped when energy is full, the
    /// gap is not positive, or public row 1 is missing.
    /// </summary>
    void RefreshEnergyTime(int time)
    {
        bool isRefresh = energyTime == 0 || Mathf.Abs(time - energyTime) > 3;
        if (energyCountTimeCor != null)
        {
            if (isRefresh)
            {
                StopCoroutine(energyCountTimeCor);
                
            }
  

        }
        if (JsonDB.Get_GodPowerEquipPublicDB(1) != null && godPowerLogic.godPowerEquipData.nEnergy < godPowerLogic.godPowerEquipData.nEnergyMax 
            && time > 0 )
        {
            //只有能量倒计时改变并大于3时才刷新

            if (isRefresh)
            {
                GameObjectExpand.AFShow(energyCountTime_lbl.gameObject);
                energyCountTimeCor = StartCoroutine(CountEnergyTime(time));
            }
        }
        else
        {
            GameObjectExpand.AFHide(energyCountTime_lbl.gameObject);
            if (energyCountTimeCor != null)
            {
                StopCoroutine(energyCountTimeCor);
         
            }
        }
    }
    /// <summary>
    /// Ticks energyTime down once per WaitForSeconds_1, updating the label, then requests new panel
    /// data whose reply carries the next gap.
    /// </summary>
    IEnumerator CountEnergyTime(int time)
    {
        energyTime = time;
        while (energyTime > 0)
        {
            energyCountTime_lbl.text = TimeFormatHelper.Second2DisplayNew(energyTime, false);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            energyTime--;
        }

        godPowerLogic.GetGodPowerBossPanel();

    }
    /// <summary>
    /// Handles a layer tab click: ignores layers without rows, resets the boss scroll only when the
    /// layer changes, moves the selection marker under the tab, and clears the boss selection so
    /// the next selection reloads model and drops.
    /// </summary>
    void SelectLayerItem(object param)
    {
        GodPowerLayerItemView item = (GodPowerLayerItemView)param;
        int layer = item.Layer;
        if (!bossDBDic.ContainsKey(layer))
        {
            return;
        }
        if (selectLayer != layer)
        {
            item_sv.ResetPosition();

        }

        if (selectLayerItem != null)
        {
            selectLayerItem.Select(false);
        }
        selectLayer = layer;
        selectLayerItem = item;
        item.Select(true);
        if (selectBossItem != null)
        {

            selectBossItem.Select = false;
            selectBossItem = null;
        }

        layerSelect_tf.parent= item.gameObject.transform;
        TransformExpand.AFReset(layerSelect_tf);
        CreateGodPowerType();
    }
    /// <summary>
    /// Builds boss rows for the clicked type on selectLayer, only for bosses already in
    /// bossInfoDic, then clicks the first row; a type missing from bossDBDic or equal to the
    /// current selection returns early.
    /// </summary>
    void SelectTypeItem(object param)
    {
        GodPowerTypeItemView item = param as GodPowerTypeItemView;
   
        int type = item.Type;
        if (!bossDBDic.ContainsKey(selectLayer) || !bossDBDic[selectLayer].ContainsKey(type))
        {
            return;
        }

        if (selectTypeItem != null && selectTypeItem.Type == item.Type)
        {
            return;
        }

        if (selectTypeItem != null)
        {
            selectTypeItem.Select = false;
        }
        selectTypeItem = item;
        selectTypeItem.Select = true;


        int openIndex = 0;
        List<GodPowerBossDB> godPowerBosss = bossDBDic[selectLayer][type];
        int bossId;
        bossItemView b;
        for (int i = 0; i < godPowerBosss.Count; i++)
        {
            bossId = godPowerBosss[i]._bossId;
            if (!bossInfoDic.ContainsKey(bossId))
            {
                continue;
            }
            if (openIndex >= itemList.Count)
            {
                b = Global.AddWidget<bossItemView>(item_grid.transform, bossItem_pref);
                itemList.Add(b);

            }
            else
            {
                GameObjectExpand.AFShow(itemList[openIndex].gameObject);
            }
            itemList[openIndex].SetGodPowerBossInfo(bossInfoDic[bossId], godPowerBosss[i]);
            itemList[openIndex].SetAttention(attentionDic.ContainsKey(bossId) && attentionDic[bossId].nState == (int)AttentionState.Attention);
            openIndex++;

            item_grid.Reposition();

        }
        // Like the tab loop, hiding starts at openIndex, so every row past the shown bosses is hidden.
        for (int i = openIndex; i < itemList.Count; i++)
        {
            GameObjectExpand.AFHide(itemList[i].gameObject);
        }

        item_grid.Reposition();
        item_sv.ResetPosition();
        // When no boss of this type has server info yet, nothing is selected and SetUI is not
        // called.
        if (itemList.Count > 0 && itemList[0].gameObject.activeSelf)
        {
            itemList[0].BgClick(null);
        }
    }
    /// <summary>
    /// Records the new selection and fills the detail area; isSame is true only when a boss was
    /// already selected and the clicked one has the same id.
    /// </summary>
    void OnSelectItem(object param)
    {
        bossItemView item = param as bossItemView;
        bool isSame=false;

        if (selectBossItem != null)
        {
            selectBossItem.Select = false;
            if (selectItemId == item.GetGodPowerBossId())
            {
                isSame = true;
            }
        }

        selectBossItem = item;
        selectItemId = selectBossItem.GetGodPowerBossId();
        selectBossItem.Select = true;
        SetUI(isSame);
    }
    /// <summary>
    /// Rewrites the energy label, then calls RefreshEnergyTime with the local energyTime: the
    /// difference is 0, so a running countdown keeps going unless energy reached its maximum, in
    /// which case the label is hidden and the coroutine stopped.
    /// </summary>
    void UpdateEnergy(object param)
    {
        GodPowerEquipPanelLogic g = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (g != null && g.godPowerEquipData != null)
        {
            if (JsonDB.Get_GodPowerEquipPublicDB(1) != null)
            {
                energy_lbl.text = godPowerLogic.godPowerEquipData.nEnergy + "/" + godPowerLogic.godPowerEquipData.nEnergyMax;
            }
            //刷新能量文本，倒计时
            //刷新能量倒计时
            RefreshEnergyTime(energyTime);


        }

    }
    /// <summary>
    /// Polling starts only here, so it waits for the attention state reply to Init's request; the
    /// poll is restarted even when the message doesn't cast.
    /// </summary>
    void UpdateAttentionStateRes(object param)
    {
        Msg_S_C_Boss_Attention_State_Res b = param as Msg_S_C_Boss_Attention_State_Res;
        if(b!=null)
        {
            FreshAttentionStateList(b);
        }
        if (co != null)
        {
            StopCoroutine(co);
        }
        co = StartCoroutine(CountDown());
    }

    /// <summary>
    /// Acts only on GodPower lists and replaces the dictionary, so bosses absent from the reply
    /// count as not attended. Hidden rows are skipped; SelectTypeItem sets their tick from the
    /// dictionary when they are shown again.
    /// </summary>
    void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
    {
        if(msg.nType==(int)AttentionType.GodPower)
        {
            attentionDic.Clear();
            for (int i = 0; i < msg.list.Count; i++)
            {
                attentionDic[msg.list[i].nBossID] = msg.list[i];
            }
            int bossId;
            for (int i = 0; i < itemList.Count; i++)
            {
                if (!itemList[i].gameObject.activeSelf)
                {
                    continue;
                }
                bossId = itemList[i].GetGodPowerBossId();
                if(attentionDic.ContainsKey(bossId))
                {
                    itemList[i].SetAttention(attentionDic[bossId].nState == (int)AttentionState.Attention);
                }
                else
                {
                    itemList[i].SetAttention(false);
                }
            }
        }
    }
    void UpdateAttentionActionRes(object param)
    {
        Msg_S_C_Boss_Attention_Action_Res b = param as Msg_S_C_Boss_Attention_Action_Res;
        if (b != null)
        {
            FreshSingleBossAttentionState(b);
        }
    }
    /// <summary>
    /// Updates one boss's entry and its visible row, and the detail tick only if that boss is
    /// selected; the success tip shows for any GodPower reply, even when no row matches.
    /// </summary>
    void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if (msg.nType == (int)AttentionType.GodPower)
        {

            attentionDic[msg.data.nBossID] = msg.data;
           
            for (int i = 0; i < itemList.Count; i++)
            {
                if (!itemList[i].gameObject.activeSelf)
                {
                    continue;
                }
                if (itemList[i].GetGodPowerBossId() == msg.data.nBossID)
                {
                    itemList[i].SetAttention(msg.data.nState == (int)AttentionState.Attention);
                    if (selectBossItem != null && selectBossItem.GetGodPowerBossId() == msg.data.nBossID)
                    {
                        attentionGou_go.SetActive(msg.data.nState == (int)AttentionState.Attention);
                    }
                    break;
                }
            }

            newBossViewData.ShowAttentionSuccessTip(msg.data);
        }
    }
    #endregion


    #region Mono method
    /// <summary>
    /// Fetches the logic models and pools the 3D model before LoadBossDBData, so the layer tabs
    /// exist before any panel reply, then registers the click and message handlers.
    /// </summary>
    void Awake()
    {
        godPowerLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        newBossViewData = ModelManager.Instance.Get<NewBossViewData>();
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        LoadBossDBData();
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Removing the handlers stops MsgDispatch from calling into this view after it is destroyed.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
        if (co != null)
        {
            StopCoroutine(co);
        }
    }

    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(attention_go).onClick = AttentionClick;
        UIEventListener.Get(kill_go).onClick = KillClick;
        UIEventListener.Get(shop_go).onClick =ShopClick;
        UIEventListener.Get(addEnergy_go).onClick =AddEnergyClick;
    }
    void AddListeners()
    {

        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateGodPowerBossPanel", Update_OpenInfo);
        MsgDispatch.AddListener("Select_GodPowerBossLayer", SelectLayerItem);
        MsgDispatch.AddListener("Select_GodPowerBossType", SelectTypeItem);
        MsgDispatch.AddListener("Select_GodPowerBossItem", OnSelectItem);
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateEnergyData", UpdateEnergy);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateGodPowerBossPanel", Update_OpenInfo);
        MsgDispatch.RemoveListener("Select_GodPowerBossLayer", SelectLayerItem);
        MsgDispatch.RemoveListener("Select_GodPowerBossType", SelectTypeItem);
        MsgDispatch.RemoveListener("Select_GodPowerBossItem", OnSelectItem);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateEnergyData", UpdateEnergy);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);

    }
    /// <summary>
    /// Reads param through ToString as a layer number; a positive value replaces selectLayer, while
    /// zero, negative or non-numeric input leaves it. The poll is stopped here and restarts when
    /// the attention state reply arrives.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            int layer = 0;
            int.TryParse(param.ToString(), out layer);
            if (layer > 0)
                selectLayer = layer;
        }
        if (co != null)
        {
            StopCoroutine(co);
        }
        newBossViewData.Send_Msg_C_S_Boss_Attention_State_Req((int)AttentionType.GodPower);
    }

    #endregion


    #region 控件事件

    /// <summary>
    /// With no purchases left it alerts and stops; otherwise a confirm dialog shows the price,
    /// energy per purchase from public row 1 and remaining purchases, and confirming sends Lua
    /// message 105 to "GodPowerEquip".
    /// </summary>
    public void AddEnergyClick(GameObject go)
    {
        if (godPowerLogic == null || godPowerLogic.godPowerEquipData == null)
        {
            return;
        }
        int v = godPowerLogic.godPowerEquipData.nRemainBuyEnergyCnt;
        if (v <= 0)
        {
            Global.Alert(Global.GetTip("P&M_B_P&5"));
            return;
        }
        GodPowerEquipPublicDB db= JsonDB.Get_GodPowerEquipPublicDB(1);
        TipParam tipParam = new TipParam();
        tipParam.LButtonFont = Global.GetTip("C_cancel2");
        //能量自定义弹窗特殊需求
        tipParam.Text = Global.GetTip("P&M_B_P&6", godPowerLogic.godPowerEquipData.nBuyEnergyPrice,db._buyGetEnergy,v);
        tipParam.RButtonFont = Global.GetTip("Sure_tip2");
        tipParam.RCallBack = delegate()
        {
            Global.mInterClient.LuaMsg("GodPowerEquip", 105);
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
    }

    public void ShopClick(GameObject go)
    {
        //弹出商城面板
        SystemOpenUtil.OpenPanel((int)SystemOpenEnum.NewBossCoinShop, null);
    }
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(269);
        PlaySound();
    }
    /// <summary>
    /// Flips the tick locally before sending: Add when it is now ticked, Cancel when unticked; the
    /// action reply then sets the tick to the server's state.
    /// </summary>
    public void AttentionClick(GameObject go)
    {
        if (selectBossItem == null)
        {
            return;
        }
        attentionGou_go.SetActive( !attentionGou_go.activeSelf);
        //1-添加，2-取消
        int action= attentionGou_go.activeSelf ? (int)AttentionAction.Add : (int)AttentionAction.Cancel;
        newBossViewData.Send_Msg_C_S_Boss_Attention_Action_Req((int)AttentionType.GodPower, selectBossItem.GetGodPowerBossId(), action);
    }
    /// <summary>
    /// Stores the target id on godPowerLogic before the kill request, then closes all open UI.
    /// </summary>
    public void KillClick(GameObject go)
    {
        if (selectBossItem == null)
        {
            return;
        }
        godPowerLogic.lastSelectTargetBossId = selectBossItem.GetGodPowerBossId();
        godPowerLogic.GoToKillGodPowerBoss_Req(selectBossItem.GetGodPowerBossId());
        PlaySound();
        UIManager.GetInstance().CloseAll("");
    }

    #endregion


    #region 工具方法
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
