/*
 * Drives a panel with an overview page (type 0) and six beast types (1 to 6). Seven buttons built
 * in Awake pick the type, and SetUI asks GodBeastSystemViewData for its data. Server replies
 * arrive as MsgDispatch messages, and their handlers rebuild the attribute rows, bead views,
 * connecting lines and cost area. Bead and suit config keys share the form type*10000 + stage*100
 * + position. Auto refresh is a coroutine that keeps sending refreshes until the selected bead
 * reaches the ticked quality, and IsAutoEnd keeps the result popup hidden while it runs.
 */
using DataLibrary;
using InterMsg;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GodBeastPanelView : CustomBehavior
{
    #region Member Variable

    public UILabel showName_lbl;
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
    public Transform upItem_tf;
    public UISprite aeff_spr;
    public UITexture needIcon_tex;
    public UISprite select_spr;
    public UISprite refresh_spr;
    public UISprite eff_spr;
    public GameObject consumUI_go;
    public UILabel full_lbl;
    public GameObject stop_go;
    public Transform refresh_tf;
    public GameObject playAnim_go;
    public GameObject animGou_go;
    public Transform attriTable_tf;
    public GameObject beastDetails_go;
    public GameObject line_go;
    public Transform btnParent_tf;
    public GameObject close_go;
    public Transform money_tf;
    public UITexture bg_tex;
    public Transform select_tf;
    public UILabel lv_lbl;
    public Transform type1_tf;
    public Transform type2_tf;
    public Transform type3_tf;
    public Transform type4_tf;
    public Transform type5_tf;
    public Transform type6_tf;
    public GameObject right_go;
    public GameObject left_go;
    public GameObject full_go;
    public GameObject autoRefresh_go;
    public UILabel price1_lbl;
    public GameObject buy1_go;
    public UILabel price2_lbl;
    public GameObject buy2_go;
    public GameObject gou1_go;
    public GameObject gou1Gou_go;
    public GameObject gou2_go;
    public GameObject gou2Gou_go;
    public GameObject gou3_go;
    public GameObject gou3Gou_go;
    public GameObject consum_go;
    public UISprite priceIcon_spr;
    public UILabel price_lbl;
    public Transform item_tf;
    public GameObject active_go;
    public GameObject activeRp_go;
    public GameObject allInfoPanel_go;
    public Transform power_tf;
    public GameObject help_go;
    public Transform attri_tf;
    public GameObject allFull_go;
    public GameObject nextAll_go;
    public UILabel nextType_lbl;
    public GameObject arrow_go;
    public UILabel add_lbl;
    public UILabel nextAllAttri_lbl;
    public UILabel des_lbl;
    public GameObject canUp_go;
    public UISprite needIcon_spr;
    public UILabel num_lbl;
    public GameObject up_go;
    public GameObject upRp_go;
    public UILabel myLv_lbl;
    public GameObject godBeastAttriItem_pref;
    public GameObject baseAttributeItem_pref;
    public GameObject godBeastBtnItem_pref;
    public GameObject godBeadItem_pref;
    public GameObject MoneyInfo_pref;
    public GameObject PubPower_pref;
    public GameObject type3_go;
    public GameObject type6_go;
    public GameObject type5_go;
    public GameObject type2_go;
    public GameObject type1_go;
    public GameObject type4_go;
    /// <summary>
    /// Fetched in Init; every server request in this panel goes through it, and replies come back
    /// as the MsgDispatch messages registered in AddListeners.
    /// </summary>
    private GodBeastSystemViewData viewData;
    /// <summary>
    /// Count of AllUpTypeID needed for the next stage upgrade; set only by SetNextAllAttri when a
    /// next stage exists and an upgrade is allowed, and read by Process_Item_Change to color the
    /// owned/needed label.
    /// </summary>
    private int needAllNum;
    /// <summary>
    /// Created once by CreatePower; SetPower writes the combat value computed from powerDic into
    /// it.
    /// </summary>
    private PubPowerData mPubPowerData;
    /// <summary>
    /// Layout shown last, kept so SetUI can hide it before showing the layout of the next type.
    /// </summary>
    private GameObject selectPanel;
    /// <summary>
    /// Indexed by type - 1: the children of each element are the bead points of that type, joined
    /// by CreateLine and used as parents for the bead views.
    /// </summary>
    public Transform[] singleBeastTfArr;
    public GameObject[] AllItemRpArr;
    /// <summary>
    /// Index equals the button's type: 0 is the overview and 1 to 6 are beast types; Awake fills it
    /// with seven entries.
    /// </summary>
    List<godBeastBtnItemView> btnList = new List<godBeastBtnItemView>();
    /// <summary>
    /// Pooled attribute rows of the overview; CreateAttri reuses them by index and hides the
    /// surplus.
    /// </summary>
    List<attributeItemData> attriList = new List<attributeItemData>();
    /// <summary>
    /// Pooled bead views whose index matches the child index of their bead point; the same views
    /// are moved from layout to layout.
    /// </summary>
    List<godBeadItemView> beadList = new List<godBeadItemView>();
    /// <summary>
    /// Pooled suit rows, reused by index in SetSingleBeastUI.
    /// </summary>
    List<godBeastAttriItemView> beastAttriList = new List<godBeastAttriItemView>();
    private godBeastBtnItemView selectBtnView = null;
    /// <summary>
    /// Bead whose costs fill the bottom area; null after OnResetUI. AutoRefresh, OnClickRefresh and
    /// ActiveClick read it directly, so a bead must be selected first.
    /// </summary>
    private godBeadItemView selectBeadItem = null;
    /// <summary>
    /// Slot i holds the cost label of purchase plan i + 1 (buyType - 1); SetRefreshUI writes plain
    /// numbers here and AutoRefresh parses them back.
    /// </summary>
    private UILabel[] priceArr = new UILabel[2];
    /// <summary>
    /// Same indexing as priceArr; each sprite's name is the currency item id, which AutoRefresh
    /// converts back to an int.
    /// </summary>
    private UISprite[] priceIconArr = new UISprite[2];
    /// <summary>
    /// Tick marks of the three auto-refresh checkboxes; index i stands for target quality i + 3, so
    /// qualities 3, 4 and 5.
    /// </summary>
    private GameObject[] gouArr = new GameObject[3];
    /// <summary>
    /// Pooled connector lines, reparented by CreateLine onto whichever layout is shown.
    /// </summary>
    private List<GameObject> lineList = new List<GameObject>();
    /// <summary>
    /// Attribute id to value for the overview, refilled by CreateAttri and turned into the combat
    /// value by SetPower.
    /// </summary>
    private Dictionary<int, long> powerDic = new Dictionary<int, long>();
    /// <summary>
    /// Overall stage from the last summary reply; the beast view opens at this stage and RightClick
    /// cannot go past it.
    /// </summary>
    private int stage;
    /// <summary>
    /// Selected type, -1 until the first SetUI; OnClickBtnItem ignores clicks on the type already
    /// held here.
    /// </summary>
    private int mType = -1;
    private int maxStage;       // 最大进度
    private int showStage;      // 正在显示阶段
    private int beadTypeId;     // 玉珠key
    private int activeNum;      // 激活数
    private int beadNum;        // 配置核心数
    private int sumQuality;     // 总品质
    private int AllUpTypeID;    // 总升级所需道具ID
    /// <summary>
    /// States: -1 idle, 0 auto refresh running (set by the buy buttons), 1 just stopped.
    /// SetSingleBeastUI opens the result popup only at -1 and turns 1 back into -1.
    /// </summary>
    private int IsAutoEnd = -1; // 自动刷新结束
    private bool _isAutoR;      // 是否自动
    private System.Action RefreshFun;

    #endregion Member Variable

    #region Property

    /// <summary>
    /// Setting it swaps the stop button for the two buy buttons; the AutoRefresh loop reads this
    /// getter, so clearing it ends the loop at its next pass.
    /// </summary>
    private bool isAutoR
    {
        get { return _isAutoR; }
        set
        {
            _isAutoR = value;
            stop_go.SetActive(_isAutoR);
            buy1_go.SetActive(!_isAutoR);
            buy2_go.SetActive(!_isAutoR);
        }
    }

    /// <summary>
    /// 1 or 2: picks the purchase plan sent with each refresh and the priceArr slot AutoRefresh
    /// reads.
    /// </summary>
    private int buyType = 1;            // 购买方案   
    private Coroutine co;

    /// <summary>
    /// Config of the selected type from SetUI; it supplies the background, the name and the icon
    /// passed to the refresh popup.
    /// </summary>
    private godBeast_typeDB typeDB;
    /// <summary>
    /// Position of the bead last refreshed or activated; SetSingleBeastUI opens the result popup
    /// only for the bead at this position. Reset to 0 by OnResetUI.
    /// </summary>
    private int beadPos;
    /// <summary>
    /// Set in the popup's open callback; later results reuse it by moving it back to x 0, and
    /// OnClickCloseBtn checks it.
    /// </summary>
    private godBeastRfreshPanelView refreshView;
    #endregion Property

    #region Initialize

    /// <summary>
    /// Caches the data model and stage count, asks for red point info, and binds the price and tick
    /// arrays used by the refresh code. If nothing is selected yet, it opens the overview and
    /// highlights btnList[0]. Result_RedPointInfo makes the same check, so whichever runs first
    /// picks the default.
    /// </summary>
    public override void Init(object param)
    {
        CreatePower();
        viewData = ModelManager.Instance.Get<GodBeastSystemViewData>();
        // RightClick and the arrows treat this count as the last stage, and LeftClick treats 1 as
        // the first.
        maxStage = JsonDB.godBeast_stageDBDict.Count;
        viewData.Sen_GetRpInfo();

        priceArr[0] = price1_lbl;
        priceArr[1] = price2_lbl;
        // The first child of each price label carries the currency icon; AutoRefresh later reads
        // that icon's sprite name as the currency item id.
        priceIconArr[0] = price1_lbl.transform.GetChild(0).GetComponent<UISprite>();
        priceIconArr[1] = price2_lbl.transform.GetChild(0).GetComponent<UISprite>();
        gouArr[0] = gou1Gou_go;
        gouArr[1] = gou2Gou_go;
        gouArr[2] = gou3Gou_go;

        if (selectBtnView == null)
        {
            SetUI(0);
            selectBtnView = btnList[0];
            selectBtnView.SelectUI();
        }
    }

    /// <summary>
    /// 设置自动刷新
    /// </summary>
    private void SetAuto()
    {
        // Auto mode turns on when any of the three ticks is shown. With none shown it falls back
        // to SetAutoFalse, so a buy click without a tick does a single refresh.
        for (int i = 0; i < gouArr.Length; i++)
        {
            if (gouArr[i].activeSelf)
            {
                isAutoR = true;
                return;
            }
        }
        SetAutoFalse();
    }

    /// <summary>
    /// 设置自动勾选按钮
    /// </summary>
    private void SetAutoFalse()
    {
        if (IsAutoEnd == 0)
        {
            // Only the running state 0 moves to 1; an idle -1 stays -1, so stopping from idle does
            // not block the next popup.
            IsAutoEnd = 1;      // 当停止自动刷新再发一次刷新请求给后台产生不满足自动刷新情况 防止自动刷新循环
        }
        // Goes through the property, so the buy buttons reappear and AutoRefresh exits on its next
        // pass.
        isAutoR = false;
    }

    /// <summary>
    /// Target quality for auto refresh, 0 for none. The setter clears _isAutoR directly, which
    /// skips the button swap of isAutoR. It then hides every tick except the one for the new value,
    /// so at most one tick stays on. Example: 4 keeps gouArr[1] and hides gouArr[0] and gouArr[2],
    /// and 0 hides all three.
    /// </summary>
    private int IsAutoQuality
    {
        get { return isAutoQuality; }
        set
        {
            isAutoQuality = value;
            _isAutoR = false;
            for (int i = 0; i < gouArr.Length; i++)
            {
                if (i + 3 != IsAutoQuality)     // 3，4，5
                {
                    gouArr[i].SetActive(false);
                }
            }
        }
    }
    private int isAutoQuality;
    private int suitQuality = 3;    // 满足选中勾选品阶

    #endregion Initialize

    #region Event Handling

    /// <summary>
    /// 创建能量
    /// </summary>
    private void CreatePower()
    {
        // Any child under power_tf counts as already created, so a repeated Init does not add a
        // second power widget.
        if (power_tf.childCount > 0) { return; }
        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
    }

    /// <summary>
    /// 打开当前选中的总上升所需道具的Tip
    /// </summary>
    /// <param name="go"></param>
    private void OnClickAllItemBtn(GameObject go)
    {
        // Shows the tip for AllUpTypeID, the upgrade item last parsed by SetNextAllAttri.
        Global.ShowItemTips(AllUpTypeID);
        PlaySound();
    }

    /// <summary>
    /// 设置总战力
    /// </summary>
    private void SetPower()
    {
        // powerDic must already be filled by CreateAttri; the combat value is computed from the
        // whole dictionary each time.
        mPubPowerData.SetPower(Global.ComputeFightByAttri(powerDic));
    }

    /// <summary>
    /// 设置升级道具Icon
    /// </summary>
    /// <param name="str"></param>
    private void SetIcon(string str)
    {
        // The texture object is given the icon name only after a load finishes, so asking for the
        // same icon again returns early without clearing and reloading.
        if (needIcon_tex.name == str) { return; }
        UITextureManager.Instance.ClearTexture(needIcon_tex);
        UITextureParam p = new UITextureParam(needIcon_tex.gameObject);
        p.texturePath = AssetsManager.data_GoodIconPath + str;
        p.texture = needIcon_tex;
        p.loadDoneAction = (texture, param) => { needIcon_tex.name = str; };
        UITextureManager.Instance.LoadTexture(p);

    }

    /// <summary>
    /// 设置神兽总升级成功属性
    /// </summary>
    /// <param name="nowStr">当前属性</param>
    /// <param name="canUp">是否可升级</param>
    private void SetNextAllAttri(string nowStr, bool canUp)
    {
        // Hidden once the top stage is reached; Result_AllInfo sets allFull_go before calling
        // here.
        nextAll_go.SetActive(!allFull_go.activeSelf);


        // Looks one stage ahead; null at the last stage, which suppresses the arrow, the delta and
        // the cost.
        godBeast_stageDB tempDB = JsonDB.Get_godBeast_stageDB(stage + 1);

        nextAllAttri_lbl.text = "";
        nextType_lbl.text = "";
        arrow_go.SetActive((tempDB != null && canUp));
        add_lbl.text = "";
        // nowStr is 'attributeType;value'; both parts must parse as integers or Convert throws.
        string[] nowArr = nowStr.Split(';');
        int attriType = System.Convert.ToInt32(nowArr[0]);
        int attriNum = System.Convert.ToInt32(nowArr[1]);
        string name = Global.GetDBAttriTypeName(attriType);
        string valueText = Global.GetAttributeNum(attriType, attriNum);

        if (tempDB != null && canUp)
        {
            // Only the value parts are subtracted; the type part of the next stage's string is not
            // compared. Example: now '5;100' and next '5;150' give an add label of 50.
            int nextNum = System.Convert.ToInt32(tempDB._attr.Split(';')[1]);
            add_lbl.text = (nextNum - attriNum).ToString();
            // Upgrade cost is 'itemId;count'; these two fields also drive Process_Item_Change and
            // the item tip.
            string[] nextArr = tempDB._upgrade_cost.Split(';');
            AllUpTypeID = System.Convert.ToInt32(nextArr[0]);
            needAllNum = System.Convert.ToInt32(nextArr[1]);
            CreateNeedItem(AllUpTypeID, needAllNum);
            int hasNum = InterItemDef.GetItemNumInBag(AllUpTypeID);
            // Red point only when the bag holds at least the required count.
            upRp_go.SetActive(hasNum >= needAllNum);
        }
        nextType_lbl.text = name;
        // The '+' prefix appears only when no upgrade is possible, where the label shows the
        // attribute alone without an arrow or delta.
        nextAllAttri_lbl.text = (canUp ? "" : "+") + valueText;
        add_lbl.transform.AFSetX((canUp && tempDB != null) ? 70 : 88);
    }

    /// <summary>
    /// 创建需要的升级道具
    /// </summary>
    /// <param name="typeId">类型 ID</param>
    /// <param name="need">需求个数</param>
    private void CreateNeedItem(int typeId, int need)
    {
        UtilItemParam p = new UtilItemParam();
        p.mParent = upItem_tf;
        p.mTypeID = typeId;
        p.mZipNum = need;
        p.freshNum = true;
        p.ShowNumInBag = true;
        // Reuses the PubItemView already under upItem_tf instead of stacking a second item; the
        // first call creates it.
        if (upItem_tf.childCount > 0)
        {
            upItem_tf.GetChild(0).GetComponent<PubItemView>().Create(p);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(p);
        }
    }

    /// <summary>
    /// 设置激活玉珠所需
    /// </summary>
    /// <param name="str"></param>
    private void SetActiveUI(string str)
    {
        // str has the form 'itemId;count|currencyId;amount': the item needed to activate, then the
        // currency cost.
        string[] arr = str.Split('|');
        //激活所需物品
        string[] arrHave = arr[0].Split(';');
        int mTypeID = System.Convert.ToInt32(arrHave[0]);
        int need = System.Convert.ToInt32(arrHave[1]);
        UtilItemParam p = new UtilItemParam();
        p.mParent = item_tf;
        p.mLocalScale = Vector3.one;
        p.mLocalPos = Vector3.zero;
        p.mTypeID = mTypeID;
        p.mZipNum = need;
        p.freshNum = true;
        p.ShowNumInBag = true;
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(p);

        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(p);
        }

        //激活所需钱
        string[] arrMoney = arr[1].Split(';');
        // The currency id string doubles as the sprite name of its icon.
        priceIcon_spr.spriteName = arrMoney[0];
        // When the bag holds less than the cost, the amount is wrapped in red color markup.
        // Example: a cost of 500 with 400 owned shows a red 500.
        bool isMoneyNum = InterItemDef.GetItemNumInBag(System.Convert.ToInt32(arrMoney[0])) >= System.Convert.ToInt32(arrMoney[1]);
        if (isMoneyNum)
        {
            price_lbl.text = arrMoney[1];
        }
        else
        {
            price_lbl.text = ColorFormatHelper.ChangeSingleUIColor(arrMoney[1], UtilUIColor.Red);
        }
        // The red point needs both the currency and the item count to be met.
        bool isActive = isMoneyNum && InterItemDef.GetItemNumInBag(mTypeID) >= need;
        activeRp_go.SetActive(isActive);
    }

    /// <summary>
    /// 刷新单个玉珠所需
    /// </summary>
    /// <param name="str">需求字符串</param>
    private void SetRefreshUI(string str)
    {
        // str holds one 'currencyId;cost' pair per purchase plan, separated by '|'. Pair i fills
        // slot i of priceIconArr and priceArr, which have two slots. Costs are written as plain
        // text because AutoRefresh parses them back.
        string[] strArr = str.Split('|');
        for (int i = 0; i < strArr.Length; i++)
        {
            string[] arr = strArr[i].Split(';');
            priceIconArr[i].spriteName = arr[0];
            priceArr[i].text = arr[1];
        }
        // The auto-refresh controls stay hidden for a bead already at full quality; SetDownUI sets
        // full_go before calling here.
        autoRefresh_go.SetActive(!full_go.activeSelf);
    }

    /// <summary>
    /// 设置下栏按钮状态
    /// </summary>
    private void SetDownUI()
    {
        // Needs a selected bead and a bead config entry for beadTypeId; if either is missing, the
        // bottom area stays as it was.
        if (selectBeadItem == null) { return; }
        godBeastDB data = JsonDB.Get_godBeastDB(beadTypeId);
        if (data == null) { return; }
        int quality = selectBeadItem.GetPosInfo().quality;
        // Quality 5 counts as full here, matching the top tick (gouArr[2]) and the quality < 5
        // test in SetSingleBeastUI.
        full_go.SetActive(quality == 5);
        if (quality == 5)
        {
            full_lbl.text = Global.GetTip("P&G_B_P&6");
        }
        // Both areas are hidden first, so only the state branch below shows one: state 2 fills the
        // refresh costs, state 1 the activation costs, and any other state shows neither.
        consum_go.SetActive(false);
        autoRefresh_go.SetActive(false);
        int state = selectBeadItem.GetPosInfo().state;
        switch (state)
        {
            case 2:
                SetRefreshUI(data._refresh_cost);
                break;
            case 1:
                SetActiveUI(data._active_cost);
                consum_go.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 单次刷新
    /// </summary>
    private void OnClickRefresh()
    {
        // beadPos is stored before sending, so SetSingleBeastUI can find the refreshed bead in the
        // reply and open the result popup for it.
        beadPos = selectBeadItem.GetPos();
        viewData.Send_RefreshBead(beadTypeId, buyType);
    }

    /// <summary>
    /// 比较
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private int CompareBtnItem(GodBeast.SingleRedPoint left, GodBeast.SingleRedPoint right)
    {
        // Orders red point entries by tp, ascending, for Result_RedPointInfo.
        return left.tp.CompareTo(right.tp);
    }

    /// <summary>
    /// 创建神兽按钮
    /// </summary>
    /// <param name="index"></param>
    private void CompareBtnItem(int index)
    {
        // Creates or reuses the button at index and lays the buttons out in two columns: even
        // indexes at x 0, odd ones at x 79, each index 82 lower. Example: index 3 sits at (79,
        // -246). SetType(index) binds the button to that type.
        godBeastBtnItemView view;
        if (index < btnList.Count)
        {
            view = btnList[index];
        }
        else
        {
            view = Global.AddWidget<godBeastBtnItemView>(btnParent_tf, godBeastBtnItem_pref);
            if (index % 2 == 0)
            {
                view.transform.AFSetXY(0, -index * 82);
            }
            else
            {
                view.transform.AFSetXY(79, -index * 82);
            }
            btnList.Add(view);
        }
        view.SetType(index);
    }

    /// <summary>
    /// 创建 总属性品质
    /// </summary>
    /// <param name="nodeList">属性类型值列表</param>
    private void CreateAttri(List<GodBeast.AttrNode> nodeList)
    {
        // powerDic is rebuilt from scratch; Dictionary.Add throws if nodeList repeats an attrId.
        powerDic.Clear();
        int itemIndex = 0;
        // 属性排序
        nodeList.Sort(delegate (GodBeast.AttrNode data1, GodBeast.AttrNode data2)
        {
            // Sorts by each attribute's _sort config; if either config is missing, the pair
            // compares equal and its order is left to the sort.
            character_attributeDB a = JsonDB.Get_character_attributeDB(data1.attrId);
            character_attributeDB b = JsonDB.Get_character_attributeDB(data2.attrId);
            if (a != null && b != null)
            {
                return a._sort.CompareTo(b._sort);
            }
            return 0;
        });
        for (int i = 0; i < nodeList.Count; i++)
        {
            attributeItemData data;
            // Existing rows are shown again; new rows get their size, position and colors once, at
            // creation.
            if (i < attriList.Count)
            {
                data = attriList[i];
                data.gameObject.AFShow();
            }
            else
            {
                data = Global.AddWidget<attributeItemData>(attri_tf, baseAttributeItem_pref);
                data.SetSizeOrPos(16, 193);
                data.SetColor(AFUtil.BuildColor(194f, 177f, 163f));
                data.SetEffColor(AFUtil.BuildColor(52f, 26f, 20f));
                attriList.Add(data);
            }
            GodBeast.AttrNode attribute = nodeList[i];
            powerDic.Add(attribute.attrId, attribute.attrValue);
            string name = Global.GetDBAttriTypeName(attribute.attrId);
            string value = "+" + Global.GetAttributeNum(attribute.attrId, attribute.attrValue);
            data.SetInfo(name, value, 0);
            itemIndex++;
        }
        // Rows beyond this reply's count stay in the pool but are hidden.
        for (int i = itemIndex; i < attriList.Count; i++)
        {
            attriList[i].gameObject.AFHide();
        }
        // Repositioned after the show/hide pass so hidden rows leave no gaps; SetPower then
        // recomputes the total from powerDic.
        attri_tf.GetComponent<UIGrid>().Reposition();
        SetPower();
    }

    /// <summary>
    /// 选中玉珠
    /// </summary>
    /// <param name="param"></param>
    private void OnClickBeadItem(object param)
    {
        // Also called by SetSingleBeastUI to select a bead after a reply. Moving to a different
        // position stops auto refresh, since AutoRefresh judges quality on selectBeadItem.
        godBeadItemView view = param as godBeadItemView;
        if (selectBeadItem != null && selectBeadItem.GetPos() != view.GetPos())
        {
            SetAutoFalse();
        }
        selectBeadItem = view;
        // The single marker is reparented under the bead and reset to its center at scale 1, so it
        // takes on the bead's own scale.
        select_tf.SetParent(selectBeadItem.transform);
        select_tf.AFSetXY(0, 0);
        select_tf.AFSetScaleAll(1);
        // Example: type 3, showStage 2 and position 5 give 30205. This key picks the bead config
        // in SetDownUI and is sent with refresh and activate requests.
        beadTypeId = (mType * 10000 + showStage * 100 + selectBeadItem.GetPos());    // 类型 + 阶段 + 位置
        consumUI_go.SetActive(true);
        SetDownUI();
    }

    /// <summary>
    /// 收到红点信息
    /// </summary>
    /// <param name="param"></param>
    private void Result_RedPointInfo(object param)
    {
        // Entries are sorted, then entry i goes to button i only when that button reports type i,
        // so the list is matched to the seven buttons by index.
        if (param != null)
        {
            GodBeast.s_c_godBeast_redpoint data = param as GodBeast.s_c_godBeast_redpoint;
            data.list.Sort(CompareBtnItem);
            for (int i = 0; i < data.list.Count; i++)
            {
                if (btnList[i].GetType() == i)
                {
                    btnList[i].SetRpInfo(data.list[i]);
                }
            }
            if (selectBtnView == null)
            {
                SetUI(0);
                selectBtnView = btnList[0];
                selectBtnView.SelectUI();
            }
        }
    }

    /// <summary>
    /// 收到所有信息
    /// </summary>
    /// <param name="param"></param>
    private void Result_AllInfo(object param)
    {
        // Summary reply for the overview; it also sets stage, which the beast view and stage
        // arrows rely on.
        if (param == null) { return; }

        GodBeast.s_c_godBeast_summary_data data = param as GodBeast.s_c_godBeast_summary_data;

        stage = data.stage;
        // The upgrade area shows when the server allows an upgrade and the top stage is not
        // reached. The full marker shows only at maxStage, and the description only when neither
        // applies.
        canUp_go.SetActive(data.canUpgradeStage && stage != maxStage);
        allFull_go.SetActive(stage == maxStage);
        des_lbl.gameObject.SetActive(!data.canUpgradeStage && !allFull_go.activeSelf);

        myLv_lbl.text = Global.GetTip("B_L_T", data.stage);
        // Attribute rows and the combat value are rebuilt before the next-stage section.
        CreateAttri(data.attrList);

        // Config of the current stage; SetNextAllAttri compares its _attr with the next stage's.
        godBeast_stageDB nextDB = JsonDB.Get_godBeast_stageDB(stage);
        if (nextDB != null)
        {
            SetNextAllAttri(nextDB._attr, data.canUpgradeStage);
        }
    }

    /// <summary>
    /// 收到单个神兽信息
    /// </summary>
    /// <param name="param"></param>
    private void Result_SingleBeastInfo(object param)
    {
        if (param == null) { return; }
        GodBeast.s_c_godBeast_base_data data = param as GodBeast.s_c_godBeast_base_data;
        // SetSingleBeastUI drops the reply if it belongs to a type other than mType.
        SetSingleBeastUI(data);

    }

    /// <summary>
    /// 刷新失败的额回应
    /// </summary>
    /// <param name="param"></param>
    private void Result_RefreshFail(object param)
    {
        if (param == null) { return; }
        // Any failed refresh stops auto mode; the coroutine exits on its next pass.
        SetAutoFalse();
    }

    /// <summary>
    /// 点击按钮
    /// </summary>
    /// <param name="param"></param>
    private void OnClickBtnItem(object param)
    {
        godBeastBtnItemView view = param as godBeastBtnItemView;
        // Clicking the type already shown does nothing, so its state is not reset.
        if (mType == view.GetType()) { return; }
        // Bead selection, ticks and auto mode are cleared before switching types.
        OnResetUI();
        if (selectBtnView != null)
        {
            selectBtnView.UnSelectUI();
        }
        selectBtnView = view;
        selectBtnView.SelectUI();
        // Each type opens at the overall stage; the arrows then allow moving back to earlier
        // stages.
        showStage = stage;
        left_go.SetActive(showStage > 1);
        right_go.SetActive(showStage < maxStage);
        SetUI(view.GetType());
    }

    /// <summary>
    /// 点击神兽
    /// </summary>
    /// <param name="type"></param>
    private void OnClickBeastItemInfo(int type)
    {
        // Type buttons pass their type number, which is also the index into btnList.
        OnClickBtnItem(btnList[type]);
        PlaySound();
    }

    /// <summary>
    /// 停止自动刷新
    /// </summary>
    private void OnClickStopBtn()
    {
        SetAutoFalse();
    }

    /// <summary>
    /// 设置UI
    /// </summary>
    /// <param name="type"></param>
    private void SetUI(int type)
    {
        // Requests data and swaps panels; the content arrives later through Result_AllInfo or
        // Result_SingleBeastInfo.
        mType = type;

        if (type == 0)
        {
            viewData.Send_AllInfo();
            allInfoPanel_go.SetActive(true);
            beastDetails_go.SetActive(false);
            SetBGTex("img_ss_ditu7");
        }
        else
        {
            // A beast opens at the overall stage; other stages are requested by the arrow buttons.
            viewData.Send_SingleBeastInfo(mType, stage);
            typeDB = JsonDB.Get_godBeast_typeDB(type);
            if (typeDB != null)
            {
                SetBGTex(typeDB._bigPic);
                showName_lbl.text = typeDB._name;
            }
            beastDetails_go.SetActive(true);
            allInfoPanel_go.SetActive(false);
            if (selectPanel != null)
            {
                selectPanel.SetActive(false);
            }
            // Layouts are indexed from type 1, so type 1 maps to element 0.
            selectPanel = singleBeastTfArr[type - 1].gameObject;
            selectPanel.SetActive(true);
        }
    }

    /// <summary>
    /// 设置 UI 特效
    /// </summary>
    private void SetUIEff()
    {
        // Loads six effects onto eff_spr, one onto aeff_spr and one onto select_spr.
        Global.LoadEffect("shengshou_qinglong_effect", eff_spr);
        Global.LoadEffect("shengshou_baihu_effect", eff_spr);
        Global.LoadEffect("shengshou_xuanwu_effect", eff_spr);
        Global.LoadEffect("shengshou_zhuque_effect", eff_spr);
        Global.LoadEffect("shengshou_zhulong_effect", eff_spr);
        Global.LoadEffect("shengshou_qilin_effect", eff_spr);
        Global.LoadEffect("shengshou_shouwang_effect", aeff_spr);
        Global.LoadEffect("shengshou_xuanzhong_effect", select_spr);
    }

    /// <summary>
    /// 设置背景图片
    /// </summary>
    /// <param name="name"></param>
    private void SetBGTex(string name)
    {
        // The old texture is cleared before loading; the path is the common texture folder plus
        // the given name.
        UITextureManager.Instance.ClearTexture(bg_tex);
        UITextureParam p = new UITextureParam(bg_tex.gameObject);
        p.texturePath = AssetsManager.data_CommonTexPath + name;
        p.texture = bg_tex;
        p.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(p);
    }

    /// <summary>
    /// 创建单线
    /// </summary>
    /// <param name="pointTf"></param>
    private void CreateLine(Transform pointTf)
    {
        // Draws one line between each pair of consecutive child points, childCount - 1 lines in
        // all; lines are pooled in lineList and reused across layouts. Example: five points give
        // four lines, line i joining child i to child i + 1.
        for (int i = 0; i < pointTf.childCount; i++)
        {
            if (i + 1 < pointTf.childCount)
            {
                GameObject go;
                if (i < lineList.Count)
                {
                    go = lineList[i];
                }
                else
                {
                    go = Object.Instantiate<GameObject>(line_go);
                    lineList.Add(go);
                }
                Transform point1 = pointTf.GetChild(i).transform;
                Transform point2 = pointTf.GetChild(i + 1).transform;
                // The later point goes first; SetLine parents the line to it.
                SetLine(point2, point1, go);
            }
        }
    }

    /// <summary>
    /// 设置线与线之间的校准
    /// </summary>
    /// <param name="point2"></param>
    /// <param name="point1"></param>
    /// <param name="goLine"></param>
    private void SetLine(Transform point2, Transform point1, GameObject goLine)
    {
        // Distance and angle use local positions, so both points must share a parent, as sibling
        // points under one layout do.
        float distance = Vector3.Distance(point2.localPosition, point1.localPosition);
        goLine.transform.parent = point2.transform;
        goLine.transform.localPosition = Vector3.zero;
        goLine.transform.localScale = Vector3.one;
        // Vector3.Angle returns 0 to 180 degrees against the left direction, and the y test below
        // picks the rotation sign. Example: point1 (0,0) and point2 (0,100) give 90; since y
        // rises, the line rotates by -90 about z.
        float angle = Vector3.Angle(point2.localPosition - point1.localPosition, Vector3.left);
        if (point2.localPosition.y - point1.localPosition.y < 0)
        {
            goLine.transform.localEulerAngles = Vector3.forward * angle;
        }
        else
        {
            goLine.transform.localEulerAngles = -Vector3.forward * angle;
        }
        // The sprite is filled in proportion to the gap: a 100 unit gap on a 200 wide sprite gives
        // 0.5.
        goLine.GetComponent<UISprite>().fillAmount = distance / goLine.GetComponent<UISprite>().width;
    }

    /// <summary>
    /// 自动刷新
    /// </summary>
    /// <returns></returns>
    private IEnumerator AutoRefresh()
    {
        // Runs while isAutoR holds. Each pass either stops auto mode once the selected bead has
        // reached IsAutoQuality or sends one refresh, then waits before checking again. Example:
        // with the quality 4 tick and a bead at quality 3 it sends a refresh; once a reply lifts
        // the bead to 4, the next pass stops.
        while (isAutoR)
        {
            // Parses the currency id and cost stored in the plan's slot; Convert throws if they
            // hold anything but integers.
            int key = System.Convert.ToInt32(priceIconArr[buyType - 1].spriteName);
            int need = System.Convert.ToInt32(priceArr[buyType - 1].text);
            int hasNum = InterItemDef.GetItemNumInBag(key);

            // Each reply updates selectBeadItem through OnClickBeadItem, so this check sees the
            // latest quality.
            if (selectBeadItem.GetPosInfo().quality >= IsAutoQuality)
            {
                SetAutoFalse();
            }
            else
            {
                OnClickRefresh();
            }
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }
    }

    /// <summary>
    /// 重置单次刷新UI
    /// </summary>
    private void OnResetUI()
    {
        // Called when switching types or stages.
        full_go.SetActive(false);
        consum_go.SetActive(false);
        autoRefresh_go.SetActive(false);
        IsAutoQuality = 0;      // 取消所有勾选
        SetAutoFalse();        //  isAutoR = false
        selectBeadItem = null;
        beadPos = 0;
        // Moves the marker far to the right to hide it without reparenting.
        select_tf.AFSetX(5000);
    }

    /// <summary>
    /// 刷新按钮特效
    /// </summary>
    private void LoadRfreahEff()
    {
        // Toggles an already loaded effect off and on to replay it; the first call loads it.
        if (refresh_spr.transform.childCount > 0)
        {
            refresh_spr.transform.GetChild(0).gameObject.AFHideShow();
        }
        else
        {
            Global.LoadEffect("shengshou_shuanxin_effect", refresh_spr);
        }
    }

    /// <summary>
    /// 刷新结束 显示刷新特效
    /// </summary>
    /// <param name="param"></param>
    private void OnClickSaveRefresh(object param)
    {
        // Handles 'Beast_ClickCloseRefresh': the message carries the bead view, which plays its
        // refresh effect; other payloads are ignored.
        if (param != null)
        {
            godBeadItemView view = param as godBeadItemView;
            if (view != null)
            {
                view.ShowRefreshEff();
            }
        }
    }

    /// <summary>
    /// 获取道具数量变化
    /// </summary>
    /// <param name="param"></param>
    private void Process_Item_Change(object param)
    {
        // Recomputes owned versus needed for the upgrade item on every item change. The count is
        // green when enough and red otherwise, and the NGUI tag [-] ends that color before '/need'
        // is drawn in FFFEEF. Example: 3 owned of 5 shows a red 3 then /5.
        int hasNum = InterItemDef.GetItemNumInBag(AllUpTypeID);
        num_lbl.text = ColorFormatHelper.ChangeSingleUIColor(hasNum.ToString(), hasNum >= needAllNum ? UtilUIColor.Green : UtilUIColor.Red) + "[-][FFFEEF]/" + needAllNum;
        upRp_go.SetActive(hasNum >= needAllNum);
    }

    /// <summary>
    /// 设置单个神兽的相信信息
    /// </summary>
    /// <param name="data"></param>
    private void SetSingleBeastUI(GodBeast.s_c_godBeast_base_data data)
    {
        // Applies a bead reply: it drops replies whose tp does not match mType, finds the next
        // suit config, places and updates every bead view, opens the result popup for the bead at
        // beadPos, picks the bead to select and rebuilds the suit rows.
        if (mType != data.tp) { return; }
        int autoMaxPose = -1;     // 收到最大玉珠位置，用来单次，自动刷新取下一个刷新位置
        int selectPose = -1;      // 收到选中玉珠位置
        lv_lbl.text = data.stage.ToString();
        activeNum = 0;

        Transform placeTf = singleBeastTfArr[mType - 1];
        CreateLine(placeTf);     // 创建连接线
        // Suit key is tp*10000 + stage*100 + (active suit count + 3). Example: tp 2, stage 3 and
        // one active suit give 20304. Three or more active suits push the last part past 5 and
        // skip this lookup.
        int tempNum = data.suitIdList.Count + 3;        // 不确定点品阶激活组合
        godBeast_suitDB tempDB = null;
        if (tempNum <= 5)                               // 多于5个上丰碑刷新属性满足组合 
        {
            tempDB = JsonDB.Get_godBeast_suitDB(data.tp * 10000 + data.stage * 100 + tempNum);
        }
        {
            // 品阶数不确定再次处理
            if (data.suitIdList.Count > 0)    // 有激活品阶
            {
                // With any suit active, the next suit is the highest active id plus one, and it
                // replaces the lookup above: 20304 gives 20305. A missing entry leaves no next
                // suit.
                int maxId = 0;
                for (int i = 0; i < data.suitIdList.Count; i++)
                {
                    if (maxId < data.suitIdList[i])
                    {
                        maxId = data.suitIdList[i];
                    }
                }
                godBeast_suitDB tempDB1 = JsonDB.Get_godBeast_suitDB(maxId + 1);
                if (tempDB1 == null)
                {
                    tempDB = null;
                }
                else
                {
                    tempDB = tempDB1;
                }
            }
        }

        for (int i = 0; i < data.list.Count; i++)
        {
            godBeadItemView view;
            if (i < beadList.Count)
            {
                view = beadList[i];
                // Pooled views are moved under point i of the current layout and centered.
                view.transform.SetParent(placeTf.GetChild(i));
                view.transform.AFSetXY(0, 0);
            }
            else
            {
                view = Global.AddWidget<godBeadItemView>(placeTf.GetChild(i), godBeadItem_pref);
                // New views at index 4 or the last index get scale 1.5 and a name label at 2/3, so
                // the label keeps an effective scale of 1. Reused views keep the scale they got
                // when first created.
                if (i == 4 || i == data.list.Count - 1)     // 主玉珠缩放 改进
                {
                    view.name_lbl.transform.AFSetScaleAll(0.6666667f);
                    view.transform.AFSetScaleAll(1.5f);
                }
                beadList.Add(view);
            }
            view.refreshEff_spr.gameObject.AFHide();
            GodBeast.PosInfo info = data.list[i];
            // Same key form as beadTypeId, built with showStage.
            int key = mType * 10000 + showStage * 100 + info.pos;

            // 本次刷新位置带出来的请求结果
            if (info.pos == beadPos && !isAutoR && IsAutoEnd == -1 && animGou_go.activeSelf == false && data.stage == showStage)
            {
                // Reached when this is the bead just refreshed or activated, auto mode is off and
                // not just ended, the animation tick is off, and the reply is for the stage being
                // viewed. The popup is opened once under refresh_tf and reused afterwards. The
                // callback captures this pass's info, key and view, which are declared inside the
                // loop.
                if (refresh_tf.childCount == 0)
                {
                    UIManager.GetInstance().Open("godbeastrfreshpanel", null, 0, refresh_tf, delegate (GameObject go, object param)
                    {
                        refreshView = go.GetComponent<godBeastRfreshPanelView>();
                        if (typeDB != null)
                        {
                            refreshView.SetIcon(typeDB._btnPic);
                            refreshView.SetInfo(info, key, view);
                        }
                    }, false, UIManager.UILayerType.Default);
                }
                else
                {
                    // Moving the popup back to x 0 shows it again.
                    refreshView.transform.AFSetX(0);
                    refreshView.SetInfo(info, key, view);
                }
            }
            if (IsAutoEnd == 1)
            {
                // The reset happens on the loop's first pass, after that pass has already tested
                // IsAutoEnd.
                IsAutoEnd = -1;         // 刷新弹框出现过一次，关闭再次请求，再出现。
            }

            if (info.state == (int)GodBeast.GodBeastBaoItemState.BEOCCUPIED && stage < data.stage)
            {
                // Applies only when the viewed stage is above the overall stage; the changed info
                // is what SetPosInfo receives below.
                info.state = 0;         // 下阶段可以自动刷新时 屏蔽已激活状态可刷新的
            }

            if (selectBeadItem != null)
            {
                // GetPosInfo still returns the previous reply here, because SetPosInfo runs after
                // this block. If the selected bead kept its state, it stays selected.
                if (info.pos == selectBeadItem.GetPos())
                {
                    selectBeadItem.ShowRefreshEff();
                    if (selectBeadItem.GetPosInfo().state == info.state)
                    {
                        selectPose = i;
                    }
                    else if (selectBeadItem.GetPosInfo().state == (int)GodBeast.GodBeastBaoItemState.BEOCCUPIED
                        && i == data.list.Count - 1
                        && info.state == (int)GodBeast.GodBeastBaoItemState.ACTIVATED)
                    {
                        // If the selected bead was BEOCCUPIED and the last bead is now ACTIVATED,
                        // the selection is dropped.
                        selectPose = -1;
                    }
                }
                // Otherwise the first BEOCCUPIED bead is chosen.
                if (info.state == (int)GodBeast.GodBeastBaoItemState.BEOCCUPIED && selectPose < 0)
                {
                    selectPose = i;
                }
            }
            else
            {
                if (info.state == (int)GodBeast.GodBeastBaoItemState.BEOCCUPIED)
                {
                    // With nothing selected, the last BEOCCUPIED bead in the list wins.
                    selectPose = i;
                }
            }
            view.SetPosInfo(info, key);

            if (info.state == (int)GodBeast.GodBeastBaoItemState.ACTIVATED)
            {
                if (info.quality < 5 && autoMaxPose < 0)
                {
                    autoMaxPose = i;
                }
                // Counts activated beads whose quality reaches the next suit's _quality; the count
                // is passed to that suit's row below.
                if (tempDB != null && info.quality >= tempDB._quality)
                {
                    activeNum++;
                }
            }
        }

        // 刷新下分状态
        if (selectPose >= 0)
        {
            // Selecting goes through OnClickBeadItem, which also refills the cost area and stops
            // auto mode if the position changed.
            OnClickBeadItem(beadList[selectPose]);
        }
        else
        {
            consum_go.SetActive(false);
            // State 2 on the last bead hides the marker.
            if (data.list[data.list.Count - 1].state == 2)
            {
                select_tf.AFSetX(5000);
            }

            // With no bead to select: a reply for a stage above the overall stage shows a notice
            // and the next-stage text; at the overall stage it shows the full or next-stage text;
            // a lower stage leaves full_go as it was.
            if (data.stage > stage)        // 下一个阶段时
            {
                full_go.SetActive(true);
                Global.Alert(Global.GetTip("S_UN_A_T"));
                full_lbl.text = Global.GetTip("N_GB_S_T", (stage + 1));
            }
            else if (data.stage == stage)   // 同一个阶段
            {
                full_go.SetActive(true);
                if (stage == maxStage)
                {
                    full_lbl.text = Global.GetTip("F_GB_T");
                }
                else
                {
                    full_lbl.text = Global.GetTip("N_GB_S_T", (stage + 1));
                }
            }
        }

        int attriIndex = 0;
        List<int> tempSuitList = data.suitIdList;
        // Sorts the reply's own list in place, ascending.
        tempSuitList.Sort(delegate (int x, int y) { return x.CompareTo(y); });
        if (tempSuitList != null && tempSuitList.Count > 0)
        {
            // Both branches start at Count - 1 (Count 3 gives 2, Count 4 gives 3), so a single row
            // is shown: the highest active suit, flagged true.
            int index = tempSuitList.Count;
            if (tempSuitList.Count == 3)
            {
                index = 2;
            }
            else
            {
                index--;
            }
            for (int i = index; i < tempSuitList.Count; i++)
            {
                godBeast_suitDB tempDB1 = JsonDB.Get_godBeast_suitDB(tempSuitList[i]);
                godBeastAttriItemView view;
                if (attriIndex < beastAttriList.Count)
                {
                    view = beastAttriList[attriIndex];
                    view.gameObject.AFShow();
                }
                else
                {
                    view = Global.AddWidget<godBeastAttriItemView>(attriTable_tf, godBeastAttriItem_pref);
                    beastAttriList.Add(view);
                }
                view.SetDB(tempDB1, true);
                attriIndex++;
            }
        }
        // The next suit, if any, follows as an unflagged row, with activeNum as its progress.
        if (tempDB != null)
        {
            godBeastAttriItemView view;
            if (attriIndex < beastAttriList.Count)
            {
                view = beastAttriList[attriIndex];
                view.gameObject.AFShow();
            }
            else
            {
                view = Global.AddWidget<godBeastAttriItemView>(attriTable_tf, godBeastAttriItem_pref);
                beastAttriList.Add(view);
            }
            view.SetDB(tempDB, false, activeNum);
            attriIndex++;
        }
        attriTable_tf.GetComponent<UITable>().Reposition();
        for (int i = attriIndex; i < beastAttriList.Count; i++)
        {
            beastAttriList[i].gameObject.AFHide();
        }
    }

    // 关闭神兽界面
    private void OnClickCloseBtn()
    {
        // The refresh popup is closed by its own name, and only if it was ever opened.
        UIManager.GetInstance().Close("godbeastpanel");
        if (refreshView != null)
        {
            UIManager.GetInstance().Close("godbeastrfreshpanel");
        }
    }
    #endregion Event Handling

    #region UI Event

    /// <summary>
    /// Binds each button's click; every handler bound here plays the click sound through PlaySound.
    /// </summary>
    private void AddUIListeners()
    {
        needIcon_spr.gameObject.AFHide();       // 暂时隐藏
        // 升级道具提示
        UIEventListener.Get(needIcon_tex.gameObject).onClick = this.OnClickAllItemBtn;
        // 停止自动刷新
        UIEventListener.Get(stop_go).onClick = this.StopClick;
        // 动画播放按钮
        UIEventListener.Get(playAnim_go).onClick = this.PlayAnimClick;
        // 返回按钮
        UIEventListener.Get(close_go).onClick = this.CloseClick;
        // 下一界面
        UIEventListener.Get(right_go).onClick = this.RightClick;
        // 上一界面
        UIEventListener.Get(left_go).onClick = this.LeftClick;
        // 刷新方案1按钮
        UIEventListener.Get(buy1_go).onClick = this.Buy1Click;
        // 刷新方案2按钮
        UIEventListener.Get(buy2_go).onClick = this.Buy2Click;
        // 自动刷新勾选按钮
        UIEventListener.Get(gou1_go).onClick = this.Gou1Click;
        UIEventListener.Get(gou2_go).onClick = this.Gou2Click;
        UIEventListener.Get(gou3_go).onClick = this.Gou3Click;
        // 激活按钮
        UIEventListener.Get(active_go).onClick = this.ActiveClick;
        // 说明按钮
        UIEventListener.Get(help_go).onClick = this.HelpClick;
        // 升级按钮
        UIEventListener.Get(up_go).onClick = this.UpClick;
        // 神兽按钮
        UIEventListener.Get(type3_go).onClick = this.Type3Click;
        UIEventListener.Get(type6_go).onClick = this.Type6Click;
        UIEventListener.Get(type5_go).onClick = this.Type5Click;
        UIEventListener.Get(type2_go).onClick = this.Type2Click;
        UIEventListener.Get(type1_go).onClick = this.Type1Click;
        UIEventListener.Get(type4_go).onClick = this.Type4Click;
    }
    /// <summary>
    /// Server replies and sibling view events arrive by message name. OnDestroy removes the same
    /// pairs through RemoveListeners, so the handlers do not stay registered after the panel goes
    /// away.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("Beast_RpInfo", Result_RedPointInfo);
        MsgDispatch.AddListener("Beast_AllInfo", Result_AllInfo);
        MsgDispatch.AddListener("Beast_SingleInfo", Result_SingleBeastInfo);
        MsgDispatch.AddListener("Beast_RefreshFail", Result_RefreshFail);
        MsgDispatch.AddListener("Beast_SelectItem", OnClickBtnItem);
        MsgDispatch.AddListener("Beast_ClickBeadItem", OnClickBeadItem);
        MsgDispatch.AddListener((int)MSGDefine.MSG_Item_Change, Process_Item_Change);
        MsgDispatch.AddListener("Beast_ClickCloseRefresh", OnClickSaveRefresh);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Beast_RpInfo", Result_RedPointInfo);
        MsgDispatch.RemoveListener("Beast_AllInfo", Result_AllInfo);
        MsgDispatch.RemoveListener("Beast_SingleInfo", Result_SingleBeastInfo);
        MsgDispatch.RemoveListener("Beast_RefreshFail", Result_RefreshFail);
        MsgDispatch.RemoveListener("Beast_SelectItem", OnClickBtnItem);
        MsgDispatch.RemoveListener("Beast_ClickBeadItem", OnClickBeadItem);
        MsgDispatch.RemoveListener((int)MSGDefine.MSG_Item_Change, Process_Item_Change);
        MsgDispatch.RemoveListener("Beast_ClickCloseRefresh", OnClickSaveRefresh);
    }

    #endregion UI Event

    #region MonoBehaviour

    private void Awake()
    {
        SetUIEff();
        // Builds the seven buttons, 0 for the overview and 1 to 6 for the types, that Init and
        // Result_RedPointInfo index into.
        for (int i = 0; i < 7; i++)
        {
            CompareBtnItem(i);
        }
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion MonoBehaviour

    #region Auto Generate On Click Event

    //============================================================================//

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
    public void StopClick(GameObject go)
    {
        OnClickStopBtn();
        PlaySound();
    }
    public void PlayAnimClick(GameObject go)
    {
        PlaySound();
        // Toggles the animation tick; while it is shown, SetSingleBeastUI opens no result popup.
        animGou_go.SetActive(!animGou_go.activeSelf);
    }
    public void CloseClick(GameObject go)
    {
        OnClickCloseBtn();
        PlaySound();
    }
    public void RightClick(GameObject go)
    {
        PlaySound();
        // Forward navigation stops at the overall stage, where a notice is shown, or at maxStage.
        if (showStage == maxStage || showStage == stage)
        {
            if (showStage == stage)
            {
                Global.Alert(Global.GetTip("S_UN_A_T"));
            }
            return;
        }
        showStage++;
        left_go.SetActive(showStage > 1);
        right_go.SetActive(showStage < maxStage);
        // Reset before requesting, so no bead stays selected while the new stage loads.
        OnResetUI();//重置状态
        viewData.Send_SingleBeastInfo(mType, showStage);
        // True only when back at the overall stage, since the arrows never move past it.
        consumUI_go.SetActive(showStage >= stage);
    }
    public void LeftClick(GameObject go)
    {
        PlaySound();
        // Stage 1 is the lowest.
        if (showStage == 1)
        {
            return;
        }
        showStage--;
        right_go.SetActive(showStage < maxStage);
        left_go.SetActive(showStage > 1);
        OnResetUI();//重置状态
        viewData.Send_SingleBeastInfo(mType, showStage);
        consumUI_go.SetActive(showStage >= stage);
    }
    public void Buy1Click(GameObject go)
    {
        PlaySound();
        // Picks plan 1. With a tick set, IsAutoEnd becomes 0 and a fresh AutoRefresh coroutine
        // replaces any earlier one; otherwise one refresh is sent.
        buyType = 1;
        SetAuto();
        if (isAutoR)
        {
            IsAutoEnd = 0;
            if (co != null)
            {
                StopCoroutine(co);
            }
            co = StartCoroutine(AutoRefresh());
        }
        else
        {
            OnClickRefresh();
        }
    }
    public void Buy2Click(GameObject go)
    {
        PlaySound();
        SetAuto();
        // Same flow as Buy1Click, with plan 2.
        buyType = 2;
        if (isAutoR)
        {
            IsAutoEnd = 0;
            if (co != null)
            {
                StopCoroutine(co);
            }
            co = StartCoroutine(AutoRefresh());
        }
        else
        {
            OnClickRefresh();
        }
    }
    public void Gou1Click(GameObject go)
    {
        PlaySound();
        // Any running auto refresh stops first. Turning the tick on sets target 3 and hides the
        // other ticks; turning it off leaves IsAutoQuality unchanged, and SetAuto then finds no
        // tick.
        if (isAutoR)
        {
            SetAutoFalse();
        }
        gou1Gou_go.SetActive(!gou1Gou_go.activeSelf);
        if (gou1Gou_go.activeSelf)
        {
            IsAutoQuality = 3;
        }
    }

    public void Gou2Click(GameObject go)
    {
        PlaySound();
        if (isAutoR)
        {
            SetAutoFalse();
        }
        gou2Gou_go.SetActive(!gou2Gou_go.activeSelf);
        if (gou2Gou_go.activeSelf)
        {
            // Target 4; the other ticks are hidden by the setter.
            IsAutoQuality = 4;
        }
    }

    public void Gou3Click(GameObject go)
    {
        PlaySound();
        if (isAutoR)
        {
            SetAutoFalse();
        }
        gou3Gou_go.SetActive(!gou3Gou_go.activeSelf);
        if (gou3Gou_go.activeSelf)
        {
            // Target 5, the full quality.
            IsAutoQuality = 5;
        }
    }

    public void ActiveClick(GameObject go)
    {
        // Needs a selected bead; beadPos lets the reply open the result popup for this bead.
        beadPos = selectBeadItem.GetPos();
        viewData.Send_ActiveBeast(beadTypeId);
        PlaySound();

    }
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(244);
        PlaySound();
    }
    public void UpClick(GameObject go)
    {
        viewData.Send_Up();
        PlaySound();
    }
    public void Type3Click(GameObject go)
    {
        OnClickBeastItemInfo(3);
    }
    public void Type6Click(GameObject go)
    {
        OnClickBeastItemInfo(6);
    }
    public void Type5Click(GameObject go)
    {
        OnClickBeastItemInfo(5);
    }
    public void Type2Click(GameObject go)
    {
        OnClickBeastItemInfo(2);
    }
    public void Type1Click(GameObject go)
    {
        OnClickBeastItemInfo(1);
    }
    public void Type4Click(GameObject go)
    {
        OnClickBeastItemInfo(4);
    }

    //============================================================================//
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion Auto Generate On Click Event
}
