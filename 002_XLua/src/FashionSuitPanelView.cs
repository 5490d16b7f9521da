/*
 * Drives the fashion suit panel: a left column of suit types filtered by character level and
 * server-open days, a right grid of the selected suit's pieces, the suit's tiered attribute
 * bonuses, a combined power value and a 3D preview. Start builds the left column and asks
 * FashionSystemPanelLogic for per-suit counts and type 3 red-point data. The red-point reply picks
 * a left item and triggers its click. LeftItemClick then requests that suit's detail, rebuilds the
 * right grid and refreshes labels, power and model. The detail reply, ResSuitInfo, updates each
 * piece, counts owned pieces and recolors tiers and buttons. Several handlers read
 * curLeftItemData, suitItemDic and openIndex, so they expect a left item to have been selected
 * first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Linq;
using LogicLibrary;
using fashion;

/// <summary>
/// 套装系统界面
/// </summary>
public class FashionSuitPanelView : CustomBehavior
{


    public UIScrollView shuXSv_sv;//属性滚动
    public GameObject dressEffect_go;   // 光环特效按钮
    public GameObject activateRed_go;//激活属性红点
    public GameObject rightBgKuang_go;//右侧界面
    public GameObject attrShow_go;//属性界面按钮
    public UIScrollView typeSV_sv;
    public UIGrid itemType_grid;//类型布局
    public UIGrid xinGrid_grid;//新手项布局
    public Transform effectParent_tf;
    public UILabel fashionName_lbl;//时装名称
    public Transform power_tf;//粘贴战力组件
    public UISprite model_spr;//模型父节点

    public GameObject zhongBtn_go;//总属性界面按钮
    public GameObject wenhao_go;//帮助说明按钮
    public UILabel addPown_lbl;//附加战力
    public GameObject activate_go;//激活按钮
    public UILabel activeTxt_lbl;//激活文本
    public Transform wupItem_tf;//物品
    public Transform fashionScrollViewTr_tf;//集装的scorllView
    public UIScrollView fashionsuitScrollView_sv;
    public UIGrid guanZhiItemGrid_grid;//物品布局
    public UIGrid sxGrid_grid;//属性布局
    public Transform leftSelect_tf;
    public Transform rightSelect_tf;
    public UIScrollBar leftScrollBar_sbar;
    public GameObject activeAttrRedPoint_go;
    public UILabel dressEffectText_lbl;
    public GameObject activeAtt_go;

    public GameObject pubPower_pref;
    public GameObject FashionSuitItem_pref;
    public GameObject FashionSuitTypeItem_pref;
    
    private UI3DModel ui3DModel;
    private  PubPowerData pubPowerData;
    /// <summary>
    /// Keyed by piece id. It is passed to FashionSystemPanelLogic.InitRightItem together with the
    /// grid and prefab, then looked up by piece id in RefreshPower, RefreshAttrMsg and ResSuitInfo.
    /// </summary>
    private Dictionary<int, FashionSuitItemView> suitItemDic = new Dictionary<int, FashionSuitItemView>();//物品表
    /// <summary>
    /// Keyed by suit id, and filled only by InitTypeItem for suits that pass CheckOpenConditions.
    /// Red-point and suit-count replies skip ids that are not in it.
    /// </summary>
    private Dictionary<int, FashionSuitTypeItemView> typeItemDic = new Dictionary<int, FashionSuitTypeItemView>();
    /// <summary>
    /// Rebuilt on every RefreshRightAttr from the shown tier attributes of the selected suit; it
    /// feeds the added power label.
    /// </summary>
    private Dictionary<int, long> additionPowerDic = new Dictionary<int, long>();//计算战力表
    /// <summary>
    /// One label per bonus tier, in tier order. Tiers beyond the label count are neither shown nor
    /// counted, and leftover labels are blanked.
    /// </summary>
    public List<UILabel> rightDownLabelList = new List<UILabel>();
    /// <summary>
    /// Attribute key mapped to the summed value over every piece at its current star level plus the
    /// suit's own attributes; it is cleared at the start of each RefreshPower.
    /// </summary>
    Dictionary<int, long> powerAttrDic = new Dictionary<int, long>();//战力OmitData的totaldc
    /// <summary>
    /// Set by RefreshAttrMsg to true once the last tier threshold has been reached, which switches
    /// the buttons from activate to halo.
    /// </summary>
    private bool IsActive = false;
    /// <summary>
    /// Holds the latest nHaloState received from ResSuitInfo or UpdateHaloState.
    /// </summary>
    private int State = 0;
    /// <summary>
    /// Despite the comment, this holds a suit id: it is compared with typeItemDic keys and set from
    /// Init, from the first openable suit, or from a red-point entry.
    /// </summary>
    private int openIndex = 0;//表示是的左侧第几个时装项
    /// <summary>
    /// True when Init supplied a positive suit id. In that case red-point data does not redirect
    /// which suit opens.
    /// </summary>
    private bool haveInitIndexParam = false;//表示是否有打开特定界面的指定参数
    private FashionSuitTypeItemView curLeftItemData = null;//左侧选中数据
    /// <summary>
    /// Set while the right attribute frame is scaling, so RightBgKuangClick ignores clicks until
    /// the tween finishes.
    /// </summary>
    private bool isDoAttrAnim = false;//是否播放动画中
    #region 所有UI通用的初始化方式

    /// <summary>
    /// 添加监听事件
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on that object's listener rather than
        // adding to it.
        UIEventListener.Get(zhongBtn_go).onClick = this.ZhongBtnClick;
        UIEventListener.Get(wenhao_go).onClick = this.WenhaoClick;
        UIEventListener.Get(activate_go).onClick = this.ActivateClick;
        UIEventListener.Get(attrShow_go).onClick = this.AttrShowClick;
        UIEventListener.Get(rightBgKuang_go).onClick = this.RightBgKuangClick;
        UIEventListener.Get(dressEffect_go).onClick = this.DressEffectClick;
    }

    /// <summary>
    /// 添加委托事件
    /// </summary>
    private void AddListeners()
    {
        // These message names must match those in RemoveListeners exactly, so that OnDestroy
        // detaches the same handlers.
        AllaNor.MsgDispatch.AddListener("FashionLeftSuitItemData_ItemClick", LeftItemClick);
        AllaNor.MsgDispatch.AddListener("FashionRightItemData_ItemClick", RightItemClick);
        AllaNor.MsgDispatch.AddListener("FashionSystemPanel_ResSuitInfo", ResSuitInfo);
        AllaNor.MsgDispatch.AddListener("FashionSystemPanel_ResRedPointInfo", ResRedPointInfo);
        AllaNor.MsgDispatch.AddListener("FashionSystemPanel_UpdateSuitActAttrNum", UpdateSuitActAttrNum);
        AllaNor.MsgDispatch.AddListener("FashionSystemPanel_UpdateHaloState", UpdateHaloState);
        AllaNor.MsgDispatch.AddListener("FashionSystemPanel_GetAllSuitActNumberData", GetAllSuitActNumberData); 
    }
    /// <summary>
    /// 移除所有监听后的处理
    /// </summary>
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("FashionLeftSuitItemData_ItemClick", LeftItemClick);
        AllaNor.MsgDispatch.RemoveListener("FashionRightItemData_ItemClick", RightItemClick);
        AllaNor.MsgDispatch.RemoveListener("FashionSystemPanel_ResSuitInfo", ResSuitInfo);
        AllaNor.MsgDispatch.RemoveListener("FashionSystemPanel_ResRedPointInfo", ResRedPointInfo);
        AllaNor.MsgDispatch.RemoveListener("FashionSystemPanel_UpdateSuitActAttrNum", UpdateSuitActAttrNum);
        AllaNor.MsgDispatch.RemoveListener("FashionSystemPanel_UpdateHaloState", UpdateHaloState);
        AllaNor.MsgDispatch.RemoveListener("FashionSystemPanel_GetAllSuitActNumberData", GetAllSuitActNumberData);
    }
    /// <summary>
    /// 在Mono Awake里添加监听
    /// </summary>
    private void Awake()
    {
        // Registering in Awake means the replies to the requests sent in Start already have
        // handlers.
        AddUIListeners();
        AddListeners();

        // One pooled preview model per component, bound to model_spr and left free to rotate.
        // LoadModel needs it to be non-null.
        if (ui3DModel == null)
        {
            ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
            ui3DModel.SetRotateStatus(true);
        }
    }

    #endregion
    void Start()
    {
        // The power widget must exist before any RefreshPower call, which writes to pubPowerData.
        pubPowerData = Global.AddWidget<PubPowerData>(power_tf, pubPower_pref);
        // InitTypeItem runs before the requests so that their replies find the left items in
        // typeItemDic.
        InitTypeItem();
        ModelManager.Instance.Get<FashionSystemPanelLogic>().ReqGetAllSuitActNumberData();
        ModelManager.Instance.Get <FashionSystemPanelLogic>(). ReqInterfaceRedPointInfo(3);
        // Keeps the type scroll view's panel drawn above this panel.
        typeSV_sv.panel.depth = this.GetComponent<UIPanel>().depth + 10;
    }

    /// <summary>
    /// 销毁时移除监听
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 执行流程
    /// 1.打开界面->2.根据JsonDB数据初始化左侧类型栏->打开默认的类型项()
    /// </summary>
    /// <param name="param">指定打开界面的"打开套装系统界面项"</param>
    public override void Init(object param)
    {
        // A non-null param is unboxed as int, so any other boxed type throws InvalidCastException.
        if(param!=null)
        {
            openIndex = (int)param;
        }
    }

    /// <summary>
    /// 初始化左侧Item数据
    /// </summary>
    void InitTypeItem()
    {
        // A positive openIndex means the caller chose a suit to open.
        if (openIndex <= 0)
        {
            haveInitIndexParam = false;
        }
        else
        {
            haveInitIndexParam = true;
        }
        List<int> fashionTypeIdList = ModelManager.Instance.Get<FashionSystemPanelLogic>().fashionSuitList;
        for (int i = 0; i < fashionTypeIdList.Count; i++)
        {
            fashionsuitDB db = JsonDB.Get_fashionsuitDB(fashionTypeIdList[i]);
            // Suits with no config row, or whose level or open-day threshold is not met, get no
            // left item.
            if(db!=null && CheckOpenConditions(db._open_level, db._open_date))
            {
                //第一次点击的时候指定打开界面项
                if(openIndex<=0)
                {
                    // With no requested suit, the first suit that passes the check becomes the
                    // default one to open.
                    openIndex = db._id;
                }
                FashionSuitTypeItemView itemData = Global.AddWidget<FashionSuitTypeItemView>(itemType_grid.transform, FashionSuitTypeItem_pref);
                itemData.Init(db);
                typeItemDic[fashionTypeIdList[i]] = itemData;
                itemType_grid.Reposition();
            }
        }
    }
    /// <summary>
    /// 初始化右侧的Item
    /// </summary>
    void InitRightItem(List<int> itemIdList,int typeId,FashionSuitTypeItemView view)
    {
        // The logic class builds the piece views under guanZhiItemGrid_grid and registers them in
        // suitItemDic. The scroll view and grid are then reset so the new list starts at the top.
        ModelManager.Instance.Get<FashionSystemPanelLogic>().InitRightItem(itemIdList,typeId, guanZhiItemGrid_grid, FashionSuitItem_pref, suitItemDic, view);
        fashionsuitScrollView_sv.ResetPosition();
        guanZhiItemGrid_grid.Reposition();
    }
    /// <summary>
    /// 左侧Item点击事件
    /// </summary>
    /// <param name="param"></param>
    private void LeftItemClick(object param)
    {
        // Only a FashionSuitTypeItemView payload is acted on; anything else is ignored.
        FashionSuitTypeItemView data = param as FashionSuitTypeItemView;
        if (data!=null)
        {
            // Hides the previous selection's effect before switching, so only one left item shows
            // it.
            if(curLeftItemData!=null)
            {
                GameObjectExpand.AFHide(curLeftItemData.effect_tf.gameObject);
            }
            curLeftItemData = data;
            GameObjectExpand.AFShow(curLeftItemData.effect_tf.gameObject);
            curLeftItemData.LoadEffect();
            // The reply is handled by ResSuitInfo, which reads curLeftItemData, so curLeftItemData
            // is assigned before this request.
            ModelManager.Instance.Get<FashionSystemPanelLogic>().ReqInterfaceInfo(3, data.db._id);
            // Reparents the selection frame onto the clicked icon and centers it there.
            leftSelect_tf.parent = data.icon_tex.transform;
            leftSelect_tf.localPosition = Vector3.zero;
            GameObjectExpand.AFHideShow(leftSelect_tf.gameObject);
            fashionName_lbl.text = data.db._suit_name;
            // The right items are built before RefreshPower, because RefreshPower sums over the
            // pieces in suitItemDic.
            InitRightItem(data.itemIdList, data.db._id,data);
            RefreshRightAttr(data);
            RefreshPower(data.db._id);
            RefreshModelOrUI(data);
        }
    }

    /// <summary>
    /// 右侧Item点击事件
    /// </summary>
    /// <param name="param"></param>
    private void RightItemClick(object param)
    {
        FashionSuitItemView itemData = param as FashionSuitItemView;
        if(itemData!=null)
        {
            // Pieces with a nonzero modelId return early and get no selection frame.
            if (itemData.modelId != 0)
                return;
            rightSelect_tf.parent = itemData.icon_tex.transform;
            rightSelect_tf.localPosition = Vector3.zero;
            GameObjectExpand.AFShow(rightSelect_tf.gameObject);
        }
    }

    /// <summary>
    /// 刷新战力
    /// </summary>
    void RefreshPower(int leftId)
    {
        // Sums attributes per key. For example, if piece A's star row gives key 1 = 100, piece B's
        // gives key 1 = 50 and the suit row gives key 1 = 20, then powerAttrDic[1] = 170 before it
        // is converted to power.
        powerAttrDic.Clear();
        foreach (var item in suitItemDic.Values)
        {
            // The attribute row is chosen by piece id and current star level through
            // FashionGetAttrConfigId; pieces with no row add nothing.
            fashionsystem_attri_csv_jsonDB fsAttrCsv = JsonDB.Get_fashionsystem_attri_csv_jsonDB(ModelManager.Instance.Get<FashionSystemPanelLogic>().FashionGetAttrConfigId(item.id, item.starLvl));
            if (fsAttrCsv != null)
            {
                for (int i = 0; i < fsAttrCsv._attributecolumn.Length; i++)
                {
                    if (powerAttrDic.ContainsKey(fsAttrCsv._attributecolumn[i]._key))
                    {
                        powerAttrDic[fsAttrCsv._attributecolumn[i]._key] += fsAttrCsv._attributecolumn[i]._value;
                    }
                    else
                    {
                        powerAttrDic[fsAttrCsv._attributecolumn[i]._key] = fsAttrCsv._attributecolumn[i]._value;
                    }
                }
            }
        }
        if (curLeftItemData != null)
        {
            // Every tier attribute of the suit is added, whether or not that tier has been
            // reached.
            for (int i = 0; i < curLeftItemData.db._attribute.Length; i++)
            {
                if (powerAttrDic.ContainsKey(curLeftItemData.db._attribute[i]._key))
                {
                    powerAttrDic[curLeftItemData.db._attribute[i]._key] += curLeftItemData.db._attribute[i]._value;
                }
                else
                {
                    powerAttrDic[curLeftItemData.db._attribute[i]._key] = curLeftItemData.db._attribute[i]._value;
                }
            }
        }
        // Global.ComputeFightByAttri collapses the per-key totals into the single power number
        // that pubPowerData shows.
        pubPowerData.SetPower(Global.ComputeFightByAttri(powerAttrDic));
    }

    /// <summary>
    /// 刷新右侧文本信息
    /// </summary>
    /// <param name="itemData"></param>
    void RefreshRightAttr(FashionSuitTypeItemView itemData)
    {
        additionPowerDic.Clear();
        ModelManager.Instance.Get<FashionSystemPanelLogic>();
        int index = 0;
        // Tier i pairs countList[i] with db._attribute[i]. A tier is used only if both an
        // attribute and a label exist. Example: countList {2,4,6}, three attributes and two labels
        // give labels 0 and 1, and additionPowerDic gets only tiers 0 and 1.
        for (int i = 0; i < itemData.countList.Count; i++)
        {

            if (i < itemData.db._attribute.Length && i < rightDownLabelList.Count)
            {
                rightDownLabelList[index].text = Global.GetTip("F_S_P_D_11369",itemData.countList[i], Global.GetAttributeName(itemData.db._attribute[i]._key),
                        Global.GetAttributeNum(itemData.db._attribute[i]._key, itemData.db._attribute[i]._value));
                if (additionPowerDic.ContainsKey(itemData.db._attribute[i]._key))
                {
                    additionPowerDic[itemData.db._attribute[i]._key] += itemData.db._attribute[i]._value;
                }
                else
                {
                    additionPowerDic.Add(itemData.db._attribute[i]._key, itemData.db._attribute[i]._value);
                }
                index++;
            }
        }
        addPown_lbl.text = Global.GetTip("AddPown_1", Global.ComputeFightByAttri(additionPowerDic).ToString());
        // Labels past the last filled tier are cleared, so text from a previously selected suit
        // does not remain.
        for (int i = index; i < rightDownLabelList.Count; i++)
        {
            rightDownLabelList[i].text = "";
        }
        // Both buttons stay hidden until the next RefreshAttrMsg, which runs on ResSuitInfo,
        // decides which one applies.
        GameObjectExpand.AFHide(activate_go.gameObject);
        GameObjectExpand.AFHide(dressEffect_go);
    }
    /// <summary>
    /// 开启条件
    /// </summary>
    /// <param name="openlv">等级</param>
    /// <param name="openD">天数</param>
    /// <returns></returns>
    bool CheckOpenConditions(int openlv, int openD)//检测开启条件
    {

        // Both thresholds must be met, and equal values pass.
        if (Global.mInterClient.mMainCharacter.mLevel >= openlv && TimerManager.serverOpenDates >= openD)
        {
            return true;
        }
        return false;
    }
    #region 模型项目

    /// <summary>
    /// 刷新右侧模型或者UI
    /// </summary>
    /// <param name="itemData">showType 0--UI,大于0--模型</param>
    void RefreshModelOrUI(FashionSuitTypeItemView itemData)
    {
        // A showType above 0 builds a 3D preview; a showType of 0 takes the UI branch.
        if (itemData.db != null)
        {
            if (itemData.showType > 0)
            {
                PlayerSculptParam playerParam = new PlayerSculptParam();
                playerParam.job = Global.mInterClient.mMainCharacter.mJob;
                playerParam.gender = Global.mInterClient.mMainCharacter.mGender;
                // For showType 2 the preview starts from the character's current cloth, weapon and
                // appearance plus the suit's halo, and then each piece overrides one slot.
                if (itemData.showType == 2)//时装
                {
                    playerParam.clothID = Global.mInterClient.mMainCharacter.mCloth;
                    playerParam.lWeaponID = Global.mInterClient.mMainCharacter.mWeapon;
                    playerParam.wingID = Global.mInterClient.mMainCharacter.GetAppearanceID(100);
                    playerParam.haloID = itemData.db._halo_avata;
                    for (int i = 0; i < itemData.itemIdList.Count; i++)
                    {
                        fashionsystemDB data = JsonDB.Get_fashionsystemDB(itemData.itemIdList[i]);
                        // A piece id below 1000 with a positive lightWeaponID uses
                        // lightWeaponModel. Otherwise the thousands group of _avata picks the
                        // slot; for example, 61005 / 1000 = 61 sets clothID. Groups not listed
                        // leave the slot unchanged.
                        if (itemData.itemIdList[i] < 1000 && itemData.lightWeaponID > 0)
                        {
                            playerParam.lWeaponID = itemData.lightWeaponModel;
                        }
                        else
                        {
                            switch (data._avata / 1000)
                            {
                                case 50:
                                case 51:
                                case 55:
                                    playerParam.lWeaponID = data._avata;
                                    break;
                                case 60:
                                case 61:
                                case 65:
                                case 91:
                                    playerParam.clothID = data._avata;
                                    break;
                                case 37:
                                    playerParam.wingID = data._avata;
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // For the other model types, only pieces whose _avata thousands group is 36
                    // set instanceID, and the last such piece wins.
                    for (int i = 0; i < itemData.itemIdList.Count; i++)
                    {
                        fashionsystemDB data = JsonDB.Get_fashionsystemDB(itemData.itemIdList[i]);
                        if (data._avata / 1000 == 36)
                        {
                            playerParam.instanceID = data._avata;
                        }
                    }
                }
                LoadModel(playerParam, itemData.showType);
            }
            else
            {
                for (int i = 0; i < itemData.itemIdList.Count; i++)
                {
                    fashionsystemDB data = JsonDB.Get_fashionsystemDB(itemData.itemIdList[i]);
                    if(ModelManager.Instance.Get<FashionSystemPanelLogic>().GetItemType(data._id)==20)
                    {
                        int id = data._id;
                        string name = data._spriteName;
                        return;
                    }
                    else if(ModelManager.Instance.Get<FashionSystemPanelLogic>().GetItemType(data._id) == 21)
                    {
                        int id = data._id;
                        string name = data._spriteName;
                    }
                }
            }
        }
    }



    /// <summary>
    /// 显示模型或者UI
    /// </summary>
    /// <param name="isModel"></param>
    void ShowModelOrUI(bool isModel)
    {
        // The model sprite is the model's parent node, so hiding it hides the whole preview.
        if (isModel)
        {
            GameObjectExpand.AFShow(model_spr.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(model_spr.gameObject);
        }
    }
    #region 模型
    public void LoadModel(PlayerSculptParam playerParam,int showType)
    {
        ShowModelOrUI(true);
        playerParam.centerSprite = model_spr;
        // A showType above 1 goes through LoadClothModel and otherwise through LoadOtherModel,
        // each with its own systemUId.
        if(showType>1)
        {
            playerParam.systemUId = 1224;
            ui3DModel.LoadClothModel(playerParam);
        }
        else
        {
            playerParam.systemUId = 1223;
            ui3DModel.LoadOtherModel(playerParam);
        }     
    }
    #endregion
    #endregion
    /// <summary>
    /// 刷新属性文本
    /// </summary>
    void RefreshAttrMsg(int hasCount)
    {
        //解锁属性
        if (curLeftItemData != null)
        {
            // count ends as the index of the highest tier whose threshold hasCount reaches, or -1
            // if none. Example: countList {2,4,6} and hasCount 4 color tiers 0 and 1 as reached
            // and give count = 1.
            int count = -1;
            int hasNum = 0;
            for (int i = 0; i < curLeftItemData.countList.Count; i++)
            {
                // A tier with no label is neither colored nor counted as reached.
                if (rightDownLabelList.Count > i)
                {
                    if (hasCount >= curLeftItemData.countList[i])
                    {
                        rightDownLabelList[i].color = ColorFormatHelper.CreateColor(67,186,39);
                        count = i;
                    }
                    else
                    {
                        rightDownLabelList[i].color = ColorFormatHelper.CreateColor(99,58,20);
                    }
                }
            }
            //找出穿戴的集数
            for (int i = 0; i < curLeftItemData.itemIdList.Count; i++)
            {
                // hasNum counts the suit's pieces whose view state is 2.
                if(suitItemDic.ContainsKey(curLeftItemData.itemIdList[i]) && suitItemDic[curLeftItemData.itemIdList[i]].state==2)
                {
                    hasNum++;
                }
            }
            // hasCount becomes the next tier's threshold. In the example, count = 1 gives 6. Once
            // all tiers are reached, it stays at the last threshold.
            if (count + 1 < curLeftItemData.countList.Count)
            {
                curLeftItemData.hasCount = curLeftItemData.countList[count + 1];
            }
            else
            {
                curLeftItemData.hasCount = curLeftItemData.countList[curLeftItemData.countList.Count - 1];
            }
            //激活属性
            if (count < curLeftItemData.countList.Count - 1)
            {
                GameObjectExpand.AFShow(activate_go.gameObject);
                GameObjectExpand.AFHide(dressEffect_go);
                IsActive = false;
            }
            else
            {
                GameObjectExpand.AFHide(activate_go.gameObject);
                GameObjectExpand.AFShow(dressEffect_go);
                IsActive = true;
            }
            if(IsActive)
            {
                GameObjectExpand.AFShow(activeAtt_go);
                // If all tiers are reached and the worn count meets the last threshold,
                // activeAtt_go is greyed and isAllWear is set, and DressSuitClick then skips its
                // request.
                if (hasNum >= curLeftItemData.countList[curLeftItemData.countList.Count - 1])
                {
                    Global.SetGreyRecursively(activeAtt_go.gameObject, true);
                    curLeftItemData.isAllWear = true;
                }
                else
                {
                    Global.SetGreyRecursively(activeAtt_go.gameObject, false);
                    curLeftItemData.isAllWear = false;
                }
            }
            else
            {
                GameObjectExpand.AFHide(activeAtt_go);
                curLeftItemData.isAllWear = false;
            }
            // The activate button is enabled and its red point shown once the owned piece count
            // reaches the next tier threshold set above.
            if(curLeftItemData.hasCount <= curLeftItemData.hasItemCount)
            {
                Global.SetGreyRecursively(activate_go.gameObject, false);
                GameObjectExpand.AFShow(activeAttrRedPoint_go);
            }
            else
            {
                Global.SetGreyRecursively(activate_go.gameObject, true);
                GameObjectExpand.AFHide(activeAttrRedPoint_go);
            }
        }
    }
    private void ResSuitInfo(object param)
    {
        S_C_ResSuitInfo data = param as S_C_ResSuitInfo;
        if (data!=null)
        {
            // The owned count is rebuilt from zero on each reply. Only pieces present in
            // suitItemDic with nState above 0 are counted.
            curLeftItemData.hasItemCount = 0;
            for (int i = 0; i < data.fashionList.Count; i++)
            {
                if (suitItemDic.ContainsKey(data.fashionList[i].nID))
                {
                    suitItemDic[data.fashionList[i].nID].RefreshItem(data.fashionList[i]);
                    if(data.fashionList[i].nState>0&& curLeftItemData!=null)
                    {
                        curLeftItemData.hasItemCount += 1;
                    }
                }
            }
            // The light weapon is refreshed with the extra flag and counted like any other owned
            // piece.
            if(data.lightWeapon!=null&&suitItemDic.ContainsKey(data.lightWeapon.nID))
            {
                suitItemDic[data.lightWeapon.nID].RefreshItem(data.lightWeapon, true);
                if (data.lightWeapon.nState > 0 && curLeftItemData != null)
                {
                    curLeftItemData.hasItemCount += 1;
                }
            }
            State = data.nHaloState;
            // nActNum is treated as the number that tier thresholds are compared against. The halo
            // state then sets the halo label and rebuilds the preview.
            RefreshAttrMsg(data.nActNum);
            RefreshDressEffectState(data.nHaloState);
            guanZhiItemGrid_grid.Reposition();
        }
    }
    private void ResRedPointInfo(object param)
    {
        bool haveNum = false;
        S_C_ResRedPointInfo data = param as S_C_ResRedPointInfo;
        if(data!=null)
        {
            // Only red-point type 3 is handled, which matches the request sent in Start.
            if(data.nRedPointType!=3)
            {
                return;
            }
            int index = 0;
            for (int i = 0; i < data.redPointList.Count; i++)
            {
                if(typeItemDic.ContainsKey(data.redPointList[i].nID))
                {
                    // Without a caller-chosen suit, index tracks the last listed entry that has a
                    // positive count and a left item.
                    if(data.redPointList[i].nRPNum>0&&!haveInitIndexParam)
                    {
                        index = i;
                        haveNum = true;
                    }
                    typeItemDic[data.redPointList[i].nID].RefreshItem(data.redPointList[i].nRPNum);
                }
            }
            // openIndex changes only when that entry is not the first in the list.
            if(index>0)
            {
                openIndex = data.redPointList[index].nID;
            }
            // Clicking the chosen left item here is what makes the first selection after the panel
            // opens.
            if (typeItemDic.ContainsKey(openIndex))
            {
                typeItemDic[openIndex].ItemClick();
            }
            // Scrolls the left list to the red-pointed entry if there is one, and otherwise to the
            // grid's first child.
            if(haveNum)
            {
                leftScrollBar_sbar.value = Global.GetScrollBarValue(itemType_grid, typeSV_sv, typeItemDic[data.redPointList[index].nID].transform);
            }
            else if (!haveNum)
            {
                leftScrollBar_sbar.value = Global.GetScrollBarValue(itemType_grid, typeSV_sv, itemType_grid.GetChild(0).transform);
            }
            // The attribute red point mirrors whether the selected left item's red point is
            // active.
            if (curLeftItemData != null && curLeftItemData.redPoint_go.activeSelf)
            {
                GameObjectExpand.AFShow(activeAttrRedPoint_go);
            }
            else
            {
                GameObjectExpand.AFHide(activeAttrRedPoint_go);
            }
        }
    }
    /// <summary>
    /// 更新属性
    /// </summary>
    /// <param name="param"></param>
    private void UpdateSuitActAttrNum(object param)
    {
        S_C_UpdateSuitActAttrNum data = param as S_C_UpdateSuitActAttrNum;
        if(data!=null)
        {
            RefreshAttrMsg(data.nActNum);
        }
    }

    /// <summary>
    /// 禅装状态刷新
    /// </summary>
    /// <param name="state"></param>
    void RefreshDressEffectState(int state)
    {
        // A positive halo state picks one label text and zero or less picks the other. The preview
        // is then rebuilt for the selected suit.
        if (state > 0)
        {
            dressEffectText_lbl.text = Global.GetTip("F_S_P_D_11371");
        }
        else
        {
            dressEffectText_lbl.text = Global.GetTip("F_S_P_3");
        }
        RefreshModelOrUI(curLeftItemData);
    }

    /// <summary>
    /// 返回光环状态
    /// </summary>
    /// <param name="param"></param>
    private void UpdateHaloState(object param)
    {
        S_C_UpdateHaloState data = param as S_C_UpdateHaloState;
        if(data!=null)
        {
            // Stores the state and refreshes the halo label and preview in the same way as
            // ResSuitInfo does.
            State = data.nHaloState;
            RefreshDressEffectState(data.nHaloState);
        }
    }

    /// <summary>
    /// 返回所有时装套装的套装数量
    /// </summary>
    /// <param name="param"></param>
    void GetAllSuitActNumberData(object param)
    {
        // A null reply is ignored. Each suit's activated piece count goes to its left item, and
        // unknown suit ids are skipped.
        if(param==null)
        {
            return;
        }
        S_C_GetAllSuitActNumberData data = param as S_C_GetAllSuitActNumberData;
        for (int i = 0; i < data.suitList.Count; i++)
        {
            FashionSuitTypeItemView item = null;
            if(typeItemDic.TryGetValue(data.suitList[i].nSuitID,out item))
            {
                item.SetSuitNumState(data.suitList[i].nActFashionNum);
            }
        }

    }
    #region 点击事件
    public void RightBgKuangClick(GameObject go)
    {
        // Collapse: clicks during a running tween are ignored. The frame shrinks to 0.01 over 0.1
        // seconds, then is hidden and the show button appears.
        if (isDoAttrAnim)
        {
            return;
        }
        isDoAttrAnim = true;
        rightBgKuang_go.transform.DOScale(0.01f, 0.1f).OnComplete(() =>
        {
            isDoAttrAnim = false;
            GameObjectExpand.AFHide(rightBgKuang_go);
            GameObjectExpand.AFShow(attrShow_go);
        });
    }
    public void AttrShowClick(GameObject go)
    {
        // Expand: the frame starts at 0.01 scale and grows to 1 over 0.1 seconds, with
        // isDoAttrAnim set so a collapse click waits for it.
        isDoAttrAnim = true;
        GameObjectExpand.AFShow(rightBgKuang_go);
        rightBgKuang_go.transform.AFSetScaleAll(0.01f);
        GameObjectExpand.AFHide(attrShow_go);
        rightBgKuang_go.transform.DOScale(1, 0.1f).OnComplete(() =>
        {
            isDoAttrAnim = false;
        });
        // The attribute grid and its scroll view are reset after showing so the list is laid out
        // from the top.
        sxGrid_grid.Reposition();
        shuXSv_sv.ResetPosition();
 
    }
    public void ZhongBtnClick(GameObject go)
    {
        UIManager.GetInstance().Open("fashionallattrpanel");
    }
    public void WenhaoClick(GameObject go)
    {
        Global.ShowHelp(142);
    }
    /// <summary>
    /// 激活按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    public void ActivateClick(GameObject go)
    {
        if(curLeftItemData!=null)
        {
            // Sends the suit id with the owned piece count taken from the last ResSuitInfo.
            ModelManager.Instance.Get<FashionSystemPanelLogic>().ReqActSuitAttr(curLeftItemData.db._id, curLeftItemData.hasItemCount);
        }
    }
    /// <summary>
    /// 光环特效穿戴按钮
    /// </summary>
    /// <param name="go"></param>
    public void DressEffectClick(GameObject go)
    {
        if (curLeftItemData != null)
        {
            // Asks the logic class to wear the selected suit's halo. The result comes back through
            // UpdateHaloState.
            ModelManager.Instance.Get<FashionSystemPanelLogic>().ReqDressHalo(curLeftItemData.db._id);
        }
    }
    //穿戴套装
    public void DressSuitClick()
    {
        if(curLeftItemData!=null)
        {
            // Skipped once RefreshAttrMsg has marked the suit as fully worn.
            if (!curLeftItemData.isAllWear)
            {
                ModelManager.Instance.Get<FashionSystemPanelLogic>().ReqDressSuit(curLeftItemData.db._id);
            }
        }
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
