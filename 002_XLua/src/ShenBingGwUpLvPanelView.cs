/*
 * Drives an upgrade panel with three parts: a left list of entries built from the ';'-separated id
 * list in config record 1, a right detail area for the selected entry, and two item grids built
 * from the same record's _sun_exp and _shade_exp lists. Awake loads the textures, binds the
 * buttons and subscribes to two messages, and Init then builds the left list and picks a
 * selection. The right side is filled when a refreshGuaItemShowInfo message arrives, and the
 * server reply message "ShenBing_UpLv_Refresh" refreshes both sides. curSelectItemData holds the
 * selected entry, and every click handler and item callback reads it when it runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using DG.Tweening;
using InterMsg;
using AllaNor;
using static GarteRel.StaticData;
using MessageLibrary;
using LogicLibrary;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ShenBingGwUpLvPanelView : CustomBehavior
{
    /// <summary>
    /// Shown, with the upgrade controls scaled to zero, whenever the selected entry's
    /// bActiveGodWeapon is false.
    /// </summary>
    public UnityEngine.GameObject noActive_go;

    public UIScrollView guaWeiItem_sv;
    public UIGrid guaWeiItemL_grid;
    public UISprite maxIcon_spr;
    public UnityEngine.GameObject oneKeySelect_go;
    public UnityEngine.GameObject upLvHolder_go;
    public UISprite costIcon_spr;
    public UITexture costIcon_tex;
    public UILabel costNum_lbl;
    public UnityEngine.GameObject upLv_go;
    public UISprite upLvBtnRp_spr;
    public UILabel guaTitle_lbl;
    public UILabel nextLv_lbl;
    public UILabel qgAttrAdd_lbl;
    public UIGrid guaExp_grid;
    public UIGrid yanFuItem_grid;
    public UIGrid yinFuItem_grid;
    public UnityEngine.GameObject close_go;
    public UITexture middleLine_tex;
    public UITexture bg_tex;
    public UnityEngine.Transform effect_tf;

    public UnityEngine.GameObject guaWeiItem;
    public UnityEngine.GameObject guaExpItem;
    public UIScrollBar scrollBar_left;

    /// <summary>
    /// panelName is the key passed to UIManager.Close, and the two message-name constants are the
    /// channels this panel sends or listens on.
    /// </summary>
    public const string panelName = "shenbinggwuplvpanel";
    public const string guaItemBgSelect = "ShenBingGuaItemBgOnSelect";
    public const string refreshGuaItemShowInfo = "ShenBingRefreshGuaItemShowInfo";

    public const string bgTexName = "img_jssx_bjt";
    public const string middleLineTexName = "img_jssxzx_bjt";

    //数据引用
    private ShenBingGwUpPanelItemData curSelectItemData = null;

    //特效
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    //逻辑模块
    private LogicLibrary.ShenBingPracticeSpiritPanelLogic panelLogic = null;
    /// <summary>
    /// Fetches the logic module from ModelManager on first use and caches it in panelLogic; every
    /// method reaches the logic through this property.
    /// </summary>
    public LogicLibrary.ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<LogicLibrary.ShenBingPracticeSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }

    /// <summary>
    /// Reuses the grid's existing children by index, creates only the extra ones needed, and keeps
    /// curSelectItemData if Init already set it.
    /// </summary>
    private void InitLeftPanelInfo()
    {
        // Hides every existing child first, so slots beyond the new id count, or slots whose id
        // fails to parse or has no data, stay hidden.
        var num = guaWeiItemL_grid.transform.childCount;
        var listObj = new List<GameObject>();
        for (var i = 0; i < num; i++)
        {
            var obj = guaWeiItemL_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(obj);
            listObj.Add(obj);
        }


        // Record 1 supplies the entry id list for this panel.
        var shenBingDB = GetPanelLogic.GetRefineSpirit_PublicDB(1);
        if (shenBingDB != null)
        {
            //第一个道兵
            string[] firstGuaIds = shenBingDB._guaItemId.Split(';');
            Transform firstTf = null;
            for (var i = 0; i < firstGuaIds.Length; i++)
            {
                //将字符串转换成卦的id
                int guaId = 0;
                if (int.TryParse(firstGuaIds[i], out guaId))
                {
                    var itemData = GetPanelLogic.GetGwUpPanelItemData(guaId);
                    if (itemData != null)
                    {
                        //卦的id*1000+卦的等级
                        int guaItemDataId = guaId * 1000 + itemData.data.nLevel;
                        GameObject guaItemObj;

                        // Slot i is reused when it exists; otherwise the prefab is cloned, and
                        // SetParent with false keeps the clone's local position and scale under
                        // the grid.
                        if (i < listObj.Count)
                        {
                            guaItemObj = listObj[i];
                            GameObjectExpand.AFShow(guaItemObj);
                        }
                        else
                        {
                            //将预制体实例化
                            guaItemObj = Instantiate(guaWeiItem);
                            guaItemObj.name = guaWeiItem.name;
                            guaItemObj.transform.SetParent(guaWeiItemL_grid.transform, false);
                        }
                        //产生新的对象，初始化
                        guaItemObj.transform.GetComponent<ShenBingGuaWeiItemView>()
                            .InitShow(guaWeiItem_sv, guaItemDataId, itemData);

                        //左侧的列表默认选择第一个
                        if (curSelectItemData == null)
                        {
                            //滚动条滚动到该对象的位置
                            curSelectItemData = itemData;
                            firstTf = guaItemObj.transform;
                        }
                        else
                        {
                            // When Init passed a preselection, the first list entry whose id
                            // matches it becomes the scroll target; the null check stops later
                            // matches from replacing it.
                            if (firstTf == null && curSelectItemData.guaItemId == guaId)
                            {
                                firstTf = guaItemObj.transform;
                            }
                        }
                    }
                }
            }

            // The grid is laid out before ResetPosition, so the scroll view measures the new
            // layout before the scroll bar value is computed from firstTf.
            guaWeiItemL_grid.Reposition();
            //布局对象
            guaWeiItem_sv.ResetPosition();
            //滚动条位置
            scrollBar_left.value = Global.GetScrollBarValue(guaWeiItemL_grid, guaWeiItem_sv, firstTf);


            //选中效果
            MsgDispatch.SendMsg(guaItemBgSelect, curSelectItemData);
        }
    }
    /// <summary>
    /// 界面可能会打开或者关闭
    /// 刷新左侧面板
    /// </summary>
    private void RefreshLeftPanel()
    {
        // Updates only the data shown by existing children. Index i of the id list maps to child
        // i, so it relies on InitLeftPanelInfo having built the children in the same order.
        var shenBingDB = GetPanelLogic.GetRefineSpirit_PublicDB(1);
        if (shenBingDB != null)
        {
            //第一个道兵
            string[] firstGuaIds = shenBingDB._guaItemId.Split(';');
            for (var i = 0; i < firstGuaIds.Length; i++)
            {
                //将字符串转换成卦的id
                int guaId = 0;
                if (int.TryParse(firstGuaIds[i], out guaId))
                {
                    GameObject guaItemObj = guaWeiItemL_grid.transform.GetChild(i).gameObject;

                    if (guaItemObj != null)
                    {
                        var itemData = GetPanelLogic.GetGwUpPanelItemData(guaId);
                        if (itemData != null)
                        {
                            guaItemObj.transform.GetComponent<ShenBingGuaWeiItemView>().RefreshShowInfo(itemData);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 刷新右侧面板信息
    /// </summary>
    /// <param name="param"></param>
    private void RefreshRightPanelInfo(object param = null)
    {
        //设置为默认选中，可以通过点击下方的列表项改变
        var data = param as ShenBingGwUpPanelItemData;
        // Handler for refreshGuaItemShowInfo, also called from UpLvBackRefresh. Replacing the
        // selection here makes later button and item clicks target this entry.
        curSelectItemData = data;

        // Record for the current level. The record at level + 1 follows, and a null result for it
        // means the entry is at its top level.
        var curGossipDB = GetPanelLogic.GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel);
        if (curGossipDB != null)
        {
            var nextGossipDB = GetPanelLogic.GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel + 1);

            //名称
            guaTitle_lbl.text = Global.GetTip("WingLianLing_Tip_3", curGossipDB._name, curSelectItemData.data.nLevel);

            //属性
            var gossipAttrdata = int.TryParse(curGossipDB._attributes, out var _temp);
            // The attribute text is set only when _attributes parses as an integer; otherwise the
            // label keeps its previous text.
            if (gossipAttrdata)
            {
                qgAttrAdd_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_7", curGossipDB._name, GetPanelLogic.AttrValueGetPercent(_temp, 1));
            }

            //下一级属性增加
            nextLv_lbl.text = "";
            //经验部分
            var num = guaExp_grid.transform.childCount;
            // Exp rows follow the same reuse pattern as the left list: hide all, then reshow or
            // create one per parsed slot.
            var listObj = new List<GameObject>();
            for (var i = 0; i < num; i++)
            {
                var obj = guaExp_grid.transform.GetChild(i).gameObject;
                GameObjectExpand.AFHide(obj);
                listObj.Add(obj);
            }


            // Starts true and turns false at the first slot whose current exp is below its max. A
            // level with no parsable slots stays "all full" and goes straight to the cost view.
            var isAllFull = true;
            // Slots are '|'-separated "need;max" pairs. For example, "10;100|20;200" yields two
            // rows with max values 100 and 200.
            var expInfos = curGossipDB._level_exp.Split('|');
            for (var i = 0; i < expInfos.Length; i++)
            {
                var strInfos = expInfos[i].Split(';');
                //是否成功解析
                //需要的经验/当前的经验
                if (int.TryParse(strInfos[0], out var need) && int.TryParse(strInfos[1], out var _max))
                {
                    GameObject expObj;
                    if (i < listObj.Count)
                    {
                        expObj = listObj[i];
                        GameObjectExpand.AFShow(expObj);
                    }
                    else
                    {
                        //将预制体实例化
                        expObj = Instantiate(guaExpItem);
                        expObj.name = guaExpItem.name;
                        expObj.transform.SetParent(guaExp_grid.transform, false);
                    }

                    // When the server's expList is shorter than the configured slot count, the
                    // slot counts as 0 exp and so is not full unless its max is 0 or less.
                    int have = 0;
                    //数据已经初始化
                    if (i < curSelectItemData.data.expList.Count)
                    {
                        //有的经验
                        have = curSelectItemData.data.expList[i].nExp;
                    }
                    //经验有一个不满 则 认为 不是全满
                    if (isAllFull && have < _max)
                    {
                        isAllFull = false;
                    }

                    //产生新的对象，初始化
                    expObj.transform.GetComponent<ShenBingGuaExpInfoItemView>().ShowInfo(need, _max, have, curSelectItemData.expRefreshType);
                }
            }

            //重置布局
            guaExp_grid.Reposition();



            //下一级的属性增加
            if (nextGossipDB != null)
            {
                // The next-level bonus text is written only when that record's _attributes parses.
                var gossip_ = int.TryParse(nextGossipDB._attributes, out var _nextGossipVlaue);
                if (gossip_)
                {
                    nextLv_lbl.text = Global.GetTip("WingLianLing_Tip_5", GetPanelLogic.AttrValueGetPercent(_nextGossipVlaue, 1));
                }


                //升级消耗
                GameObjectExpand.AFHide(maxIcon_spr.gameObject);
                // All slots full shows the upgrade cost holder; otherwise the one-key fill button
                // shows. At the top level, the else branch below hides both and shows maxIcon_spr.
                if (isAllFull)
                {
                    GameObjectExpand.AFHide(oneKeySelect_go);
                    GameObjectExpand.AFShow(upLvHolder_go);

                    ShowUpLvCostInfo();
                }
                else
                {
                    GameObjectExpand.AFShow(oneKeySelect_go);
                    GameObjectExpand.AFHide(upLvHolder_go);
                }
            }
            else
            {
                GameObjectExpand.AFHide(oneKeySelect_go);
                GameObjectExpand.AFHide(upLvHolder_go);

                GameObjectExpand.AFShow(maxIcon_spr.gameObject);
            }
        }

        // Runs even when no current-level record was found. Scaling to zero leaves the show/hide
        // choice made above untouched, so that choice reappears at scale 1 once the entry is
        // active.
        if (curSelectItemData.data.bActiveGodWeapon)
        {
            //升级部分
            TransformExpand.AFSetScaleAll(upLvHolder_go.transform, 1f);
            TransformExpand.AFSetScaleAll(oneKeySelect_go.transform, 1f);

            noActive_go.SetActive(false);
        }
        else
        {
            //升级部分
            TransformExpand.AFSetScaleAll(upLvHolder_go.transform, 0f);
            TransformExpand.AFSetScaleAll(oneKeySelect_go.transform, 0f);

            noActive_go.SetActive(true);
        }

        // Both item grids are rebuilt on every right-side refresh.
        ShowItem_YangFu();
        ShowItem_YingFu();
    }

    /// <summary>
    /// 显示消耗信息
    /// </summary>
    private void ShowUpLvCostInfo()
    {
        // _level_cost is read as "itemId;count", and only its first two fields are used.
        var curGossipDB = GetPanelLogic.GetGossipArrayDB(curSelectItemData.guaItemId * 1000 + curSelectItemData.data.nLevel);
        if (curGossipDB != null)
        {
            //名称(消耗)
            var costInfos = curGossipDB._level_cost.Split(';');
            if (int.TryParse(costInfos[0], out var itemId) && int.TryParse(costInfos[1], out var need))
            {
                //显示材料
                var itemIdStr = itemId.ToString();
                // Uses the atlas sprite named after the item id when one exists; otherwise it
                // loads a texture from the goods icon path and clears spriteName, so only one of
                // the two icons shows.
                if (costIcon_spr.atlas != null && costIcon_spr.atlas.GetSprite(itemIdStr) != null)
                {
                    costIcon_spr.spriteName = itemIdStr;
                    GameObjectExpand.AFHide(costIcon_tex.gameObject);
                }
                else
                {
                    //load 图片
                    UITextureParam param3 = new UITextureParam(costIcon_tex.gameObject);
                    param3.texturePath = AssetsManager.data_GoodIconPath + itemIdStr;
                    param3.texture = costIcon_tex;
                    UITextureManager.Instance.LoadTexture(param3);
                    GameObjectExpand.AFShow(costIcon_tex.gameObject);


                    costIcon_spr.spriteName = "";
                }

                //升级所需道纹
                costNum_lbl.text = need.ToString();
            }
            // The upgrade button's red-point sprite is hidden whenever the current-level record
            // exists.
            GameObjectExpand.AFHide(upLvBtnRp_spr.gameObject);
        }
    }

    /// <summary>
    /// 养浮
    /// </summary>
    private void ShowItem_YangFu()
    {
        // Builds one item view per '|'-separated "itemId;count" pair of _sun_exp, reusing grid
        // child i where it exists.
        var refineSpiritDB = GetPanelLogic.GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            var itemInfo = refineSpiritDB._sun_exp.Split('|');

            var obj_num = yanFuItem_grid.transform.childCount;

            for (var i = 0; i < itemInfo.Length; i++)
            {
                var item_id_need = itemInfo[i].Split(';');
                if (int.TryParse(item_id_need[0], out var itemId) && int.TryParse(item_id_need[1], out var need))
                {
                    var itemId_ = itemId;
                    InterItemDef.GetItemNum(itemId);
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = yanFuItem_grid.transform;
                    param.mTypeID = itemId_;
                    param.mAlwaysShowNum = true;
                    param.freshNum = true;
                    param.ShowNumInBag = true;
                    // The click checks the owned count when it runs. With stock, it requests type
                    // 1 for the selected entry with this item id and flag false; otherwise it
                    // shows the item tip. curSelectItemData is read at click time, not at build
                    // time.
                    param.BgClick = (view) =>
                    {
                        if (InterItemDef.GetItemNum(param.mTypeID) > 0)
                        {
                            GetPanelLogic.MyDebugLog("请求卦位升级==升级方式(升经验)");
                            GetPanelLogic.RequestClickGossipLevel(curSelectItemData.guaItemId, 1, param.mTypeID, false);
                        }
                        else
                        {
                            Global.ShowItemTips(param.mTypeID);
                        }
                    };

                    // Existing children are re-created in place through PubItemView.Create. For
                    // indexes past the current child count, BUILDPUBLICITEM is sent with param,
                    // whose mParent is this grid.
                    if (i < obj_num)
                    {
                        var _obj = yanFuItem_grid.transform.transform.GetChild(i).gameObject;
                        if (_obj != null)
                        {
                            //产生新的对象，初始化
                            _obj.GetComponent<PubItemView>().Create(param);
                            if (_obj.activeSelf == false)
                            {
                                GameObjectExpand.AFShow(_obj);
                            }
                        }
                    }
                    else
                    {
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                    }
                }
            }

            // When the list is shorter than the current child count, the extra children are hidden
            // rather than destroyed, so they can be reused later.
            if (obj_num > itemInfo.Length)
            {
                for (var i = itemInfo.Length; i < obj_num; i++)
                {
                    var _obj = yanFuItem_grid.transform.transform.GetChild(i).gameObject;

                    if (_obj != null)
                    {
                        GameObjectExpand.AFHide(_obj);
                    }
                }
            }

            // Repositions the grid after children were shown, hidden or added.
            yanFuItem_grid.Reposition();
        }
    }

    /// <summary>
    /// 影浮
    /// </summary>
    private void ShowItem_YingFu()
    {
        // Mirrors ShowItem_YangFu, using _shade_exp and the yinFu grid; a change to one usually
        // needs the same change in the other.
        var refineSpiritDB = GetPanelLogic.GetRefineSpirit_PublicDB(1);
        if (refineSpiritDB != null)
        {
            var itemInfo = refineSpiritDB._shade_exp.Split('|');

            var obj_num = yinFuItem_grid.transform.childCount;

            for (var i = 0; i < itemInfo.Length; i++)
            {
                var item_id_need = itemInfo[i].Split(';');
                if (int.TryParse(item_id_need[0], out var itemId) && int.TryParse(item_id_need[1], out var need))
                {
                    var itemId_ = itemId;
                    InterItemDef.GetItemNum(itemId);

                    UtilItemParam param = new UtilItemParam();
                    param.mParent = yinFuItem_grid.transform;
                    param.mTypeID = itemId_;
                    param.mAlwaysShowNum = true;
                    param.freshNum = true;
                    param.ShowNumInBag = true;
                    param.BgClick = (view) =>
                    {
                        if (InterItemDef.GetItemNum(param.mTypeID) > 0)
                        {
                            GetPanelLogic.MyDebugLog("请求卦位升级==升级方式(升经验)");
                            GetPanelLogic.RequestClickGossipLevel(curSelectItemData.guaItemId, 1, param.mTypeID, false);
                        }
                        else
                        {
                            Global.ShowItemTips(param.mTypeID);
                        }
                    };

                    if (i < obj_num)
                    {
                        var _obj = yinFuItem_grid.transform.transform.GetChild(i).gameObject;
                        if (_obj != null)
                        {
                            //产生新的对象，初始化
                            _obj.GetComponent<PubItemView>().Create(param);
                            if (_obj.activeSelf == false)
                            {
                                GameObjectExpand.AFShow(_obj);
                            }
                        }
                    }
                    else
                    {
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                    }
                }
            }

            if (obj_num > itemInfo.Length)
            {
                for (var i = itemInfo.Length; i < obj_num; i++)
                {
                    var _obj = yinFuItem_grid.transform.transform.GetChild(i).gameObject;

                    if (_obj != null)
                    {
                        GameObjectExpand.AFHide(_obj);
                    }
                }
            }

            yinFuItem_grid.Reposition();
        }
    }


    /// <summary>
    /// 升级返回
    /// </summary>
    /// <param name="param"></param>
    private void UpLvBackRefresh(object param = null)
    {
        // A null reply returns before either side is refreshed.
        if (param == null)
        {
            return;
        }
        var data = param as GodWeapon.S_C_GossipLevel;

        // The left list is refreshed on every non-null reply, whichever entry changed.
        RefreshLeftPanel();

        //修改后与当前的Id相同
        if (curSelectItemData.data.nId == data.gossipArray.nId)
        {
            // Reached only when the changed record's nId equals the selection's. Fresh data is
            // fetched, and expRefreshType 2 is set before the right side redraws; that value is
            // passed to each exp row.
            var itemData = GetPanelLogic.GetGwUpPanelItemData(curSelectItemData.data.nId);
            if (itemData != null)
            {
                itemData.expRefreshType = 2;
                RefreshRightPanelInfo(itemData);
            }
        }

        // Type 2 is the type UpLvClick sends, so the upgrade effect plays only after a level-up
        // request, not after exp feeding.
        if (data.nType == 2)
        {
            LoadEffect("xiake_shengji_effect", effect_tf);
        }
    }

    /// <summary>
    /// 监听UI的点击事件
    /// 只会添加一次
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler, so repeated calls do not stack
        // callbacks.
        UIEventListener.Get(oneKeySelect_go).onClick = OneKeySelectClick;
        UIEventListener.Get(upLv_go).onClick = UpLvClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }
    /// <summary>
    /// 监听消息
    /// 需要移除
    /// </summary>
    private void AddListeners()
    {
        // Listeners are added in Awake and removed only in OnDestroy, not per enable or disable,
        // so the panel still gets messages while hidden.
        MsgDispatch.AddListener(ShenBingGwUpLvPanelView.refreshGuaItemShowInfo, RefreshRightPanelInfo);
        MsgDispatch.AddListener("ShenBing_UpLv_Refresh", UpLvBackRefresh);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(ShenBingGwUpLvPanelView.refreshGuaItemShowInfo, RefreshRightPanelInfo);
        MsgDispatch.RemoveListener("ShenBing_UpLv_Refresh", UpLvBackRefresh);
    }
    /// <summary>
    /// Order: start the texture loads, bind the buttons, then subscribe to messages.
    /// </summary>
    void Awake()
    {
        LoadTexture();
        AddUIListeners();
        AddListeners();
    }
    // Use this for initialization
    void Start()
    {
    }
    /// <summary>
    /// Effects are hidden but kept in allEffectObjs, so LoadEffect can show them again without
    /// recreating them.
    /// </summary>
    void OnDisable()
    {
        HideAllEffect();
    }

    /// <summary>
    /// 当对象被释放时
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }


    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        // A non-null param becomes the preselection; a null param keeps whatever selection remains
        // from before.
        if (param != null)
        {
            var data = param as ShenBingGwUpPanelItemData;
            curSelectItemData = data;
        }

        // The right side is not drawn here; it waits for the refreshGuaItemShowInfo message.
        InitLeftPanelInfo();
    }




    /// <summary>
    /// 加载UI的图片
    /// </summary>
    private void LoadTexture()
    {
        // Only the background load starts here; the middle line loads from its completion
        // callback.
        LoadBgTexture();
    }
    /// <summary>
    /// 加载背景图片
    /// </summary>
    private void LoadBgTexture()
    {
        //加载背景图片
        UITextureParam param = new UITextureParam(bg_tex.gameObject);
        //图片的名称
        param.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, bgTexName);
        //将图片赋值给当前的纹理
        param.texture = bg_tex;
        // Chains the middle-line load after the background has finished loading.
        param.loadDoneAction = (tex1, texParam2) =>
         {
             LoadMiddleLineTexture();
         };
        UITextureManager.Instance.LoadTexture(param);
    }
    /// <summary>
    /// 加载窗口示意图的中间线
    /// </summary>
    private void LoadMiddleLineTexture()
    {
        //加载背景图片
        UITextureParam param = new UITextureParam(middleLine_tex.gameObject);
        //图片的名称
        param.texturePath = AssetsManager.data_CommonTexPath + middleLineTexName;
        //将图片赋值给当前的纹理
        param.texture = middleLine_tex;
        // This load ends the chain; it has no completion callback.
        UITextureManager.Instance.LoadTexture(param);
    }

    //关闭界面
    private void ClosePanel()
    {
        // Closes the panel through UIManager, keyed by panelName.
        UIManager.GetInstance().Close(ShenBingGwUpLvPanelView.panelName);
    }

    /// <summary>
    /// 显示Effect
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        // A null transform does nothing. A cached name is handed to AFHideShow and no new load
        // starts.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                //第二次显示则是直接切换到显示状态，而非每次重新创建
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
                return;
            }

            var param = new UIEffectParam();
            param.effectName = effectName;
            param.uiCenterSprite = effTran.GetComponent<UISprite>();
            param.parentTf = effTran;
            // If two loads of the same name overlap, the later result is destroyed, so the
            // dictionary keeps one object per name.
            param.loadDoneAction = (go) =>
             {
                 if (!allEffectObjs.ContainsKey(effectName))
                 {
                     allEffectObjs.Add(effectName, go);
                 }
                 else
                 {
                     //已经存在，则不添加新的元素，而是销毁新建立的物体
                     GameObject.Destroy(go);
                 }
             };

            UIEffectManager.Instance.LoadUIEffect(param);
        }
    }
    private void HideAllEffect()
    {
        // Copies the values into a list before the loop, so the loop does not walk the dictionary
        // itself.
        var values = new List<GameObject>(allEffectObjs.Values);
        for (var i = 0; i < values.Count; i++)
        {
            if (values[i] != null)
            {
                GameObjectExpand.AFHide(values[i]);
            }
        }
    }



    //一键卦满
    public void OneKeySelectClick(GameObject go)
    {
        // Sends type 1 with item id 0 and flag true for the selected entry; it needs
        // curSelectItemData set by Init or a refresh message.
        PlaySound();
        GetPanelLogic.RequestClickGossipLevel(curSelectItemData.guaItemId, 1, 0, true);
    }
    //卦位升级
    public void UpLvClick(GameObject go)
    {
        PlaySound();
        // Sends type 2 for the selected entry, and UpLvBackRefresh plays the effect when the reply
        // carries nType 2.
        GetPanelLogic.RequestClickGossipLevel(curSelectItemData.guaItemId, 2, 0, true);
    }

    //关闭
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }


    /// <summary>
    /// All three button handlers call this before doing their work.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
