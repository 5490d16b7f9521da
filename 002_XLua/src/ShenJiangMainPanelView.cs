/*
 * Shows a grid panel with one item view per ShenJiangData entry, split into an owned section under
 * yijihuo_go and an unowned section under weijihuo_go, and filtered by seletType. Start and
 * RestartFrame2Frame run Frame2Frame, which hides both section headers and then runs InitPetItems
 * as a separate coroutine. Listeners added in Awake and removed in OnDestroy react to data, bag
 * and selection messages, and most of them end in a full rebuild. InitPetItems reuses the views in
 * petInfoItemDict when their count matches the data, or else destroys them and creates new ones
 * one per frame. CheckRedPoint sets each view's red point from bag counts and config tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using DG.Tweening;
using InterMsg;
using LogicLibrary;
using Slave;
using UnityEngine;
using XLua;
using AllaNor;

public class ShenJiangMainPanelView : CustomBehavior
{
    /// <summary>
    /// Scroll view whose position ResetSv resets after the type filter changes.
    /// </summary>
    public UIScrollView itemInfo_sv;

    /// <summary>
    /// Parent transform under which InitPetItems creates item widgets.
    /// </summary>
    public Transform itemParent_tf;

    /// <summary>
    /// Header for entries that have an sSlaveInfo; it is always placed at y 86 above the first such
    /// row.
    /// </summary>
    public GameObject yijihuo_go;

    /// <summary>
    /// Header for entries with no sSlaveInfo; its y depends on how many shown entries come before
    /// it.
    /// </summary>
    public GameObject weijihuo_go;

    public GameObject petInfoItem_pref;

    /// <summary>
    /// Filter buttons indexed by seletType, so the list must hold an entry for every type value
    /// SelectType receives.
    /// </summary>
    public List<GameObject> btnList = new List<GameObject>();

    /// <summary>
    /// Set by OnInfoItemSelect; currentPetItem changes even when the data lookup fails.
    /// </summary>
    private DeityShogunItemView currentPetItem;

    private ShenJiangData currentPetData;

    private int currentPetID;

    /// <summary>
    /// Sorted copy of the model's entries, rebuilt on every layout pass and also passed to the
    /// training panel.
    /// </summary>
    private List<ShenJiangData> petItemList;

    private List<ShenJiangData> havePetList = new List<ShenJiangData>();

    private List<ShenJiangData> unHavePetList = new List<ShenJiangData>();

    /// <summary>
    /// Item views keyed by pet_baseDB._id; InitPetItems compares only its count with petItemList to
    /// choose reuse or rebuild.
    /// </summary>
    private Dictionary<int, DeityShogunItemView> petInfoItemDict = new Dictionary<int, DeityShogunItemView>();

    /// <summary>
    /// 0 shows every entry; any other value shows only entries whose _race_type equals it.
    /// </summary>
    private int seletType = 0;

    private int mSelectID;

    /// <summary>
    /// Set by Init; a nonzero value makes the build click that entry's view, and a positive value
    /// adds "openPage" when the training panel opens.
    /// </summary>
    private int SalveId;

    private Coroutine frameRoutine;

    private Coroutine buildRoutine;

    /// <summary>
    /// Stops the outer and the inner coroutine before starting again, so two builds never write the
    /// shared dictionary and headers at the same time. The inner one must be stopped on its own
    /// because StartCoroutine runs it independently of Frame2Frame.
    /// </summary>
    private void RestartFrame2Frame()
    {
        if (frameRoutine != null)
        {
            StopCoroutine(frameRoutine);
        }

        if (buildRoutine != null)
        {
            StopCoroutine(buildRoutine);
        }

        frameRoutine = StartCoroutine(Frame2Frame());
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        // Each message registered here must be removed under the same key in RemoveListeners.
        MsgDispatch.AddListener("PetSystemLogic_CLICK_INFO_ITEM", OnInfoItemSelect);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateTrainData);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_FOLLOW_STATUS", UpdateFollowStatus);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_PET_DATA", UpdateActivePetInfo);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_LEVEL_DATA", UpdateUpLevelData);
        // Bag item changes arrive under a numeric message id rather than a name.
        MsgDispatch.AddListener(1000003, new System.Action<object>(Process_Item_Change));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("PetSystemLogic_CLICK_INFO_ITEM", OnInfoItemSelect);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_LEVEL_DATA", UpdateUpLevelData);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_FOLLOW_STATUS", UpdateFollowStatus);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateTrainData);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_PET_DATA", UpdateActivePetInfo);
        MsgDispatch.RemoveListener(1000003, new System.Action<object>(Process_Item_Change));
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// First build; later builds come only from RestartFrame2Frame.
    /// </summary>
    private void Start()
    {
        frameRoutine = StartCoroutine(Frame2Frame());
    }

    /// <summary>
    /// param is unboxed to int, so a non-null value of another type throws InvalidCastException.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            SalveId = (int)param;
        }
        else
        {
            SalveId = 0;
        }
    }

    public override void Requestor(FullShieldWindowMsg menu)
    {
    }

    /// <summary>
    /// Waits the cached delay and then clicks the view for SalveId if one exists.
    /// </summary>
    private IEnumerator StepShow()
    {
        yield return WaitForSecondsCache.WaitForSeconds_08;
        if (SalveId != 0)
        {
            DeityShogunItemView item = null;
            if (petInfoItemDict.TryGetValue(SalveId, out item))
            {
                item.ClickItem();
            }
        }
    }

    /// <summary>
    /// Both headers are hidden first because the layout uses their activeSelf to tell whether a
    /// section header has already been placed in this pass.
    /// </summary>
    private IEnumerator Frame2Frame()
    {
        GameObjectExpand.AFHide(weijihuo_go);
        GameObjectExpand.AFHide(yijihuo_go);
        buildRoutine = StartCoroutine(InitPetItems());
        yield return buildRoutine;
    }

    /// <summary>
    /// Acts only when the guide's last step opened panel 1087. It registers the item as the target
    /// of step 108702, with a callback that clicks it, and then advances the guide.
    /// </summary>
    private void InitGuide(DeityShogunItemView item)
    {
        if (item == null)
        {
            return;
        }

        GuideManagerLogic guideManagerLogic =
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>();
        if (!guideManagerLogic.CheckLastStepIsOpenPanel(1087))
        {
            return;
        }

        guideManagerLogic.AddGuideAllBtnDic(108702, item.transform, (() => { item.ClickItem(); }), false);
        guideManagerLogic.DoNextGuideStep();
    }

    /// <summary>
    /// Expects a Dictionary&lt;string, int&gt; with a "typeID" key; another type is ignored and a
    /// missing key throws KeyNotFoundException. Egg counts feed the unlock red point in
    /// CheckRedPoint, so a rebuild refreshes it.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        Dictionary<string, int> dictionary = param as Dictionary<string, int>;
        int input_itemID = dictionary != null ? dictionary["typeID"] : 0;
        if (dictionary != null && InterItemDef.IsPetEgg(input_itemID))
        {
            RestartFrame2Frame();
        }
    }

    private void ResetSv()
    {
        itemInfo_sv.ResetPosition();
    }

    /// <summary>
    /// Both branches share one layout: five columns at x = column * 201 - 398 (-398, -197, 4, 205,
    /// 406) and rows 254 apart. show_index counts only entries shown under the current filter.
    /// </summary>
    private IEnumerator InitPetItems()
    {
        ShenJiangSystemViewData shenJiangSystemViewData = ModelManager.Instance.Get<ShenJiangSystemViewData>();
        petItemList = new List<ShenJiangData>(shenJiangSystemViewData.ShenJiangDataDict.Values);
        petItemList.Sort(shenJiangSystemViewData.SortedPetInfoFunc);
        int guideArrowTargetItem_index = 0;
        int show_index = 0;
        DeityShogunItemView guideArrowTargetItem = null;
        // Reuse path: no views are created, and ids missing from the dictionary are skipped.
        if (petInfoItemDict.Count == petItemList.Count)
        {
            for (int i = 0; i < petItemList.Count; i++)
            {
                DeityShogunItemView item2 = null;
                if (!petInfoItemDict.TryGetValue(petItemList[i].pet_baseDB._id, out item2))
                {
                    continue;
                }

                // Filtered-out entries are hidden but still get their red point updated.
                if (petItemList[i].pet_baseDB._race_type != seletType && seletType != 0)
                {
                    GameObjectExpand.AFHide(item2.gameObject);
                    CheckRedPoint(petItemList[i]);
                    continue;
                }

                item2.Init(petItemList[i]);
                // guideArrowTargetItem_index records the show_index at which the unowned header
                // was placed. Example: at show_index 7 the header y is 52 - ((7 - 1) / 5 + 1) *
                // 254 = -456, and the first unowned view goes to (-398, -456 - 130) = (-398,
                // -586).
                if (petItemList[i].sSlaveInfo == null)
                {
                    if (!weijihuo_go.activeSelf)
                    {
                        guideArrowTargetItem_index = show_index;
                        if (show_index == 0)
                        {
                            TransformExpand.AFSetY(weijihuo_go.transform, 86f);
                        }
                        else
                        {
                            TransformExpand.AFSetY(weijihuo_go.transform,
                                52f - (float)((guideArrowTargetItem_index - 1) / 5 + 1) * 254f);
                        }

                        GameObjectExpand.AFShow(weijihuo_go);
                    }

                    // Unowned entries are counted from the header's position, so their first one
                    // starts a new row at column 0.
                    int column = (show_index - guideArrowTargetItem_index) % 5;
                    int row = (show_index - guideArrowTargetItem_index) / 5;
                    TransformExpand.AFSetXY(item2.transform, (float)(column * 201 - 398),
                        weijihuo_go.transform.localPosition.y - 130f - (float)row * 254f);
                }
                else
                {
                    // The first shown entry with an sSlaveInfo becomes the guide target, once per
                    // pass.
                    if (guideArrowTargetItem == null)
                    {
                        guideArrowTargetItem = item2;
                        InitGuide(guideArrowTargetItem);
                    }

                    if (!yijihuo_go.activeSelf)
                    {
                        GameObjectExpand.AFShow(yijihuo_go);
                        TransformExpand.AFSetY(yijihuo_go.transform, 86f);
                    }

                    // Owned entries are placed by their absolute show_index from the top: index 6
                    // gives column 1 and row 1, so (-197, -299).
                    int column2 = show_index % 5;
                    int row2 = show_index / 5;
                    TransformExpand.AFSetXY(item2.transform, (float)(column2 * 201 - 398), (float)(-row2 * 254 - 45));
                }

                GameObjectExpand.AFShow(item2.gameObject);
                show_index++;
                // Runs after Init so the red point reflects the data just applied.
                CheckRedPoint(petItemList[i]);
            }
        }
        else
        {
            // Rebuild path: every old view is destroyed, so a change in entry count recreates the
            // whole grid.
            foreach (DeityShogunItemView oldItem in petInfoItemDict.Values)
            {
                Destroy(oldItem.gameObject);
            }

            petInfoItemDict.Clear();
            for (int j = 0; j < petItemList.Count; j++)
            {
                // Creates a new view instance from the prefab under itemParent_tf.
                DeityShogunItemView item = Global.AddWidget<DeityShogunItemView>(itemParent_tf, petInfoItem_pref);
                // Items of another type are made too, but hidden, so the dictionary holds one
                // item per entry and later builds reuse them.
                if (petItemList[j].pet_baseDB._race_type != seletType && seletType != 0)
                {
                    item.Init(petItemList[j]);
                    petInfoItemDict[petItemList[j].pet_baseDB._id] = item;
                    GameObjectExpand.AFHide(item.gameObject);
                    CheckRedPoint(petItemList[j]);
                    continue;
                }

                if (petItemList[j].sSlaveInfo == null)
                {
                    if (!weijihuo_go.activeSelf)
                    {
                        // show_index counts only the shown entries, as in the reuse pass.
                        guideArrowTargetItem_index = show_index;
                        if (show_index == 0)
                        {
                            TransformExpand.AFSetY(weijihuo_go.transform, 86f);
                        }
                        else
                        {
                            TransformExpand.AFSetY(weijihuo_go.transform,
                                52f - (float)((guideArrowTargetItem_index - 1) / 5 + 1) * 254f);
                        }

                        GameObjectExpand.AFShow(weijihuo_go);
                    }

                    int column3 = (show_index - guideArrowTargetItem_index) % 5;
                    int row3 = (show_index - guideArrowTargetItem_index) / 5;
                    TransformExpand.AFSetXY(item.transform, (float)(column3 * 201 - 398),
                        weijihuo_go.transform.localPosition.y - 130f - (float)row3 * 254f);
                }
                else
                {
                    if (guideArrowTargetItem == null)
                    {
                        guideArrowTargetItem = item;
                        InitGuide(guideArrowTargetItem);
                    }

                    if (!yijihuo_go.activeSelf)
                    {
                        GameObjectExpand.AFShow(yijihuo_go);
                        TransformExpand.AFSetY(yijihuo_go.transform, 86f);
                    }

                    int column4 = show_index % 5;
                    int row4 = show_index / 5;
                    TransformExpand.AFSetXY(item.transform, (float)(column4 * 201 - 398), (float)(-row4 * 254 - 45));
                }

                // Each new view starts at zero scale and tweens to full size over 0.1 seconds.
                TransformExpand.AFSetScaleAll(item.transform, 0f);
                TweenScale.Begin(item.gameObject, 0.1f, Vector3.one);
                show_index++;
                item.Init(petItemList[j]);
                // If an id repeats, the view created later replaces the earlier one in the
                // dictionary.
                if (!petInfoItemDict.ContainsKey(petItemList[j].pet_baseDB._id))
                {
                    petInfoItemDict.Add(petItemList[j].pet_baseDB._id, item);
                }
                else
                {
                    petInfoItemDict[petItemList[j].pet_baseDB._id] = item;
                }

                // Checked on every iteration, so the SalveId view is clicked as soon as it has
                // been added and on each later iteration.
                if (SalveId != 0)
                {
                    DeityShogunItemView item3 = null;
                    if (petInfoItemDict.TryGetValue(SalveId, out item3))
                    {
                        item3.ClickItem();
                    }
                }

                CheckRedPoint(petItemList[j]);
                // Yielding a plain value waits one frame, so views appear one per frame whatever
                // the number is.
                yield return 3;
            }
        }
    }

    /// <summary>
    /// Rebuilds only when the id has both a view and model data; the whole grid is laid out again
    /// rather than one item.
    /// </summary>
    private void ShowPetItemData(int petID)
    {
        DeityShogunItemView value = null;
        if (petInfoItemDict.TryGetValue(petID, out value))
        {
            ShenJiangData shenJiangData = null;
            ShenJiangSystemViewData shenJiangSystemViewData = ModelManager.Instance.Get<ShenJiangSystemViewData>();
            if (shenJiangSystemViewData.ShenJiangDataDict.TryGetValue(petID, out shenJiangData))
            {
                RestartFrame2Frame();
            }
        }
    }

    /// <summary>
    /// param must be a DeityShogunItemView; Unity's == null check also rejects a destroyed view.
    /// </summary>
    private void OnInfoItemSelect(object param)
    {
        DeityShogunItemView deityShogunItemView = param as DeityShogunItemView;
        if (!(deityShogunItemView == null))
        {
            currentPetItem = deityShogunItemView;
            ShenJiangSystemViewData shenJiangSystemViewData = ModelManager.Instance.Get<ShenJiangSystemViewData>();
            ShenJiangData value = null;
            if (shenJiangSystemViewData.ShenJiangDataDict.TryGetValue(deityShogunItemView.shenJiangData.pet_baseDB._id,
                    out value))
            {
                currentPetData = value;
                currentPetID = deityShogunItemView.shenJiangData.pet_baseDB._id;
            }

            // If the id is missing from the model, currentPetData keeps its previous value and no
            // panel opens.
            if (value == null)
            {
                LoggerHelper.Debug("PetSystemPanelData.OnItemSelect，服务器数据为空，id:" + deityShogunItemView.shenJiangData.pet_baseDB._id);
                return;
            }

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("curPetData", currentPetData);
            dictionary.Add("dataList", petItemList);
            // "openPage" 1 is added only when the panel was opened with a positive SalveId.
            if (SalveId > 0)
            {
                dictionary.Add("openPage", 1);
            }

            UIManager.GetInstance().Open("shenjiangpeiyangpanel", dictionary);
        }
    }

    /// <summary>
    /// Reads only the first entry of slaveList.
    /// </summary>
    private void UpdateActivePetInfo(object param)
    {
        S_C_SendSingleSlaveInfo s_C_SendSingleSlaveInfo = param as S_C_SendSingleSlaveInfo;
        if (s_C_SendSingleSlaveInfo != null)
        {
            DeityShogunItemView value = null;
            if (petInfoItemDict.TryGetValue(s_C_SendSingleSlaveInfo.slaveList[0].nSlaveID, out value))
            {
                ShowPetItemData(s_C_SendSingleSlaveInfo.slaveList[0].nSlaveID);
            }
        }
    }

    private void UpdateUpLevelData(object param)
    {
        S_C_ResSlaveUpLevelResult s_C_ResSlaveUpLevelResult = param as S_C_ResSlaveUpLevelResult;
        if (s_C_ResSlaveUpLevelResult != null)
        {
            DeityShogunItemView value = null;
            if (petInfoItemDict.TryGetValue(s_C_ResSlaveUpLevelResult.nSlaveID, out value))
            {
                ShowPetItemData(s_C_ResSlaveUpLevelResult.nSlaveID);
            }
        }
    }

    /// <summary>
    /// Runs up to four checks in order and skips each later one once an earlier one has set the
    /// flag: unlock by egg, star feeding, level up or break, and awakening.
    /// </summary>
    private void CheckRedPoint(ShenJiangData jiangData)
    {
        bool hasRedPoint = false;
        // Unlock check: for entries with _act_way 2 and no sSlaveInfo, the bag must hold
        // _cost_egg_num of _egg_id.
        if (jiangData.pet_baseDB._act_way == 2 && jiangData.sSlaveInfo == null)
        {
            hasRedPoint = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(jiangData.pet_baseDB._egg_id,
                jiangData.pet_baseDB._cost_egg_num);
        }

        if (!hasRedPoint && jiangData.sSlaveInfo != null)
        {
            int starExp = jiangData.sSlaveInfo.slaveExtraDataList.nStarExp;
            // Feed rows are keyed by id * 1000 + star, so id 12 at star 3 reads row 12003.
            pet_feedDB pet_feedDB = JsonDB.Get_pet_feedDB(jiangData.sSlaveInfo.nSlaveID * 1000 +
                                                          jiangData.sSlaveInfo.slaveExtraDataList.nStar);
            // Feeding counts only while star exp is below the row's _exp, some condition item is
            // in the bag and a next star exists.
            if (starExp < pet_feedDB._exp)
            {
                List<Vector2> list = Global.SplitItemConfig(pet_feedDB._condition);
                for (int i = 0; i < list.Count; i++)
                {
                    if (InterItemDef.GetItemNumInBag((int)list[i].x) > 0 && pet_feedDB._next_star != 0)
                    {
                        hasRedPoint = true;
                        break;
                    }
                }
            }
        }

        if (!hasRedPoint && jiangData.sSlaveInfo != null)
        {
            // The item list that gives level exp comes from public config row 1.
            List<Vector2> list2 = Global.SplitItemConfig(JsonDB.Get_slave_publicDB(1)._up_level_item_exp);
            pet_levelDB pet_levelDB = JsonDB.Get_pet_levelDB(jiangData.sSlaveInfo.slaveExtraDataList.nLevel);
            // When there is no row for the next level, the level check gives no red point.
            if (JsonDB.Get_pet_levelDB(jiangData.sSlaveInfo.slaveExtraDataList.nLevel + 1) == null)
            {
                hasRedPoint = false;
            }
            else if (pet_levelDB._need_break == 1 && jiangData.sSlaveInfo.slaveExtraDataList.nExp >= pet_levelDB._exp)
            {
                if (InterItemDef.GetItemNumInBag((int)pet_levelDB._break_consume._key) >=
                    pet_levelDB._break_consume._value)
                {
                    hasRedPoint = true;
                }
            }
            else
            {
                for (int j = 0; j < list2.Count; j++)
                {
                    if (InterItemDef.GetItemNumInBag((int)list2[j].x) > 0 && pet_levelDB._next_id != 0)
                    {
                        hasRedPoint = true;
                        break;
                    }
                }
            }
        }

        if (!hasRedPoint && jiangData.sSlaveInfo != null)
        {
            // Awake rows use the same key pattern with nAwakeLevel.
            slave_awakeDB slave_awakeDB = JsonDB.Get_slave_awakeDB(jiangData.sSlaveInfo.nSlaveID * 1000 +
                                                                   jiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel);
            if (jiangData.sSlaveInfo.slaveExtraDataList.nLevel >= slave_awakeDB._slave_level
                && slave_awakeDB._next_level != 0)
            {
                List<Vector2> list3 = Global.SplitItemConfig(slave_awakeDB._cost);

                // Set true first; any cost item whose bag count is not above its amount clears it,
                // so with an amount of 5 the bag needs 6.
                hasRedPoint = true;
                for (int i = 0; i < list3.Count; i++)
                {
                    if (InterItemDef.GetItemNumInBag((int)list3[i].x) <= (int)list3[i].y)
                    {
                        hasRedPoint = false;
                        break;
                    }
                }
            }
        }

        DeityShogunItemView value = null;
        // Entries without a view are checked but not shown.
        if (petInfoItemDict.TryGetValue(jiangData.pet_baseDB._id, out value))
        {
            value.ChangeRedPoint(hasRedPoint);
        }
    }

    private void SelectType(object param)
    {
        // Convert.ToInt32 accepts boxed numbers or numeric strings; the result must be a valid
        // index into btnList.
        int type = Convert.ToInt32(param);
        if (type == seletType)
        {
            return;
        }
        // The previously selected button gets the unselected sprite and label color, then the new
        // one gets the selected look.
        UISprite component = btnList[seletType].GetComponent<UISprite>();
        UILabel componentInChildren = btnList[seletType].GetComponentInChildren<UILabel>();
        component.spriteName = "btn_ltxmfgaj2";
        componentInChildren.color = AFUtil.BuildColor(132f, 103f, 93f, 255f);
        seletType = type;
        componentInChildren = btnList[seletType].GetComponentInChildren<UILabel>();
        component = btnList[seletType].GetComponent<UISprite>();
        component.spriteName = "btn_ltxmfgaj1";
        componentInChildren.color = AFUtil.BuildColor(255f, 253f, 229f, 255f);
        // The scroll view is reset after the rebuild starts, so the new layout is shown from the
        // top.
        RestartFrame2Frame();
        ResetSv();
    }

    private void UpdateFollowStatus(object cmd)
    {
        S_C_ResSlaveStateChange s_C_ResSlaveStateChange = cmd as S_C_ResSlaveStateChange;
        if (s_C_ResSlaveStateChange != null)
        {

            DeityShogunItemView value = null;
            if (petInfoItemDict.TryGetValue(s_C_ResSlaveStateChange.nSlaveID, out value))
            {
                ShowPetItemData(s_C_ResSlaveStateChange.nSlaveID);
            }
        }
    }

    private void UpdateTrainData(object cmd)
    {
        S_C_ResSlaveFeedResult s_C_ResSlaveFeedResult = cmd as S_C_ResSlaveFeedResult;
        if (s_C_ResSlaveFeedResult != null)
        {
            // The star level is shown on the view at once, before the full rebuild below.
            if (petInfoItemDict.ContainsKey(s_C_ResSlaveFeedResult.nSlaveID))
            {
                petInfoItemDict[s_C_ResSlaveFeedResult.nSlaveID].SetTrainLevel(s_C_ResSlaveFeedResult.nStar);
            }

            DeityShogunItemView value = null;
            if (petInfoItemDict.TryGetValue(s_C_ResSlaveFeedResult.nSlaveID, out value))
            {
                ShowPetItemData(s_C_ResSlaveFeedResult.nSlaveID);
            }
        }
    }

    /// <summary>
    /// Passes straight to Global.OpenCloseSound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


}
