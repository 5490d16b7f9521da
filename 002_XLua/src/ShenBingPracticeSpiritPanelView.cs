/*
 * Drives the spirit-refining panel on NGUI: on Awake it wires button clicks and message-bus
 * listeners, then asks the shared panel logic to set up the array bonus data and request panel
 * data from the server. Server replies arrive as messages and redraw the power widget, the slot
 * array on the left and the scrolling item list on the right. Slot state comes from the logic
 * object's data lists, with one pass per slot index that sets parallel UI lists. Loaded effects
 * are cached in allEffectObjs so later refreshes re-show them instead of reloading. Listeners
 * added in Awake are removed in OnDestroy.
 */
using GodWeapon;
using static GarteRel.StaticData;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
/// <summary>
/// The XLua Hotfix attribute marks this class so its methods can be replaced at runtime by Lua
/// patches.
/// </summary>
[Hotfix]
public class ShenBingPracticeSpiritPanelView : MonoBehaviour
{
    public Transform power_tf;  //战斗力

    public UISprite middleRp1_1_spr;
    public UISprite middleRp1_spr;  //红点物品
    public UISprite middleRp2_1_spr;
    public UISprite middleRp2_spr;  //红点物品
    public UISprite middleRp3_1_spr;
    public UISprite middleRp3_spr;  //红点物品
    public UISprite middleRp4_1_spr;
    public UISprite middleRp4_spr;  //红点物品
    public UISprite middleRp5_1_spr;
    public UISprite middleRp5_spr;  //红点物品
    public UISprite middleRp6_1_spr;
    public UISprite middleRp6_spr;  //红点物品
    public UISprite middleRp7_1_spr;
    public UISprite middleRp7_spr;  //红点物品
    public UISprite middleRp8_1_spr;
    public UISprite middleRp8_spr;  //红点物品
    public GameObject active_go;
    public UILabel lv_lbl;

    public Transform middleEffect_tf;   //八卦阵的特效tf

    public GameObject middle_go;    //中间按钮go

    public UIScrollView scrollViewR_sv; //右侧ScrollView;
    public UIGrid rItem_grid;   //物品table
    public GameObject oneKeyFJ_go; //一键分解按钮

    public GameObject help_go; //帮助按钮

    public GameObject upLvGw_go;    //强化升级按钮
    public UISprite upLvGwBtnRp_spr;    //强化升级按钮红点

    /// <summary>
    /// This list and the lists below are read in parallel by slot index i in RefreshLeftPanelInfo,
    /// so element k of each list belongs to the same slot; most reads are guarded by that list's
    /// own Count.
    /// </summary>
    public List<GameObject> attrDataItem = new List<GameObject>();  //属性预设
    public List<UISprite> middleItemBgs = new List<UISprite>();   //八卦阵格子的背景
    public List<GameObject> middleAddBtns = new List<GameObject>();   //+按钮
    public List<UISprite> middleSuoIcons = new List<UISprite>();    //未开启的,锁图标
    public List<UILabel> middleOpenTipLabs = new List<UILabel>();
    public List<Transform> middleItemTfs = new List<Transform>();
    public List<UISprite> middleItemIcons = new List<UISprite>();   //各种状态的图标
    public List<UISprite> MiddleItemRpIcons = new List<UISprite>();    //可以上阵的红点
    public List<UISprite> MiddleGuaRpIcons = new List<UISprite>();    //可以融合的红点

    public List<Transform> MiddleItemEffTfs = new List<Transform>();    //品阶特效
    public List<Transform> MiddleItemEffTfs1 = new List<Transform>();   //可以炼化特效

    public GameObject PubPower_pref;    //战斗力预设


    //ScrollView上格子物品预设prefab，和上面的rItem一样，这里主要是为了使用我写的滚动加载器，实际上还有一个大的ScrollView--scrollViewR_sv
    //我没有用自带的ScrollView的datas回调函数，而是用了我的滚动加载器api:InitCellData，非常快
    public GameObject rItem;
    /// <summary>
    /// ShowRightPanelInfo hands it the number of right-side entries along with the rItem prefab and
    /// the grid transform to fill.
    /// </summary>
    public NGUIInfiniteScroll scroll;   //ScrollView滚动加载器

    //面板逻辑
    private ShenBingPracticeSpiritPanelLogic panelLogic = null;
    /// <summary>
    /// Lazily fetches the logic model from ModelManager and caches it; if the fetch returns null it
    /// is tried again on the next access.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if(panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }

