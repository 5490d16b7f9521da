/*
 * Drives a Unity panel that shows one mount's level, bloodline, attributes, skills, star ratings,
 * experience bar and upgrade red point. Awake hooks the upgrade button, subscribes to three
 * dispatcher messages and calls UpdatePanel. The first UpdatePanel creates the model display and
 * the power widget and loads MountInfo from MountBasePanelViewData. It then looks up the advanced
 * and level configs that SetRate and SetBar read, and redraws every section. An upgrade-result
 * message reloads MountInfo and redraws the panel, and an item-change message only re-checks the
 * red point.
 */
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using AllaNor;
using Mount;
using System;
using InterMsg;
using DG.Tweening;



public class MountBasePanelView : MonoBehaviour {
    public GameObject mountUseTip_pref;
    private PubMountShowView mountShow;
    private PlayerSystemDef def;
    private PubPowerData mPubPowerData;
    public GameObject PubPower_pref;
    private S_C_MountData MountInfo;
    public List<UILabel> attriNumList;
    public List<UILabel> rateNumList;
    public List<UILabel> upList;
    public List<UILabel> typeList;


    private MountAdvancedCfgDB advacedDB;
    private MountLevelCfgDB levelDB;
    /// <summary>
    /// Attribute key to value, rebuilt from the displayed list on each SetAttri; a repeated key
    /// keeps its last value.
    /// </summary>
    private Dictionary<int, long> attriDic = null;
    private Dictionary<int, MountSkillItemView> skillItemDic = new Dictionary<int, MountSkillItemView>();
    /// <summary>
    /// One slot view per child of skill_tf, created once and reused on later refreshes.
    /// </summary>
    private List<MountSkillItemView> skillList = new List<MountSkillItemView>();
    public GameObject MountSkillItem_pref;
    /// <summary>
    /// The popup is built on the first click; later clicks rescale the existing one to 1 instead of
    /// building another.
    /// </summary>
    private mountUseTipView useTipData;
    /// <summary>
    /// Filled by SetAttri from attribute 1006 and shown by SetSpeed; it keeps its previous value
    /// when that key is absent.
    /// </summary>
    private long speedValue;
    private int dbId;



    public GameObject add_go;
    public GameObject redPoint_go;
    public Transform pupup_tf;
    public UILabel lv_lbl;
    public Transform power_tf;
    public UILabel blood_lbl;
    public UILabel speed_lbl;
    public GameObject up_go;
    public UILabel barNum_lbl;
    public UISprite bar_spr;
    public Transform rateStar_tf;
    public Transform growUpStar_tf;

    public Transform skill_tf;
    public Transform showModel_tf;

    private void LoadPubPower() {
        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
        SetPower(MountInfo.nCE);
    }

    private void UpResultInfo(object param) {
        S_C_UpLevelResult data = param as S_C_UpLevelResult;
        SetPower(data.nCE);
        SetAttri(data.attrList);
        SetBar(data.nExp);
    }

    private void SetPower(long ce) {
        mPubPowerData.SetPower(ce, false);
    }

    private void SetBlood() {
        string str = "";
        // An attribute type of 0 shows a fixed tip text instead of a config lookup.
        if (MountInfo.mainBlooblineInfo.nAttrType == 0) {
            str = Global.GetTip("F_A_P_L_10957");
        } else {
            // The config id joins type and quality as text and parses the result, e.g. type 3 and
            // quality 2 give 32.
            MountBloodlineCfgDB mountBloodlineCfgDB = JsonDB.Get_MountBloodlineCfgDB(int.Parse(StringHelper.BuildString(MountInfo.mainBlooblineInfo.nAttrType, MountInfo.mainBlooblineInfo.nQuality)));
            if (mountBloodlineCfgDB != null) {
                str = StringHelper.BuildString(mountBloodlineCfgDB._name, "·", Global.GetTip(string.Concat("MOUNT_Q_", MountInfo.mainBlooblineInfo.nQuality.ToString())));
            }

        }
        // If the bloodline config is missing, the label is cleared to an empty string.
        blood_lbl.text = str;
    }

    private void CheckRp() {
        // Counts accumulate across all experience item kinds, e.g. 2 of the first and 3 of the
        // second reach 5 on the second.
        int itemHave = 0;
        MountPublicCfgDB mpDB = JsonDB.Get_MountPublicCfgDB(1);
        string[] expItemList = mpDB._expItemAddExp.Split('|');
        bool bowl = false;
        for (int i = 0; i < expItemList.Length; i++) {
            // Each '|' entry is ';'-separated, and only its first field, the item id, is used.
            string[] itemInfo = expItemList[i].Split(';');
            itemHave += InterItemDef.GetItemNumInBag(int.Parse(itemInfo[0]));
            if (itemHave >= 5) {
                bowl = true;
            }
        }
        // With character level 40 and limit 10, the mount must be below level 50.
        int nowLevelLimit = Global.mInterClient.mMainCharacter.mLevel + mpDB._levelLimit;
        // The mount must also be below the number of level configs.
        bool levelRp = MountInfo.nLevel < JsonDB.MountLevelCfgDBDict.Count && MountInfo.nLevel < nowLevelLimit;
        redPoint_go.SetActive(bowl && levelRp);
    }

