/*
 * Runs the mount advancement panel. It shows the current grade's star grid, an experience bar,
 * before and after attribute values and the item cost, and sends advance requests through
 * MountBasePanelViewData. Awake registers listeners, loads the config keyed by grade and star,
 * then requests panel data. UpdateOpenInfo fills the panel from that reply, and ResultUpInfo
 * handles each advance result. A coroutine repeats requests while auto mode is on. dbId,
 * advacedDB, mStar, itemID and needNum are shared between these paths and must be refreshed
 * together when the star changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
/// 坐骑进阶
/// </summary>
public class MountAdvancePanelView : MonoBehaviour
{
    /// <summary>
    /// Effect anchors, one per star slot. ResultUpInfo indexes this list with mStar - 1, or mStar -
    /// 2 at the top star, so it must hold an entry for every star count that can be reached.
    /// </summary>
    public List<Transform> xingEffTfs = new List<Transform>();
    public UIGrid xingXing_grid;
    public GameObject stop_go;
    public GameObject anim_go;
    public GameObject upRp_go;
    public GameObject autoRp_go;
    public UILabel up_lbl;
    public GameObject auto_go;
    public UILabel auto_lbl;
    public GameObject full_go;
    public GameObject upGo_go;
    public GameObject gouSpr_go;
    public Transform showModel_tf;
    public GameObject help_go;
    public UILabel barNum_lbl;
    public UISprite bar_spr;
    public UILabel tip_lbl;
    public GameObject gou_go;
    public Transform item_tf;
    public GameObject up_go;



    /// <summary>
    /// dbId
    /// </summary>
    private int dbId;
    /// <summary>
    /// 道具ID
    /// </summary>
    private int itemID;
    /// <summary>
    /// 需要数量
    /// </summary>
    private int needNum;
    /// <summary>
    /// 需要价格
    /// </summary>
    private int needPrice;
    /// <summary>
    /// 进阶配置
    /// </summary>
    private MountAdvancedCfgDB advacedDB;
    /// <summary>
    /// 坐骑模型
    /// </summary>
    private PubMountShowView mountShow;
    /// <summary>
    /// 坐骑信息
    /// </summary>
    private Mount.S_C_MountData MountInfo;
    /// <summary>
    /// Toggled between 0 and 1 by OnClickGou and passed to every advance request. When it is 1, the
    /// auto loop keeps going with too few items as long as the player can pay the shop price for
    /// the shortfall.
    /// </summary>
    private int isAutoBuy;

    /// <summary>
    /// 自动升阶
    /// </summary>
    private bool _AutoSJ;

    /// <summary>
    /// 属性名称
    /// </summary>
    public List<UILabel> typeList;
    /// <summary>
    /// 属性当前值
    /// </summary>
    public List<UILabel> numList;
    /// <summary>
    /// 属性增加值
    /// </summary>
    public List<UILabel> addList;
    /// <summary>
    /// 箭头
    /// </summary>
    public List<GameObject> arrowList;

    /// <summary>
    /// Last panel-data packet received in UpdateOpenInfo.
    /// </summary>
    private Mount.S_C_UpGradePanel info;
    private bool isShowRp = false;
    private int haveExp;
    /// <summary>
    /// 阶位
    /// </summary>
    private int mGrade;
    /// <summary>
    /// 星级
    /// </summary>
    private int mStar;

    /// <summary>
    /// The setter also updates the UI: stop_go is shown only while auto mode is off, and the button
    /// label switches between two tips. Setting it to false is how auto mode ends, because
    /// AutoSendMsg checks this property in its loop condition.
    /// </summary>
    private bool AutoSJ
    {
        get { return _AutoSJ; }
        set
        {
            _AutoSJ = value;
            stop_go.SetActive(!_AutoSJ);
            if (_AutoSJ)
            {
                auto_lbl.text = Global.GetTip("T_T_P_L_10223");
            }
            else
            {
                auto_lbl.text = Global.GetTip("P&M_A_P&5");
            }
        }
    }

    private void CreatPubShow()
    {
        PubMountShowParam param = new PubMountShowParam(transform, 0, "", 0, null, 0, true, true,true);
        mountShow = Global.uiMsgReceive.ShowPubMountShowPrefab(param);
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        // Config key is grade * 1000 + star, so grade 3 star 5 gives 3005. This assumes the star
        // value stays below 1000.
        dbId = MountInfo.nGrade * 1000 + MountInfo.nStar;
        mGrade = MountInfo.nGrade;
        mStar = MountInfo.nStar;
    }
    #region 特效处理
    public const string effName_1 = "chibang_shengxing_effect";
    private float numPos = 95.5f;
    /// <summary>
    /// X position the current-value labels move to at max level, where the arrow and add columns
    /// are hidden.
    /// </summary>
    private float fullNumPos = 261;
    private bool isShowUnlock = false;

    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Loads a named effect under effTran. The first request starts an asynchronous load and caches
    /// the instance when loading finishes. Later requests reparent the cached object to the new
    /// anchor, zero its position and call AFHideShow on it. A null effTran does nothing.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                allEffectObjs[effectName].AFHideShow();
            }
            else
            {
                UIEffectParam uiEffectParam = new UIEffectParam();
                uiEffectParam.effectName = effectName;
                uiEffectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                uiEffectParam.parentTf = effTran;
                uiEffectParam.loadDoneAction = (go) =>
                {
                    // Guard needed because a second request made before the first load finishes
                    // starts another load of the same name.
                    if (!allEffectObjs.ContainsKey(effectName)) {
                        allEffectObjs.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(uiEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    private void HideAllEffect()
    {
        // Copies the values first so the loop does not walk the dictionary directly.
        List<GameObject> allList = new List<GameObject>(allEffectObjs.Values);
        for (int j = 0; j < allList.Count; j++)
        {
            allList[j].AFHide();
        }
    }
    #endregion
    /// <summary>
    /// Writes list[i] into lblList[i], so lblList needs at least list.Count entries.
    /// </summary>
    private void SetAttriInfo(List<Mount.attrKeyValue> list, List<UILabel> lblList)
    {
        for (int i = 0; i < list.Count; i++)
        {
            int key = list[i].nKey;
            lblList[i].text = Global.GetAttributeNum(key, list[i].nValue, false, 2);
        }
    }

    /// <summary>
    /// Sorts by attribute key in ascending order, so the before and after lists line up index by
    /// index.
    /// </summary>
    private int CompareAttri(Mount.attrKeyValue left, Mount.attrKeyValue right)
    {
        int one = left.nKey;
        return one.CompareTo(right.nKey);
    }
    /// <summary>
    /// list holds the after-upgrade attributes and nowAttriList the before-upgrade ones. Both
    /// Counts are read unconditionally, so callers must pass both lists.
    /// </summary>
    private void SetPanelAttri(List<Mount.attrKeyValue> list = null, List<Mount.attrKeyValue> nowAttriList = null)
    {
        if (list != null)
            list.Sort(CompareAttri);
        // If the after list is shorter, for example empty, the before list supplies the row keys
        // and the add column. With an empty after list and three before entries, the add column
        // shows the three before values.
        if (list.Count < nowAttriList.Count)
        {
            list = nowAttriList;
        }
        List<Mount.attrKeyValue> zAttriList = list;
        // Fills in row names only while the first type label is still empty. Each row gets a name,
        // a zero add value and the config's base value, for at most typeList.Count rows. Key 1006
        // takes its name from a separate tip.
        if (typeList[0].text == "")
        {
            for (int i = 0; i < advacedDB._attributes.Length; i++)
            {
                int type = advacedDB._attributes[i]._key;
                if (i < typeList.Count)
                {
                    if (type == 1006)
                    {
                        typeList[i].text = Global.GetTip("SPEED_TYPE");
                    }
                    else
                    {
                        typeList[i].text = Global.GetDBAttriTypeName(type, false);
                    }
                    addList[i].text = Global.GetAttributeNum(type, 0, false, 2);
                    numList[i].text = Global.GetAttributeNum(type, advacedDB._attributes[i]._value, false, 2);
                    typeList[i].gameObject.AFShow();
                }
            }
        }

        if (nowAttriList != null)
        {
            nowAttriList.Sort(CompareAttri);
            // Row i takes its key from zAttriList and its current value from the sorted before
            // list, or 0 when that list is shorter. It takes its add value from list.
            for (int i = 0; i < typeList.Count; i++)
            {
                if (i < zAttriList.Count)
                {
                    int key = zAttriList[i].nKey;
                    if (i < nowAttriList.Count)
                    {
                        numList[i].text = Global.GetAttributeNum(key, nowAttriList[i].nValue, false, 2);
                    }
                    else
                    {
                        numList[i].text = Global.GetAttributeNum(key, 0, false, 2);
                    }
                    if (i < list.Count)
                    {
                        addList[i].text = Global.GetAttributeNum(key, list[i].nValue, false, 2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unity calls a method named Reset in the editor when the component is added or reset. Here it
    /// syncs the checkmark with isAutoBuy.
    /// </summary>
    private void Reset()
    {
        gouSpr_go.SetActive(isAutoBuy == 1);
    }

    /// <summary>
    /// 打开系统
    /// </summary>
    private void OpenActivePanel()
    {
        if (advacedDB == null) return;
        UnlockParam param = new UnlockParam();
        param.configID = advacedDB._unlock_id;
       
        // Opens panel 1186 with this config's unlock id, then clears the pending-unlock flag set
        // after a successful grade-up.
        SystemOpenUtil.OpenPanel(1186, param, false);
        isShowUnlock = false;
    }
    /// <summary>
    /// 设置星星
    /// </summary>
    private void SetStarUI()
    {
        // Each grid child's first child is the lit marker, active only for i < mStar. With mStar 3
        // and ten children, the first three are lit.
        int count = xingXing_grid.transform.childCount;
        int havenum = mStar;
        for (int i = 0; i < count; i++)
        {
            xingXing_grid.transform.GetChild(i).GetChild(0).gameObject.SetActive(i < havenum);
        }
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    private void UpdateInfo()
    {
        if (mountShow == null)
        {
            CreatPubShow();
        }
        // Called again after every star change, so the config always matches the current dbId. The
        // animated label shows "+" and the config's failedExp, the gain that floats up on a result
        // that does not change the star.
        advacedDB = JsonDB.Get_MountAdvancedCfgDB(dbId);
        if (advacedDB != null)
        {
            anim_go.GetComponent<UILabel>().text = "+" + advacedDB._failedExp;
            CheckFullLv();
            if (advacedDB == null)
            {
                LoggerHelper.Info("advacedDB  不存在 key :" + dbId, null, true);
                return;
            }
        }
    }

    private void CheckFullLv()
    {
        // A next_id of 0 marks the last config, which is treated as full level.
        bool isFull = advacedDB._next_id == 0;
        SetFull(isFull);
    }

    private void SetFull(bool isFull)
    {
        if (isFull)
        {
            // Loops over arrowList.Count but also indexes numList and addList, so those need at
            // least as many entries.
            for (int i = 0; i < arrowList.Count; i++)
            {
                numList[i].transform.AFSetX(fullNumPos);
                arrowList[i].gameObject.AFHide();
                addList[i].gameObject.AFHide();
            }
        }
        upGo_go.SetActive(!isFull);
        full_go.SetActive(isFull);
    }

    /// <summary>
    /// 点击互动
    /// </summary>
    private void OnClickGou()
    {
        isAutoBuy = 1 - isAutoBuy;
        gouSpr_go.SetActive(isAutoBuy == 1);
    }
    /// <summary>
    /// 自动发送
    /// </summary>
    /// <returns></returns>
    private IEnumerator AutoSendMsg()
    {
        while (AutoSJ)
        {
            int haveNum = InterMsg.InterItemDef.GetItemNumInBag(itemID);
            if (isAutoBuy == 0)
            {
                if (haveNum < needNum)
                {
                    AutoSJ = false;
                }
                else
                {
                    // Items are enough, but no next level exists, so auto mode stops.
                    if (advacedDB._next_id == 0)
                    {
                        AutoSJ = false;
                    }
                }
                ModelManager.Instance.Get<MountBasePanelViewData>().Send_AdvanceUpBtn(isAutoBuy);
            }
            else
            {
                if (haveNum < needNum)
                {
                    // Prices only the missing count in shop 19008: needing 10 and having 7 prices
                    // 3 items. Auto mode stops only when both diamond balances are below that
                    // price.
                    needPrice = CheckFuncHelper.GetShopPrice(19008, itemID, needNum - haveNum);
                    if (Global.mInterClient.mMainCharacter.mDiamond < needPrice && Global.mInterClient.mMainCharacter.mDiamondBind < needPrice)
                    {
                        AutoSJ = false;
                    }
                }
                ModelManager.Instance.Get<MountBasePanelViewData>().Send_AdvanceUpBtn(isAutoBuy);
            }
            yield return WaitForSecondsCache.WaitForSeconds_03;
        }
    }

    /// <summary>
    /// 设置阶段经验条
    /// </summary>
    /// <param name="have"></param>
    private void SetBar(int have)
    {
        // At the last level with a nonzero requirement, the bar is forced full whatever exp was
        // reported.
        if (advacedDB._next_id == 0 && advacedDB._needExp != 0)
        {
            have = advacedDB._needExp;
        }
        // NGUI color tags: the current value and the requirement are colored separately, and "[-]"
        // ends the first color. For 40 of 100, the fill is 0.4.
        barNum_lbl.text = "[CC8D63]" + have + "[-][927A71FF]/" + advacedDB._needExp;
        bar_spr.fillAmount = (float)have / (float)advacedDB._needExp;
    }
    /// <summary>
    /// 设置红点
    /// </summary>
    private void SetRedPoint(object param = null)
    {
        // Uses GetItemNum, while the auto loop uses GetItemNumInBag. Both badges share the same
        // rule: enough items for one advance.
        isShowRp = InterMsg.InterItemDef.GetItemNum(itemID) >= needNum;
        autoRp_go.SetActive(isShowRp);
        upRp_go.SetActive(isShowRp);
    }
    /// <summary>
    /// 停止动画
    /// </summary>
    /// <param name="obj"></param>
    private void StopAnim(GameObject obj)
    {
        obj.AFHide();
    }

    private void SetUpInfo()
    {
        // The consume field is split on ';'. The first part is the item id and the second the
        // required count.
        string[] statues = advacedDB._consume.Split(';');
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mLocalScale = Vector3.one;
        param.mLocalPos = Vector3.zero;
        itemID = StringExpand.AFToInt(statues[0]);
        needNum = StringExpand.AFToInt(statues[1]);
        param.mTypeID = itemID;
        param.mZipNum = needNum;
        isShowRp = InterMsg.InterItemDef.GetItemNum(itemID) >= needNum;
        param.ShowNumInBag = true;
        param.freshNum = true;
        // Rebuilds the existing item view instead of adding another. Only the first-creation path
        // refreshes the red-point objects, so the reuse path updates isShowRp alone.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
            SetRedPoint();
        }
    }

    private void UpdateOpenInfo(object param)
    {
        if (param != null)
        {
            // param is expected to be an S_C_UpGradePanel.
            info = param as Mount.S_C_UpGradePanel;
            SetPanelAttri(info.afterUpGradeAttrList, info.beforeUpGradeAttrList);
            SetBar(info.nExp);
            SetUpInfo();
            SetStarUI();
        }
    }
    private void Finish()
    {
        StopAnim(anim_go);
    }
    /// <summary>
    /// 升阶操作结果
    /// </summary>
    /// <param name="param"></param>
    private void ResultUpInfo(object param)
    {
        Mount.S_C_CultivateResult cultivateInfo = param as Mount.S_C_CultivateResult;
        // Auto mode ends on a successful grade-up.
        if (AutoSJ && cultivateInfo.nUpGradeSucc == 1)
        {
            AutoSJ = false;
        }
        // Same star means only exp changed. The "+exp" label tweens from y -107 to -80 at 10
        // pixels right of the bar text, and Finish hides it afterwards.
        if (cultivateInfo.nStar == mStar)
        {
            GameObjectExpand.AFShow(anim_go);
            TweenPosition tween = anim_go.GetComponent<TweenPosition>();
            float x = barNum_lbl.transform.localPosition.x + barNum_lbl.width + 10;
            tween.to = new Vector3(x, -80, 0);
            tween.from = new Vector3(x, -107, 0);
            tween.AddOnFinished(Finish);
            tween.ResetToBeginning();
            tween.PlayForward();
            if (haveExp != cultivateInfo.nExp)
            {
                haveExp = cultivateInfo.nExp;
            }
            SetBar(cultivateInfo.nExp);
            SetRedPoint();
        }
        else
        {
            // The star changed, so grade, star, key and config are reloaded before the attributes,
            // bar and stars are redrawn.
            mGrade = cultivateInfo.nGrade;
            mStar = cultivateInfo.nStar;
            dbId = cultivateInfo.nGrade * 1000 + cultivateInfo.nStar;
            advacedDB = JsonDB.Get_MountAdvancedCfgDB(dbId);
            anim_go.GetComponent<UILabel>().text = "+" + advacedDB._failedExp;
            SetPanelAttri( cultivateInfo.afterUpGradeAttrList,cultivateInfo.beforeUpGradeAttrList);
            if (cultivateInfo.nUpGradeSucc == 1)
            {
                isShowUnlock = true;
            }
            SetBar(cultivateInfo.nExp);
            SetStarUI();
            Transform effTran = null;
            // At the top star, the effect plays on the previous anchor. With four anchors, star 4
            // uses index 2 and star 2 uses index 1.
            if (mStar == xingEffTfs.Count)
            {
                effTran = (xingEffTfs[mStar - 2]);
            }
            else
            {
                effTran = (xingEffTfs[mStar - 1]);
            }

            LoadEffect(effName_1, effTran);
            // UpdateInfo runs the full-level check for the new config, and SetUpInfo refreshes the
            // cost item.
            UpdateInfo();
            SetUpInfo();
        }
    }

    #region Monobehaviour
    private void Awake()
    {
        // Listeners are registered before the open request below, so the reply is not missed.
        // UpdateInfo creates the model and loads the config first.
        AddUIListeners();
        AddListeners();
        UpdateInfo();
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_AdvanceOpenPanel();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Turning auto mode off here makes any running AutoSendMsg loop exit.
    /// </summary>
    private void OnDisable()
    {
        if (AutoSJ)
        {
            AutoSJ = false;
        }
    }
    #endregion

    #region UI事件监听
    private void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(gou_go).onClick = GouClick;
        UIEventListener.Get(auto_go).onClick = AntoClick;
        UIEventListener.Get(up_go).onClick = UpClick;
    }
    private void AddListeners()
    {
        // Panel data and advance results arrive as dispatched messages. Message id 1000003 also
        // refreshes the red points.
        AllaNor.MsgDispatch.AddListener("MountAdvancePanel_OpneInfo", UpdateOpenInfo);
        AllaNor.MsgDispatch.AddListener("MountAdvancePanel_UpResult", ResultUpInfo);
        AllaNor.MsgDispatch.AddListener(1000003, SetRedPoint);
    }
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("MountAdvancePanel_OpneInfo", UpdateOpenInfo);
        AllaNor.MsgDispatch.RemoveListener("MountAdvancePanel_UpResult", ResultUpInfo);
        AllaNor.MsgDispatch.RemoveListener(1000003, SetRedPoint);
    }
    #endregion

    #region OnClick
    /// <summary>
    /// 帮助
    /// </summary>
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(249);
    }

    public void GouClick(GameObject go)
    {
        PlaySound();
        OnClickGou();
    }

    public void AntoClick(GameObject go)
    {
        PlaySound();
        // Starts the coroutine only when switching on. Switching off lets the running loop end at
        // its next check.
        AutoSJ = !AutoSJ;
        if (AutoSJ)
        {
            StartCoroutine(AutoSendMsg());
        }
    }
    /// <summary>
    /// 升阶
    /// </summary>
    public void UpClick(GameObject go)
    {
        PlaySound();
        // A manual click cancels auto mode and sends exactly one request with the current auto-buy
        // setting.
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_AdvanceUpBtn(isAutoBuy);

    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