    //C面板Name
    public const string panelName = "shenbingpracticespiritpanel";
    /// <summary>
    /// Passed to Global.ShowHelp when the help button is clicked.
    /// </summary>
    public const int helpId = 288;

    //各种图片名字
    public const string unLoackBgName = "img_wupinlan6";
    public const string loackBgName = "img_wupinlan1";
    public const int guWeiUpLvRpUID = 0;    //鼎强化红点的UID

    /// <summary>
    /// Keys are the effect name, with "_" and the slot number appended when posId is above zero,
    /// e.g. "lianling_red_effect_3" for slot index 2. Only the first object loaded for a key is
    /// stored.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();    //所有的特效


#region "功能"
    private PubPowerData mPubPowerData; //战斗力预设
    /// <summary>
    /// Assigning onClick replaces any handler already on the listener rather than adding another
    /// one.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(middle_go).onClick = MiddleClick;   //查看属性

        UIEventListener.Get(oneKeyFJ_go).onClick = OneKeyFJClick;   //一键分解

        UIEventListener.Get(help_go).onClick = HelpClick;   //帮助
        
        UIEventListener.Get(upLvGw_go).onClick = UpLvGwClick;   //强化升级鼎

    }

    /// <summary>
    /// Each name here must match its RemoveListeners entry exactly, otherwise the handler stays
    /// registered after the panel is destroyed.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);//红点刷新消息
        MsgDispatch.AddListener("ShenBing_PanelInfo", ReceivePanelInfo);   //打开主面板信息返回
        MsgDispatch.AddListener("ShenBingPracticeSpirit_nCeRefresh", Refresh_nCeShow);   //仅刷新战斗力
        MsgDispatch.AddListener("OperateBack", OperateBackRefresh);   //操作返回，暂时只有使用道具
        MsgDispatch.AddListener("RefreshMainGoToUpLvPanelBtnRpState",RefreshGoToUpLvPanelBtnRpState);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
        MsgDispatch.RemoveListener("ShenBing_PanelInfo", ReceivePanelInfo);
        MsgDispatch.RemoveListener("ShenBingPracticeSpirit_nCeRefresh", Refresh_nCeShow);
        MsgDispatch.RemoveListener("OperateBack", OperateBackRefresh);
        MsgDispatch.RemoveListener("RefreshMainGoToUpLvPanelBtnRpState", RefreshGoToUpLvPanelBtnRpState);
    }