    private void SetSkill() {
        bool oneBookActive = false;
        // Any skill book whose required level is at most the model's current mount level enables
        // the add marker.
        foreach (var p in InterItemDef.GetMountSkillBook()) {
            if (p.Value._DB._need_level <= ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo.nLevel) {
                oneBookActive = true;
                break;
            }
        }

        if (skillList.Count <= 0) {
            // This first fill passes a 1-based index, while the refresh loop below passes 0-based
            // ones.
            for (int i = 1; i <= skill_tf.childCount; i++) {
                MountSkillItemView mItem = Global.AddWidget<MountSkillItemView>(skill_tf.GetChild(i - 1), MountSkillItem_pref);
                mItem.SetInfo(null, i, true);
                skillList.Add(mItem);
            }
        }


        // Needs at least as many slots as skills, because skills fill slots by index.
        for (int i = 0; i < MountInfo.skillList.Count; i++) {
            skillList[i].SetInfo(MountInfo.skillList[i], i, true);
        }
        // Marks the first empty slot, e.g. 3 skills mark slot 3.
        if (oneBookActive && MountInfo.skillList.Count < 5) {
            skillList[MountInfo.skillList.Count].SetAddGo(true);
        }
    }

    private int CompareAttri(attrKeyValue left, attrKeyValue right) {
        int comp = left.nKey;
        return comp.CompareTo(right.nKey);
    }

    private void SetAttri(List<attrKeyValue> list) {
        // All lists are sorted by attribute key so that index i refers to the same attribute in
        // attrList, growthValList, conversionRateList and the passed list.
        list.Sort(CompareAttri);
        // Every list is sorted by key, so index i matches the same attribute across attrList,
        // growthValList, conversionRateList and the passed list.
        MountInfo.extraConversionRateList.Sort(CompareAttri);
        MountInfo.conversionRateList.Sort(CompareAttri);
        MountInfo.attrList.Sort(CompareAttri);
        MountInfo.growthValList.Sort(CompareAttri);

        attriDic = SetDicToAttriList(list);
        // No rows are written unless conversion rates exist.
        if (MountInfo.conversionRateList.Count > 0) {
            for (int i = 0; i < MountInfo.attrList.Count; i++) {
                int attrDBID = MountInfo.attrList[i].nKey;
                // Speed gets no row; it is stored for the separate speed label.
                if (attrDBID == 1006) {
                    speedValue = MountInfo.attrList[i].nValue;
                    continue;
                }

                if (i < typeList.Count) {
                    typeList[i].text = Global.GetDBAttriTypeName(attrDBID, false);
                    if (list.Count > 0) {
                        // Reads list[i] in step with attrList[i], relying on equal length and the
                        // shared sort.
                        attriNumList[i].text = Global.GetAttributeNum(attrDBID, list[i].nValue, false);
                    } else {
                        attriNumList[i].text = Global.GetAttributeNum(attrDBID, 0, false);
                    }
                    upList[i].text = MountInfo.growthValList[i].nValue.ToString();
                    // Rates are in hundredths of a percent, e.g. 1250 shows as 12.50%.
                    string ss = StringHelper.BuildString("[E58B11]", (MountInfo.conversionRateList[i].nValue / 100f).ToString("0.00#"), "%");
                    if (MountInfo.extraConversionRateList.Count > 0) {
                        for (int j = 0; j < MountInfo.extraConversionRateList.Count; j++) {
                            // An extra rate with the same key is appended in green, e.g. 300 adds
                            // " +3.00%".
                            if (MountInfo.extraConversionRateList[j].nKey == MountInfo.attrList[i].nKey) {
                                ss = StringHelper.BuildString(ss, "[-][5BA938] +", (MountInfo.extraConversionRateList[j].nValue / 100f).ToString("0.00#"), "%[-]");
                            }
                        }
                    }
                    rateNumList[i].text = ss;
                }
            }
        }

        SetSpeed();
    }

    private void OnClickUpBtn() {
        if (useTipData != null) {
            TransformExpand.AFSetScaleAll(useTipData.transform, 1f);
            return;
        }
        useTipData = Global.AddWidget<mountUseTipView>(pupup_tf, mountUseTip_pref);
        useTipData.SetInfo(JsonDB.Get_MountPublicCfgDB(1));
        // Confirming the popup sends the use-all request.
        useTipData.callback = () => {
            ModelManager.Instance.Get<MountBasePanelViewData>().Send_AllUse();
        };
    }


