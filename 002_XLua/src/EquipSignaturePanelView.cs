/*
 * Runs a panel that attaches soul items to equipped gear and previews their attributes, suit
 * bonuses, cost and success rate. Awake wires the sign button and message listeners and groups the
 * signature and suit tables, and Init then fills the left equipment list and clicks a default
 * entry. Choosing equipment shows its attached soul through ShowSoulData and rebuilds the right
 * list through ShowSoulItem, while choosing a soul previews it. SignClick checks the bag and may
 * ask for confirmation before ReqSingature sends the request, and the result message replays the
 * effect and refreshes. The selections live in selectEquipItem, selectSoulId and selectSoulIt, and
 * every view list is a pool that grows on demand and hides what it does not use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;
using EquipSystem;
using InterMsg;
using UnityEngine;
using AllaNor;

public class EquipSignaturePanelView : CustomBehavior
{
    public GameObject signRp_go;                //签名红点
    public Transform effect_tf;
    public GameObject contentPanel_go;          //内容区域
    public Transform noEquipItemTips_tf;

    public GameObject signButtonData_go;        //按钮区域
    public GameObject soulItemData_go;          //右边灵魂玉内容
    public GameObject noSoulItemData_go;        //右边没灵魂玉内容
    public Transform soulItemSelect_tf;         //灵魂玉item选中框
    public UILabel rate_lbl;                    //成功率
    public Transform itemSelect_tf;             //左边装备item选中框
    public UILabel needMoney_lbl;               //消耗金钱
    public UISprite needMoney_spr;              //金钱图片
    public GameObject signClick_go;             //签名按钮

    //本体区域
    public UIScrollView soulItem_sv;            //灵魂玉item的SV
    public UIGrid soulItem_grid;                //灵魂玉item的Pgrid
    public UIGrid soulAttrItem_grid;            //灵魂玉属性的Pgrid 
    public UIGrid suitAttrItem_grid;            //套装属性的Pgrid
    public UILabel suitName_lbl;                //套装名
    public UILabel dressSoulName_lbl;           //灵魂玉名字
    public UILabel power_lbl;                   //灵魂玉战力
    public Transform dressSoulItem_tf;          //灵魂玉itemtf
    public UIScrollView equipItem_sv;           //装备item的SV
    public UIGrid equipItem_grid;               //装备item的Pgrid
    public GameObject EquipSoulItem_pref;       //灵魂玉item的pre
    public GameObject EquipSignatureAttrItem_pref;   //灵魂玉属性item的pre
    public GameObject EquipUpgradeEQItem_pref;      //装备itempre
    public Transform centerItem_tf;              //右边的中部tf
    public Transform centerBg_tf;               //右边的中部背景

    /// <summary>
    /// Signature rows grouped by the need level of their soul's item definition, filled once in
    /// InitDBData. A row whose soul id has no item definition is dropped.
    /// </summary>
    private Dictionary<int, List<EquipSignatureDB>> equipSignDBDic = new Dictionary<int, List<EquipSignatureDB>>();
    /// <summary>
    /// Suit rows grouped by suit id, where each list holds the tiers of one suit in table order.
    /// </summary>
    private Dictionary<int, List<EquipSignatureSuitDB>> signSuitDBDic = new Dictionary<int, List<EquipSignatureSuitDB>>();
    private EquipUpgradeEQItemView selectEquipItem; //选中的装备
    private PubItemView soulItemView;               //灵魂玉item的view
    /// <summary>
    /// The four view lists are pools: a refresh reuses entries by index, adds widgets only past the
    /// end and hides the rest, so nothing is destroyed.
    /// </summary>
    private List<EquipSignatureAttrItemView> dressSoulItemAttrList = new List<EquipSignatureAttrItemView>(); //灵魂属性列表
    private List<EquipSignatureAttrItemView> suitItemAttrList = new List<EquipSignatureAttrItemView>(); //套装属性列表
    private List<EquipSoulItemView> soulItemViewList = new List<EquipSoulItemView>();    //右边灵魂玉itemView
    private List<EquipUpgradeEQItemView> eqItemList = new List<EquipUpgradeEQItemView>();   //左边装备itemView
    /// <summary>
    /// Soul id shown on the right side, and the id SignClick sends. A value of -1 or 0 means no
    /// soul is shown, because ShowSoulData treats any id &lt;= 0 as empty.
    /// </summary>
    private int selectSoulId = 0;   //灵魂玉ID
    /// <summary>
    /// Bag instance of the chosen soul. It stays null for unowned list entries and is cleared on
    /// every equipment selection, so the request then omits the bag position.
    /// </summary>
    private InterItem selectSoulIt; //灵魂玉的Item
    /// <summary>
    /// Stays int.MaxValue unless Init receives a position, so unless some equipped position matches
    /// it, the first listed equipment becomes the default.
    /// </summary>
    private int defaultPos = int.MaxValue;      //默认的装备位置
    /// <summary>
    /// Effect instance kept after its first load and reused for later successes.
    /// </summary>
    private GameObject signEffect;

    //装备更新刷新数据
    private void EquipUpdateSignatureData(object param)
    {
        // A null param is let through by the cast and handled as a failure in the else branch.
        S_C_SignatureResult msg = (S_C_SignatureResult)param;
        // Any result other than 1 only rebuilds the soul list, without resetting its scroll
        // position.
        if (msg != null && msg.nResult == 1)    //成功
        {
            ShowEffect();
            // Equipment views are refreshed before the reselect so the selected view's ItemIt
            // already holds the new data. Reselecting the same view sets same to true, so the soul
            // list keeps its scroll position.
            RefreshEQItem();
            SelectUpgradeEquipItem(selectEquipItem);
        }
        else
        {
            ShowSoulItem(false);
        }
    }

    //签名成功特效
    private void ShowEffect()
    {
        if (signEffect != null)
        {
            // A cached instance is reused through AFHideShow instead of loading the effect again.
            GameObjectExpand.AFHideShow(signEffect);
            return;
        }

        UIEffectParam param = new UIEffectParam();
        param.parentTf = effect_tf;
        param.uiCenterSprite = effect_tf.GetComponent<UISprite>();
        param.effectName = "zhuangbei_qianmingchenggong_effect";
        param.loadDoneAction = go =>
        {
            // If several loads were started before the first one finished, each later instance is
            // destroyed, so only one effect object is kept.
            if (signEffect != null)
            {
                GameObject.Destroy(go);
                return;
            }
            signEffect = go;
        };
        UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    //装备刷新
    private void RefreshEQItem()
    {
        for (int i = 0; i < eqItemList.Count; i++)
        {
            // Each view is re-read from the character's items by its own position. A view whose
            // slot no longer exists is left unchanged.
            if (eqItemList[i].ItemIt != null)
            {
                int pos = eqItemList[i].ItemIt.mPosition;
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterItem item = (InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                    eqItemList[i].InitItem(item, EquipUpgradeItemShowType.Signature);
                }
            }
        }
    }

    //装备改变刷新
    private void NotifyItemChange(object param)
    {
        // Bag contents may have changed, so the soul list is rebuilt while its scroll position is
        // kept.
        ShowSoulItem(false);
    }

    #region 监听事件
    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler instead of adding to it.
        UIEventListener.Get(signClick_go).onClick = SignClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
        MsgDispatch.AddListener("EquipUpgradeViewData_EquipSelectSoulItem", EquipSelectSoulItem);
        MsgDispatch.AddListener("EquipUpgradeViewData_EquipUpdateSignatureData", EquipUpdateSignatureData);
        // Every subscription here must have a matching RemoveListener with the same key and
        // handler in RemoveListeners.
        MsgDispatch.AddListener(1000003, NotifyItemChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
        MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipSelectSoulItem", EquipSelectSoulItem);
        MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipUpdateSignatureData", EquipUpdateSignatureData);
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
    }
    #endregion

    #region 初始化
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // The static tables are grouped once for each panel instance.
        InitDBData();
    }

    private void OnDestroy()
	{
		RemoveListeners();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // The param must be a boxed int, because any other non-null type makes the cast throw.
            defaultPos = (int)param;
        }
        InitEquipItem();
    }

    //初始化静态表数据
    private void InitDBData()
    {
        // For example, a signature row whose soul needs level 40 goes into equipSignDBDic[40].
        foreach (var etmp in JsonDB.EquipSignatureDBDict.Values)
        {
            var db = JsonDB.Get_itemdefDB(etmp._SoulId);
            if (db != null)
            {
                if (!equipSignDBDic.ContainsKey(db._need_level))
                {
                    equipSignDBDic.Add(db._need_level, new List<EquipSignatureDB>());
                }
                equipSignDBDic[db._need_level].Add(etmp);
            }
        }
        foreach (var item in JsonDB.EquipSignatureSuitDBDict.Values)
        {
            if (!signSuitDBDic.ContainsKey(item._suitId))
            {
                signSuitDBDic.Add(item._suitId, new List<EquipSignatureSuitDB>());
            }
            signSuitDBDic[item._suitId].Add(item);
        }
    }

    //初始化装备
    private void InitEquipItem()
    {
        // Reads public config row 1. If that row is missing, no list is built and the content
        // panel keeps its current state.
        var eqpPublicDb = JsonDB.Get_EquipPublicDB(1);
        if (eqpPublicDb == null)
        {
            return;
        }
        // A config value such as "1;2;5" becomes positions [1,2,5], and this order sets the order
        // of the left list.
        var dressPosStr = eqpPublicDb._canSignatureDressPos.Split(';');
        int[] dressPosArr = new int[dressPosStr.Length];
        for (int i = 0; i < dressPosStr.Length; i++)
        {
            dressPosArr[i] = dressPosStr[i].AFToInt();
        }
        EquipUpgradeEQItemView defaultNode = null;
        for (int i = 0; i < dressPosArr.Length; i++)
        {
            int pos = dressPosArr[i];
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
            {
                InterItem item = (InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                var eqNode = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                eqNode.InitItem(item, EquipUpgradeItemShowType.Signature);
                equipItem_grid.Reposition();
                eqItemList.Add(eqNode);
                // The first equipped position becomes the default and is replaced by the one equal
                // to defaultPos. With positions [1,2,5] all equipped and defaultPos 5, node 5 is
                // chosen, and if slot 5 is empty, node 1 is chosen.
                if (defaultNode == null || pos == defaultPos)
                {
                    defaultNode = eqNode;
                }
            }
        }
        if (defaultNode != null)
        {
            GameObjectExpand.AFShow(contentPanel_go);
            // Runs the default node's own click handling, then scrolls the list so that node is in
            // view.
            defaultNode.ItemClick(defaultNode.itemClick_go);
            equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, defaultNode.transform);
        }
        else
        {
            // When no signable slot holds equipment, the content is hidden and a tip is shown
            // instead.
            GameObjectExpand.AFHide(contentPanel_go);
            Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf);
        }
    }

    //选择装备
    private void SelectUpgradeEquipItem(object param)
    {
        bool same = false;
        var itemView = (EquipUpgradeEQItemView)param;
        // same is true when the already selected view is chosen again, and the ShowSoulItem call
        // below then does not reset the scroll position.
        if (selectEquipItem == itemView)
        {
            same = true;
        }
        selectEquipItem = itemView;
        // The selection frame is reparented under the chosen view and its local transform is reset
        // so it sits on that view.
        itemSelect_tf.parent = selectEquipItem.transform;
        TransformExpand.AFReset(itemSelect_tf);
        GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
        var it = selectEquipItem.ItemIt;
        if (it == null)
        {
            // With no item behind the view, the right side keeps showing whatever it showed
            // before.
            return;
        }
        // The previous bag soul is cleared so it cannot be sent with the newly chosen slot.
        selectSoulIt = null;
        GameObjectExpand.AFHide(soulItemSelect_tf.gameObject);
        var model = ModelManager.Instance.Get<EquipUpgradeViewData>();
        // signatureNodeDic is keyed by equipment position and holds the soul attached there. An
        // attached soul is shown in dressed mode with the sign button hidden, and otherwise -1
        // shows the empty state.
        if (model.signatureNodeDic.ContainsKey(it.mPosition))
        {
            var node = model.signatureNodeDic[it.mPosition];
            ShowSoulData(node.nSoulId, true);
        }
        else
        {
            ShowSoulData(-1);
        }
        ShowSoulItem(!same);
    }

    //右上展示灵魂玉数据
    private void ShowSoulData(int soul_id, bool is_dress = false)
    {
        selectSoulId = soul_id;
        // In the empty state the center widgets move to x 203, while a filled preview moves them
        // to x 64 to 66.
        if (soul_id <= 0)
        {
            GameObjectExpand.AFHide(soulItemData_go);
            GameObjectExpand.AFShow(noSoulItemData_go);
            GameObjectExpand.AFHide(signButtonData_go);
            GameObjectExpand.AFHide(dressSoulItem_tf.gameObject);
            dressSoulName_lbl.text = "";
            power_lbl.text = "";
            TransformExpand.AFSetX(centerItem_tf, 203);
            TransformExpand.AFSetX(centerBg_tf, 203);
            TransformExpand.AFSetX(power_lbl.transform, 203);
            return;
        }
        // is_dress is true only for a soul already attached to the slot. A candidate preview shows
        // the sign button.
        if (is_dress)
        {
            GameObjectExpand.AFHide(signButtonData_go);
        }
        else
        {
            GameObjectExpand.AFShow(signButtonData_go);
        }
        GameObjectExpand.AFShow(soulItemData_go);
        GameObjectExpand.AFHide(noSoulItemData_go);
        TransformExpand.AFSetX(centerItem_tf, 65);
        TransformExpand.AFSetX(centerBg_tf, 66);
        TransformExpand.AFSetX(power_lbl.transform, 64);
        GameObjectExpand.AFShow(dressSoulItem_tf.gameObject);
        UtilItemParam param = new UtilItemParam();
        param.mParent = dressSoulItem_tf;
        param.mTypeID = soul_id;
        // One item view is created on first use and then re-created in place for each later soul.
        if (soulItemView == null)
        {
            soulItemView = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            soulItemView.Create(param);
        }
        var itemDef = JsonDB.Get_itemdefDB(soul_id);
        if (itemDef != null)
        {
            EquipUpgradeViewData model = ModelManager.Instance.Get<EquipUpgradeViewData>();
            dressSoulName_lbl.text = itemDef._name;
            dressSoulName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDef._quality, false, true);
            var soulDef = JsonDB.Get_EquipSignatureDB(soul_id);
            if (soulDef != null)
            {
                power_lbl.text = Global.GetTip("P&E_S_P&6", soulDef._ce);
                needMoney_lbl.text = soulDef._consumeSilver.ToString();
                // The cost is colored by whether the character's mYinzi is at least the silver
                // cost.
                needMoney_lbl.color = ColorFormatHelper.GetEnoughColor(Global.mInterClient.mMainCharacter.mYinzi >= soulDef._consumeSilver, true);

                Dictionary<int, long> dic = new Dictionary<int, long>();
                for (int i = 0; i < soulDef._attr.Length; i++)
                {
                    int key = soulDef._attr[i]._key;
                    long value = soulDef._attr[i]._value;
                    // Dictionary.Add throws if a row lists the same attribute key twice.
                    dic.Add(key, value);
                }
                int count = 0;
                foreach (var kv in dic)
                {
                    if (count >= dressSoulItemAttrList.Count)
                    {
                        var dressAttrItem = Global.AddWidget<EquipSignatureAttrItemView>(soulAttrItem_grid.transform, EquipSignatureAttrItem_pref);
                        dressAttrItem.SetPos(150);
                        dressSoulItemAttrList.Add(dressAttrItem);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(dressSoulItemAttrList[count].gameObject);
                    }
                    // Keys 2 and 3 are paired. When both are present, one row shows key 2 with key
                    // 3's value as a second value. For example, attributes {2:10, 3:20, 7:5} give
                    // two rows, (2,10,name,20) and (7,5).
                    if (kv.Key == 2)
                    {
                        string name = "";
                        if (dic.ContainsKey(3))
                        {
                            name = Global.GetAttributeName(2);
                            dressSoulItemAttrList[count].InitData(kv.Key, kv.Value, name, dic[3]);
                        }
                        else
                        {
                            name = Global.GetAttributeName(2, true, 0, false, true);
                            dressSoulItemAttrList[count].InitData(kv.Key, kv.Value, name);
                        }
                    }
                    else if (kv.Key == 3)
                    {
                        if (dic.ContainsKey(2))
                        {
                            // Skipping here comes before count++, so a paired key 3 uses no row.
                            continue;
                        }
                        string name = Global.GetAttributeName(3, true, 0, false, true);
                        dressSoulItemAttrList[count].InitData(kv.Key, kv.Value, name);
                    }
                    else
                    {
                        dressSoulItemAttrList[count].InitData(kv.Key, kv.Value);
                    }
                    count++;
                }
                // Rows left over from a soul with more attributes are hidden.
                for (int i = count; i < dressSoulItemAttrList.Count; i++)
                {
                    GameObjectExpand.AFHide(dressSoulItemAttrList[i].gameObject);
                }

                // The rate is the table value divided by 100 and is shown with one decimal only
                // when it has a fraction. For example, 7550 shows 75.5 and 8000 shows 80.
                float rate = soulDef._succRate / 100f;
                rate_lbl.text = Global.GetTip("P&E_S_P&8", rate % 1 > 0 ? rate.ToString("f1") : ((int)rate).ToString());

                if (signSuitDBDic.ContainsKey(soulDef._suitId))
                {
                    int meCount = 0;    //玩家拥有当前套装的数量
                    // Counts the souls attached at every position whose suit matches the previewed
                    // soul's suit.
                    foreach (var node in model.signatureNodeDic.Values)
                    {
                        if (JsonDB.Get_EquipSignatureDB(node.nSoulId)._suitId == soulDef._suitId)
                        {
                            meCount++;
                        }
                    }
                    //该套装拥有的属性
                    string nameStr = "";
                    int needCount = 0;  //强化套装需要的数量
                    for (int i = 0; i < signSuitDBDic[soulDef._suitId].Count; i++)
                    {
                        var signSuitDB = signSuitDBDic[soulDef._suitId][i];
                        // needCount becomes the largest tier requirement. With tiers 2 and 4 and
                        // three matching souls attached, the title reads name(3/4).
                        if (needCount < signSuitDB._num)
                        {
                            needCount = signSuitDB._num;
                        }
                        // The suit name comes from the first tier with a non-empty name.
                        if (string.IsNullOrEmpty(nameStr))
                        {
                            nameStr = signSuitDB._suitName;
                        }
                        if (i >= suitItemAttrList.Count)
                        {
                            var dressAttrItem = Global.AddWidget<EquipSignatureAttrItemView>(suitAttrItem_grid.transform, EquipSignatureAttrItem_pref);
                            dressAttrItem.SetPos(150);
                            suitItemAttrList.Add(dressAttrItem);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(suitItemAttrList[i].gameObject);
                        }
                        suitAttrItem_grid.Reposition();
                        // A tier whose piece count is already reached is tinted green, and any
                        // other tier uses the attribute color.
                        var new_tip = StringHelper.BuildString(meCount >= signSuitDB._num ? "[45bc55]" : ColorFormatHelper.GetAttrTypeColorHex(), Global.GetTip("P&E_S_P&9", signSuitDB._num), "[-]");
                        // The key 2 and 3 pairing also applies to a tier whose first two
                        // attributes are 2 and then 3.
                        if (signSuitDB._attr.Length > 1 && signSuitDB._attr[0]._key == 2 && signSuitDB._attr[1]._key == 3)
                        {
                            new_tip = StringHelper.BuildString(new_tip, " ", Global.GetAttributeName(2));
                            suitItemAttrList[i].InitData(2, signSuitDB._attr[0]._value, new_tip, signSuitDB._attr[1]._value);
                        }
                        else
                        {
                            new_tip = StringHelper.BuildString(new_tip, " ", Global.GetAttributeName(signSuitDB._attr[0]._key));
                            suitItemAttrList[i].InitData(signSuitDB._attr[0]._key, signSuitDB._attr[0]._value, new_tip);
                        }
                    }
                    suitName_lbl.text = StringHelper.BuildString(nameStr, "(", meCount, "/", needCount, ")");
                    suitName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDef._quality, false, true);
                    // Tier rows beyond this suit's tier count are hidden.
                    for (int i = signSuitDBDic[soulDef._suitId].Count; i < suitItemAttrList.Count; i++)
                    {
                        GameObjectExpand.AFHide(suitItemAttrList[i].gameObject);
                    }
                }
            }
        }
    }

    //展示符文列表
    private void ShowSoulItem(bool reset_pos)
    {
        // Nothing is built before any equipment has been selected.
        if (selectEquipItem == null)
        {
            return;
        }
        var it = selectEquipItem.ItemIt;
        int count = 0;
        List<int> idHave = new List<int>();   //背包里有的符文
        // The first pass lists owned souls with sub type 65 that fit the selected slot's position
        // and the character's level. Each qualifying bag item gets its own entry, so two stacks of
        // one soul give two entries.
        foreach (InterItem have_item in Global.mInterClient.BagItemDic.Values)
        {
            if (have_item._DB != null && have_item._DB._sub_type == 65)
            {
                var eqSign = JsonDB.Get_EquipSignatureDB(have_item._DB._item_id);
                if (eqSign._eqpDressPos == it.mPosition && have_item._DB._need_level <= Global.mInterClient.mMainCharacter.mLevel)
                {
                    idHave.Add(have_item._DB._item_id);
                    if (count >= soulItemViewList.Count)
                    {
                        var soulSignView = Global.AddWidget<EquipSoulItemView>(soulItem_grid.transform, EquipSoulItem_pref);
                        soulItemViewList.Add(soulSignView);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(soulItemViewList[count].gameObject);
                    }
                    soulItemViewList[count].InitData(have_item._DB._item_id, have_item);
                    count++;
                    soulItem_grid.Reposition();
                }
            }
        }
        // The second pass adds unowned souls from the need levels in descending order, skipping
        // levels above the character's level.
        var levelList = new List<int>(equipSignDBDic.Keys);
        levelList.Sort((left, right) => right.CompareTo(left));
        int openCount = 0;
        for (int i = 0; i < levelList.Count; i++)
        {
            int level = levelList[i];
            if (level <= Global.mInterClient.mMainCharacter.mLevel)
            {
                for(int j = 0; j < equipSignDBDic[level].Count; j++)
                {
                    var soDef = equipSignDBDic[level][j];
                    if (!idHave.Contains(soDef._SoulId) && soDef._eqpDressPos == it.mPosition)
                    {
                        if (count >= soulItemViewList.Count)
                        {
                            var soulSignView = Global.AddWidget<EquipSoulItemView>(soulItem_grid.transform, EquipSoulItem_pref);
                            soulItemViewList.Add(soulSignView);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(soulItemViewList[count].gameObject);
                        }
                        // A null item marks the entry as a soul that is not owned.
                        soulItemViewList[count].InitData(soDef._SoulId, null);
                        count++;
                        soulItem_grid.Reposition();
                    }
                }
                // Every unlocked level counts toward the limit of three, even if it adds nothing.
                // With levels 10, 30, 50 and 70 and character level 60, the pass scans 50, 30 and
                // 10.
                openCount++;
                if (openCount >= 3)
                {
                    break;
                }
            }
        }
        for (int i = count; i < soulItemViewList.Count; i++)
        {
            GameObjectExpand.AFHide(soulItemViewList[i].gameObject);
        }
        soulItem_grid.Reposition();
        // The scroll resets only when asked, which means on a change of equipment.
        if (reset_pos)
        {
            soulItem_sv.ResetPosition();
        }
    }

    //选中灵魂玉
    private void EquipSelectSoulItem(object param)
    {
        var itemView = (EquipSoulItemView)param;
        // The sign button is greyed when the bag holds none of this soul, but it stays clickable
        // through SignClick's own check.
        Global.SetGreyRecursively(signClick_go, InterItemDef.GetItemNumInBag(itemView.SoulId) <= 0);
        soulItemSelect_tf.parent = itemView.item_tf;
        TransformExpand.AFReset(soulItemSelect_tf);
        GameObjectExpand.AFHideShow(soulItemSelect_tf.gameObject);
        selectSoulIt = itemView.SoulIt;
        // Candidates are previewed with is_dress left false, so the sign button area is shown.
        ShowSoulData(itemView.SoulId);
    }


    //签名
    public void SignClick(GameObject go)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null)
        {
            return;
        }
        // At least one of the chosen soul must be in the bag, and otherwise only an alert is
        // shown.
        if (InterItemDef.GetItemNumInBag(selectSoulId) > 0)
        {
            int pos = selectEquipItem.ItemIt.mPosition;
            var model = ModelManager.Instance.Get<EquipUpgradeViewData>();
            // When the slot already holds a soul and all three definitions exist, the same soul is
            // refused with an alert. A different soul opens a confirmation showing the old name,
            // the silver cost and the new name, and the request is sent only from its confirm
            // callback.
            if (model.signatureNodeDic.ContainsKey(pos))
            {
                var oldItemDB = JsonDB.Get_itemdefDB(model.signatureNodeDic[pos].nSoulId);
                if (oldItemDB != null)
                {
                    var nowItemDB = JsonDB.Get_itemdefDB(selectSoulId);
                    var soulDB = JsonDB.Get_EquipSignatureDB(selectSoulId);
                    if (nowItemDB != null && soulDB != null)
                    {
                        //相同直接返回
                        if (model.signatureNodeDic[pos].nSoulId == selectSoulId)
                        {
                            Global.Alert(Global.GetTip("P&E_S_P&11"));
                            return;
                        }
                        TipParam tipParam = new TipParam();
                        tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                        tipParam.Text = Global.GetTip("P&E_S_P&10",
                            StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(oldItemDB._quality, false, false), oldItemDB._name, "[-]"),
                            soulDB._consumeSilver,
                            StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(nowItemDB._quality, false, false), nowItemDB._name, "[-]"));
                        tipParam.RCallBack = () =>
                        {
                            ReqSingature();
                        };
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                        return;
                    }
                }
            }
            // This point is reached for an empty slot, or when a definition is missing, and the
            // request is then sent without confirmation.
            ReqSingature();
        }
        else
        {
            Global.Alert(Global.GetTip("NONE_CARD_TIP"));
        }
    }

    private void ReqSingature()
    {
        C_S_Signature msg = new C_S_Signature();
        msg.nSoulCardId = selectSoulId;
        // Fields are read when the request is sent, so a confirmation uses whatever equipment and
        // soul are selected when it is accepted.
        msg.nPos = selectEquipItem.ItemIt.mPosition;
        if (selectSoulIt != null)
        {
            // The bag position is sent only for a soul chosen from the owned entries.
            msg.nSoulCardPos = selectSoulIt.mPosition;
        }
        Global.SendLuaMsg<C_S_Signature>("EquipSystem", 130, msg);
    }
    #endregion

    //播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