#endregion

    #region "面板初始化时操作"

    /// <summary>
    /// Listeners are registered before RequestPanelData so that a "ShenBing_PanelInfo" reply on the
    /// message bus finds ReceivePanelInfo already attached.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();

        GetPanelLogic.InitBaGuaZhenAddAttributeInfo();

        GetPanelLogic.RequestPanelData();

    }

    void Start()
    {
        
    }

    /// <summary>
    /// Unregisters the message handlers so the bus no longer calls into a destroyed view.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region "红点相关"

    private void SettingGuaActiveIconState(bool activeState = false)
    {
    }

    private void RefreshRedPoint(object param = null)
    {
    }
    #endregion

    #region "界面显示相关"
    //C:设置战斗力
    private void SetPower(long powerValue = 0, bool showState = true)
    {
        // The power widget is created under power_tf from PubPower_pref on the first call and
        // reused afterwards; showState defaults to true, so an ordinary call also makes the power
        // area visible.
        if (mPubPowerData == null)
        {
            mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
        }

        mPubPowerData.SetPower(powerValue, false);
        power_tf.gameObject.SetActive(showState);
    }



    //C:刷新该面板显示的战力
    private void Refresh_nCeShow(object param = null)
    {
        // Ignores the message payload and reads the current value from the logic object.
        SetPower(GetPanelLogic.GetNce);
    }

    //C:收到服务器打开主面板返回信息，
    private void ReceivePanelInfo(object param = null)
    {
        // With a payload, it sets power from nCe and rebuilds the right list; the left side is
        // redrawn in every case, including a null payload.
        if (param != null)
        {
            S_C_RefineSpiritPanel info = param as S_C_RefineSpiritPanel;
            SetPower(info.nCe);
            ShowRightPanelInfo();
        }

        RefreshLeftPanelInfo();

    }

    private void RefreshLeftPanelInfo()
    {
        //刷新UI界面左边的所有信息
        for (int i = 0; i < MiddleItemRpIcons.Count; i++)
        {
            // Every red point is hidden first; only open, empty slots turn theirs back on further
            // down.
            GameObjectExpand.AFHide(MiddleItemRpIcons[i].gameObject);
        }

        for (int i = 0; i < MiddleGuaRpIcons.Count; i++)
        {
            GameObjectExpand.AFHide(MiddleGuaRpIcons[i].gameObject);
        }

        // Cleared here and set again at the end from the array level.
        lv_lbl.text = "";   //八卦阵等级
        //--------二、底部加成属性--------
        //1.初始化图片路径
        var guaIdStr = GetPanelLogic.GetRefineSpirit_PublicDB(1)._guaItemId.Split(';'); //中间象征8个方位的图片id

        //2.获取底部8个加成属性，请求过一次以后就由全局数据保存了
        List<gossipArrayData> gossipArrayDatas = GetPanelLogic.GetGuaZhengData;  //默认是8个，注意服务器给的数据

        // One pass per slot the server reported; a slot index beyond a UI list's Count skips that
        // list's widgets.
        for (var i = 0; i < gossipArrayDatas.Count; i++)
        {
            ShenBingGwUpPanelItemData guaItemdataTmep = GetPanelLogic.GetGwUpPanelItemData(gossipArrayDatas[i].nId);
            // The table key packs item id and level, e.g. guaItemId 3 at level 12 gives 3 * 1000 +
            // 12 = 3012.
            godWeapon_gossipArrayDB guaItemDB = GetPanelLogic.GetGossipArrayDB(guaItemdataTmep.guaItemId * 1000 + guaItemdataTmep.data.nLevel);    //八卦阵对应的底部属性
            if (i < attrDataItem.Count) //暂时都是8个
            {
                //没开启或都不激活
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    var lab = attrDataItem[i].transform.GetComponentInChildren<UILabel>();
                    if (lab != null)
                    {
                        lab.text = "";
                    }
                    GameObjectExpand.AFHide(attrDataItem[i]);
                }
                else
                {
                    var lab2 = attrDataItem[i].transform.GetComponentInChildren<UILabel>();
                    int addValue = 0;    //加成属性
                    if (lab2 != null && guaItemDB != null)
                    {
                        // The bonus text updates only when _attributes parses as a whole integer;
                        // otherwise the label keeps whatever text it had.
                        if (Int32.TryParse(guaItemDB._attributes, out addValue))
                        {
                            lab2.text = Global.GetTip("WingLianLing_Tip_14", GetPanelLogic.AttrValueGetPercent(addValue));
                        }
                    }

                    GameObjectExpand.AFShow(attrDataItem[i]);
                }


                // Both slot effect holders are hidden on every refresh, so only slots that still
                // qualify show an effect again through LoadEffect.
                HideAllEffect(MiddleItemEffTfs[i]); //中央炼灵特效
                HideAllEffect(MiddleItemEffTfs1[i]);   //中央其他特效
            }


            //-------中间炼灵操作部分.八卦阵--------
            //1.象征八个方位的图片
            if (i < middleItemBgs.Count)
            {
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    // Locked slots get the locked background; open ones get the unlocked one, and
                    // both stay visible until an item covers them.
                    middleItemBgs[i].spriteName = loackBgName;
                }
                else
                {
                    middleItemBgs[i].spriteName = unLoackBgName;
                }
                GameObjectExpand.AFShow(middleItemBgs[i].gameObject);
            }


            //2.象征是否有开启的"+"图片
            if (i < middleAddBtns.Count)
            {
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    GameObjectExpand.AFHide(middleAddBtns[i]);
                }
                else
                {
                    GameObjectExpand.AFShow(middleAddBtns[i]);
                }
            }

            //3.象征位置开启条件图片--小锁图片
            if (i < middleSuoIcons.Count)
            {
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    GameObjectExpand.AFShow(middleSuoIcons[i].gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(middleSuoIcons[i].gameObject);
                }
            }

            //4.象征开启条件文字
            if (i < middleOpenTipLabs.Count)
            {
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    if (guaItemDB != null)
                    {
                        // The opening level is written first and then cleared for inactive slots,
                        // so the requirement text stays only on active slots that are not yet
                        // open.
                        middleOpenTipLabs[i].text = Global.GetTip("WingLianLing_Tip_2", Global.GetTotalLevelString(guaItemDB._open_level));
                        if (!gossipArrayDatas[i].bActiveGodWeapon)
                        {
                            middleOpenTipLabs[i].text = "";
                        }
                        // _stateIcon is read as a ';' list: entry 0 for locked, 1 for open, 2 for
                        // a slot holding an item.
                        var statutIconArr = guaItemDB._stateIcon.Split(';');

                        middleItemIcons[i].spriteName = statutIconArr[0];
                        GameObjectExpand.AFShow(middleItemIcons[i].gameObject);
                    }
                }
                else //开启了，应该隐藏开启条件
                {
                    middleOpenTipLabs[i].text = "";
                    var statutIconArr = guaItemDB._stateIcon.Split(';');


                    //下面设置可以炼化的状态
                    middleItemIcons[i].spriteName = statutIconArr[1];
                    GameObjectExpand.AFShow(middleItemIcons[i].gameObject);

                    // Slot positions passed to the logic are 1-based, hence i + 1.
                    ShenBingLianLingItemData lingdata = GetPanelLogic.GetLianLingItemData(GetPanelLogic.GetGuaItemPosition(i + 1));
                    // A slot with something on it shows icon 2 and the refining effect; an empty
                    // open slot instead gets a red point when the logic allows it.
                    if (GetPanelLogic.GuaIsActive(lingdata))       //上面有东西，可以炼化，显示炼化的特效
                    {
                        middleItemIcons[i].spriteName = statutIconArr[2];

                        //播放炼化特效
                        LoadEffect("lianling_guaxiang_effect", MiddleItemEffTfs1[i], i + 1, true);
                    }
                    else //下面设置，可以上用，以及其红点
                    {
                        if (i < MiddleItemRpIcons.Count)
                        {
                            // The red point needs both the logic's check and the server's active
                            // flag.
                            MiddleItemRpIcons[i].gameObject.SetActive(GetPanelLogic.MainPanelMiddleItemRpState(lingdata,(i+1))&&gossipArrayDatas[i].bActiveGodWeapon);   //是否有红点
                        }
                    }

                }


            }

            //5.8个八卦位置的物品图标，比如:乾，坎 艮....
            if (i < middleItemTfs.Count)
            {
                if (!GetPanelLogic.GuaItemIsOpen(guaItemDB) || !gossipArrayDatas[i].bActiveGodWeapon)
                {
                    GameObjectExpand.AFHide(middleItemTfs[i].gameObject);
                }
                else
                {
                    //显示炼化了的物品的图片
                    if (i < guaIdStr.Length)
                    {
                        GameObject goEquip = null;    //装备图标

                        // Child 0 is reused as the item icon and hidden until the lookup below
                        // succeeds; the first refresh creates it from rItem.
                        if (middleItemTfs[i].childCount > 0)   //仅第一个是装备图标
                        {
                            goEquip = middleItemTfs[i].transform.GetChild(0).gameObject;
                            GameObjectExpand.AFHide(goEquip);
                        }

                        int tempint;    //这个是八卦阵的guaId
                        if (Int32.TryParse(guaIdStr[i], out tempint))
                        {
                            // A missing key is only logged, so the item icon stays hidden for that
                            // slot.
                            if (GetPanelLogic.GetBaGuaItemDataDic().ContainsKey(tempint))
                            {
                                if (goEquip != null)
                                {
                                    GameObjectExpand.AFShow(goEquip);
                                }
                                else
                                {
                                    goEquip = GameObject.Instantiate(rItem);
                                    goEquip.name = rItem.name;
                                    goEquip.transform.SetParent(middleItemTfs[i].transform, false);
                                }

                                //要显示的是也就是item数据，可能是相邻的物品，可能不是相邻的物品，都要显示，这里采用纯显示类 rItem,和右侧的物品使用的rItemView不同，一个是显示，一个显示并监听事件
                                var itemData = GetPanelLogic.GetBaGuaItemDataDic()[tempint];
                                GetPanelLogic.MyDebugLog("八卦阵==位置==" + itemData.dataItem.mPosition+ "=="+itemData.mPosition);
                                // InitShow gives a display-only view of the item in the slot.
                                goEquip.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(itemData);  //静态展示物品

                                //加载完物品图片后应该隐藏上面的+和开启条件
                                if (i < middleAddBtns.Count)
                                {
                                    // Once an item is shown, the "+" and the slot background are
                                    // hidden so the icon replaces them.
                                    GameObjectExpand.AFHide(middleAddBtns[i]);
                                }


                                if (i < middleItemBgs.Count)
                                {
                                    GameObjectExpand.AFHide(middleItemBgs[i].gameObject);
                                }


                                //为相应的物品添加特效
                                var itemdefTableDB = GetPanelLogic.GetItemdefDB(itemData.dataItem.mTypeID);
                                if (itemdefTableDB != null)
                                {
                                    var effectName = "";
                                    // Only quality 4 (orange) and 5 (red) get a slot effect; any
                                    // other quality leaves effectName empty and nothing loads.
                                    if (itemdefTableDB._quality == 4) //橙色
                                    {
                                        effectName = "lianling_orange_effect";
                                    }
                                    else if (itemdefTableDB._quality == 5) //红色
                                    {
                                        effectName = "lianling_red_effect";
                                    }


                                    if (effectName != "")
                                    {
                                        LoadEffect(effectName, MiddleItemEffTfs[i], i + 1, true);
                                    }

                                }

                            }
                            else
                            {
                                GetPanelLogic.MyDebugLog("卦阵不存在==guaPos-->" + guaIdStr[i]);
                            }
                        }
                    }
                }
            }
        }



        //--------三、升级按钮的状态--------
        //1.八卦阵升级按钮（没有红点就什么都不显示）
        bool allPlaced = GetPanelLogic.GuaIsAllGetToOpenCondition();  //八个方位是否已经放满了物品
        // active_go and the level text both follow whether every position meets its opening
        // condition.
        active_go.SetActive(allPlaced);
        SettingGuaActiveIconState(!allPlaced);


        if (allPlaced)
        {
            lv_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_3", GetPanelLogic.GetGuaLevel());
            //有加成百分比
        }
        else
        {
            // When not all positions qualify, the level text shows 0.
            lv_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_3", 0);//其他则显示加成百分百为0，
        }


        //2.八卦阵特效
        if (allPlaced)
        {
            // posId 0 keeps the cache key as the bare effect name, which is the name HideAllEffect
            // looks up on the next line's branch.
            LoadEffect("lianling_bagua_effect1", middleEffect_tf, 0, true);
        }
        else
        {
            // The name-based branch hides only the cached object, leaving other children of
            // middleEffect_tf alone.
            HideAllEffect(middleEffect_tf, "lianling_bagua_effect1");
        }

    }


    private void RefreshGoToUpLvPanelBtnRpState(object param = null)
    {
        // Shows the upgrade button's red point exactly when the logic reports one.
        upLvGwBtnRp_spr.gameObject.SetActive(GetPanelLogic.MainGoToGuaUpLvPanelBtnRpState());
    }
    //C:收到服务器操作返回信息刷新，仅保持研练操作时候的UI刷新用,也需要刷新
    private void OperateBackRefresh(object param = null)
    {
        // Power updates only when the reply carries a payload; both sides of the panel are redrawn
        // either way.
        if (param != null)
        {
            S_C_RetOperate info = param as S_C_RetOperate;
            SetPower(info.nCe);
        }
        RefreshLeftPanelInfo();
        ShowRightPanelInfo();
    }

    //C:显示右边的物品，带滚动加载器
    private void ShowRightPanelInfo()
    {

        // Only the entry count reaches the scroller; when the logic returns a null dictionary the
        // right list is left as it is.
        Dictionary<int, ShenBingLianLingItemData> tmpDatasDic = GetPanelLogic.GetLianLingItemDataDic();
        if (tmpDatasDic != null)
        {
            List<ShenBingLianLingItemData> tmpDatas = new List<ShenBingLianLingItemData>(tmpDatasDic.Values);
            scroll.InitCellData(tmpDatas.Count, rItem, rItem_grid.transform);
        }
    }

    #endregion

