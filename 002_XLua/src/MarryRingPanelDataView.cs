/*
 * Drives the marriage ring panel from server data. Awake registers message handlers, clears the
 * display and sends Lua message 100 on "MarriageRing". Each S_C_Ring_Panel that arrives through
 * UpdateRingData is stored and drives everything else. The stored panel and the ring config feed
 * the attribute dictionaries, and those dictionaries feed the labels and the power total, so the
 * order of calls in UpdateRingData matters. Auto level-up runs a coroutine that sends Lua message
 * 101 until it is switched off, either by the player or by an upgrade result. The button handlers
 * pass the stored panel data to the foster panel, tagged by soul index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using InterMsg;
using LogicLibrary;
using MarriageRing;
using UnityEngine;
using AllaNor;

public class MarryRingPanelDataView : CustomBehavior
{
    public GameObject help_go;
    public UILabel powerNum_lbl;
    public GameObject changeRing_go;
    public GameObject cultureRing_go;
    public UISprite redPoint_spr;
    public GameObject hpRing_go;
    public GameObject powerRing_go;
    public GameObject deferenceRing_go;
    public GameObject autoLevelUp_go;
    public GameObject autoRedPoint_go;
    public GameObject noFullLevel_go;
    public GameObject fullLevel_go;
    public UILabel ringName_lbl;
    public UITexture ring_tex;
    public Transform power_tf;
    public GameObject pubPower_pref;
    public UILabel powerPercent_lbl;
    public UILabel deferencePercent_lbl;
    public UILabel hpPercent_lbl;
    public UISlider levelSlider_sd;
    public UILabel ringLevel_lbl;
    public UILabel levelProgress_lbl;
    public Transform consumeItem_tf;
    public UILabel autoStatus_lbl;
    public UISprite peiYangRedPoint;
    /// <summary>
    /// Indexed by attribute-column position in ShowAttributeData, so the ring config's column order
    /// decides which row shows which attribute.
    /// </summary>
    public List<UILabel> basicAttriLabelList = new List<UILabel>();
    /// <summary>
    /// Paired by index with addAttriLabelList; Reset walks this list's count to clear both, so
    /// addAttriLabelList needs at least as many entries.
    /// </summary>
    public List<UISprite> basicAttriArrowList = new List<UISprite>();

    public List<UILabel> loveAttriLabelList = new List<UILabel>();
    public List<UILabel> fosterAttriLabelList = new List<UILabel>();
    public List<UILabel> addAttriLabelList = new List<UILabel>();

    /// <summary>
    /// Handle of the running AutoSendMsg coroutine, kept so switching auto off can stop it at once
    /// instead of waiting for its loop check.
    /// </summary>
    private Coroutine autoLevelUpCoroutine;

    private bool autoLevelUpStatus;

    /// <summary>
    /// Keyed by attribute ID. It is rebuilt on every UpdatePowerData call and holds base, ring,
    /// foster and love values summed per attribute.
    /// </summary>
    Dictionary<int, long> sTotalAttrInfoDict = new Dictionary<int, long>();
    /// <summary>
    /// Ring-item bonus per attribute ID. It is filled by SetRingAttributeDict and read by both the
    /// label code and the power code.
    /// </summary>
    Dictionary<int, long> sRingAttrInfoDict = new Dictionary<int, long>();
    /// <summary>
    /// Foster (soul) bonus per attribute ID, summed over all souls by SetFosterAttributeDict.
    /// </summary>
    Dictionary<int, long> sFosterAttrInfoDict = new Dictionary<int, long>();
    private PubPowerData pubPowerData;
    private PubItemView consumeItem;
    private MarryRingParam marryRingParam = new MarryRingParam();
    /// <summary>
    /// Last ring panel accepted by UpdateRingData. It stays null until a message with a non-zero
    /// ring ID arrives, and the attribute and click code read it directly.
    /// </summary>
    private MarriageRing.S_C_Ring_Panel S_C_Ring_Panel;
    /// <summary>
    /// Icon of the texture last requested, compared in ShowRingTexData so an unchanged icon is not
    /// loaded again.
    /// </summary>
    private string currentRingIconID = "";
    /// <summary>
    /// Cost last shown by UpdateConsumeItem. Together with consumeItemNum it lets repeated updates
    /// skip a rebuild, and CheckRedPoint reads it.
    /// </summary>
    private int consumeItemID;
    private int consumeItemNum;

    /// <summary>
    /// Handlers are added before the request is sent, so the ring data handler is already
    /// registered when the reply comes back.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        Reset();
        Global.SendLuaMsg("MarriageRing", 100, "");
    }

    void OnDestroy()
    {
        // Removes exactly the four handlers AddListeners registered, using the same keys and
        // methods.
        RemoveListeners();
    }

    void Start()
    {
    }

    /// <summary>
    /// Puts the panel into its empty state before any data arrives; the auto label starts with the
    /// same tip the property setter uses for the off state.
    /// </summary>
    void Reset()
    {
        GameObjectExpand.AFHide(autoRedPoint_go);
        GameObjectExpand.AFHide(noFullLevel_go);
        GameObjectExpand.AFHide(fullLevel_go);
        ringName_lbl.text = "";
        powerPercent_lbl.text = "";
        deferencePercent_lbl.text = "";
        hpPercent_lbl.text = "";
        levelSlider_sd.value = 0;
        levelProgress_lbl.text = "";
        ringLevel_lbl.text = "";
        autoStatus_lbl.text = Global.GetTip("S_V_P_5");

        for (int i = 0; i < basicAttriLabelList.Count; i++)
            basicAttriLabelList[i].text = "";
        for (int i = 0; i < basicAttriArrowList.Count; i++)
        {
            GameObjectExpand.AFHide(basicAttriArrowList[i].gameObject);
            addAttriLabelList[i].text = "";
        }
        for (int i = 0; i < loveAttriLabelList.Count; i++)
            loveAttriLabelList[i].text = "";
        for (int i = 0; i < fosterAttriLabelList.Count; i++)
            fosterAttriLabelList[i].text = "";
    }

    void AddUIListeners()
    {
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("MarrySystemLogic_CLICK_RING_ITEM", OnRingItemSelect);
        MsgDispatch.AddListener("MarrySystemLogic_UPDATE_RING_DATA", UpdateRingData);
        MsgDispatch.AddListener("MarrySystemLogic_SET_RING_LEVEL_UP_STATUS", UpdateRingLevelUpStatus);
        MsgDispatch.AddListener((object)1000003, Process_Item_Change);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("MarrySystemLogic_CLICK_RING_ITEM", OnRingItemSelect);
        MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_RING_DATA", UpdateRingData);
        MsgDispatch.RemoveListener("MarrySystemLogic_SET_RING_LEVEL_UP_STATUS", UpdateRingLevelUpStatus);
        MsgDispatch.RemoveListener((object)1000003, Process_Item_Change);
    }

    /// <summary>
    /// Setting the property has side effects. True shows the cancel tip and starts a fresh
    /// AutoSendMsg coroutine. False restores the start tip and stops the stored coroutine if one
    /// exists.
    /// </summary>
    private bool AutoLevelUpStatus
    {
        get { return autoLevelUpStatus; }
        set
        {
            autoLevelUpStatus = value;
            if (value)
            {
                autoStatus_lbl.text = Global.GetTip("C_cancel2"); 
                // Each true assignment starts another coroutine. AutoLevelUpClick only ever
                // toggles the flag, so this line runs only when the flag goes from false to true.
                autoLevelUpCoroutine = StartCoroutine(AutoSendMsg());
            }
            else
            {
                autoStatus_lbl.text = Global.GetTip("S_V_P_5");
                if (autoLevelUpCoroutine != null)
                {
                    StopCoroutine(autoLevelUpCoroutine);
                    autoLevelUpCoroutine = null;
                }
            }
        }
    }

    /// <summary>
    /// Ignores anything that is not a ring panel, and ignores panels with ring ID 0. In both cases
    /// the previous S_C_Ring_Panel and display stay unchanged.
    /// </summary>
    void UpdateRingData(object cmd)
    {
        var evt = cmd as MarriageRing.S_C_Ring_Panel;
        if (evt != null)
        {
            if (evt.nRingID == 0)
                return;
            S_C_Ring_Panel = evt;

            // The first three souls fill the power, deference and hp labels in that order, each
            // shown as used/cap. With fewer than three souls these labels and the foster red point
            // are left as they were.
            if (evt.listSoulInfo.Count >= 3)
            {
                powerPercent_lbl.text = StringHelper.BuildString(evt.listSoulInfo[0].nNowUse, "/", evt.listSoulInfo[0].nCanUse);
                deferencePercent_lbl.text = StringHelper.BuildString(evt.listSoulInfo[1].nNowUse,
                    "/", evt.listSoulInfo[1].nCanUse);
                hpPercent_lbl.text = StringHelper.BuildString(evt.listSoulInfo[2].nNowUse, "/",
                    evt.listSoulInfo[2].nCanUse);

                // The red point needs two things: at least one soul below its cap, and at least
                // one soul with a positive held count. They need not be the same soul. For
                // example, soul 0 at 3/5 holding 0 and soul 2 at 5/5 holding 2 still shows the
                // point.
                if ((evt.listSoulInfo[0].nNowUse < evt.listSoulInfo[0].nCanUse) || (evt.listSoulInfo[1].nNowUse < evt.listSoulInfo[1].nCanUse)
                    || (evt.listSoulInfo[2].nNowUse < evt.listSoulInfo[2].nCanUse))
                {
                    if (evt.listSoulInfo[0].nHaveNum > 0 || evt.listSoulInfo[1].nHaveNum > 0
                        || evt.listSoulInfo[2].nHaveNum > 0)
                    {
                        GameObjectExpand.AFShow(peiYangRedPoint.gameObject);
                    }
                    else
                    {
                        GameObjectExpand.AFHide(peiYangRedPoint.gameObject);
                    }
                }
                else
                {
                    GameObjectExpand.AFHide(peiYangRedPoint.gameObject);
                }
            }

            // Without a config row the method stops here. The soul labels are already updated, but
            // the name, level, attributes and power keep their earlier values.
            marriage_ring_attri_csv_jsonDB ringDB = JsonDB.Get_marriage_ring_attri_csv_jsonDB(evt.nRingID);
            if (ringDB == null)
            {
                LoggerHelper.Debug("MarryRingPanelData.UpdateRingData，婚戒配置表找不到，ringID:" + evt.nRingID);
                return;
            }
            ringName_lbl.text = ringDB._name;
            ringLevel_lbl.text = Global.GetTip("Level_Num", evt.nRingLevel);
            levelProgress_lbl.text = StringHelper.BuildString("[CC8D63]", evt.nUpgradeValue, "/", ringDB._max_value);
            // Float division gives the fill fraction; for example, an upgrade value of 30 against
            // a max of 120 sets the slider to 0.25.
            levelSlider_sd.value = (float)evt.nUpgradeValue / (float)ringDB._max_value;
            // Must run before UpdatePowerData, which reads the ring and foster dictionaries that
            // this call rebuilds.
            ShowAttributeData(ringDB);
            //查找下一级消耗材料

            if (ringDB._next_id == 0)
            {
                // A zero next ID marks the top level: the cost area is hidden and the consume item
                // is not refreshed.
                GameObjectExpand.AFHide(noFullLevel_go);
                GameObjectExpand.AFShow(fullLevel_go);
            }
            else
            {
                // The cost shown is the current level's consume pair, meaning the item and count
                // needed to advance.
                UpdateConsumeItem(ringDB._consume._key, ringDB._consume._value);
                GameObjectExpand.AFShow(noFullLevel_go);
                GameObjectExpand.AFHide(fullLevel_go);
            }

            UpdatePowerData(ringDB);
            ShowRingTexData(ringDB);
            // Runs after UpdateConsumeItem so the auto red point is judged against the new cost.
            CheckRedPoint();
        }
    }

    /// <summary>
    /// Only a result code of 0 switches auto level-up off; any other result leaves the coroutine
    /// sending requests.
    /// </summary>
    void UpdateRingLevelUpStatus(object cmd)
    {
        var evt = cmd as S_C_Upgrade_Result;
        if (evt != null)
        {
            if (evt.nResult == 0)
            {
                AutoLevelUpStatus = false;
            }
        }
    }

    void Process_Item_Change(object param)
    {
        Dictionary<string, int> param_dict = param as Dictionary<string, int>;
        if (param_dict == null)
            return;
        // Every item change except a bag sort re-checks the red point, because it may change
        // whether the bag holds the upgrade cost.
        if(param_dict["clientmsg"] != (int)CLIENT_ITEM_OPT_ACTION.CLIENT_ITEM_OPT_ACTION_SORT)
            CheckRedPoint();
    }

    void OnRingItemSelect(object param)
    {
        // The payload must be a boxed int item type ID; the unboxing cast throws for anything
        // else.
        int itemID = (int)param;

        //เช็คdiamondจำนวนเพียงพอหรือไม่
     

       
        if(CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemID, 1, true))
        {
            //使用
            InterItem evt = null;
            // Uses the first bag entry whose type matches and consumes one unit from that slot's
            // position.
            foreach (KeyValuePair<int, InterItem> current in Global.mInterClient.BagItemDic)
            {
                if (current.Value.mTypeID == itemID)
                {
                    evt = current.Value;
                    break;
                }
            }
            if (evt != null)
            {
                Global.mInterClient.BagUseItem(evt.mPosition, itemID, 1, 0, 0);
            }
        }
        
    }

    /// <summary>
    /// Loads the ring texture from the common texture path plus the config icon, and records the
    /// icon so the next call can tell whether it changed.
    /// </summary>
    void ShowRingTexData(marriage_ring_attri_csv_jsonDB ringDB)
    {
        if (ringDB._icon == currentRingIconID)
            return;
        UITextureParam texParam = new UITextureParam(ring_tex.gameObject);
        texParam.texturePath = AssetsManager.data_CommonTexPath + ringDB._icon;
        texParam.texture = ring_tex;
        texParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(texParam);
        currentRingIconID = ringDB._icon;
    }

    /// <summary>
    /// Reads the ring item's use string, made of "id;value" pairs separated by '|'. Pieces with
    /// fewer than two parts are skipped, and a repeated ID keeps its last value. Only attributes 1,
    /// 32, 4 and 5 are copied into sRingAttrInfoDict.
    /// </summary>
    void SetRingAttributeDict()
    {
        sRingAttrInfoDict.Clear();
        // Picks the item from the ring ID's thousands digits. For example, ring ID 2005 gives 2005
        // / 1000 = 2, then 2 % 100 = 2, then 2 - 1 = 1, so ringItemIDs[1] is used.
        int ringItemID = (int)MarrySystemLogic.ringItemIDs[S_C_Ring_Panel.nRingID / 1000 % 100 - 1];
        InterItemDef itemDef = Global.mInterClient.TryGetItemDesp(ringItemID);
        // A null item definition yields no attribute pieces, and the null check further down then
        // skips the copy.
        string[] usedAttributeStr = itemDef != null ? itemDef._DB._use.Split('|') : new string[0];

        Dictionary<int, int> useAttrDict = new Dictionary<int, int>();
        foreach (string currentStr in usedAttributeStr)
        {
            string[] oneStr = currentStr.Split(';');
            if (oneStr.Length < 2)
                continue;
            if (!useAttrDict.ContainsKey(int.Parse(oneStr[0])))
            {
                useAttrDict.Add(int.Parse(oneStr[0]), int.Parse(oneStr[1]));
            }
            else
            {
                useAttrDict[int.Parse(oneStr[0])] = int.Parse(oneStr[1]);
            }
        }
        if (itemDef != null)
        {
            if (useAttrDict.ContainsKey(1))
                sRingAttrInfoDict[1] = useAttrDict[1];
            if (useAttrDict.ContainsKey(32))
                sRingAttrInfoDict[32] = useAttrDict[32];
            if (useAttrDict.ContainsKey(4))
                sRingAttrInfoDict[4] = useAttrDict[4];
            if (useAttrDict.ContainsKey(5))
                sRingAttrInfoDict[5] = useAttrDict[5];
        }
    }

    /// <summary>
    /// Parses each soul's item use string the same way as the ring item. It then adds value ×
    /// nNowUse per attribute across all souls. For example, attribute 1 worth 20 on a soul used 3
    /// times, plus 10 on a soul used 2 times, gives 80.
    /// </summary>
    void SetFosterAttributeDict()
    {
        sFosterAttrInfoDict.Clear();
        Dictionary<int, int> useAttrDict = new Dictionary<int, int>();
        for (int i = 0; i < S_C_Ring_Panel.listSoulInfo.Count; i++)
        {
            sRingSoul ringSoulInfo = S_C_Ring_Panel.listSoulInfo[i];
            InterItemDef itemDef = Global.mInterClient.TryGetItemDesp(ringSoulInfo.nSoulID);
            // A null item definition yields no attribute pieces, and the null check further down
            // then skips this spirit.
            string[] usedAttributeStr = itemDef != null ? itemDef._DB._use.Split('|') : new string[0];

            // The parse dictionary is shared across souls and cleared each pass, so one soul's
            // attributes never leak into the next.
            useAttrDict.Clear();
            for (int j = 0; j < usedAttributeStr.Length; j++)
            {
                string[] oneStr = usedAttributeStr[j].Split(';');
                if (oneStr.Length < 2)
                    continue;
                if (!useAttrDict.ContainsKey(int.Parse(oneStr[0])))
                {
                    useAttrDict.Add(int.Parse(oneStr[0]), int.Parse(oneStr[1]));
                }
                else
                {
                    useAttrDict[int.Parse(oneStr[0])] = int.Parse(oneStr[1]);
                }
            }
            if (itemDef != null)
            {
                // The first soul carrying an attribute assigns the total and later souls add to
                // it, so attributes no soul carries stay absent rather than 0.
                if (sFosterAttrInfoDict.ContainsKey(1))
                {
                    if (useAttrDict.ContainsKey(1))
                        sFosterAttrInfoDict[1] += useAttrDict[1] * ringSoulInfo.nNowUse;
                }
                else
                {
                    if (useAttrDict.ContainsKey(1))
                        sFosterAttrInfoDict[1] = useAttrDict[1] * ringSoulInfo.nNowUse;
                }
                if (sFosterAttrInfoDict.ContainsKey(32))
                {
                    if (useAttrDict.ContainsKey(32))
                        sFosterAttrInfoDict[32] += useAttrDict[32] * ringSoulInfo.nNowUse;
                }
                else
                {
                    if (useAttrDict.ContainsKey(32))
                        sFosterAttrInfoDict[32] = useAttrDict[32] * ringSoulInfo.nNowUse;
                }
                if (sFosterAttrInfoDict.ContainsKey(4))
                {
                    if (useAttrDict.ContainsKey(4))
                        sFosterAttrInfoDict[4] += useAttrDict[4] * ringSoulInfo.nNowUse;
                }
                else
                {
                    if (useAttrDict.ContainsKey(4))
                        sFosterAttrInfoDict[4] = useAttrDict[4] * ringSoulInfo.nNowUse;
                }
                if (sFosterAttrInfoDict.ContainsKey(5))
                {
                    if (useAttrDict.ContainsKey(5))
                        sFosterAttrInfoDict[5] += useAttrDict[5] * ringSoulInfo.nNowUse;
                }
                else
                {
                    if (useAttrDict.ContainsKey(5))
                        sFosterAttrInfoDict[5] = useAttrDict[5] * ringSoulInfo.nNowUse;
                }
            }
        }
    }

    /// <summary>
    /// For each attribute column, the shown value is the config base plus the ring-item bonus. When
    /// a next-level row exists, the base difference to it is shown as the green increase. The love
    /// and foster rows use the same column index.
    /// </summary>
    void ShowAttributeData(marriage_ring_attri_csv_jsonDB ringDB)
    {
        SetRingAttributeDict();
        SetFosterAttributeDict();

        for (int i = 0; i < ringDB._attributecolumn.Length; i++)
        {
            int attrID = ringDB._attributecolumn[i]._key;
            long tempValue = 0;
            sRingAttrInfoDict.TryGetValue(attrID, out tempValue);
            if (i < basicAttriLabelList.Count && i < basicAttriArrowList.Count)
            {
                string conName = StringHelper.BuildString("[FFFDE5]", Global.GetAttributeNameWithSpace(attrID)); //装备属性显示灰白色
                long conValue = ringDB._attributecolumn[i]._value + tempValue;
                string conPer = StringHelper.BuildString("[FE9F1F]", Global.GetAttributeNum(attrID, conValue, false));
                string changeValue = "";
                marriage_ring_attri_csv_jsonDB tempRingDB = JsonDB.Get_marriage_ring_attri_csv_jsonDB(ringDB._next_id);
                if (tempRingDB != null)
                {
                    // The increase compares only the config base values of the same column in the
                    // two rows; the ring-item bonus is not part of it.
                    float tempFloatUp = tempRingDB._attributecolumn[i]._value - ringDB._attributecolumn[i]._value; //获取上升属性值
                    changeValue = Global.GetAttributeNum(attrID, tempFloatUp);
                }
                // An empty increase string switches the row to the "name:value" form and hides its
                // arrow and increase label.
                if (!String.IsNullOrEmpty(changeValue))
                {
                    basicAttriLabelList[i].text = StringHelper.BuildString(conName, " ", conPer, "[-]");
                    addAttriLabelList[i].text = StringHelper.BuildString("[33BF28]", changeValue, "[-]");
                    GameObjectExpand.AFShow(basicAttriArrowList[i].gameObject);
                }
                else
                {
                    basicAttriLabelList[i].text = StringHelper.BuildString("", conName, ":", conPer, "[-]");
                    GameObjectExpand.AFHide(basicAttriArrowList[i].gameObject);
                    addAttriLabelList[i].text = "";
                }
            }

            if (i < loveAttriLabelList.Count)
            {
                // Love bonus is the ring-item bonus scaled by nLoveAdd percent with integer
                // division. For example, 250 at 20 gives 5000 / 100 = 50; the config base is not
                // scaled.
                string loveAdd = Global.GetAttributeNum(attrID, tempValue * S_C_Ring_Panel.nLoveAdd / 100);
                loveAttriLabelList[i].text = Global.GetTip("M_R_P_D_11534", loveAdd);  //使用中的婚戒对你们的爱的加成
            }

            if (i < fosterAttriLabelList.Count)
            {
                long fosterAdd = 0;
                sFosterAttrInfoDict.TryGetValue(attrID, out fosterAdd);
                string fostersAddStr = Global.GetAttributeNum(attrID, fosterAdd);
                fosterAttriLabelList[i].text = Global.GetTip("M_R_P_D_11535", fostersAddStr);  //培养的灵的加成
            }
        }
    }

    /// <summary>
    /// Sums four parts per attribute: ring bonus, config base, foster bonus and love bonus. The
    /// love bonus uses the same formula as the love label. For example, 250 + 1000 + 80 + 50 =
    /// 1380. The whole map is then turned into the power number.
    /// </summary>
    void UpdatePowerData(marriage_ring_attri_csv_jsonDB ringDB)
    {
        sTotalAttrInfoDict.Clear();
        for (int i = 0; i < ringDB._attributecolumn.Length; i++)
        {
            int attrID = ringDB._attributecolumn[i]._key;
            long ringValue = 0;
            sRingAttrInfoDict.TryGetValue(attrID, out ringValue);
            long fosterValue = 0;
            sFosterAttrInfoDict.TryGetValue(attrID, out fosterValue);
            long loveValue = ringValue * S_C_Ring_Panel.nLoveAdd / 100;
            sTotalAttrInfoDict[attrID] = ringValue + ringDB._attributecolumn[i]._value + fosterValue + loveValue;
        }
        powerNum_lbl.text = Global.ComputeFightByAttri(sTotalAttrInfoDict).ToString();
    }

    void UpdateConsumeItem(int itemID, int itemNum)
    {
        // Skips rebuilding when both item and count are unchanged. The first real build creates
        // the pub item under consumeItem_tf, and later builds reuse that instance.
        if (consumeItemID == itemID && consumeItemNum == itemNum)
            return;
        UtilItemParam uiP = new UtilItemParam();
        uiP.mParent = consumeItem_tf;
        uiP.mTypeID = itemID;
        uiP.mZipNum = itemNum;
        uiP.freshNum = true;
        uiP.ShowNumInBag = true;
        if (consumeItem == null)
        {
            consumeItem = UIMsgReceive.instance.CreatPubItem(uiP);
        }
        else
        {
            consumeItem.Create(uiP);
        }
        consumeItemID = itemID;
        consumeItemNum = itemNum;
    }

    /// <summary>
    /// Re-checks the property before each send, so the loop also ends on its own after the flag is
    /// cleared. Lua message 101 is sent once per cached wait interval.
    /// </summary>
    private IEnumerator AutoSendMsg()
    {
        while (AutoLevelUpStatus)
        {
            Global.SendLuaMsg("MarriageRing", 101, "");
            yield return WaitForSecondsCache.WaitForSeconds_01;
        }
    }

    void CheckRedPoint()
    {
        if (S_C_Ring_Panel != null && S_C_Ring_Panel.listSoulInfo != null)
        {
            for (int i = 0; i < S_C_Ring_Panel.listSoulInfo.Count; i++)
            {
                sRingSoul ringSoul = S_C_Ring_Panel.listSoulInfo[i];
                int needNum = ringSoul.nCanUse;
                int haveNum = ringSoul.nNowUse;
                int itemNum = InterItemDef.GetItemNumInBag(ringSoul.nSoulID);
            }
        }
        // The auto red point follows whether the bag holds the cost recorded by the last
        // UpdateConsumeItem call.
        if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(consumeItemID, consumeItemNum, false))
        {
            GameObjectExpand.AFShow(autoRedPoint_go);
        }
        else
        {
            GameObjectExpand.AFHide(autoRedPoint_go);
        }
    }

    public void CultureRingClick(GameObject go)
    {

    }

    public void HelpClick()
    {
        Global.ShowHelp(144);
    }

    public void ChangeRingClick()
    {
        UIManager.GetInstance().Open("marryselectringpanel");
    }

    /// <summary>
    /// The type IDs 0, 1 and 2 follow the order of the power, deference and hp souls in
    /// listSoulInfo. The shared param object is overwritten on each click before the foster panel
    /// opens.
    /// </summary>
    public void PowerRingClick()
    {
        marryRingParam.typeID = 0;
        marryRingParam.S_C_Ring_Panel = S_C_Ring_Panel;
        UIManager.GetInstance().Open("marryringfosterpanel", marryRingParam);
    }

    public void DeferenceRingClick()
    {
        marryRingParam.typeID = 1;
        marryRingParam.S_C_Ring_Panel = S_C_Ring_Panel;
        UIManager.GetInstance().Open("marryringfosterpanel", marryRingParam);
    }

    public void HpRingClick()
    {
        marryRingParam.typeID = 2;
        marryRingParam.S_C_Ring_Panel = S_C_Ring_Panel;
        UIManager.GetInstance().Open("marryringfosterpanel", marryRingParam);
    }

    public void AutoLevelUpClick()
    {
        // Flipping the property starts or stops the coroutine through its setter.
        AutoLevelUpStatus = !AutoLevelUpStatus;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


}
