/*
 * A Unity panel built from NGUI widgets for fusing equipment. It lists fusible items from the worn
 * role slots, the worn horse slots and, if the player chooses, the bag. The player picks a main
 * item, fills the material slots one at a time through a separate selection panel or all at once
 * with auto-fill, and sends a fusion request. InitEquipItem rebuilds the list after Init, after
 * the bag toggle and 1.5 seconds after a fusion result, then clicks the item it picks. The
 * selection comes back through the SelectUpgradeEquipItem message, and the selection panel's pick
 * comes back through EquipSelectItemClick. hasSelectPos, matAddBtnDic and matItemViewDic are all
 * keyed by the name of the material slot's child object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using System.Linq;
using InterMsg;
using EquipSystem;
using LogicLibrary;
using AllaNor;

/// <summary>
/// Message listeners are registered in Awake and removed in OnDestroy, so the panel only receives
/// dispatch messages while it exists.
/// </summary>
public class EquipComposePanelView : CustomBehavior
{
    public Transform effect_tf;
    public GameObject contentPanel_go;
    public Transform noEquipItemTips_tf;
    public Transform selectEquip_tf;

    public UILabel consumeMoney_lbl;
    public UISprite consumeMoney_spr;
    public GameObject showBagFlag_go;
    public GameObject showBag_go;

    public Transform targetItem_tf;
    public Transform materialItem_tf;
    public GameObject help_go;
    public GameObject compose_go;
    public GameObject oneKeySelect_go;
    public UILabel targetName_lbl;
    public Transform itemSelect_tf;

    public UIScrollView equipItem_sv;
    public UIGrid equipItem_grid;

    public GameObject EquipUpgradeEQItem_pref; //装备道具

    /// <summary>
    /// Whether bag equipment is listed. Awake loads it from PlayerPrefs under showBagItemKey, and
    /// ShowBagClick writes it back.
    /// </summary>
    private bool isShowBagItem;
    private string showBagItemKey;

    /// <summary>
    /// Pool of list entries reused across rebuilds. Only the first N entries are shown, where N is
    /// the count InitEquipItem reaches; the rest stay hidden.
    /// </summary>
    private List<EquipUpgradeEQItemView> eqItemViewList = new List<EquipUpgradeEQItemView>();

    private EquipUpgradeEQItemView selectEquipItem;
    private PubItemView targetItemView;

    /// <summary>
    /// Maps a slot name to its "img_jia1" add icon. An active icon means the slot is empty, which
    /// is how OneKeySelectClick finds slots to fill.
    /// </summary>
    private Dictionary<string, GameObject> matAddBtnDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// One item view per filled slot. Each view is created the first time its slot is filled and
    /// reused afterwards.
    /// </summary>
    private Dictionary<string, PubItemView> matItemViewDic = new Dictionary<string, PubItemView>();
    // key 选择的位置  value 是位置索引
    private Dictionary<string, int> hasSelectPos = new Dictionary<string, int>();

    /// <summary>
    /// The slot waiting for a pick from the selection panel. It is set by ClickAddMat or by the
    /// auto-fill, and cleared once the slot is filled.
    /// </summary>
    private Transform selectMatParent;
    /// <summary>
    /// int.MaxValue is the "no requested position" sentinel. Init may replace it, and InitEquipItem
    /// resets it at the end of every run.
    /// </summary>
    private int defaultPos = int.MaxValue;

    private GameObject fusionSuccessEffect;
    /// <summary>
    /// Set while the fusion effect plays. It blocks ComposeClick and OneKeySelectClick until
    /// DelayShowResult clears it.
    /// </summary>
    private bool isShowingEffect;
    private Coroutine delayShowResultCor;
    private Coroutine co;
    /// <summary>
    /// Handles a fusion result. It restarts the InitSystemRp coroutine, plays the success effect
    /// and schedules the list refresh.
    /// </summary>
    void EquipFusionResult(System.Object param)
    {
        if (co != null)
        {
            // Stopping the previous run keeps two InitSystemRp coroutines from running at once
            // when results arrive close together.
            StopCoroutine(co);
        }
        co = StartCoroutine(ModelManager.Instance.Get<EquipUpgradeViewData>().InitSystemRp());

        S_C_EquipFusionResult result = (S_C_EquipFusionResult)param;
        isShowingEffect = true;
        if (fusionSuccessEffect != null)
        {
            // A cached effect instance is reused; only the first result loads the effect
            // asynchronously through UIEffectManager.
            fusionSuccessEffect.AFHideShow();
        }
        else
        {
            UIEffectParam uiParam = new UIEffectParam();
            uiParam.parentTf = effect_tf;
            uiParam.uiCenterSprite = effect_tf.GetComponent<UISprite>();
            uiParam.effectName = "zhuangbei_hecheng_effect";
            uiParam.loadDoneAction = OnFusionEffectLoaded;
            UIEffectManager.Instance.LoadUIEffect(uiParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        if (delayShowResultCor != null)
        {
            StopCoroutine(delayShowResultCor);
        }
        // Restarting the coroutine means only the latest result triggers the delayed rebuild.
        delayShowResultCor = StartCoroutine(DelayShowResult());
    }

    /// <summary>
    /// Waits 1.5 seconds, then rebuilds the list. defaultPos is back at int.MaxValue by then, so
    /// the rebuild reselects the current main item by its position.
    /// </summary>
    IEnumerator DelayShowResult()
    {
        yield return WaitForSecondsCache.WaitForSeconds_1_5;
        InitEquipItem();
        isShowingEffect = false;
    }

    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(compose_go).onClick = ComposeClick;
        UIEventListener.Get(oneKeySelect_go).onClick = OneKeySelectClick;
        UIEventListener.Get(showBag_go).onClick = ShowBagClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectLevelUpEquipItem);
        MsgDispatch.AddListener("EquipUpgradeViewData_EquipSelectItemClick", EquipSelectItemClick);
        MsgDispatch.AddListener("EquipUpgradeViewData_EquipFusionResult", EquipFusionResult);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectLevelUpEquipItem);
        MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipSelectItemClick", EquipSelectItemClick);
        MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipFusionResult", EquipFusionResult);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // The role id prefix gives each role on the device its own bag-display setting.
        showBagItemKey = Global.mInterClient.mMainCharacter.roleID + "_" + "EquipComposeShowBag";
        if (PlayerPrefs.HasKey(showBagItemKey))
        {
            isShowBagItem = PlayerPrefs.GetInt(showBagItemKey) == 1;
        }
        else
        {
            // On first use the bag is shown, and that default is written back so later loads find
            // the key.
            isShowBagItem = true;
            PlayerPrefs.SetInt(showBagItemKey, 1);
        }
        showBagFlag_go.SetActive(isShowBagItem);

        // Every child of materialItem_tf becomes a clickable material slot. Only children that
        // have an "img_jia1" child are added to matAddBtnDic.
        foreach (Transform child in materialItem_tf)
        {
            UIEventListener.Get(child.gameObject).onClick = ClickAddMat;
            Transform addImg = child.Find("img_jia1");
            if (addImg != null)
            {
                matAddBtnDic.Add(child.name, addImg.gameObject);
            }
        }
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(System.Object param)
    {
        if (param != null)
        {
            // The param is unboxed straight to int, so a non-int object would throw
            // InvalidCastException.
            defaultPos = (int)param;
        }
        InitEquipItem();
        InitGuide();
    }

    //初始化装备道具
    void InitEquipItem(bool show_effect = false)
    {
        // Rebuilds the item list in three passes: role slots, horse slots, then sorted bag items.
        // Each pass keeps only items with an EquipFusionDB entry and reuses or grows the view
        // pool. It then chooses which item to select.
        EquipUpgradeEQItemView beSelectitemView = null;
        int selfPos = defaultPos;
        // The position to reselect is defaultPos when Init set it, otherwise the position of the
        // current main item.
        if (defaultPos == int.MaxValue && selectEquipItem != null && selectEquipItem.ItemIt != null)
        {
            selfPos = selectEquipItem.ItemIt.mPosition;
        }
        int index = 0;
        for (int i = 0; i < EquipUtil.roleEquipPos.Length; i++)
        {
            int pos = EquipUtil.roleEquipPos[i];
            // The facade, ornament and LingQi slots are left out of the list.
            if (pos != (int)ITEMPOS.ITEMPOS_Facade && pos != (int)ITEMPOS.ITEMPOS_Oranment && pos != (int)ITEMPOS.ITEMPOS_LingQi)
            {
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterMsg.InterItem it = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                    if (JsonDB.Get_EquipFusionDB(it.mTypeID) != null)
                    {
                        // The pool grows only when index passes its size; otherwise a hidden entry
                        // is shown again and re-initialised.
                        if (index >= eqItemViewList.Count)
                        {
                            EquipUpgradeEQItemView itemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                            this.eqItemViewList.Add(itemView);
                        }
                        else
                        {
                            eqItemViewList[index].gameObject.AFShow();
                        }
                        eqItemViewList[index].InitItem(it, EquipUpgradeItemShowType.Compose);

                        equipItem_grid.Reposition();
                        // The first listed item is the fallback, and a later item whose position
                        // equals selfPos replaces it. For example, with selfPos matching the third
                        // item, the selection starts as item 1 and becomes item 3.
                        if (beSelectitemView == null)
                        {
                            beSelectitemView = eqItemViewList[index];
                        }
                        else if (selfPos == it.mPosition)
                        {
                            beSelectitemView = eqItemViewList[index];
                        }
                        index++;
                    }
                }
            }
        }

        // Horse slots use the same filtering and selection rules, with no slot exclusions.
        for (int j = 0; j < EquipUtil.horseEquipPos.Length; j++)
        {
            int pos = EquipUtil.horseEquipPos[j];
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
            {
                InterMsg.InterItem it = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                if (JsonDB.Get_EquipFusionDB(it.mTypeID) != null)
                {
                    if (index >= eqItemViewList.Count)
                    {
                        EquipUpgradeEQItemView itemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                        this.eqItemViewList.Add(itemView);
                    }
                    else
                    {
                        eqItemViewList[index].gameObject.AFShow();
                    }
                    eqItemViewList[index].InitItem(it, EquipUpgradeItemShowType.Compose);

                    equipItem_grid.Reposition();
                    if (beSelectitemView == null)
                    {
                        beSelectitemView = eqItemViewList[index];
                    }
                    else if (selfPos == it.mPosition)
                    {
                        beSelectitemView = eqItemViewList[index];
                    }
                    index++;
                }
            }
        }

        if (isShowBagItem)
        {
            List<InterItem> bagEquipList = new List<InterItem>();
            foreach (InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                if (InterItemDef.IsEquip(item.mTypeID))
                {
                    bagEquipList.Add(item);
                }
            }
            // Bag items are sorted before the fusion filter, so the listed order follows
            // SortEquipItem.
            bagEquipList.Sort(SortEquipItem);
            for (int i = 0; i < bagEquipList.Count; i++)
            {
                InterItem it = bagEquipList[i];
                if (JsonDB.Get_EquipFusionDB(it.mTypeID) != null)
                {
                    if (index >= eqItemViewList.Count)
                    {
                        EquipUpgradeEQItemView itemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                        this.eqItemViewList.Add(itemView);
                    }
                    else
                    {
                        eqItemViewList[index].gameObject.AFShow();
                    }
                    eqItemViewList[index].InitItem(it, EquipUpgradeItemShowType.Compose);

                    equipItem_grid.Reposition();
                    if (beSelectitemView == null)
                    {
                        beSelectitemView = eqItemViewList[index];
                    }
                    else if (selfPos == it.mPosition)
                    {
                        beSelectitemView = eqItemViewList[index];
                    }
                    index++;
                }
            } 
        }
        //隐藏掉多余的item
        for (int j = index; j < eqItemViewList.Count; j++)
        {
            eqItemViewList[j].gameObject.AFHide();
        }
        equipItem_sv.ResetPosition();
        if (beSelectitemView != null)
        {
            contentPanel_go.AFShow();
            // Clicking the chosen entry performs the real selection, and the scroll bar is then
            // moved to show that entry.
            beSelectitemView.ItemClick(beSelectitemView.itemClick_go);
            equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, beSelectitemView.transform);
            equipItem_sv.UpdatePosition();
        }
        else
        {
            // With no fusible equipment the content is hidden and a "not enough" tip is shown
            // instead.
            contentPanel_go.AFHide();
            Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf, "");
        }
        // Resets the sentinel so later rebuilds fall back on the current selection.
        defaultPos = int.MaxValue;
    }

    //排序
    private int SortEquipItem(InterItem left, InterItem right)
    {
        // Sorts by category index ascending, then quality descending, then need level and phase
        // grade descending. For example, a weapon (1) sorts before a cloth item (2), and between
        // two weapons quality 5 comes before quality 3. If either itemdef record is missing, only
        // category and quality are compared.
        int value = 0;

        int leftIndex = GetSortIndex(left.mTypeID);
        value = leftIndex.CompareTo(GetSortIndex(right.mTypeID));

        itemdefDB ldb = JsonDB.Get_itemdefDB(left.mTypeID);
        itemdefDB rdb = JsonDB.Get_itemdefDB(right.mTypeID);

        if (value == 0)
        {
            value = right.mQuality.CompareTo(left.mQuality);
        }
        if (ldb == null || rdb == null)
        {
            return value;
        }
        if (value == 0)
        {
            value = rdb._need_level.CompareTo(ldb._need_level);
        }
        if (value == 0)
        {
            value = rdb._phase_grade.CompareTo(ldb._phase_grade);
        }
        return value;
    }

    /// <summary>
    /// Ranks weapon, cloth and deputy items first, then horse gear from reins to whip. Any other
    /// type gets 9999 and sorts last.
    /// </summary>
    private int GetSortIndex(int type_id)
    {
        if (InterItemDef.IsWeapon(type_id))
        {
            return 1;
        }
        else if (InterItemDef.IsCloth(type_id))
        {
            return 2;
        }
        else if (InterItemDef.IsDeputy(type_id))
        {
            return 3;
        }
        //horse
        else if (InterItemDef.IsReins(type_id))
        {
            return 4;
        }
        else if (InterItemDef.IsSaddle(type_id))
        {
            return 5;
        }
        else if (InterItemDef.IsStirrup(type_id))
        {
            return 6;
        }
        else if (InterItemDef.IsHorseshoe(type_id))
        {
            return 7;
        }
        else if (InterItemDef.IsHorsewhip(type_id))
        {
            return 8;
        }
        return 9999;
    }

    void ClickAddMat(GameObject go)
    {
        // The slot is remembered before the checks run, so it stays set even if no panel opens.
        selectMatParent = go.transform;

        if (selectEquipItem != null && selectEquipItem.ItemIt != null)
        {
            itemdefDB itemDB = JsonDB.Get_itemdefDB(selectEquipItem.ItemIt.mTypeID);
            if (itemDB != null)
            {
                // The selection panel is given the main item's quality and need level, the
                // positions already used and the main item's own position.
                Dictionary<string, object> paramList = new Dictionary<string, object>();
                paramList.Add("quality", itemDB._quality);
                paramList.Add("needLevel", itemDB._need_level);
                paramList.Add("SelectType", 1);
                paramList.Add("hasSelectPos", hasSelectPos.Values.ToList());
                paramList.Add("selfPos", selectEquipItem.ItemIt.mPosition);
                UIManager.GetInstance().Open("equipselectpanel", paramList,1000, selectEquip_tf);
            }
        }
    }

    void SelectLevelUpEquipItem(System.Object param)
    {
        // Makes the given list entry the main item and moves the highlight onto it. It resets
        // every material slot to empty, then shows the target item, its name and the fusion cost.
        selectEquipItem = (EquipUpgradeEQItemView)param;

        itemSelect_tf.SetParent(selectEquipItem.transform);
        itemSelect_tf.AFReset();
        itemSelect_tf.gameObject.AFHideShow();

        foreach (var item in matAddBtnDic)
        {
            item.Value.AFShow();
            if (matItemViewDic.ContainsKey(item.Key))
            {
                matItemViewDic[item.Key].gameObject.AFHide();
            }
        }
        // Clearing the picks ensures materials chosen for a previous main item are never sent with
        // a new one.
        hasSelectPos.Clear();

        InterMsg.InterItem it = selectEquipItem.ItemIt;
        if (it == null)
        {
            return;
        }
        UtilItemParam param2 = new UtilItemParam();
        param2.mParent = this.targetItem_tf;
        param2.mTypeID = it.mTypeID;
        param2.mItem = it;
        if (targetItemView == null)
        {
            targetItemView = Global.uiMsgReceive.CreatPubItem(param2);
        }
        else
        {
            targetItemView.Create(param2);
        }
        itemdefDB itemDB = JsonDB.Get_itemdefDB(it.mTypeID);
        if (itemDB != null)
        {
            targetName_lbl.text = itemDB._name;
            targetName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDB._quality);
        }

        EquipFusionDB equipDB = JsonDB.Get_EquipFusionDB(it.mTypeID);
        if (equipDB != null)
        {
            // Only the first consume entry is shown: its key is the currency item id, which also
            // names the sprite. The label turns to the "enough" color when the bag holds at least
            // the required amount.
            if (equipDB._consume.Length > 0)
            {
                int consumeID = equipDB._consume[0]._key;
                int consumeNum = equipDB._consume[0]._value;
                consumeMoney_lbl.text = consumeNum.ToString();
                consumeMoney_lbl.color = ColorFormatHelper.GetEnoughColor(InterItemDef.GetItemNumInBag(consumeID) >= consumeNum);
                consumeMoney_spr.spriteName = consumeID.ToString();
            }
        }
    }

    /// <summary>
    /// Places a picked item into the pending slot. Picking again for the same slot overwrites its
    /// position in hasSelectPos, so each slot holds at most one material.
    /// </summary>
    void EquipSelectItemClick(System.Object param)
    {
        if (param == null)
        {
            return;
        }
        InterMsg.InterItem it = (InterMsg.InterItem)param;

        if (selectMatParent != null)
        {
            hasSelectPos[selectMatParent.name] = it.mPosition;
            UtilItemParam param2 = new UtilItemParam();
            param2.mTypeID = it.mTypeID;
            param2.mParent = selectMatParent;
            param2.mItem = it;
            param2.CanClick = false; //固定位置的道具不需要再支持点击逻辑
            if (matItemViewDic.ContainsKey(selectMatParent.name))
            {
                matItemViewDic[selectMatParent.name].gameObject.AFShow();
                matItemViewDic[selectMatParent.name].Create(param2);
            }
            else
            {
                matItemViewDic.Add(selectMatParent.name, Global.uiMsgReceive.CreatPubItem(param2));
            }

            if (matAddBtnDic.ContainsKey(selectMatParent.name))
            {
                matAddBtnDic[selectMatParent.name].AFHide();
            }
            // Clearing the pending slot makes a pick that arrives without a new slot click do
            // nothing.
            selectMatParent = null;
        }
    }

    public void ShowBagClick(GameObject go)
    {
        // Flips the flag, saves it as 1 or 0 and rebuilds the list at once.
        showBagFlag_go.SetActive(!showBagFlag_go.activeSelf);
        isShowBagItem = showBagFlag_go.activeSelf;
        PlayerPrefs.SetInt(showBagItemKey, isShowBagItem ? 1 : 0);
        InitEquipItem();
    }

    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(214);
    }

    //装备合成
    public void ComposeClick(GameObject go)
    {
        // Sends the main item's position plus every filled slot's position. Empty slots add
        // nothing to nAssistiveEqpPos.
        if (selectEquipItem == null || selectEquipItem.ItemIt == null || isShowingEffect)
        {
            return;
        }
        C_S_ReqEquipFusion reqCompose = new C_S_ReqEquipFusion();
        reqCompose.nMainEqpPos = selectEquipItem.ItemIt.mPosition;
        foreach (var item in hasSelectPos.Values)
        {
            reqCompose.nAssistiveEqpPos.Add(item);
        }
        Global.SendLuaMsg("EquipSystem", 110, reqCompose);
    }


    public void OneKeySelectClick(GameObject go)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null || isShowingEffect)
        {
            return;
        }
        // The empty slots are those whose add icon is active, in matAddBtnDic enumeration order.
        List<string> needFillList = new List<string>();
        foreach (var item in matAddBtnDic)
        {
            if (item.Value.activeSelf)
            {
                needFillList.Add(item.Key);
            }
        }
        if (needFillList.Count > 0)
        {
            int cellection = 0;
            itemdefDB selectItemDbInfo = JsonDB.Get_itemdefDB(selectEquipItem.ItemIt.mTypeID);
            List<int> hasSelecList = hasSelectPos.Values.ToList();
            foreach (InterMsg.InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                // Skips the main item itself and any item already placed in a slot.
                if (selectEquipItem.ItemIt.mPosition == item.mPosition || (hasSelectPos != null && hasSelecList.Contains(item.mPosition)))
                {
                    continue;
                }
                if (InterItemDef.IsEquipCanCompose(item.mTypeID))
                {
                    itemdefDB itemDB = JsonDB.Get_itemdefDB(item.mTypeID);
                    // A candidate needs the same quality as the main item, and the same need level
                    // unless the main item's need level is 0. selectItemDbInfo and itemDB are read
                    // without null checks.
                    if (itemDB._quality == selectItemDbInfo._quality)
                    {
                        if (selectItemDbInfo._need_level == 0 || itemDB._need_level == selectItemDbInfo._need_level)
                        {
                            // The icon's parent is the slot transform that ClickAddMat would set,
                            // so this reuses the normal fill path. For example, with 3 empty slots
                            // and 2 matches, the first two slots are filled and the third stays
                            // empty.
                            selectMatParent = matAddBtnDic[needFillList[0]].transform.parent;
                            EquipSelectItemClick(item);
                            selectMatParent = null;
                            needFillList.RemoveAt(0);
                            cellection++;
                            if (needFillList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // The alert appears only when no slot could be filled at all.
            if (cellection == 0)
            {
                Global.Alert(Global.GetTip("P&E_S_P&3"));
            }
        }
    }

    public void PlaySound()
    {
        // Forwards to Global.OpenCloseSound.
        Global.OpenCloseSound();
    }

    public void InitGuide()
    {
        GuideManagerLogic guide = ModelManager.Instance.Get<GuideManagerLogic>();
        // If the auto-fill button is not active in the hierarchy, the guide is ended instead of
        // registering buttons.
        if (!this.oneKeySelect_go.activeInHierarchy)
        {
            guide.EndGuide(1, 0, false);
            return;
        }
        // The guide callbacks pass null as the GameObject; both handlers ignore that argument.
        guide.AddGuideAllBtnDic(10480204, this.oneKeySelect_go.transform, () => { OneKeySelectClick(null); }, true);
        guide.AddGuideAllBtnDic(10480205, this.compose_go.transform, () => { ComposeClick(null); }, true);

        guide.DoNextGuideStep();
    }

    void OnFusionEffectLoaded(GameObject go)
    {
        // Only the first loaded instance is kept, and any extra instances from overlapping loads
        // are destroyed.
        if (fusionSuccessEffect != null)
        {
            Destroy(go);
        }
        else
        {
            fusionSuccessEffect = go;
        }
    }
}
