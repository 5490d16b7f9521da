/*
 * Runs a pet management panel with three tabs (base, star, wash) for the selected pet. Pet entries
 * are built from the JsonDB config tables, and server data arriving through MsgDispatch handlers
 * is merged into them. Awake builds the wash item row, one UtilPetParam per pet and the listeners,
 * then requests the opening data. Update_OpenInfo merges that data and starts CreateItem, which
 * sorts the entries, fills one list view per pet and selects one through OnSelectPetItem, which
 * drives every tab display. Each result handler patches paramList and rebuilds the list.
 * paramList, itemDic, baseItemDic, SelectPetItem and selectBtnId are the state that all these
 * steps share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using InterMsg;
using AllaNor;

public class PetSystemPanelView : CustomBehavior
{
    /// <summary>
    /// Signature of the main button's action; SetBtnState stores one in fun, and MBtnClick invokes
    /// it.
    /// </summary>
    private delegate void ClickBtn();

    /// <summary>
    /// Latest wash result from the server. SetShowInfo skips a new wash request when this already
    /// belongs to the selected pet.
    /// </summary>
    private HousePet.s_c_housePet_refine washInfo;
    /// <summary>
    /// One entry per refine config row, in dictionary enumeration order. Each index equals the
    /// child index under washItem_tf and the value range of upItemIndex.
    /// </summary>
    private List<UtilItemParam> washItemList = new List<UtilItemParam>();
    /// <summary>
    /// Widget pools for the attribute rows, star attribute rows, wash bars and base bars. Each pool
    /// grows on demand and is reused by index on later refreshes.
    /// </summary>
    private List<attributeItemData> attriList = new List<attributeItemData>();
    private List<petAttriItemView> starAttriList = new List<petAttriItemView>();
    private List<PetBaseBarItemView> washBarList = new List<PetBaseBarItemView>();
    private List<PetBaseBarItemView> barList = new List<PetBaseBarItemView>();
    /// <summary>
    /// List views keyed by pet config id. CreateItem refills it on every rebuild, because sorting
    /// can move a pet to a different view.
    /// </summary>
    private Dictionary<int, PetBaseItemView> baseItemDic = new Dictionary<int, PetBaseItemView>();
    /// <summary>
    /// View of the pet named by the selected pet's _fate_id. SetFate sets it and GoClick forwards
    /// clicks to it.
    /// </summary>
    private PetBaseItemView fateItem;

    public GameObject baseAttributeItem_pref;
    public GameObject petAttriItem_pref;
    public GameObject PetBaseBarItem_pref;

    /// <summary>
    /// Level row for the selected pet's level, set by SetLvDb. The level-1 row in lvDb_1 supplies
    /// the cost item ids that CheckRp counts.
    /// </summary>
    private housePet_levelDB LvDB = null;
    private housePet_levelDB lvDb_1;

    /// <summary>
    /// Use-items popup. OnClickAddBtn creates it once; after that it is shown and hidden by setting
    /// its scale to 1 or 0.
    /// </summary>
    private mountUseTipView useTipData;
    public GameObject mountUseTip_pref;

    public int HelpId;
    public Color selectBtnLblColor = Color.white;
    public Color unSelectBtnLblColor = Color.white;

    /// <summary>
    /// Setting the tab id refreshes panel visibility first and then the tab contents. Writing the
    /// selectBtnId field directly, as Init does, changes the tab without any refresh.
    /// </summary>
    private int SelectBtnId
    {
        get
        {
            return selectBtnId;
        }
        set
        {
            selectBtnId = value;
            SetShowPanel();
            SetShowInfo();
        }
    }
    public GameObject PetBaseItem_pref;
    private List<PetBaseItemView> itemList = new List<PetBaseItemView>();
    private List<UtilPetParam> paramList = new List<UtilPetParam>();
    /// <summary>
    /// Talent attribute string of the pet in battle, in "id;value|id;value" form. CreateItem finds
    /// it and SetAllShow lists it.
    /// </summary>
    private string talentStr = "";

    /// <summary>
    /// Last full snapshot received in Update_OpenInfo; SetParam merges its list into paramList.
    /// </summary>
    private HousePet.s_c_housePet_base_data info;
    /// <summary>
    /// Handle of the running CreateItem coroutine, so StartCreateItem can stop it before starting
    /// another.
    /// </summary>
    private Coroutine co;

    private ClickBtn fun;

    /// <summary>
    /// Currently selected list view. It stays null until the first CreateItem pass calls
    /// OnSelectPetItem, and most handlers read it without a check.
    /// </summary>
    private PetBaseItemView SelectPetItem;
    private UI3DModel ui3DModel;

    /// <summary>
    /// Returns the selected pet's power as last set by OnSelectPetItem or by a saved wash.
    /// </summary>
    public long GetPower()
    {
        return ce;
    }

    public GameObject PubPower_pref;
    private PubPowerData mPubPowerData;
    /// <summary>
    /// Creates the power widget only when power_tf has no children, so repeated calls keep the
    /// first widget. SetPower depends on this having run.
    /// </summary>
    private void CreatePower()
    {
        if (power_tf.childCount > 0)
        {
            return;
        }
        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
    }

    public PetBaseItemView GetSelectItem()
    {
        return SelectPetItem;
    }

    private void SetPower(long CE)
    {
        mPubPowerData.SetPower(CE,false);
    }

    /// <summary>
    /// Avatar id of the model on screen. ShowModel compares against it to skip reloading the same
    /// model.
    /// </summary>
    private int showModelId = 0;
    /// <summary>
    /// Restores the previous tab button's label color, hides its selection marker, then marks the
    /// new button. Every tab button must have children named btnName, selectGo and icon.
    /// </summary>
    private void ChangeBtnUI(GameObject go)
    {
        if (selectBtnGo != null)
        {
            selectBtnGo.transform.Find("btnName").GetComponent<UILabel>().color = unSelectBtnLblColor;
            selectBtnGo.transform.Find("selectGo").gameObject.AFHide();
            string bimg = selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName;
            bimg = bimg.Substring(0, bimg.Length - 1);
        }
        selectBtnGo = go;
        selectBtnGo.transform.Find("btnName").GetComponent<UILabel>().color = selectBtnLblColor;
        selectBtnGo.transform.Find("selectGo").gameObject.AFShow();
        string timg = selectBtnGo.transform.Find("icon").GetComponent<UISprite>().spriteName;
        timg = timg.Substring(0, timg.Length - 1);
    }
    /// <summary>
    /// The tab button's GameObject name must parse as an int; it becomes the tab id, and the
    /// property setter refreshes the panels. A button named "131902", for example, opens the wash
    /// panel.
    /// </summary>
    private void OnClickBtnItem(GameObject go)
    {
        PlaySound();
        ChangeBtnUI(go);
        SelectBtnId = int.Parse(go.name);
    }

    /// <summary>
    /// Builds one entry per base config row at level 1 with its initial star. _active_cost is read
    /// as "itemId;count". IsActive is set to 1 only when the bag holds at least count of that item;
    /// with 3 in the bag and 5 needed it is left unchanged. Ownership is recorded later, when
    /// SetParam stores server info.
    /// </summary>
    private void SetParamList()
    {
        foreach (var p in JsonDB.housePet_baseDBDict.Values)
        {
            UtilPetParam param = new UtilPetParam();
            param.id = p._id;
            param.db = p;
            string[] str = p._active_cost.Split(';');
            int itemid = int.Parse(str[0]);
            int needNum = int.Parse(str[1]);
            param.needNum = needNum;
            param.activeItemId = itemid;
            param.starNum = p._init_star;
            param.lv = 1;
            param.washFull = false;
            if (InterItemDef.GetItemNumInBag(itemid) >= needNum)
            {
                param.IsActive = 1;
            }
            paramList.Add(param);
        }
    }

    private void ChangeStateToInt(bool isActive)
    {

    }

    /// <summary>
    /// Sort order: pets in battle first (higher battle value), then higher IsActive, then owned
    /// pets (info.id &gt; 0) before unowned ones, then ascending config id. For two unowned,
    /// non-battle pets with IsActive 0 and ids 3 and 7, id 3 comes first. info is read on every
    /// entry.
    /// </summary>
    private int CompareParam(UtilPetParam left, UtilPetParam right)
    {
        int lv;
        int rv;
        int result;

        lv = left.info.battle; ;
        rv = right.info.battle; ;
        result = rv.CompareTo(lv);
        if (result == 0)
        {
            lv = left.IsActive;
            rv = right.IsActive;
            result = rv.CompareTo(lv);
            if (result == 0)
            {
                if (left.info.id > 0)
                {
                    lv = 2;
                }
                else
                {
                    lv = 1;
                }
                if (right.info.id > 0)
                {
                    rv = 2;
                }
                else
                {
                    rv = 1;
                }
                result = rv.CompareTo(lv);
                if (result == 0)
                {
                    lv = left.id;
                    rv = right.id;
                    result = lv.CompareTo(rv);
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Parses "id;value|id;value" and adds value times fade, rounded to a whole number, into dic.
    /// An id already present is always added to, even for zero or negative values. A new id is
    /// inserted only when its raw value is positive. Example: "1;100|2;50" with fade 0.5 adds 50 to
    /// id 1 and 25 to id 2.
    /// </summary>
    private void AddAttri(string str, Dictionary<int, long> dic, float fade = 1.0f)
    {
        foreach (string a in str.Split('|'))
        {
            string[] attr = a.Split(';');
            int id = int.Parse(attr[0]);
            int val = int.Parse(attr[1]);
            if (dic.ContainsKey(id))
            {
                dic[id] += Convert.ToInt64(val * fade);
            }
            else if (val > 0)
            {
                dic.Add(id, Convert.ToInt64(val * fade));
            }
        }
    }

    /// <summary>
    /// Star table key: config id times 1000 plus star count, so pet 12 at 3 stars maps to 12003.
    /// </summary>
    private int GetKey(UtilPetParam param)
    {
        return param.id * 1000 + param.starNum;
    }

    /// <summary>
    /// Merges the server list into paramList by matching ids, stopping at the first match. Matched
    /// entries get server info and IsActive 0. Their level is clamped to the number of level rows,
    /// and the clamp is written back into the server object. activeNum is set to the server list
    /// length here and recounted by CreateItem.
    /// </summary>
    private void SetParam()
    {
        activeNum = info.list.Count;
        for (int i = 0; i < info.list.Count; i++)
        {
            for (int j = 0; j < paramList.Count; j++)
            {
                if (paramList[j].id == info.list[i].id)
                {
                    // washFull is true only if each qualification value, in config order, reaches
                    // the star row's _qua_max_limit at the same index. The loop stops at the first
                    // value that falls short, and it stays true when there are no qualifications.
                    bool washFull = true;
                    string[] qualArr = paramList[j].db._qualification.Split('|');
                    // The key uses the star count held before this entry's star is copied from the
                    // server below.
                    housePet_starDB starDB = JsonDB.Get_housePet_starDB(GetKey(paramList[j]));
                    for (int index = 0; index < qualArr.Length; index++)
                    {
                        string[] arr = qualArr[index].Split(';');
                        float max = starDB._qua_max_limit[index]._value;
                        washFull = info.list[i].tab[index].value >= max;
                        if (!washFull)
                        {
                            break;
                        }
                    }
                    paramList[j].washFull = washFull;

                    paramList[j].info = info.list[i];
                    paramList[j].IsActive = 0;
                    if (info.list[i].level > JsonDB.housePet_levelDBDict.Count)
                    {
                        info.list[i].level = JsonDB.housePet_levelDBDict.Count;
                    }
                    paramList[j].lv = info.list[i].level;
                    paramList[j].starNum = info.list[i].star;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Index of the first wash item found in the bag by CheckRp; OnSelectPetItem copies it into
    /// upItemIndex.
    /// </summary>
    private int canUpIndex;
    /// <summary>
    /// Number of owned pets, counted by CreateItem and shown by SetAllShow against the total config
    /// count.
    /// </summary>
    int activeNum;
    /// <summary>
    /// Sum of every owned pet's attributes, rebuilt each time SetAllShow runs.
    /// </summary>
    Dictionary<int, long> allAttriDic = new Dictionary<int, long>();
    /// <summary>
    /// Owned pets only (info.id &gt; 0), keyed by config id and rebuilt in CreateItem. SetAllInfo
    /// also uses it to check whether a fate partner is owned.
    /// </summary>
    Dictionary<int, UtilPetParam> itemDic = new Dictionary<int, UtilPetParam>();

    private GameObject baseGo;
    private GameObject starGo;
    private GameObject washGo;
    /// <summary>
    /// Config id of the selected pet, used by CreateItem to select the same pet again after a
    /// rebuild.
    /// </summary>
    private int selectId;
    private int selectBtnId;
    /// <summary>
    /// Star-up cost item and count, parsed by CreateItem(string) and read by SetStarNum.
    /// </summary>
    private int itemId;
    private int need;
    private GameObject selectPanelGo;
    /// <summary>
    /// Power preview from the last wash result, applied as current power when the wash is saved.
    /// </summary>
    private long nextCe;
    /// <summary>
    /// Index into washItemList of the chosen wash item. OnClickL and OnClickR keep it within
    /// bounds, and its type id in upTypeId is sent with wash requests.
    /// </summary>
    private int upItemIndex;
    private int upTypeId;
    private int needNum;
    /// <summary>
    /// Auto-buy flag sent with wash requests; OnClickGou toggles it between 0 and 1.
    /// </summary>
    private int isAutoBuy;
    private GameObject selectBtnGo;
    private long ce;

    public Transform itemselect_tf;
    public UISprite addArrow_spr;
    public UISprite arrowSpr_spr;
    public UILabel washPower_lbl;
    public Transform star_tf;
    public Transform power_tf;
    public GameObject mBtn_go;
    public UILabel mBtn_lbl;
    public GameObject mBtnRp_go;
    public GameObject base_go;
    public Transform icon_tf;
    public UILabel numBar_lbl;
    public UISprite numBar_spr;
    public GameObject all_go;
    public GameObject help_go;
    public Transform model_tf;
    public UIScrollView item_sv;
    public Transform petItem_tf;
    public Transform select_tf;
    public GameObject allTip_go;
    public GameObject box_go;
    public UILabel power_lbl;
    public UILabel activeNum_lbl;
    public UILabel baseAttri_lbl;
    public UILabel fight_lbl;
    public Transform panel_tf;
    public GameObject close_go;
    public UISprite title_spr;
    public Transform moneyParent_tf;
    public UILabel tongqian_lbl;
    public GameObject tongqian_go;
    public UISprite tongqianIcon_spr;
    public UILabel yinbi_lbl;
    public GameObject yinbi_go;
    public UISprite yinbiIcon_spr;
    public UILabel jintiao_lbl;
    public GameObject jintiao_go;
    public UISprite jintiaoIcon_spr;
    public UILabel yuanbao_lbl;
    public GameObject yuanbao_go;
    public UISprite yuanbaoIcon_spr;
    public GameObject moveDirIcon_go;
    public GameObject btnBg_go;
    public GameObject bar_go;
    public UILabel lv_lbl;
    public GameObject add_go;
    public GameObject MaxLevel_go;
    public GameObject addRp_go;
    public UILabel expBar_lbl;
    public UISprite expBar_spr;
    public GameObject full_go;
    public GameObject petStarPanel_go;
    public Transform myStar_tf;
    public Transform starAttri_tf;
    public GameObject upGo_go;
    public GameObject starUp_go;
    public UILabel up_lbl;
    public GameObject starUpRp_go;
    public UILabel starDownTip_lbl;
    public UILabel starBar_lbl;
    public UISprite starBar_spr;
    public Transform item_tf;
    public GameObject petWashPanel_go;
    public GameObject washUpGo_go;
    public GameObject saveGo_go;
    public GameObject cancel_go;
    public UILabel cancel_lbl;
    public GameObject cancelRp_go;
    public GameObject save_go;
    public GameObject saveRp_go;
    public UILabel save_lbl;
    public GameObject washUp_go;
    public GameObject washUpRp_go;
    public UILabel washUp_lbl;
    public GameObject l_go;
    public GameObject r_go;
    public GameObject gou_go;
    public GameObject gouSpr_go;
    public Transform washItem_tf;
    public UILabel autoTip_lbl;
    public Transform washBarParent_tf;
    public GameObject addPower_go;
    public UILabel lastPower_lbl;
    public UILabel nextPower_lbl;
    public GameObject petBasePanel_go;
    public UITexture talentIcon_tex;
    public UISprite talentIcon_spr;
    public GameObject talent_go;
    public Transform attri_tf;
    public Transform barParent_tf;
    public GameObject up_go;
    public GameObject go_go;
    public GameObject goRp_go;
    public UILabel go_lbl;
    public Transform petIcon_tf;
    public UISprite iconBg_spr;
    public UITexture icon_tex;
    public UILabel petName_lbl;
    public UILabel other_lbl;
    public UILabel attri_lbl;
    public Transform popupPanel_tf;
    public GameObject talentTips_go;
    public UILabel talentAttri_lbl;
    public UILabel downTip_lbl;
    public UILabel talentName_lbl;
    public GameObject baseBox_go;
    public GameObject panel_go;
    public Transform itemParent_tf;

    /// <summary>
    /// Rebuilds the pet list. It resets the counters, sorts paramList, then reuses or creates one
    /// view per entry so that view i shows sorted entry i. Owned pets go into itemDic, and the
    /// first pet in battle sets haveFight and talentStr. It selects the view for selectId, or the
    /// first view when nothing was selected before, then refreshes red points and the wash bar
    /// limits.
    /// </summary>
    private IEnumerator CreateItem()
    {
        activeNum = 0;
        bool isFlag = false;
        talentStr = "";
        itemDic.Clear();
        DataLibrary.PetSystemViewData.haveFight = false;

        paramList.Sort(CompareParam);

        PetBaseItemView item = null;
        for (int i = 0; i < paramList.Count; i++)
        {
            // Yields before items 10, 20 and so on, which spreads a long list over several frames;
            // 25 pets are filled in three batches.
            if (i % 10 == 0 && i > 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_001;
            }

            PetBaseItemView petItem;
            if (i < itemList.Count)
            {
                petItem = itemList[i];
            }
            else
            {
                petItem = Global.AddWidget<PetBaseItemView>(petItem_tf, PetBaseItem_pref);
                itemList.Add(petItem);
                petItem_tf.GetComponent<UIGrid>().Reposition();
            }

            if (paramList[i].info.id > 0)
            {
                activeNum++;
                itemDic[paramList[i].id] = paramList[i];
                // Sorting puts pets in battle first, so this picks the first one in sorted order,
                // and only once per rebuild.
                if (!DataLibrary.PetSystemViewData.haveFight && paramList[i].info.battle == 1)
                {
                    DataLibrary.PetSystemViewData.haveFight = true;
                    talentStr = (paramList[i].db._talent_attr);
                }
            }
            petItem.SetInfo(paramList[i]);
            baseItemDic[paramList[i].id] = petItem;
            // With no earlier selection, the first view is taken; it shows the top sorted entry
            // because views are reused by index.
            if (SelectPetItem == null)
            {
                if (!isFlag)
                {
                    item = itemList[0];
                    isFlag = true;
                }
            }
            else
            {
                // A rebuild can change the fate partner's view, so it is refreshed whenever it is
                // met during the pass.
                if (petItem.GetDB()._id == SelectPetItem.GetDB()._fate_id)
                {
                    SetFate(petItem);
                }
                if (!isFlag && selectId == paramList[i].id)
                {
                    item = petItem;
                    isFlag = true;
                }
            }
        }
        OnSelectPetItem(item);
        CheckRp();

        // Sets each wash bar's maximum from the selected pet's current star row, by bar index;
        // bars beyond the existing pool are not created here.
        for (int i = 0; i < washBarList.Count; i++)
        {
            washBarList[i].SetMaxNum(SelectPetItem.nowDb._qua_max_limit[i]._value);
        }
    }

    /// <summary>
    /// Refreshes the fate display from baseItemDic, whose indexer requires a view for the selected
    /// pet's _fate_id.
    /// </summary>
    private void SetFade()
    {
        SetFate(baseItemDic[SelectPetItem.GetDB()._fate_id]);
    }

    /// <summary>
    /// Ignores its argument and only writes a log line.
    /// </summary>
    public void SetDepth(object panel)
    {
        LoggerHelper.Info("------------------------------------结束");
    }

    /// <summary>
    /// Sends battle state 1 for the selected pet, and OnClickRest sends 2. Result_ChangeState maps
    /// a reply of 1 to battle 1 and anything else to 0.
    /// </summary>
    private void OnClickFight()
    {
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_PetState(SelectPetItem.GetDB()._id, 1);
    }

    private void OnClickRest()
    {
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_PetState(SelectPetItem.GetDB()._id, 2);
    }

    public void OnClickActive()
    {
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_Active(SelectPetItem.GetDB()._id);
    }

    /// <summary>
    /// Shows activation progress as bag count over required count; with 3 of 5 items the label
    /// reads "3/5" and the fill is 0.6.
    /// </summary>
    private void SetBar()
    {
        int itemNum = InterItemDef.GetItemNumInBag(SelectPetItem.GetParam().activeItemId);
        int need = SelectPetItem.GetParam().needNum;
        numBar_lbl.text = StringHelper.BuildString(itemNum, "/", need);

        float rate = (1.0f * itemNum) / need;
        numBar_spr.fillAmount = rate;
    }

    /// <summary>
    /// Returns 0 for an unowned pet, 1 for an owned pet at rest and 2 for an owned pet in battle;
    /// SetBtnState takes this value.
    /// </summary>
    private int SetBtnType()
    {
        if (SelectPetItem.GetInfo().id > 0)
        {
            if (SelectPetItem.GetInfo().battle == 1)
            {
                return 2;
            }
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Relabels the main button and rebinds fun for the pet's state. For unowned pets it is greyed
    /// when IsActive is 0 and shows a red point when IsActive is 1. For resting pets the red point
    /// shows when no pet is in battle. The button is never greyed for owned pets.
    /// </summary>
    private void SetBtnState(int type)
    {
        mBtnRp_go.AFHide();
        switch (type)
        {
            //待激活的按钮状态
            case 0:
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, SelectPetItem.GetParam().IsActive == 0, false, UILabel.Effect.None);
                mBtn_lbl.text = Global.GetTip("L_C_S_P_7");
                fun = () =>
                {
                    OnClickActive();
                };
                mBtnRp_go.SetActive(SelectPetItem.GetParam().IsActive == 1);
                break;

            //待参战的按钮状态
            case 1:
                mBtn_lbl.text = Global.GetTip("BTN_TYPE_7");
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, false, false, UILabel.Effect.None);
                fun = () =>
                {
                    OnClickFight();
                };
                mBtnRp_go.SetActive(!DataLibrary.PetSystemViewData.haveFight && SelectPetItem.GetInfo().id > 0);
                break;

            //参战中的按钮状态
            case 2:
                mBtn_lbl.text = Global.GetTip("BTN_TYPE_8");
                Global.SetGrey(mBtn_go.GetComponent<UISprite>(), mBtn_lbl, false, false, UILabel.Effect.None);
                fun = () =>
                {
                    OnClickRest();
                };
                break;
        }
    }

    /// <summary>
    /// Shows the activation item at 0.7 scale. It rebuilds the existing first child of icon_tf when
    /// there is one and creates a new item otherwise.
    /// </summary>
    private void CreateNeedItem(int id)
    {
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = id;
        param.mLocalScale = new Vector2(0.7f, 0.7f);
        param.mParent = icon_tf;
        if (icon_tf.childCount > 0)
        {
            icon_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    /// <summary>
    /// Splits the star count into a tier of (star-1)/5 and a remainder of star%5. At 7 stars the
    /// tier is 1 and the remainder 2, so two slots get the tier sprite and the rest the dimmed
    /// sprite. At 5 or 10 stars the remainder is 0 and every slot is lit. myStar_tf needs at least
    /// as many children as star_tf.
    /// </summary>
    private void SetStar()
    {
        int star;
        if (SelectPetItem.GetInfo().id > 0)
        {
            star = SelectPetItem.GetInfo().star;
        }
        else
        {
            star = SelectPetItem.GetDB()._init_star;
        }
        int quality = (star - 1) / 5;
        int count = star % 5;
        string qua = GetStarSprName(quality);

        for (int i = 0; i < star_tf.childCount; i++)
        {
            if (i >= count && count > 0)
            {
                star_tf.GetChild(i).GetComponent<UISprite>().spriteName = "img_xingyinying";
                myStar_tf.GetChild(i).GetComponent<UISprite>().spriteName = "img_xingyinying";
            }
            else
            {
                myStar_tf.GetChild(i).GetComponent<UISprite>().spriteName = qua;
                star_tf.GetChild(i).GetComponent<UISprite>().spriteName = qua;
            }
        }
    }

    /// <summary>
    /// Tier 3 and every higher tier use the same sprite.
    /// </summary>
    public string GetStarSprName(int quality)
    {
        switch (quality)
        {
            case 0:
                return "img_xing1";
            case 1:
                return "img_xingzise";
            case 2:
                return "img_xingchengse";
            case 3:
                return "img_xinghongse";
            default:
                return "img_xinghongse";
        }
    }

    /// <summary>
    /// Stops any rebuild still in progress before starting a new one, so a result that arrives
    /// mid-rebuild does not run two passes over the same views.
    /// </summary>
    private void StartCreateItem()
    {
        if (co != null)
        {
            StopCoroutine(co);
        }
        co = StartCoroutine(CreateItem());
    }

    /// <summary>
    /// Builds one pet's attributes: base _attr, qualification growth, the level row's attributes, a
    /// fate bonus and the star row's attributes. Growth for each qualification value is (lv-1) ×
    /// value × field 3 of the matching config entry ÷ 10000; at level 5 with value 200 and field
    /// 5000 that is 4 × 200 × 0.5 = 400. Level 1 adds no growth.
    /// </summary>
    public Dictionary<int, long> SetAllInfo(UtilPetParam param)
    {
        var dic = new Dictionary<int, long>();
        dic.Clear();

        AddAttri(param.db._attr, dic, 1.0f);
        string[] qualArr = param.db._qualification.Split('|');
        for (int i = 0; i < param.info.tab.Count; i++)
        {
            float val = param.info.tab[i].value;
            int id = param.info.tab[i].attrId;
            for (int j = 0; j < qualArr.Length; j++)
            {
                string[] arr = qualArr[j].Split(';');
                // The id text must match exactly. The first match wins.
                if (arr[0] == param.info.tab[i].attrId.ToString())
                {
                    float fade = (float.Parse(arr[3]) / 10000);
                    float v = (param.lv - 1) * val * fade;
                    if (v > 0)
                    {
                        if (dic.ContainsKey(id))
                        {
                            dic[id] += Convert.ToInt64(v);
                        }
                        else
                        {
                            dic.Add(id, Convert.ToInt64(v));
                        }
                    }
                    break;
                }
            }
        }
        var levelDB = JsonDB.Get_housePet_levelDB(param.lv);
        if (levelDB != null)
        {
            AddAttri(levelDB._attr, dic, 1.0f);
        }

        float fate = 0.0f;
        UtilPetParam fatePetParam;
        // The fate bonus applies only when the partner pet is owned. It re-adds base _attr scaled
        // by the partner's star entry in _fate_star_attr, clamped to the last entry. A 7-star
        // partner with 5 entries uses entry 5, and an entry value of 2000 gives a factor of 0.2.
        if (itemDic.TryGetValue(param.db._fate_id, out fatePetParam))
        {
            string[] pama = param.db._fate_star_attr.Split('|');
            string fateStr = "";
            if (fatePetParam.starNum > pama.Length)
            {
                fateStr = pama[pama.Length - 1];
            }
            else
            {
                fateStr = pama[fatePetParam.starNum - 1];
            }
            fate = float.Parse(fateStr.Split(';')[1]) / 10000;
            AddAttri(param.db._attr, dic, fate);
        }

        // Same key scheme as GetKey; a missing star row only logs and adds nothing.
        int key = param.id * 1000 + param.starNum;
        housePet_starDB starDB;
        if (JsonDB.housePet_starDBDict.TryGetValue(key, out starDB))
        {
            AddAttri(starDB._attr, dic, 1.0f);
        }
        else
        {
            LoggerHelper.Info("星级列表不存在key-->" + param.starNum);
        }

        return dic;
    }

    /// <summary>
    /// Skips avatar 0 and the avatar already shown. The id is recorded even when no model component
    /// exists.
    /// </summary>
    private void ShowModel(int avata, int type = 0)
    {
        if (avata == 0)
        {
            return;
        }
        if (avata == showModelId)
        {
            return;
        }
        this.showModelId = avata;
        if (ui3DModel != null)
        {
            var param = new PlayerSculptParam();
            param.instanceID = avata;
            param.scale = 1.0f;
            param.systemUId = 1319;
            param.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    private Coroutine cc;
    private Coroutine cc2;

    /// <summary>
    /// Runs while the popup go is active. Each frame it checks for a released mouse button or an
    /// ended single touch, then raycasts against the NGUI layer. If nothing is hit, or the hit is
    /// neither bg nor the opening button, it waits one frame and hides go; a tap on the button is
    /// left to the button's own toggle handler.
    /// </summary>
    private IEnumerator CheckClick(GameObject button, GameObject bg, GameObject go)
    {
        while (go.activeSelf)
        {
            yield return 1;
            if (Input.GetMouseButtonUp(0) || Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Ray ray;
                if (Input.GetMouseButtonUp(0))
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                }
                else
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                }
                RaycastHit hit;
                bool flag = false;
                if (Physics.Raycast(ray, out hit, 100000000, 1 << LayerMask.NameToLayer("NGUI")))
                {
                    if (hit.collider.gameObject != bg && hit.collider.gameObject != button)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    yield return 1;
                    go.AFHide();
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the current tab for the selected pet. The base and star tabs update level text,
    /// bars and red points. The wash tab requests wash data (mode 1) unless washInfo already
    /// belongs to this pet; the reply arrives in Result_WashInfo.
    /// </summary>
    private void SetShowInfo()
    {
        if (SelectPetItem == null)
        {
            return;
        }
        switch (SelectBtnId)
        {
            case 131903:
                addRp_go.SetActive(SelectPetItem.isCanLvUp);
                SetBaseUI();
                lv_lbl.text = Global.GetTip("PET_LV", SelectPetItem.GetInfo().level > 0 ? SelectPetItem.GetInfo().level : 1);
                SetLvBar();
                break;

            case 131901:
                addRp_go.SetActive(SelectPetItem.isCanLvUp);
                starUpRp_go.SetActive(SelectPetItem.isCanStarUp);
                SetStarUI();
                lv_lbl.text = Global.GetTip("PET_LV", SelectPetItem.GetInfo().level > 0 ? SelectPetItem.GetInfo().level : 1);
                SetLvBar();
                break;

            case 131902:
                washUpRp_go.SetActive(SelectPetItem.isCanWash);
                if (washInfo != null && washInfo.id == SelectPetItem.GetInfo().id){
                    return;
                }
                ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_Wash(1, SelectPetItem.GetParam().id, 0, 0);
                break;
        }
    }

    /// <summary>
    /// Hides all three tab panels and the use popup, then shows the panel, the exp bar state and
    /// the help id for the current tab; an unknown tab id leaves all three panels hidden.
    /// </summary>
    private void SetShowPanel()
    {
        petBasePanel_go.AFHide();
        petStarPanel_go.AFHide();
        petWashPanel_go.AFHide();
        if (useTipData != null)
        {
            useTipData.transform.AFSetScaleAll(0);
        }

        switch (SelectBtnId)
        {
            case 131903:
                petBasePanel_go.AFShow();
                bar_go.AFShow();
                HelpId = 227;
                break;

            case 131901:
                petStarPanel_go.AFShow();
                bar_go.AFShow();
                HelpId = 228;
                break;

            case 131902:
                petWashPanel_go.AFShow();
                bar_go.AFHide();
                HelpId = 229;
                talentTips_go.AFHide();
                break;
        }
    }

    /// <summary>
    /// On first use it creates the popup and fills it with the current LvDB upgrade cost; later
    /// calls only make it visible, so the cost shown stays the one set at creation. The callback
    /// reads SelectPetItem when clicked and sends a level-up in mode 1 with item 0.
    /// </summary>
    private void OnClickAddBtn()
    {
        if (useTipData != null)
        {
            useTipData.transform.AFSetScaleAll(1);
            return;
        }
        useTipData = Global.AddWidget<mountUseTipView>(popupPanel_tf, mountUseTip_pref);
        useTipData.use_lbl.text = Global.GetTip("ONE_KEY_USE");
        useTipData.transform.AFSetXY(87,6);
        useTipData.downTip_go.AFHide();

        useTipData.SetInfo(LvDB._upgrade_cost);
        useTipData.callback = () =>
        {
            ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_LvUp(SelectPetItem.GetParam().id, 1, 0);
        };
    }

    /// <summary>
    /// Shows the fate partner's bonus. For an owned partner with star n below the entry count,
    /// entry n-1 is the current bonus and entry n the next. Otherwise the last entry is shown with
    /// full-star text. Percentages are integer value/100, so 1500 shows "15%". An unowned partner
    /// shows the last entry as the maximum.
    /// </summary>
    private void SetFate(PetBaseItemView fateItem)
    {
        this.fateItem = fateItem;
        housePet_baseDB db = SelectPetItem.GetDB();
        //获得宠物的名字
        string fateName = JsonDB.Get_housePet_baseDB(db._fate_id)._name;
        string[] starAttrArr = db._fate_star_attr.Split('|');
        int fateIndex = 0;
        string starAttr = "";

        if (fateItem.GetInfo().id > 0)
        {
            fateIndex = fateItem.GetInfo().star;
            if (fateIndex < starAttrArr.Length)
            {
                starAttr = starAttrArr[fateIndex - 1];
                string fateStr = starAttrArr[fateIndex];
                string[] attrArr = fateStr.Split(';'); ;
                other_lbl.text = Global.GetTip("PET_NEXT_ADD", (int.Parse(attrArr[1]) / 100) + "%");
            }
            else
            {
                starAttr = starAttrArr[starAttrArr.Length - 1];
                other_lbl.text = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("FULL_STAR"), UtilUIColor.Red);
            }
            string[] descAttrArr = starAttr.Split(';');
            attri_lbl.text = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("S_E_P_L_11708") + (int.Parse(descAttrArr[1]) / 100) + "%", UtilUIColor.Brown_Light);
            petName_lbl.text = ColorFormatHelper.ChangeSingleUIColor(fateName, UtilUIColor.Orange) + ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true) + Global.GetTip("Pet_star", fateItem.GetInfo().star);
        }
        else
        {
            starAttr = starAttrArr[starAttrArr.Length - 1];
            string[] attrArr = starAttr.Split(';');
            other_lbl.text = Global.GetTip("PET_OTHERTIP");
            attri_lbl.text = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("MAX_ADD_ATTR", (int.Parse(attrArr[1]) / 100) + "%"), UtilUIColor.Brown_Light);
            petName_lbl.text = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("G_S_M_L_I_D_5"), UtilUIColor.Brown_Light) + ColorFormatHelper.ChangeSingleUIColor(fateName, UtilUIColor.Orange);
        }
        
        SetIcon(fateItem.GetDB()._h_id, icon_tex);
        EquipUtil.SetItemQua(iconBg_spr, fateItem.GetDB()._quality, 68);
    }
    /// <summary>
    /// Uses the texture's name as a cache key. The name is set only once loading completes, so the
    /// same name requested again before then loads again.
    /// </summary>
    private void SetIcon(string name, UITexture tex)
    {
        if (name == tex.name)
        {
            return;
        }
        UITextureParam tpara = new UITextureParam(tex.gameObject);
        tpara.texture = tex;
        tpara.texturePath = AssetsManager.data_GoodIconPath + name;
        tpara.loadDoneAction = (UnityEngine.Texture tempTex, UITextureParam p) =>
        {
            p.texture.name = name;
        };
        UITextureManager.Instance.LoadTexture(tpara);
    }

    private void SetBaseInfo(object param)
    {
        var dic = param as Dictionary<int, long>;
        CreateAttri(dic);
    }

    /// <summary>
    /// Fills attribute rows in dictionary order, reusing rows by index and creating orange rows at
    /// a fixed position when the pool is short.
    /// </summary>
    private void CreateAttri(Dictionary<int, long> dic)
    {
        int i = 0;
        foreach (var p in dic)
        {
            attributeItemData item;
            if (i < attriList.Count)
            {
                item = attriList[i];
            }
            else
            {
                item = Global.AddWidget<attributeItemData>(attri_tf, baseAttributeItem_pref);
                item.SetColor(ColorFormatHelper.GetUIColor(UtilUIColor.Orange));
                item.SetPos(188);
                attriList.Add(item);
                attri_tf.GetComponent<UIGrid>().Reposition();
            }
            item.SetInfo(p.Key, p.Value,0,0);
            i++;
        }
    }

    /// <summary>
    /// Runs only while no tab is set. It writes the field, not the property, so no panel refresh
    /// runs before a pet is selected; a parameter of 1319 is mapped to 131903. SetBtn then marks
    /// the matching tab button.
    /// </summary>
    public override void Init(object param)
    {
        if (selectBtnId == 0)
        {
            selectBtnId = Convert.ToInt32(param);
            if (selectBtnId == 1319)
            {
                selectBtnId = 131903;
            }
            SetBtn();
        }
    }
    /// <summary>
    /// Recomputes every owned pet's red points, then the selected pet's tab red points, so
    /// SelectPetItem must be set. Level-up counts when the level-1 cost items total 5 or more in
    /// the bag. Star-up needs the next star row's level limit reached and its cost item in stock.
    /// Max level means lv is at least the number of level rows.
    /// </summary>
    private void CheckRp(object p = null)
    {
        int itemId = 0;
        int washNeedNum = 0;
        bool isLvUp = false;
        bool isStarUp = false;
        bool isWash = false;

        PetBaseItemView starPetItem = null;
        int itemNum = 0; 

        string[] itemKeyArr = lvDb_1._upgrade_cost.Split('|');
        foreach (var item in itemKeyArr)
        {
            string[] str = item.Split(';');
            int id = int.Parse(str[0]);
            itemNum += InterItemDef.GetItemNumInBag(id);
           
        }
        isLvUp = itemNum >= 5;

        itemNum = 0;
        bool hadSetIndex = false;
        // Bag counts of the wash items add up in list order until the total reaches 5; counts 2,
        // 0, 4 reach 6 at the third item. The first item with a positive running total becomes
        // canUpIndex, but only while upItemIndex is 0.
        for (int i = 0; i < washItemList.Count; i++)
        {
            if (isWash)
            {
                break;
            }
            itemNum += InterItemDef.GetItemNumInBag(washItemList[i].mTypeID);
            if (!hadSetIndex && upItemIndex == 0 && itemNum > 0)
            {
                canUpIndex = i;
                upItemIndex = i;
                hadSetIndex = true;
            }
            isWash = itemNum >= 5;
        }
        foreach (var petParam in itemDic.Values)
        {
            if (baseItemDic.TryGetValue(petParam.id, out starPetItem))
            {
                isStarUp = false;
                if (starPetItem.nowDb._next_star > 0)
                {
                    int levelLimit = starPetItem.nextDb._level_limit;
                    string[] tarr = starPetItem.nextDb._upgrade_cost.Split(';');
                    itemId = int.Parse(tarr[0]);
                    washNeedNum = int.Parse(tarr[1]);
                    int keyNum = InterItemDef.GetItemNumInBag(itemId);
                    if (starPetItem.GetParam().lv >= levelLimit)
                    {
                        isStarUp = ((keyNum * 1.0f) / washNeedNum) >= 1.0f;
                    }
                }

                bool maxStar = starPetItem.GetParam().lv >= JsonDB.housePet_levelDBDict.Count;
                starPetItem.SetRpState((isLvUp && !maxStar), isStarUp, isWash && !petParam.washFull);

                bool isCanUp = ((isLvUp && !maxStar) || isStarUp || (isWash && !petParam.washFull));
                // Besides possible upgrades, a pet's list red point also shows when it can be
                // activated, or when it is owned and no pet is in battle.
                starPetItem.SetRp(isCanUp || (starPetItem.GetParam().IsActive > 0) ||
                    (!DataLibrary.PetSystemViewData.haveFight && starPetItem.GetInfo().id > 0));
            }
        }
        addRp_go.SetActive(SelectPetItem.isCanLvUp);
        starUpRp_go.SetActive(SelectPetItem.isCanStarUp);
        washUpRp_go.SetActive(SelectPetItem.isCanWash);
    }

    /// <summary>
    /// Creates or rebuilds one wash item per refine row. New items are named with their index, so
    /// SetSelect can turn a clicked item's name back into upItemIndex.
    /// </summary>
    private void SetWashKeyArr()
    {
        int index = 0;
        foreach (var tempDB in JsonDB.housePet_refineDBDict.Values)
        {
            int id = tempDB._item_id;
            int count = tempDB._item_num;
            UtilItemParam para = new UtilItemParam();
            para.mParent = washItem_tf;
            para.mLocalScale = Vector3.one;
            para.mLocalPos = Vector3.zero;
            para.mTypeID = id;
            para.mZipNum = count;
            para.freshNum = true;
            para.ShowNumInBag = true;
            para.BgClick = ClickItem;
            if (index < washItemList.Count)
            {
                washItemList[index] = para;
                washItem_tf.GetChild(index).GetComponent<PubItemView>().Create(para);
            }
            else
            {
                washItemList.Add(para);
                Global.uiMsgReceive.CreatPubItem(para).gameObject.name = index.ToString();
            }
            index++;
        }
        washItem_tf.GetComponent<UIGrid>().Reposition();
    }

    private void ClickItem(PubItemView view)
    {
        Global.ShowItemTips(view.itemParam.mTypeID);
        SetSelect(view);
    }

    /// <summary>
    /// The item's transform name must parse as its index in washItemList. The selection marker is
    /// reparented under the item and reset.
    /// </summary>
    private void SetSelect(PubItemView view)
    {

        upItemIndex = System.Convert.ToInt32(view.transform.name);
        upTypeId = view.itemParam.mTypeID;
        itemselect_tf.SetParent(view.gameObject.transform);
        itemselect_tf.AFReset();
        itemselect_tf.gameObject.AFHideShow();
    }

    /// <summary>
    /// Reads _upgrade_exp as "x;exp|..." indexed by quality minus one and uses the exp field. At 30
    /// of 120 the fill is 0.25. At max level exp is set equal to the requirement, so the bar is
    /// full. Nothing changes while LvDB is null.
    /// </summary>
    private void SetLvBar()
    {
        int exp = SelectPetItem.GetInfo().exp;
        if (LvDB != null)
        {
            string[] tempArr = LvDB._upgrade_exp.Split('|');
            int qua = SelectPetItem.GetDB()._quality - 1;
            int tempExp = int.Parse(tempArr[qua].Split(';')[1]);
            if (SelectPetItem.GetInfo().level >= JsonDB.housePet_levelDBDict.Count)
            {
                exp = tempExp;
            }
            float rate = 1.0f * exp / tempExp;
            expBar_spr.fillAmount = rate;
            expBar_lbl.text = ColorFormatHelper.ChangeSingleUIColor(exp.ToString(), UtilUIColor.Orange) + ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true) + "/" + tempExp;
        }
    }

    private void SetBaseUI()
    {
        CreateBar();
    }

    /// <summary>
    /// One bar per configured qualification with the current star row's limit. Owned pets show
    /// their server values, and unowned pets show the configured id and starting value.
    /// </summary>
    private void CreateBar()
    {
        string[] qualArr = SelectPetItem.GetDB()._qualification.Split('|');
        for (int j = 0; j < qualArr.Length; j++)
        {
            int top = SelectPetItem.nowDb._qua_max_limit[j]._value;
            string[] arr = qualArr[j].Split(';');
            PetBaseBarItemView item;
            if (j < barList.Count)
            {
                item = barList[j];
            }
            else
            {
                item = Global.AddWidget<PetBaseBarItemView>(barParent_tf, PetBaseBarItem_pref);
                barParent_tf.GetComponent<UIGrid>().Reposition();
                barList.Add(item);
            }
            if (SelectPetItem.GetInfo().id > 0)
            {
                item.SetInfo(SelectPetItem.GetInfo().tab[j], top);
            }
            else
            {
                item.SetInfo(int.Parse(arr[0]), float.Parse(arr[1]), top);
            }
        }
    }

    /// <summary>
    /// Level-up with a specific item chosen in the popup, sent in mode 0. The popup's own button
    /// sends mode 1 with item 0.
    /// </summary>
    private void OnClickUseItem(object param)
    {
        UtilItemParam m = param as UtilItemParam;
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_LvUp(SelectPetItem.GetParam().id, 0, m.mTypeID);
    }

    /// <summary>
    /// Sums SetAllInfo over every owned pet and shows the total power and one line per attribute.
    /// The talent label sits 8 units below the attribute label's bottom edge. The box height
    /// becomes talent label height + |label y| + 23 when that exceeds the current height; it only
    /// grows, and its collider is refitted to match.
    /// </summary>
    private void SetAllShow()
    {
        allAttriDic.Clear();
        activeNum_lbl.text = Global.GetTip("P&M_R_P_D&18") + "[00FF00]" + activeNum + '/' + JsonDB.housePet_baseDBDict.Count;
        foreach (var p in itemDic.Values)
        {
            var d = SetAllInfo(p);
            foreach (var a in d)
            {
                if (allAttriDic.ContainsKey(a.Key))
                {
                    allAttriDic[a.Key] += a.Value;
                }
                else
                {
                    allAttriDic.Add(a.Key, a.Value);
                }
            }
        }
        long pp = Global.ComputeFightByAttri(allAttriDic);
        power_lbl.text = Global.GetTip("P&R_E_T&1", pp);
        string str = "";
        foreach (var p in allAttriDic)
        {
            str += Global.GetDBAttriTypeName(p.Key) + '+' + Global.GetAttributeNum(p.Key, p.Value) + '\n';
        }
        baseAttri_lbl.text = "[00FF00]" + str;

        fight_lbl.transform.AFSetY(baseAttri_lbl.transform.localPosition.y - baseAttri_lbl.height - 8);
        if (!string.IsNullOrEmpty(talentStr))
        {
            string tt = Global.GetTip("P&P_B_P&9") + "\n";
            string[] arr = talentStr.Split('|');
            // The label is reassigned on every pass, so after the loop it holds every talent line.
            foreach (var tempStr in arr)
            {
                string[] tempArr = tempStr.Split(';');
                int tempKey = int.Parse(tempArr[0]);
                int val = int.Parse(tempArr[1]);
                tt += Global.GetDBAttriTypeName(tempKey) + '+' + Global.GetAttributeNum(tempKey, val) + '\n';
                fight_lbl.text = tt;
            }
        }
        else
        {
            fight_lbl.text = "";
        }

        int height = (int)(fight_lbl.height + Math.Abs(fight_lbl.transform.localPosition.y) + 23);
        if (height > box_go.GetComponent<UISprite>().height)
        {
            box_go.GetComponent<UISprite>().SetDimensions(box_go.GetComponent<UISprite>().width, height);
            box_go.GetComponent<UnityEngine.BoxCollider>().AFAdjustToMatchNGUIWidget();
        }


    }

    private void Result_StarUp(object param)
    {
        var info = param as HousePet.s_c_housePet_upgrade_star;
        RefrestInfo(info.newInfo);
    }

    /// <summary>
    /// Any reply type other than 1 counts as resting. Rebuilding re-sorts the list because battle
    /// state is the first sort key.
    /// </summary>
    private void Result_ChangeState(object param)
    {
        var info = param as HousePet.s_c_housePet_battle;
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == info.id)
            {
                int tp = 0;
                if (info.tp == 1)
                {
                    tp = 1;
                }
                else
                {
                    tp = 0;
                }
                paramList[i].info.battle = tp;
            }
        }
        StartCreateItem();
    }

    /// <summary>
    /// Replaces the matching entry's server info, marks it owned, clamps and copies level and star,
    /// then rebuilds. washFull is left as it was; only SetParam and a saved wash recompute it.
    /// </summary>
    private void RefrestInfo(HousePet.HousePetInfo info)
    {
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == info.id)
            {
                paramList[i].info = info;
                paramList[i].IsActive = 0;
                if (info.level > JsonDB.housePet_levelDBDict.Count)
                {
                    info.level = JsonDB.housePet_levelDBDict.Count;
                }
                paramList[i].lv = info.level;
                paramList[i].starNum = info.star;
            }
        }
        StartCreateItem();
    }

    /// <summary>
    /// Opens the unlock panel for the selected pet before merging the new pet data.
    /// </summary>
    public void Result_Active(object param)
    {
        var info = param as HousePet.s_c_housePet_active;
        OpenActivePanel();
        RefrestInfo(info.newInfo);
    }

    /// <summary>
    /// When the cast fails, the merge is skipped but the list is still rebuilt from the current
    /// entries.
    /// </summary>
    private void Update_OpenInfo(object param)
    {
        info = param as HousePet.s_c_housePet_base_data;
        if (info != null)
        {
            SetParam();
        }
        StartCreateItem();
    }

    private void Result_lvUpInfo(object param)
    {
        var info = param as HousePet.s_c_housePet_levelup;
        RefrestInfo(info.newInfo);
    }

    /// <summary>
    /// Expects a Dictionary&lt;string, int&gt; whose "clientmsg" value 1 means ignore. Any
    /// exception, including a failed cast or a missing key, is swallowed, and nothing is refreshed
    /// in that case.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        try
        {
            if (((Dictionary<string, int>)param)["clientmsg"] == 1)
            {
                return;
            }
            if (SelectPetItem != null)
            {
                SetBar();
            }
            CheckRp();
        }
        catch
        {

        }
    }

    /// <summary>
    /// Copies each saved qualification into the pet's entry by matching attr id, recomputes
    /// washFull against the star row, and requests fresh wash data. The previewed power nextCe then
    /// becomes the current power, and the preview is cleared.
    /// </summary>
    private void Result_SaveWashInfo(object param)
    {
        HousePet.s_c_housePet_refine_save info = param as HousePet.s_c_housePet_refine_save;
        for (int i = 0; i < paramList.Count; i++)
        {
            if (paramList[i].id == info.newInfo.id)
            {
                bool washFull = true;
                string[] qualArr = paramList[i].db._qualification.Split('|');
                housePet_starDB starDB = JsonDB.Get_housePet_starDB(GetKey(paramList[i]));
                for (int index =0;index< info.newInfo.tab.Count;index++)
                {
                    for (int index2 = 0; index2 < paramList[i].info.tab.Count; index2++)
                    {
                        if(info.newInfo.tab[index].attrId== paramList[i].info.tab[index2].attrId)
                        {
                            paramList[i].info.tab[index2] = info.newInfo.tab[index];
                            break;
                        }
                    }
                }
                for (int index = 0; index < qualArr.Length; index++)
                {
                    string[] arr = qualArr[index].Split(';');
                    float max = starDB._qua_max_limit[index]._value;
                    washFull = paramList[i].info.tab[index].value >= max;
                    if (!washFull)
                    {
                        break;
                    }
                }
                paramList[i].washFull = washFull;
            }
        }
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_Wash(1, SelectPetItem.GetParam().id, 0, 0);
        CheckRp();
        SetPower(nextCe);
        ce = nextCe;
        SetWashPower(0);
    }
    /// <summary>
    /// Star table key for the selected pet, with the same scheme as GetKey(UtilPetParam).
    /// </summary>
    private int GetKey()
    {
        return SelectPetItem.GetParam().id * 1000 + SelectPetItem.GetParam().starNum;
    }

    /// <summary>
    /// A level of 0 or below is read as level 1 when looking up the level row.
    /// </summary>
    private void SetLvDb()
    {
        int lv = SelectPetItem.GetInfo().level;
        if (lv <= 0)
        {
            lv = 1;
        }
        LvDB = JsonDB.Get_housePet_levelDB(lv);
    }

    private void SetSelectBg()
    {
        select_tf.SetParent(SelectPetItem.transform);
        select_tf.AFSetXY(0, 0);
        select_tf.AFSetScaleAll(1);
        select_tf.gameObject.AFHideShow();
    }


    /// <summary>
    /// The first selection goes through the SelectBtnId setter so the initial tab panel appears;
    /// later selections only swap the view. SetLvDb must run before SetShowInfo, because SetLvBar
    /// reads LvDB. base_go is active only for unowned pets and must be active before the activation
    /// item and bar are drawn.
    /// </summary>
    private void OnSelectPetItem(object param)
    {
        var com = param as PetBaseItemView;

        if (SelectPetItem == null)
        {
            SelectPetItem = com;
            SelectBtnId = selectBtnId;
        }
        else
        {
            SelectPetItem = com;
        }
        add_go.AFShow();
        //满级
        MaxLevel_go.AFHide();
        // Max level means lv is at least the number of level rows; then the add button is replaced
        // by the max-level marker.
        if (!(SelectPetItem.GetParam().lv < JsonDB.housePet_levelDBDict.Count))
        {
            add_go.AFHide();
            MaxLevel_go.AFShow();
        }
        else
        {
            add_go.AFShow();
            MaxLevel_go.AFHide();
        }

       PetBaseItemView fateItem = null;
        if(baseItemDic.TryGetValue(SelectPetItem.GetDB()._fate_id,out fateItem))
        {
            SetFate(fateItem);
        }
        SetLvDb();
        SetSelectBg();
        SetShowInfo();

        ShowModel(SelectPetItem.GetDB()._m_id);

        base_go.SetActive(SelectPetItem.GetParam().info.id < 1);
        upItemIndex = canUpIndex;
        selectId = com.GetDB()._id;
        SetStar();
        if (base_go.activeInHierarchy)
        {
            CreateNeedItem(SelectPetItem.GetParam().activeItemId);
            SetBar();
        }
        SetBtnState(SetBtnType());

        // Selected pet power comes from the same attribute sum used for the all-pets total.
        var dic = SetAllInfo(SelectPetItem.GetParam());
        ce = Global.ComputeFightByAttri(dic);
        SetPower(ce);
        SetBaseInfo(dic);

        addRp_go.SetActive(SelectPetItem.isCanLvUp);
        starUpRp_go.SetActive(SelectPetItem.isCanStarUp);
        washUpRp_go.SetActive(SelectPetItem.isCanWash);
    }

    /// <summary>
    /// Toggles the talent popup, restarts its outside-click watcher, and lists the selected pet's
    /// talent attributes, or an empty label when it has none.
    /// </summary>
    private void SetTalentShow()
    {
        if (SelectPetItem == null)
        {
            return;
        }
        talentTips_go.SetActive(!talentTips_go.activeSelf);
        if (cc2 != null)
        {
            StopCoroutine(cc2);
        }
        cc2 = StartCoroutine(CheckClick(talent_go, baseBox_go, talentTips_go));

        string str = SelectPetItem.GetDB()._talent_attr;
        if (!string.IsNullOrEmpty(str))
        {
            talentName_lbl.text = "[fffeef]" + Global.GetTip("PET_Talent_T", SelectPetItem.GetDB()._name);
            string tt = "";
            string[] arr = str.Split('|');
            foreach (var tempStr in arr)
            {
                string[] tempArr = tempStr.Split(';');
                int tempKey = int.Parse(tempArr[0]);
                int val = int.Parse(tempArr[1]);
                tt += "[0788C0]" + Global.GetDBAttriTypeName(tempKey) + "[-]   " + ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true) + '+' + Global.GetAttributeNum(tempKey, val) + '\n' + "[-]";
                talentAttri_lbl.text = tt;
            }
        }
        else
        {
            talentAttri_lbl.text = "";
        }
    }

    /// <summary>
    /// Every tab button gets the unselected color and the click handler; the one whose name equals
    /// selectBtnId is then marked selected.
    /// </summary>
    private void SetBtn()
    {
        for (int i = 0; i < itemParent_tf.childCount; i++)
        {
            itemParent_tf.GetChild(i).Find("btnName").GetComponent<UILabel>().color = unSelectBtnLblColor;
            UIEventListener.Get(itemParent_tf.GetChild(i).gameObject).onClick = OnClickBtnItem;
            if (selectBtnId > 0 && itemParent_tf.GetChild(i).name.Equals(selectBtnId.ToString()))
            {
                ChangeBtnUI(itemParent_tf.GetChild(i).gameObject);
            }
        }
        FRESH_RED_POINT();
    }
    
    /// <summary>
    /// Parses the star-up cost "itemId;count" into itemId and need before SetStarNum reads them,
    /// then shows the cost item.
    /// </summary>
    private void CreateItem(string str)
    {
        string[] arr = str.Split(';');
        itemId = int.Parse(arr[0]);
        need = int.Parse(arr[1]);
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = itemId;
        param.mParent = item_tf;
        SetStarNum();
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    /// <summary>
    /// Does nothing at max star (_next_star 0). Otherwise it shows cost progress and greys the
    /// star-up button until the pet's level reaches the next star row's limit, with the tip in
    /// green or red to match.
    /// </summary>
    private void SetStarNum()
    {
        if (SelectPetItem.nowDb._next_star == 0)
        {
            return;
        }
        int itemNum = InterItemDef.GetItemNumInBag(itemId);

        starBar_lbl.text = ColorFormatHelper.ChangeSingleUIColor(itemNum.ToString(), UtilUIColor.Orange) + ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true) + "/" + need;

        float rate = (1.0f * itemNum) / need;
        starBar_spr.fillAmount = rate;

        int limit = SelectPetItem.nextDb._level_limit;
        string tip = "";
        if (SelectPetItem.GetParam().lv >= limit)
        {
            tip = ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true) + Global.GetTip("PET_DOWN_TIP") + '\n' + Global.GetTip("PET_STARUP_T", limit, Global.GetTip("REACH_T"));
            Global.SetGrey(starUp_go.GetComponent<UISprite>(), up_lbl, false, false, UILabel.Effect.None);
        }
        else
        {
            tip = ColorFormatHelper.GetUIColorStr(UtilUIColor.Red, true) + Global.GetTip("PET_DOWN_TIP") + '\n' + Global.GetTip("PET_STARUP_T", limit, Global.GetTip("W_S_T_D_11570"));
            Global.SetGrey(starUp_go.GetComponent<UISprite>(), up_lbl, true, false, UILabel.Effect.None);
        }
        starDownTip_lbl.text = tip;
        starUpRp_go.SetActive(SelectPetItem.isCanStarUp);
    }

    private void OpenActivePanel()
    {
        if (SelectPetItem == null)
        {
            return;
        }
        UnlockParam unlockParam = new UnlockParam();
        unlockParam.configID = SelectPetItem.GetDB()._unlock_id;
        SystemOpenUtil.OpenPanel(1186, unlockParam);
    }

    /// <summary>
    /// Shows current star attributes and, below max star, the next row's attributes and cost; at
    /// max star the upgrade group is hidden.
    /// </summary>
    private void SetStarUI()
    {
        lv_lbl.text = Global.GetTip("PET_LV", SelectPetItem.GetInfo().level > 0 ? SelectPetItem.GetInfo().level : 1);
        SetBar();
        string nowStarStr;
        string nextStarStr;
        nowStarStr = "";
        nextStarStr = "";
        int key = GetKey();
        nowStarStr = SelectPetItem.nowDb._attr;
        if (SelectPetItem.nowDb._next_star > 0)
        {
            full_go.SetActive(false);
            nextStarStr = SelectPetItem.nextDb._attr;
            upGo_go.AFShow();
            CreateItem(SelectPetItem.nextDb._upgrade_cost);
        }
        else
        {
            full_go.SetActive(true);
            upGo_go.AFHide();
            nextStarStr = "";
        }
        CreateAttir(nowStarStr, nextStarStr);
    }

    /// <summary>
    /// Pairs current and next attributes by index. The add value is the next row's raw value, not
    /// the difference: "1;100|2;50" with "1;150|2;80" gives rows (1,100,150) and (2,50,80). Rows
    /// left over from a longer earlier list are hidden.
    /// </summary>
    private void CreateAttir(string nowStarStr, string nextStarStr = "")
    {
        int attrId;
        int attrValue = 0;
        int addAttrValue;

        string[] nowAttrArr = nowStarStr.Split('|');
        string[] addAttrArr = nextStarStr.Split('|');

        for (int i = 0; i < nowAttrArr.Length; i++)
        {
            string[] arr = nowAttrArr[i].Split(';');
            if (string.IsNullOrEmpty(nextStarStr))
            {
                //无加成
                addAttrValue = 0;
            }
            else
            {
                string[] addArr = addAttrArr[i].Split(';');
                addAttrValue = int.Parse(addArr[1]);
            }
            attrId = int.Parse(arr[0]);
            attrValue = int.Parse(arr[1]);
            petAttriItemView item;
            if (i < starAttriList.Count)
            {
                item = starAttriList[i];
                starAttriList[i].gameObject.AFShow();
            }
            else
            {
                item = Global.AddWidget<petAttriItemView>(starAttri_tf, petAttriItem_pref);
                starAttriList.Add(item);
            }
            item.SetInfo(attrId, attrValue, addAttrValue);
        }
        for (int j = nowAttrArr.Length; j < starAttriList.Count; j++)
        {
            starAttriList[j].gameObject.AFHide();
        }
        starAttri_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// A positive Ce shows old versus new power, keeps Ce as nextCe for saving, and picks arrow and
    /// colors by comparing with the current ce. Zero shows only the current power and hides the
    /// comparison.
    /// </summary>
    private void SetWashPower(long Ce = 0)
    {
        if (Ce > 0)
        {
            washPower_lbl.text = "";
            lastPower_lbl.text = Global.GetTip("P&M_W_P&4") + ce;
            nextPower_lbl.text = Ce.ToString();
            nextCe = Ce;
            if (Ce >= ce)
            {
                addArrow_spr.flip = UIBasicSprite.Flip.Horizontally;
                arrowSpr_spr.spriteName = "img_jaintou4";
                addArrow_spr.spriteName = "img_jaintou4";
                nextPower_lbl.gradientTop = AFUtil.BuildColor(0, 255, 0, 255);
                nextPower_lbl.gradientBottom = AFUtil.BuildColor(118, 52, 24, 255);
            }
            else
            {
                nextPower_lbl.gradientTop = AFUtil.BuildColor(255, 0, 0, 255);
                nextPower_lbl.gradientBottom = AFUtil.BuildColor(118, 52, 24, 255);
                arrowSpr_spr.spriteName = "img_jiantou4_hong";
                addArrow_spr.spriteName = "img_jiantou4_hong";
                addArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            }
            addPower_go.AFShow();
        }
        else
        {
            washPower_lbl.text = Global.GetTip("P&M_W_P&4") + ce;
            addPower_go.AFHide();
        }
    }

    /// <summary>
    /// Results for other pets are stored but not shown. A non-empty tab is a pending result: the
    /// current qualifications are copied and each wash delta is added by attr id, so 300 with -20
    /// previews 280. That copy's power is computed through SetAllInfo. An empty tab resets to the
    /// plain bars.
    /// </summary>
    private void Result_WashInfo(object param)
    {
        var wash = param as HousePet.s_c_housePet_refine;
        washInfo = wash;
        if (wash.id != SelectPetItem.GetParam().id)
        {
            return;
        }
        if(washInfo.tab.Count > 0)
        {
            CanSave(wash.tab.Count > 0);
            var o = SelectPetItem.GetInfo().tab;

            UtilPetParam lastWashParam = new UtilPetParam();
            lastWashParam.db = SelectPetItem.GetDB();
            lastWashParam.info = new HousePet.HousePetInfo();
            lastWashParam.id = SelectPetItem.GetParam().id;
            lastWashParam.starNum = SelectPetItem.GetParam().starNum;
            lastWashParam.lv = SelectPetItem.GetParam().lv;

            for (int i = 0; i < SelectPetItem.GetInfo().tab.Count; i++)
            {
                HousePet.Qqualification qualification = new HousePet.Qqualification();
                qualification.attrId = SelectPetItem.GetInfo().tab[i].attrId;
                qualification.value = SelectPetItem.GetInfo().tab[i].value;
                lastWashParam.info.tab.Add(qualification);
                for (int j = 0; j < wash.tab.Count; j++)
                {
                    if (wash.tab[j].attrId == SelectPetItem.GetInfo().tab[i].attrId)
                    {
                        lastWashParam.info.tab[i].value += wash.tab[j].value;
                        break;
                    }
                }
            }
            CreateWashBar(lastWashParam.info.tab);
            long ce = Global.ComputeFightByAttri(SetAllInfo(lastWashParam));
            SetWashPower(ce);
            CheckRp();
        }
        else
        {
            CanSave(false);
            CreateWashBar();
        }

        // The wash item at upItemIndex is selected again after each result.
        SetSelect(washItem_tf.GetChild(upItemIndex).GetComponent<PubItemView>());
    }

    /// <summary>
    /// Records the item's type id and count for the next wash request and moves the selection
    /// marker to the item at upItemIndex.
    /// </summary>
    private void SetUpInfo(UtilItemParam washParam)
    {
        upTypeId = washParam.mTypeID;
        needNum = Convert.ToInt32(washParam.mZipNum);
        if (washItem_tf.childCount > 0)
        {
            SetSelect(washItem_tf.GetChild(upItemIndex).GetComponent<PubItemView>());
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(washParam);
        }
    }

    /// <summary>
    /// Draws wash bars with the current star row's limits. When a preview list is given, each bar
    /// also gets the preview entry at its index; otherwise an empty qualification is passed.
    /// </summary>
    private void CreateWashBar(List<HousePet.Qqualification> lastWashInfo = null)
    {
        string[] arr = SelectPetItem.GetDB()._qualification.Split('|');
        for (int i = 0; i < arr.Length; i++)
        {
            int top = SelectPetItem.nowDb._qua_max_limit[i]._value;
            string[] tempArr = arr[i].Split(';');

            PetBaseBarItemView item;
            if (i < washBarList.Count)
            {
                item = washBarList[i];
            }
            else
            {
                item = Global.AddWidget<PetBaseBarItemView>(washBarParent_tf, PetBaseBarItem_pref);
                washBarParent_tf.GetComponent<UIGrid>().Reposition();
                washBarList.Add(item);
            }
            
            HousePet.Qqualification lastQual = new HousePet.Qqualification();
            if (lastWashInfo != null && lastWashInfo.Count > 0 && i < lastWashInfo.Count)
            {
                lastQual = lastWashInfo[i];
            }
            if(SelectPetItem.GetInfo().id > 0)
            {
                item.SetInfo(SelectPetItem.GetInfo().tab[i], top, lastQual);
            }
            else
            {
                item.SetInfo(int.Parse(tempArr[0]), float.Parse(tempArr[1]), top, lastQual.value);
            }
        }
    }

    /// <summary>
    /// true shows the save/cancel group in place of the wash button; false restores the wash button
    /// and clears the power preview.
    /// </summary>
    private void CanSave(bool isCanShow)
    {
        if (isCanShow)
        {
            washUp_go.AFHide();
            saveGo_go.AFShow();
        }
        else
        {
            saveGo_go.AFHide();
            washUp_go.AFShow();
            SetWashPower(0);
        }
    }

    /// <summary>
    /// Steps the wash item choice left, stopping at the first item; OnClickR stops at the last.
    /// </summary>
    private void OnClickL()
    {
        if (upItemIndex == 0)
        {
            return;
        }
        upItemIndex--;
        SetUpInfo(washItemList[upItemIndex]);
    }

    private void OnClickGou()
    {
        isAutoBuy = 1 - isAutoBuy;
        gouSpr_go.SetActive(isAutoBuy == 1);
    }

    private void OnClickR()
    {
        if (upItemIndex == washItemList.Count - 1)
        {
            return;
        }
        upItemIndex++;
        SetUpInfo(washItemList[upItemIndex]);
    }


    /// <summary>
    /// The first three tab buttons map in order to 131903, 131901 and 131902 and must each have a
    /// redPoint child.
    /// </summary>
    void FRESH_RED_POINT(object param = null)
    {
        (itemParent_tf.GetChild(0).transform.Find("redPoint")).gameObject.SetActive(RedPointTipsData.HasRedPoint(131903));
        (itemParent_tf.GetChild(1).transform.Find("redPoint")).gameObject.SetActive(RedPointTipsData.HasRedPoint(131901));
        (itemParent_tf.GetChild(2).transform.Find("redPoint")).gameObject.SetActive(RedPointTipsData.HasRedPoint(131902));
    }

    /// <summary>
    /// Assigns, rather than adds, each button's click handler.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(mBtn_go).onClick = MBtnClick;
        UIEventListener.Get(all_go).onClick = AllClick;
        UIEventListener.Get(help_go).onClick = HelpClick;

        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(tongqian_go).onClick = TongqianClick;
        UIEventListener.Get(yinbi_go).onClick = YinbiClick;
        UIEventListener.Get(jintiao_go).onClick = JintiaoClick;
        UIEventListener.Get(yuanbao_go).onClick = YuanbaoClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(starUp_go).onClick = StarUpClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(save_go).onClick = SaveClick;
        UIEventListener.Get(washUp_go).onClick = WashUpClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(gou_go).onClick = GouClick;
        UIEventListener.Get(talent_go).onClick = TalentClick;
        UIEventListener.Get(go_go).onClick = GoClick;
    }

    /// <summary>
    /// Order matters: wash items exist before CheckRp counts them, lvDb_1 is loaded before CheckRp
    /// reads it, and pet entries exist before server data is merged. Listeners are registered
    /// before the opening request so the reply is handled, and the power widget exists before
    /// SetPower runs.
    /// </summary>
    void Awake()
    {
        SetWashKeyArr();

        lvDb_1 = JsonDB.Get_housePet_levelDB(1);
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        SetParamList();
        AddUIListeners();
        AddListeners();

        CreatePower();

        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_OpneInfo();
    }

    /// <summary>
    /// Removes the same set of listeners that AddListeners registered.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Pet_OpenInfo", Update_OpenInfo);
        MsgDispatch.AddListener("Pet_SelectItem", OnSelectPetItem);
        MsgDispatch.AddListener("Pet_ActiveInfo", Result_Active);
        MsgDispatch.AddListener("Pet_StateChange", Result_ChangeState);
        MsgDispatch.AddListener("Pet_lvUpInfo", Result_lvUpInfo);
        MsgDispatch.AddListener("Pet_StarUpInfo", Result_StarUp);
        MsgDispatch.AddListener("Pet_SaveWashInfo", Result_SaveWashInfo);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        MsgDispatch.AddListener("Pet_WashInfo", Result_WashInfo);
        MsgDispatch.AddListener("MountBase_ClickUseItem", OnClickUseItem);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Pet_OpenInfo", Update_OpenInfo);
        MsgDispatch.RemoveListener("Pet_SelectItem", OnSelectPetItem);
        MsgDispatch.RemoveListener("Pet_ActiveInfo", Result_Active);
        MsgDispatch.RemoveListener("Pet_StateChange", Result_ChangeState);
        MsgDispatch.RemoveListener("Pet_lvUpInfo", Result_lvUpInfo);
        MsgDispatch.RemoveListener("Pet_StarUpInfo", Result_StarUp);
        MsgDispatch.RemoveListener("Pet_SaveWashInfo", Result_SaveWashInfo);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        MsgDispatch.RemoveListener("MountBase_ClickUseItem", OnClickUseItem);
        MsgDispatch.RemoveListener("Pet_WashInfo", Result_WashInfo);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close("petsystempanel");
    }

    /// <summary>
    /// Invokes the action bound by the latest SetBtnState; nothing is bound until a pet has been
    /// selected.
    /// </summary>
    public void MBtnClick(GameObject go)
    {
        PlaySound();
        fun();
    }

    /// <summary>
    /// Recomputes the totals, then toggles the summary popup and restarts its outside-click
    /// watcher.
    /// </summary>
    public void AllClick(GameObject go)
    {
        PlaySound();
        SetAllShow();

        allTip_go.SetActive(!allTip_go.activeSelf);
        if (cc != null)
        {
            StopCoroutine(cc);
        }
        cc = StartCoroutine(CheckClick(all_go, box_go, allTip_go));
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(HelpId);
    }

    /// <summary>
    /// Pets not yet owned (info id 0) get an alert instead of the use popup; StarUpClick and
    /// WashUpClick apply the same check.
    /// </summary>
    public void AddClick(GameObject go)
    {
        PlaySound();
        if (SelectPetItem.GetInfo().id == 0)
        {
            Global.Alert(Global.GetTip("PET_U_A_T", SelectPetItem.GetDB()._name));
            return;
        }
        OnClickAddBtn();
    }

    public void TalentClick(GameObject go)
    {
        PlaySound();
        SetTalentShow();
    }

    public void TongqianClick(GameObject go)
    {
    }

    public void YinbiClick(GameObject go)
    {
    }

    public void JintiaoClick(GameObject go)
    {
    }

    public void YuanbaoClick(GameObject go)
    {
    }

    public void StarUpClick(GameObject go)
    {
        PlaySound();
        if (SelectPetItem.GetInfo().id == 0)
        {
            Global.Alert(Global.GetTip("PET_U_A_T", SelectPetItem.GetDB()._name));
            return;
        }
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_StarUp(SelectPetItem.GetParam().id);
    }

    /// <summary>
    /// Sends discard (mode 2), then restores the plain bars and the wash button without waiting for
    /// a reply.
    /// </summary>
    public void CancelClick(GameObject go)
    {
        PlaySound();
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_SaveWash(SelectPetItem.GetParam().id, 2);
        CreateWashBar();
        CanSave(false);
    }

    /// <summary>
    /// Sends keep (mode 1); Result_SaveWashInfo applies the saved values when the reply arrives.
    /// </summary>
    public void SaveClick(GameObject go)
    {
        PlaySound();
        CanSave(false);
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_SaveWash(SelectPetItem.GetParam().id, 1);
    }

    /// <summary>
    /// Sends a wash (mode 2) with the chosen item type and the auto-buy flag.
    /// </summary>
    public void WashUpClick(GameObject go)
    {
        PlaySound();
        if (SelectPetItem.GetInfo().id == 0)
        {
            Global.Alert(Global.GetTip("PET_U_A_T", SelectPetItem.GetDB()._name));
            return;

        }
        ModelManager.Instance.Get<DataLibrary.PetSystemViewData>().Send_Wash(2, SelectPetItem.GetParam().id, upTypeId, isAutoBuy);
    }

    public void LClick(GameObject go)
    {
        PlaySound();
        OnClickL();
    }

    public void RClick(GameObject go)
    {
        PlaySound();
        OnClickR();
    }

    public void GouClick(GameObject go)
    {
        PlaySound();
        OnClickGou();
    }
    /// <summary>
    /// Forwards to the fate partner view's background click; fateItem is set only once SetFate has
    /// run.
    /// </summary>
    public void GoClick(GameObject go)
    {
        fateItem.BgClick(fateItem.bg_go);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