    private void SetBar(int have) {
        // Without a level config, the bar keeps its current text and fill.
        if(levelDB == null) {
            return;
        }
        barNum_lbl.text = StringHelper.BuildString("[CC8D63]", have, "[-][927A71FF]/", levelDB._exp);
        // E.g. 150 of 600 experience gives a fill of 0.25.
        bar_spr.fillAmount = have / (float)levelDB._exp;
    }

    private void SetRate() {
        long addNum = 0;
        for (int i = 0; i < MountInfo.conversionRateList.Count; i++) {
            addNum += MountInfo.conversionRateList[i].nValue;
        }

        // Stars with index up to oneAdd are lit, so oneAdd plus one stars show.
        int oneAdd = Global.SetMountRateStar(addNum);
        int nowGrow = 1;
        if (advacedDB != null) {
            // E.g. starNum 3 gives 2 and lights growth stars 0 to 2; without a config, 2 stars are
            // lit.
            nowGrow = advacedDB._starNum - 1;
        }
        // growUpStar_tf needs at least as many children as rateStar_tf.
        for (int i = 0; i < rateStar_tf.childCount; i++) {
            rateStar_tf.GetChild(i).gameObject.SetActive(i <= oneAdd);
            growUpStar_tf.GetChild(i).gameObject.SetActive(i <= nowGrow);
        }
    }

    private Dictionary<int, long>  SetDicToAttriList(List<attrKeyValue> list) {
        Dictionary<int, long> returnDic = new Dictionary<int, long>();
        for (int i = 0; i < list.Count; i++) {
            if (returnDic.ContainsKey(list[i].nKey)) {
                returnDic[list[i].nKey] = list[i].nValue;
            } else {
                returnDic.Add(list[i].nKey, list[i].nValue);
            }
        }
        return returnDic;
    }

    private void SetSpeed() {
        speed_lbl.text = Global.GetAttributeNum(1006, speedValue, false, 2);
    }

    private void UpdatePanel() {
        // On the first call this also loads MountInfo, which the rest of UpdatePanel needs.
        if (mountShow == null) {
            CreatPubShow();
        }
        if (MountInfo != null) {
            // E.g. grade 4 and star 2 give id 4002.
            dbId = MountInfo.nGrade * 1000 + MountInfo.nStar;
            advacedDB = JsonDB.Get_MountAdvancedCfgDB(dbId);
            levelDB = JsonDB.Get_MountLevelCfgDB(MountInfo.nLevel);
            lv_lbl.text = MountInfo.nLevel.ToString();

            SetBlood();
            // Passing attrList itself makes the displayed values and the attribute rows the same
            // list.
            SetAttri(MountInfo.attrList);
            SetSkill();
            SetRate();
            SetBar(MountInfo.nExp);
            CheckRp();
        }
    }

    private void ResultUpInfo(object param) {
        // This runs on the old MountInfo; UpdatePanel checks again after the reload.
        CheckRp();
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        UpdatePanel();

    }

    private void CreatPubShow() {
        PubMountShowParam showParam = new PubMountShowParam(transform, 0, "", 0, null, 0, true, true, true);
        mountShow = Global.uiMsgReceive.ShowPubMountShowPrefab(showParam);
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        LoadPubPower();
    }

    #region event

    private void OnClickUseItem(object param) {
        UtilItemParam num = param as UtilItemParam;
        // Sends the chosen item type together with the whole bag count of that item.
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_UpBtn(num.mTypeID, InterItemDef.GetItemNumInBag(num.mTypeID));
    }

    #endregion

    private PlayerSystemDef GetPlayerSystemMattri(int id) {
        try {
            // A missing id throws, and the catch turns it into null, which is also stored in def.
            def = DisplayGround.playerSystemDefDic[id];
        }
        catch {
            def = null;
        }
        return def;
    }

    #region 生命周期函数
    private void AddUIListeners() {
        UIEventListener.Get(up_go).onClick = UpClick;
    }

    private void AddListeners() {
        MsgDispatch.AddListener("MountBase_UpResult", ResultUpInfo);
        MsgDispatch.AddListener("MountBase_ClickUseItem", OnClickUseItem);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }


    private void RemoveListeners() {
        MsgDispatch.RemoveListener("MountBase_UpResult", ResultUpInfo);
        MsgDispatch.RemoveListener("MountBase_ClickUseItem", OnClickUseItem);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    private void Process_Item_Change(object param = null) {
        CheckRp();
    }

    // Use this for initialization
    void Awake() {
        AddUIListeners();
        AddListeners();
        // Draws the panel at once, so data must already be in the model when the view wakes.
        UpdatePanel();
    }

    void OnDestroy() {
        // Unsubscribes so the dispatcher stops calling a destroyed view.
        RemoveListeners();   
    }

    #endregion


    //按键处理函数
    public void UpClick(GameObject go) {
        OnClickUpBtn();
        PlaySound();
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