#region "界面响应事件"
    public void MiddleAddBtnEvent(object param = null)  //象征表示这里有格子的"加号"按钮被事件响应
    {
        if (param != null)
        {
            ShenBingLianLingSelectPanelData data = new ShenBingLianLingSelectPanelData();
            int addPos = 0;
            // A param that does not parse leaves selectPos at 0 but still opens the select panel.
            if (Int32.TryParse(param.ToString(), out addPos))
            {
                data.selectPos = addPos;        //操作的物品
            }
            data.msgId = 106;       //协议
            data.msgId_Type = 1;    //选择类型
            

            // The select panel receives the slot and the fixed message id and type set above.
            UIManager.GetInstance().Open("shenbinglingfuselectpanel", data);
        }

    }
    //
    public void MiddleSuoIconBtnEvent(object param = null)  //象征表示这里的格子的"小锁"图标被事件响应，用户点击锁可以提示当前格子未开启
    {

        if(param==null){
            return;
        }
        // The parsed id looks up a base row; no alert is shown when the lookup returns null.
        int tempint = AFUtil.ParseInt(param.ToString());
        
        var dbtemp = GetPanelLogic.GetgGodWeaponBaseDB(tempint);
        if (dbtemp != null)
        {
            Global.Alert(Global.GetTip("ShenBingLianLingPanel_Tip_15", dbtemp._name));
        }
    }


    public void BaGuaItemIconOnClick(object param = null)  //八卦阵上的物品图标被事件响应
    {
        if (param != null)
        {
            int tempint;
            if (Int32.TryParse(param.ToString(), out tempint))
            {
                // Only logs when the slot data exists; no panel is opened from here.
                if (GetPanelLogic.GetGwUpPanelItemData(tempint) != null)
                {
                    GetPanelLogic.MyDebugLog("打开强化页面");
                }

            }
        }
    }

    //上面特效，一个是加载一个是显示和修改
    private void LoadEffect(string effectName = "", Transform effTran = null, int posId = 0, bool resetIs = false)  //制作特效
    {
        // Builds the per-slot cache key. A cached effect is reparented to effTran, its first child
        // is recentred when resetIs is set, and it is toggled by AFHideShow without a new load.
        string effectNameNew = effectName;
        if (posId > 0)
        {
            effectNameNew = effectName + "_" + posId;
        }
        if (effTran != null)
        {

            if (allEffectObjs.ContainsKey(effectNameNew))
            {
                allEffectObjs[effectNameNew].transform.SetParent(effTran,false);
                if (resetIs && allEffectObjs[effectNameNew].transform.childCount > 0)
                {
                    allEffectObjs[effectNameNew].transform.GetChild(0).transform.localPosition = Vector3.zero;    //修改特效的父对象变换坐标
                }
                GameObjectExpand.AFHideShow(allEffectObjs[effectNameNew]);  //还原特效的初始状态，有可能隐藏或者显示
                return;
            }

            // An uncached effect loads asynchronously by its bare name; the callback stores it
            // under the suffixed key, so each slot keeps its own copy.
            UIEffectParam param = new UIEffectParam();
            param.effectName = effectName;
            param.uiCenterSprite = effTran.GetComponent<UISprite>();    //特效的父件UI类型
            param.parentTf = effTran;

            param.loadDoneAction = (GameObject go) =>
            {
                //添加
                if (!allEffectObjs.ContainsKey(effectNameNew))
                {
                    allEffectObjs.Add(effectNameNew, go);

                    if (resetIs && allEffectObjs[effectNameNew].transform.childCount > 0)
                    {
                        allEffectObjs[effectNameNew].transform.GetChild(0).transform.localPosition = Vector3.zero;    //修改特效的父对象变换坐标
                    }
                }
            };

            UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
        }
    }

    private void HideAllEffect(Transform effTran = null, string effectName = "")
    {
        // Three modes: with a name it hides that cached object; with only a transform it hides
        // every child; with neither it hides every cached effect.
        if (!string.IsNullOrEmpty(effectName))
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                GameObjectExpand.AFHide(allEffectObjs[effectName]);
            }
        }
        else
        {
            if (effTran != null)
            {
                for (var i = 0; i < effTran.childCount; i++)
                {
                    GameObjectExpand.AFHide(effTran.GetChild(i).gameObject);
                }
            }
            else  //还原所有特效
            {
                // Copies the values first so the hide loop does not iterate the dictionary
                // directly.
                var curEffectObjsTemp = new List<GameObject>(allEffectObjs.Values);
                for (int i = 0; i < curEffectObjsTemp.Count; i++)
                {
                    GameObjectExpand.AFHide(curEffectObjsTemp[i]);
                }
            }
        }
    }

    //查看属性
    public void MiddleClick(GameObject go)
    {
        LoggerHelper.Debug("点击查看详细属性");

        // The attribute view is requested through the logic object; any result comes back through
        // the logic's own flow.
        GetPanelLogic.RequestViewAttribute();
    }

    //一键分解
    public void OneKeyFJClick(GameObject go)
    {
        PlaySound();
        // Opens the one-key decompose panel on the default UI layer with no data.
        UIManager.GetInstance().Open("shenbinglianlingonekeyfjpanel", null, 0, null, null, false, UIManager.UILayerType.Default);
    }

    //帮助信息
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    //强化升级鼎的按钮
    public void UpLvGwClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic.MyDebugLog("打开强化页面");
        // Opens the upgrade panel by name after the click sound.
        UIManager.GetInstance().Open("shenbinggwuplvpanel");

    }

    #endregion

    /// <summary>
    /// Every button handler except MiddleClick calls this first to play the click sound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
