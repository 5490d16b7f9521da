/*
 * Drives a panel that lists the player's fashion entries and shows the selected one as a rotating
 * 3D model, with attribute rows, a star row, a tip area, activate and wear buttons, and per-second
 * countdowns for timed entries. Awake registers message listeners and sends two requests. The full
 * list reply fills two parallel lists, server state and config rows, and builds the scroll view.
 * Item clicks come back through the refreshItemClickState_ZuoQi message and then run through
 * RefreshItemClickState, UpdateFashionAttrInfos, UpdateTipInfos and UpdateWearBtnState. Attribute
 * config rows are keyed by id * 1000 + star.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using fashion;
using InterMsg;
using static GarteRel.StaticData;
using LitJson;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using XLua;
using Object = UnityEngine.Object;

/// <summary>
/// The panel's state is held in the two role lists, the current selection fields and the countdown
/// dictionary. A full list reply replaces all of them as new objects, while update replies patch
/// them by id.
/// </summary>
public class FashionZuoQiPanelView : CustomBehavior
{
    /// <summary>
    /// Stores an optional id to preselect when the panel opens. It is handed to the scroll view on
    /// every full rebuild, so that entry starts selected. A null param keeps -1, and
    /// Convert.ToInt32 throws on a value that is not numeric.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            var id = Convert.ToInt32(param);
            selectId = id;
        }
    }

    public Transform activeItem_tf;
    public UILabel activeItemTip2_lbl;
    public UISprite activeBtnRp_spr;
    public Transform effectParent_tf;
    public Transform fashionScrollViewTr_tf;
    public UIScrollBar fashionScrollViewBar_sbar;
    public Transform mModTran_tf;
    public UIGrid xinGrid_grid;
    public GameObject zhuong1_go;
    public GameObject tanhao1_go;
    public UIGrid attrItemGrid_grid;
    public UILabel fashionName_lbl;
    public GameObject tip1_go;
    public UILabel getTip_lbl;
    public GameObject tip2_go;
    public UILabel activeItemTip_lbl;
    public GameObject active_go;
    public UILabel activeTxt_lbl;
    public GameObject wear_go;
    public UILabel tipTitle_lbl;
    public GameObject attrItem;
    public GameObject chiBangItem;
    public GameObject fashionScrollView_sv;
    public UIDragScrollView fashionScrollViewDrag;

    /// <summary>
    /// Config rows for the entries of the last full list reply, in reply order. GetFashionsystemDB
    /// searches this list, so a config that is not listed here counts as absent even if JsonDB has
    /// it.
    /// </summary>
    private List<fashionsystemDB> fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
    /// <summary>
    /// Server state for each listed entry, re-sorted by FashionSortShow after every reply.
    /// GetFashionData reads only this list, so an id missing from the last reply returns null, and
    /// most refresh paths then stop early.
    /// </summary>
    private List<fashion.FashionData> FashionDataList_RoleFashion = new List<fashion.FashionData>();
    /// <summary>
    /// Message name registered in AddListeners. Its payload is read as a FashionData by
    /// RefreshItemClickState. It is public so other code can raise it.
    /// </summary>
    public const string refreshItemClickState_ZuoQi = "refreItemClickState_ZuoQi";
    private UI3DModel ui3DModel;
    private fashionsystemDB curFashionsystemDB;
    /// <summary>
    /// Id of the entry whose model and name are on screen. It is -1 until the first click message,
    /// so the first click always passes the change check in RefreshItemClickState. The countdown
    /// only redraws its label for this id.
    /// </summary>
    private int curShowFashionId = -1;
    private fashionScrollView_svView fashionScrollView;
    /// <summary>
    /// Scroll bar value captured just before a rebuild. It is passed to InitShow so the list can
    /// restore its position.
    /// </summary>
    private float scrollValueCur;
    private int activeIconTexId;
    /// <summary>
    /// True makes RefreshShowRoleFashion rebuild the whole list. WearClick sets it to false, so the
    /// wear reply only refreshes wear marks, and both reply handlers set it back to true after
    /// redrawing.
    /// </summary>
    private bool refreshRightFashionShow = true;
    /// <summary>
    /// Remaining seconds per entry id, kept only for entries whose config _time is positive.
    /// RefreshFashionDurTime lowers each value by 1 per tick, and update replies overwrite it with
    /// nTime.
    /// </summary>
    private Dictionary<int, float> fashionDurTime = new Dictionary<int, float>();
    /// <summary>
    /// Accumulates frame time until it reaches one second.
    /// </summary>
    private float durTimer;
    /// <summary>
    /// Set by ActiveClick just before an activation request, so the next update reply opens the
    /// unlock panel. OpenActivePanel clears it, and so does a reply payload of the wrong type.
    /// </summary>
    public bool activeIsFashion;
    /// <summary>
    /// Avatar id currently loaded into ui3DModel. ShowMode compares against it to skip reloading
    /// the same model.
    /// </summary>
    private int curShowModeId;
    /// <summary>
    /// UI effects already loaded, keyed by effect name. LoadEffect's load callback fills it so
    /// later calls reuse the instance instead of loading again.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Transform of the last lit star from UpDateXinXinShow, or null. LoadEffect parents the sweep
    /// effect under it.
    /// </summary>
    private Transform curUIEffTran;
    private int selectId = -1;

    /// <summary>
    /// Draws the star row for one entry. Entries whose config has a positive _time hide every slot
    /// and the row's parent. Other entries show every slot, light the first shownum stars and give
    /// all of them the level sprite.
    /// </summary>
    private void UpDateXinXinShow(fashion.FashionData fashionData)
    {
        // Reset first so that it ends on the last lit star, or stays null when nothing is lit.
        curUIEffTran = null;
        // The config comes from the role list, so an entry missing from the last reply draws
        // nothing.
        var fblc = GetFashionsystemDB(fashionData.nID);

        if (fblc != null)
        {
            //看有没有永久时长
            if (fblc._time > 0)
            {
                // The slots are hidden one by one before the parent is hidden, so when a later
                // untimed entry shows the parent, no stale stars appear.
                var childNum = xinGrid_grid.transform.childCount;
                if (childNum > 0)
                {
                    for (var i = 0; i < childNum; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }

                GameObjectExpand.AFHide(xinGrid_grid.transform.parent.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(xinGrid_grid.transform.parent.gameObject);
                var starNum = fashionData.nStar;

                //获取亮的星星的数量
                var shownum = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarShowNum(starNum);

                //获取亮的时候的星形状
                var iconname = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarIconLevelName(starNum);
                var childnum = xinGrid_grid.transform.childCount;
                if (childnum > 0)
                {
                    for (var i = 0; i < childnum; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(true);
                        // Each slot's first child is its star. Slots past shownum stay visible
                        // with the star hidden. For example, 5 slots and shownum 3 light children
                        // 0 to 2 and leave curUIEffTran on slot 2's star.
                        var star = xinGrid_grid.transform.GetChild(i).GetChild(0).gameObject;
                        star.SetActive(i < shownum);
                        if (i < shownum)
                            curUIEffTran = star.transform;

                        // The sprite is set on hidden stars too, so they already have the right
                        // shape when a later star count lights them.
                        var sprite = star.transform.GetComponent<UISprite>();
                        if (sprite != null)
                            sprite.spriteName = iconname;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Redraws the list and then the selected entry's attributes. In rebuild mode it reuses the
    /// first child of fashionScrollViewTr_tf or instantiates the prefab, wires it to the shared
    /// scroll bar and drag area, and calls InitShow with resetIs. Otherwise it only asks the first
    /// active list child to refresh wear state.
    /// </summary>
    private void RefreshShowRoleFashion(bool resetIs = false)
    {
        if (refreshRightFashionShow)
        {
            GameObject scrollView = null;
            // Captured before any rewiring, then passed to InitShow as the position to keep.
            scrollValueCur = fashionScrollViewBar_sbar.value;

            if (fashionScrollViewTr_tf.childCount > 0)
                scrollView = fashionScrollViewTr_tf.GetChild(0).gameObject;

            if (scrollView == null)
            {
                //实例化一个预设
                scrollView = GameObject.Instantiate(fashionScrollView_sv);
            }

            // The clone gets the prefab's name, so a reused child and a fresh clone look the same
            // to other code.
            scrollView.name = fashionScrollView_sv.name;
            scrollView.transform.SetParent(fashionScrollViewTr_tf, false);
            // NGUI draws higher panel depths on top, so the list renders above this panel.
            scrollView.transform.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;

            var uiScrollView = scrollView.transform.GetComponent<UIScrollView>();
            // The bar value is saved and put back around the rewiring, so connecting the new
            // scroll view leaves the bar where it was.
            var tempSBarV = fashionScrollViewBar_sbar.value;
            uiScrollView.verticalScrollBar = fashionScrollViewBar_sbar;
            fashionScrollViewDrag.scrollView = uiScrollView;
            fashionScrollViewBar_sbar.value = tempSBarV;

            fashionScrollView = scrollView.transform.GetComponent<fashionScrollView_svView>();

            // The 4 is the same type code passed to FashionSortShow and used as the item name
            // prefix in AutoSelectRpFashion.
            fashionScrollView.InitShow(FashionDataList_RoleFashion, fashionsystemDBList_RoleFashion, chiBangItem, 4,
                selectId,
                fashionScrollViewBar_sbar, scrollValueCur, resetIs);
        }
        else
        {
            // Only the first active child is refreshed. Inactive leftovers are skipped, and with
            // no children nothing happens.
            var count = fashionScrollViewTr_tf.childCount;
            if (count > 0)
            {
                fashionScrollView_svView fashionSV = null;
                for (var i = 0; i < count; i++)
                {
                    var child = fashionScrollViewTr_tf.GetChild(i).gameObject;
                    if (child.activeSelf)
                    {
                        fashionSV = child.transform.GetComponent<fashionScrollView_svView>();
                        break;
                    }
                }

                if (fashionSV != null)
                {
                    fashionSV.RefreshWearState(FashionDataList_RoleFashion);
                }
            }
        }

        // Attributes are redrawn at the selected entry's current star. If the selected id is no
        // longer in the role list, the attributes are left as they were.
        if (curFashionsystemDB == null)
            return;
        var fsd = GetFashionData(curFashionsystemDB._id);

        if (fsd == null)
            return;

        UpdateFashionAttrInfos(fsd, fsd.nStar);
    }

    /// <summary>
    /// Runs from Start. Assigning onClick replaces any earlier handler, so repeated calls do not
    /// stack clicks.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(zhuong1_go).onClick = Zhuong1Click;
        UIEventListener.Get(tanhao1_go).onClick = Tanhao1Click;
        UIEventListener.Get(active_go).onClick = ActiveClick;
        UIEventListener.Get(wear_go).onClick = WearClick;
    }

    /// <summary>
    /// Called from Awake. Each registration has a matching removal in RemoveListeners, which runs
    /// from OnDestroy, so the two lists must be changed together.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(1000003, NotifyItemChange);
        MsgDispatch.AddListener("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);
        MsgDispatch.AddListener(refreshItemClickState_ZuoQi, RefreshItemClickState);
        MsgDispatch.AddListener("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);
        MsgDispatch.AddListener("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);
        MsgDispatch.AddListener("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
        MsgDispatch.RemoveListener("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);
        MsgDispatch.RemoveListener(refreshItemClickState_ZuoQi, RefreshItemClickState);
        MsgDispatch.RemoveListener("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);
        MsgDispatch.RemoveListener("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);
        MsgDispatch.RemoveListener("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
    }

    /// <summary>
    /// The model and listeners are set up before the requests go out, so replies that arrive later
    /// find their handlers in place.
    /// </summary>
    private void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(mModTran_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
        SendMassage(100);
        //请求大红点数据
        SendMassage(101);
    }

    private void Start()
    {
        AddUIListeners();
    }

    /// <summary>
    /// Drives the countdown every frame. Its work only happens once per accumulated second.
    /// </summary>
    private void Update()
    {
        RefreshFashionDurTime();
    }

    /// <summary>
    /// Recomputes the activate button's red dot after a bag change, only for the selected entry and
    /// only when its _fashionType is 0 or less. In state 0 the dot shows when the bag holds enough
    /// activation material. For example, 5 owned against 5 needed shows it. When active and
    /// untimed, the dot shows when a next star exists and its cost is affordable.
    /// </summary>
    private void NotifyItemChange(object param)
    {
        if (curFashionsystemDB != null && curFashionsystemDB._fashionType <= 0)
        {
            var fd = GetFashionData(curFashionsystemDB._id);

            if (fd == null)
                return;

            //如果玩家有这个坐骑
            if (FashionDataList_RoleFashion.Contains(fd))
            {
                //如果状态为未激活
                if (fd.nState == 0)
                {
                    var haveNum = InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                    var needNum = curFashionsystemDB._material_id._value;

                    SettingActiveBtnRpState(haveNum >= needNum);
                }
                else
                {
                    if (curFashionsystemDB._time <= 0)
                    {
                        //如果状态为激活时
                        var fashionAttrCsvJsonDb =
                            JsonDB.Get_fashionsystem_attri_csv_jsonDB(fd.nID * 1000 + fd.nStar);
                        if (fashionAttrCsvJsonDb != null && fashionAttrCsvJsonDb._next_id > 0)
                        {
                            // Reads the same row again, so the null check below cannot fail after
                            // the check above.
                            var fsac = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fd.nID * 1000 + fd.nStar);

                            if (fsac == null)
                                return;

                            var haveNum = InterItemDef.GetItemNumInBag(fsac._add_star_consume._key);
                            var needNum = fsac._add_star_consume._value;

                            SettingActiveBtnRpState(haveNum >= needNum);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each tick, every listed entry that has a countdown loses 1 second, but only the on-screen
    /// entry gets its label redrawn. When that entry reaches 0 while not in state 0, it is set to
    /// state 0 locally and the list is redrawn. Entries not on screen keep counting down without
    /// any state change.
    /// </summary>
    private void RefreshFashionDurTime()
    {
        if (fashionDurTime.Count > 0)
        {
            durTimer += Time.deltaTime;
            if (durTimer >= 1f)
            {
                // The timer resets to 0 instead of subtracting 1, so a single 1.3 s frame counts
                // as one tick.
                durTimer = 0;
                for (var i = 0; i < FashionDataList_RoleFashion.Count; i++)
                {
                    var fashionId = FashionDataList_RoleFashion[i].nID;

                    if (fashionDurTime.ContainsKey(fashionId))
                    {
                        fashionDurTime[fashionId] -= 1f;
                        if (curShowFashionId == fashionId)
                        {
                            SetTime(FashionDataList_RoleFashion[i].nState, fashionDurTime[fashionId]);
                            if (fashionDurTime[fashionId] <= 0 && FashionDataList_RoleFashion[i].nState != 0)
                            {
                                //重设为未激活状态
                                FashionDataList_RoleFashion[i].nState = 0;
                                RefreshShowRoleFashion();
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // With no countdowns the timer is kept at 0, so a new countdown starts from a full
            // second.
            if (durTimer != 0)
                durTimer = 0;
        }
    }

    private void RefreshWearBtnState()
    {
        var isActive = true;
        wear_go.SetActive(isActive);
        var wearTxt = wear_go.transform.GetComponentInChildren<UILabel>();
        if (isActive)
            wearTxt.text = Global.GetTip("P&F_S_P&7");
        else
            wearTxt.text = Global.GetTip("P&F_S_P&6");
    }

    /// <summary>
    /// Handles the item click message. When the clicked id differs from the one on screen, it swaps
    /// the selection to that entry's config, loads its model, sets the name and redraws its
    /// details. Clicking the entry already shown does nothing. A payload that is not a FashionData
    /// makes fd null, and the empty catch ends the call.
    /// </summary>
    private void RefreshItemClickState(object param)
    {
        try
        {
            var fd = param as FashionData;

            if (curShowFashionId != fd.nID)
            {
                curShowFashionId = fd.nID;

                // The config is read straight from JsonDB, so curFashionsystemDB can be a
                // different object from the role list's row with the same id.
                var db = JsonDB.Get_fashionsystemDB(curShowFashionId);

                curFashionsystemDB = db;

                //显示3D模型
                ShowMode(db._avata);

                fashionName_lbl.text = curFashionsystemDB._name;

                //更新按钮上的图标
                UpdateWearIcon(db);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Accepts any object. A payload that is not a config, or whose id is missing from the role
    /// list, stops here. Otherwise it redraws attributes, tips, buttons and stars at the entry's
    /// current star.
    /// </summary>
    private void UpdateWearIcon(object param)
    {
        var db = param as fashionsystemDB;

        if (db == null)
            return;

        var avata = db._avata;
        var fd = GetFashionData(db._id);

        if (fd == null)
            return;

        UpdateFashionAttrInfos(fd, fd.nStar);
    }


    /// <summary>
    /// Loads an avatar into the pooled model only when it differs from the one already loaded. An
    /// avatar of 0 returns early and leaves the previous model displayed.
    /// </summary>
    private void ShowMode(int avata)
    {
        if (avata == 0)
            return;

        if (ui3DModel != null)
        {
            if (curShowModeId != avata)
            {
                curShowModeId = avata;
                //显示不同模型
                var psp = new PlayerSculptParam();
                psp.instanceID = avata;
                psp.scale = 0.6f;
                psp.systemUId = 1035;
                psp.defaultAni = 4;
                psp.centerSprite = mModTran_tf.GetComponent<UISprite>();
                ui3DModel.SetRotateStatus(true);
                ui3DModel.LoadOtherModel(psp);
            }
        }
    }

    /// <summary>
    /// Builds the attribute list from the config row at id * 1000 + star. For an owned entry not in
    /// state 0 whose row has a positive _next_id, it also reads the next row to show upcoming
    /// values. Plain attributes fill slots first, and features continue from the next unused slot.
    /// Tips and buttons are refreshed afterwards even when the row is missing.
    /// </summary>
    private void UpdateFashionAttrInfos(FashionData fashionData, int xinxinNums = 0)
    {
        // For example, id 12 with xinxinNums 3 gives 12003. The default of 0 reads the zero-star
        // row.
        var id = fashionData.nID * 1000 + xinxinNums;
        var fblc = JsonDB.Get_fashionsystem_attri_csv_jsonDB(id);

        if (fblc != null)
        {
            var ids = fblc._attributecolumn;

            var features = fblc._sfeatures;
            var nextIds = "";
            DBVector2[] nextfblc = null;
            //如果玩家有这个坐骑
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                //如果状态不为未激活
                if (fashionData.nState != 0)
                {
                    //下个阶段坐骑属性
                    if (fblc._next_id > 0)
                    {
                        // _next_id only has to be positive. The row read is always id + 1, for
                        // example 12004 after 12003.
                        var nextfblcJsonDb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(id + 1);
                        if (nextfblcJsonDb != null)
                        {
                            nextfblc = nextfblcJsonDb._attributecolumn;
                            nextIds = nextfblcJsonDb._sfeatures;
                        }
                    }
                }
            }

            var zuoQiShowChildCount = attrItemGrid_grid.transform.childCount;


            // Every existing slot is hidden and collected, so slots that end up unused stay
            // hidden.
            var children = new List<GameObject>();
            if (zuoQiShowChildCount > 0)
            {
                for (var i = 0; i < zuoQiShowChildCount; i++)
                {
                    var child = attrItemGrid_grid.transform.GetChild(i).gameObject;
                    child.SetActive(false);
                    children.Add(child);
                }
            }

            //已用item的索引
            var attrItemIndex = 0;

            for (var i = 0; i < ids.Length; i++)
            {
                var attr = ids[i];

                GameObject item = null;
                // attrItemIndex only counts reused slots. With 2 slots and 3 attributes, slots 0
                // and 1 are reused, the third is instantiated, and attrItemIndex stops at 2, so
                // every feature then gets a new instance.
                if (i < children.Count)
                {
                    attrItemIndex++;
                    item = children[i];
                }
                else
                {
                    item = Object.Instantiate(attrItem);
                    item.transform.SetParent(attrItemGrid_grid.transform, false);
                    item.name = attrItem.name;
                }

                item.SetActive(true);
                //设置显示属性和下阶段属性
                if (nextfblc != null)
                {
                    // The next row is matched by position. Attributes beyond its length show
                    // without a next value.
                    if (i < nextfblc.Length)
                        item.transform.GetComponent<Fashion_AttrItemView>()
                            .InitShowInfo(ids[i], nextfblc[i], "", "", false);
                    else
                        item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(ids[i], "", false);
                }
                else
                {
                    item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(ids[i], "", false);
                }
            }

            //显示特性
            if (!string.IsNullOrEmpty(features) && !features.Equals("0"))
            {
                var fs = features.Split(';')[1].Split('|');

                string[] nextfs = null;
                if (!string.IsNullOrEmpty(nextIds) && !nextIds.Equals("0"))
                {
                    nextfs = nextIds.Split(';')[1].Split('|');
                }

                for (var i = 0; i < fs.Length; i++)
                {
                    GameObject item = null;
                    if (attrItemIndex < children.Count)
                    {
                        item = children[attrItemIndex];
                        attrItemIndex++;
                    }
                    else
                    {
                        item = Object.Instantiate(attrItem);
                        item.transform.SetParent(attrItemGrid_grid.transform, false);
                        item.name = attrItem.name;
                    }

                    item.SetActive(true);
                    // A pair whose halves do not both parse as integers leaves its activated slot
                    // unfilled.
                    var data = fs[i].Split('*');

                    if (int.TryParse(data[0], out var x))
                    {
                        if (int.TryParse(data[1], out var y))
                        {
                            LoggerHelper.Debug("坐骑转化率==111==Id==" + x);
                            var fVector = new DBVector2(x, y);
                            // Next-step features are matched to current ones by position, the same
                            // way as the attributes.
                            if (nextfs != null)
                            {
                                if (i < nextfs.Length)
                                {
                                    var data2 = nextfs[i].Split('*');

                                    if (int.TryParse(data2[0], out var x2))
                                    {
                                        if (int.TryParse(data2[1], out var y2))
                                        {
                                            LoggerHelper.Debug("坐骑转化率==222==Id==" + x2);
                                            var fVector2 = new DBVector2(x2, y2);
                                            item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(fVector,
                                                fVector2, "", "", true);
                                        }
                                    }
                                }
                                else
                                {
                                    item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(fVector, "", true);
                                }
                            }
                            else
                            {
                                item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(fVector, "", true);
                            }
                        }
                    }
                }
            }

            // Repositions the grid so it lays out again after the slot activation changes above.
            attrItemGrid_grid.Reposition();
        }
        else
        {
            GetPanelLogic().MyDebugError("坐骑==刷新属性显示==异常==" + fashionData.nID);
        }

        // Tips and buttons use the role list config and are reached even when the attribute row
        // was missing.
        var cfsdb = GetFashionsystemDB(fashionData.nID);

        if (cfsdb == null)
            return;

        //更新提示信息
        UpdateTipInfos(cfsdb);
        //更新按钮状态
        UpdateWearBtnState(cfsdb);
    }

    /// <summary>
    /// 更新下面的提示信息的显示
    /// </summary>
    /// <param name="db"></param>
    private void UpdateTipInfos(fashionsystemDB db)
    {
        if (db == null) return;
        var fd = GetFashionData(db._id);

        if (fd == null)
            return;

        //如果玩家有这个坐骑
        if (FashionDataList_RoleFashion.Contains(fd))
        {
            //如果状态为未激活
            if (fd.nState == 0)
            {
                tip1_go.SetActive(false);
                getTip_lbl.text = "";
                tip2_go.SetActive(true);
                tipTitle_lbl.text = Global.GetTip("P&F_S_P&3");
                activeTxt_lbl.text = Global.GetTip("P&F_S_P&5");
                activeItemTip_lbl.text = db._get_desp;
                // The red dot on the activate button follows whether the bag covers the activation
                // cost.
                var haveNum = InterItemDef.GetItemNumInBag(db._material_id._key);
                var needNum = db._material_id._value;

                if (haveNum < needNum)
                {
                    Global.GetTip("Fashion_Active1", haveNum, needNum);
                    SettingActiveBtnRpState();
                }
                else
                {
                    Global.GetTip("Fashion_Active2", haveNum, needNum);
                    SettingActiveBtnRpState(true);
                }

                // Only these two type branches touch the item icon. Any other _fashionType keeps
                // whatever icon and button state an earlier entry left.
                if (db._fashionType <= 0)
                {
                    var itemDefDB = JsonDB.Get_itemdefDB(db._material_id._key);

                    if (itemDefDB != null)
                    {
                        var param = new UtilItemParam();
                        param.mTypeID = itemDefDB._item_id;
                        param.mParent = activeItem_tf;
                        param.mZipNum = needNum;
                        param.freshNum = true;
                        param.ShowNumInBag = true;

                        // An existing icon under activeItem_tf is reused and re-shown. Without
                        // one, a new icon is requested through BUILDPUBLICITEM with the same
                        // parameters.
                        if (activeItem_tf.childCount > 0)
                        {
                            var go = activeItem_tf.transform.GetChild(0).gameObject;
                            if (go != null)
                            {
                                go.GetComponent<PubItemView>().Create(param);
                                if (!go.activeSelf)
                                    GameObjectExpand.AFShow(go);
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                        }
                    }
                }
                else if (db._fashionType == 1)
                {
                    activeItemTip_lbl.text = "";
                    activeItemTip2_lbl.text = db._get_desp;
                    if (activeItem_tf.childCount > 0)
                    {
                        var go = activeItem_tf.transform.GetChild(0).gameObject;
                        if (go != null)
                        {
                            GameObjectExpand.AFHide(go);
                        }
                    }

                    if (active_go.activeSelf)
                        GameObjectExpand.AFHide(active_go);
                }
            }
            else
            {
                if (db._fashionType == 1)
                {
                    //显示描述
                    {
                        tip1_go.SetActive(false);
                        tip2_go.SetActive(true);
                        activeItemTip_lbl.text = "";
                        activeItemTip2_lbl.text = db._get_desp;
                        if (activeItem_tf.childCount > 0)
                        {
                            var go = activeItem_tf.transform.GetChild(0).gameObject;
                            if (go != null)
                            {
                                GameObjectExpand.AFHide(go);
                            }
                        }

                        if (active_go.activeSelf)
                            GameObjectExpand.AFHide(active_go);
                    }
                }
                else
                {
                    // Reads the row at the current star to find the star-up cost and whether a
                    // next step exists.
                    var jc = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fd.nID * 1000 + fd.nStar);

                    //如果有下一个阶段
                    if (jc != null && jc._next_id > 0)
                    {
                        //如果状态为激活时,显示加星星的东西
                        tip1_go.SetActive(false);
                        tip2_go.SetActive(true);
                        tipTitle_lbl.text = Global.GetTip("P&F_S_P&8");
                        activeTxt_lbl.text = Global.GetTip("P&F_S_P&9");
                        activeItemTip_lbl.text = db._get_desp;

                        var haveNum = InterItemDef.GetItemNumInBag(jc._add_star_consume._key);
                        var needNum = jc._add_star_consume._value;

                        if (haveNum < needNum)
                        {
                            Global.GetTip("Fashion_Active1", haveNum, needNum);
                            SettingActiveBtnRpState();
                        }
                        else
                        {
                            Global.GetTip("Fashion_Active2", haveNum, needNum);
                            SettingActiveBtnRpState(true);
                        }

                        //加星道具的itemId
                        var itemDefDB = JsonDB.Get_itemdefDB(jc._add_star_consume._key);
                        if (itemDefDB != null)
                        {
                            var param = new UtilItemParam();
                            param.mTypeID = itemDefDB._item_id;
                            param.mParent = activeItem_tf;
                            param.mZipNum = needNum;
                            param.freshNum = true;
                            param.ShowNumInBag = true;

                            if (activeItem_tf.childCount > 0)
                            {
                                var go = activeItem_tf.transform.GetChild(0).gameObject;
                                if (go != null)
                                {
                                    go.GetComponent<PubItemView>().Create(param);
                                    if (!go.activeSelf)
                                        GameObjectExpand.AFShow(go);
                                }
                            }
                            else
                            {
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                            }
                        }
                    }
                    else
                    {
                        //如果状态为激活时
                        tip1_go.SetActive(true);
                        // At the last step, tip1 replaces the cost area and getTip_lbl gets a
                        // fixed text until SetTime writes a countdown for a timed entry.
                        getTip_lbl.text = Global.GetTip("P&F_S_P&10");
                        tip2_go.SetActive(false);
                    }
                }
            }
        }
        else
        {
            //如果玩家没有这个坐骑
            tip1_go.SetActive(false);
            tip2_go.SetActive(false);
        }
    }

    /// <summary>
    /// Writes the time text for the on-screen entry on each tick. A value of -1 or below shows a
    /// fixed tip. A state above 0 shows the remaining time through CountDown. State 0 shows another
    /// tip followed by the formatted seconds.
    /// </summary>
    private void SetTime(int state, float duringTime)
    {
        if (duringTime <= -1f)
        {
            var txt = Global.GetTip("F_I_P_D_11363");
            getTip_lbl.text = txt;
            return;
        }

        if (state > 0)
        {
            // The fraction is truncated, so 2.9 seconds displays as 2.
            CountDown((int) duringTime);
        }
        else
        {
            var txt = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.Second2Display2((int) duringTime);
            getTip_lbl.text = txt;
        }
    }

    /// <summary>
    /// A positive count is shown with a prefix tip and Second2Display2 formatting. Zero or below
    /// shows a fixed tip.
    /// </summary>
    private void CountDown(int countTime)
    {
        if (countTime > 0)
        {
            var txt = Global.GetTip("Remain_time") + TimeFormatHelper.Second2Display2(countTime);
            getTip_lbl.text = txt;
        }
        else
        {
            var txt = Global.GetTip("F_I_P_D_11365");
            getTip_lbl.text = txt;
        }
    }

    /// <summary>
    /// The wear button follows nState. State 0 hides it, while 1 and 2 show it with different
    /// texts. Other states leave it as it was. For listed entries the star row is also redrawn
    /// here.
    /// </summary>
    private void UpdateWearBtnState(fashionsystemDB db)
    {
        if (db == null)
            return;
        var fd = GetFashionData(db._id);

        if (fd == null)
            return;

        var wearLabel = wear_go.transform.GetComponentInChildren<UILabel>();

        //如果玩家有这个坐骑
        if (FashionDataList_RoleFashion.Contains(fd))
        {
            switch (fd.nState)
            {
                case 0:
                    wear_go.SetActive(false);
                    wearLabel.text = "";
                    break;
                case 1:
                    wear_go.SetActive(true);
                    wearLabel.text = Global.GetTip("P&F_S_P&6");
                    break;
                case 2: //激活时
                    wear_go.SetActive(true);
                    wearLabel.text = Global.GetTip("P&F_S_P&7");
                    break;
            }

            UpDateXinXinShow(fd);
        }
        else
        {
            wear_go.SetActive(false);
            wearLabel.text = "";
        }
    }

    /// <summary>
    /// Linear search of the role config list. The first match wins, and null is returned when the
    /// id is absent.
    /// </summary>
    public fashionsystemDB GetFashionsystemDB(int id)
    {
        fashionsystemDB fsDB = null;

        for (var i = 0; i < fashionsystemDBList_RoleFashion.Count; i++)
        {
            if (id == fashionsystemDBList_RoleFashion[i]._id)
            {
                fsDB = fashionsystemDBList_RoleFashion[i];
                break;
            }
        }

        return fsDB;
    }

    /// <summary>
    /// Linear search of the role state list. The first match wins, and null is returned when the id
    /// is absent.
    /// </summary>
    public fashion.FashionData GetFashionData(int id)
    {
        fashion.FashionData fd = null;
        for (var i = 0; i < FashionDataList_RoleFashion.Count; i++)
        {
            if (id == FashionDataList_RoleFashion[i].nID)
            {
                fd = FashionDataList_RoleFashion[i];
                break;
            }
        }

        return fd;
    }

    /// <summary>
    /// Thin wrapper that lets a reply handler pass its reset choice on to the redraw.
    /// </summary>
    private void ReceiveServerData_RefreshPanel(bool resetIs = false)
    {
        RefreshShowRoleFashion(resetIs);
    }

    /// <summary>
    /// Opens an item tip for the cost of the selected entry's next action. In state 0 that is the
    /// activation material. Otherwise it is the star-up item from the row at id * 1000 + star.
    /// </summary>
    private void ActiveIconOnClick(GameObject go)
    {
        if (curFashionsystemDB != null)
        {
            //激活加星icon的音效
            PlaySound();
            //先判断状态
            var fd = GetFashionData(curFashionsystemDB._id);

            if (fd == null)
                return;

            //如果玩家有这个坐骑
            if (FashionDataList_RoleFashion.Contains(fd))
            {
                if (fd.nState == 0) //未激活
                {
                    var dicParam = new Dictionary<string, object>();
                    dicParam.Add("typeid", curFashionsystemDB._material_id._key);
                    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicParam, false);
                }
                else //升星
                {
                    var fsac = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fd.nID * 1000 + fd.nStar);
                    if (fsac != null)
                    {
                        var iDef = InterClient.mItemDesp2[fsac._add_star_consume._key];
                        if (iDef != null)
                        {
                            var dicParam = new Dictionary<string, object>();
                            dicParam.Add("typeid", iDef._DB._item_id);
                            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicParam, false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The default of false hides the dot, so calls without an argument clear it.
    /// </summary>
    private void SettingActiveBtnRpState(bool rpState = false)
    {
        activeBtnRp_spr.gameObject.SetActive(rpState);
    }

    /// <summary>
    /// Shows a named UI effect, loading it once and reusing it afterwards. A cached effect is
    /// hidden and shown again, and the sweep effect is also moved under the current lit star. A
    /// fresh load parents to the lit star if one exists, else to effTran, and is cached when
    /// loading finishes. A null effTran does nothing.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                GameObjectExpand.AFHide(allEffectObjs[effectName]);

                if (effectName == "shizhuang_saoguang_effect")
                    if (curUIEffTran != null)
                    {
                        allEffectObjs[effectName].transform.SetParent(curUIEffTran, false);
                        allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                    }

                GameObjectExpand.AFShow(allEffectObjs[effectName]);
            }
            else
            {
                var param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.GetComponent<UISprite>();
                param.parentTf = effTran;
                if (curUIEffTran != null)
                    param.parentTf = curUIEffTran;
                param.loadDoneAction = go =>
                {
                    // The key is checked again because calls made before a load finishes all take
                    // the loading branch. The first object to arrive is kept.
                    if (!allEffectObjs.ContainsKey(effectName))
                        allEffectObjs.Add(effectName, go);
                };
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// Works on a copy of the values. The objects stay cached so LoadEffect can reuse them.
    /// </summary>
    private void HideAllEffect()
    {
        var allEffects = new List<GameObject>(allEffectObjs.Values);
        for (var i = 0; i < allEffects.Count; i++)
        {
            GameObjectExpand.AFHide(allEffects[i]);
        }
    }

    /// <summary>
    /// Maps request codes to panel logic sends. Code 100 sends 1 and 4, code 101 sends 1, codes 102
    /// and 106 send the entry id, and code 105 sends no arguments. Codes 103, 104 and unlisted
    /// codes send nothing.
    /// </summary>
    private void SendMassage(int msgId, int fashionId = 1)
    {
        switch (msgId)
        {
            case 100:
                GetPanelLogic().SendMsg(msgId, 1, 4);
                break;
            case 101:
                GetPanelLogic().SendMsg(msgId, 1, null);
                break;
            case 102:
                GetPanelLogic().SendMsg(msgId, fashionId, null);
                break;
            case 103:
            case 104:
                break;
            case 106:
                GetPanelLogic().SendMsg(msgId, fashionId, null);
                break;
            case 105:
                GetPanelLogic().SendMsg(msgId, null, null);
                break;
        }
    }

    /// <summary>
    /// 面板部分的信息
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveServerData_Panel(object param)
    {
        var res = param as S_C_ResHuanHuaZhuangBanInfo;
        if (res == null)
            return;
        GetPanelLogic().MyDebugLog("坐骑==收到数据");

        var tempList = res.fashionList;

        var panelLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();
        tempList = panelLogic.FashionSortShow(tempList, 4);
        FashionDataList_RoleFashion = new List<fashion.FashionData>();
        fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
        fashionDurTime = new Dictionary<int, float>();

        for (var i = 0; i < tempList.Count; i++)
        {
            var fd = tempList[i];
            if (fd == null) continue;
            GetPanelLogic().MyDebugLog("坐骑==收到数据==" + fd.nID + "==" + fd.nState);
            if (!FashionDataList_RoleFashion.Contains(fd))
            {
                FashionDataList_RoleFashion.Add(fd);

                var fashionsystemDB = JsonDB.Get_fashionsystemDB(fd.nID);
                if (fashionsystemDB != null)
                {
                    //先选中第一个item
                    if (curFashionsystemDB == null)
                    {
                        // The first config found becomes the selection only when nothing is
                        // selected. Later replies keep the existing selection object.
                        curFashionsystemDB = fashionsystemDB;
                    }

                    GetPanelLogic().MyDebugLog("坐骑==ID==" + fashionsystemDB._name);
                    //加入列表
                    fashionsystemDBList_RoleFashion.Add(fashionsystemDB);

                    if (!fashionDurTime.ContainsKey(fd.nID) && fashionsystemDB._time > 0)
                    {
                        // nTime is taken as the starting number of seconds, and
                        // RefreshFashionDurTime counts down from it.
                        fashionDurTime.Add(fd.nID, fd.nTime);
                    }
                }
            }
        }

        //坐骑列表重排
        FashionDataList_RoleFashion = panelLogic.FashionSortShow(FashionDataList_RoleFashion, 4);
        //显示
        ReceiveServerData_RefreshPanel(true);
        // Set after the redraw, so it affects the next refresh, not this one.
        refreshRightFashionShow = true;
    }

    /// <summary>
    /// 小红点数据返回
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveServerData_ResRedPointInfo(object param)
    {
        var res = param as S_C_ResRedPointInfo;

        if (res == null)
            return;

        if (res.nRedPointType == 1)
        {
            var rpds = res.redPointList;

            //刷新坐骑红点状态
            if (fashionScrollView != null)
                fashionScrollView.RefeshRedPointState(rpds);
        }
    }

    /// <summary>
    /// 坐骑激活和升星后的数据更新
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveServerData_UpdateFashionInfo(object param)
    {
        var res = param as S_C_UpdateFashionInfo;

        if (res == null)
        {
            // A payload of the wrong type also cancels a pending unlock panel opening.
            activeIsFashion = false;
            return;
        }

        GetPanelLogic().MyDebugLog("坐骑==收到数据");

        var tempList = res.fashionList;

        for (var i = 0; i < tempList.Count; i++)
        {
            var fd = tempList[i];
            if (fd == null) continue;
            //先更新坐骑数据列表
            for (var j = 0; j < FashionDataList_RoleFashion.Count; j++)
            {
                if (FashionDataList_RoleFashion[j].nID == fd.nID)
                {
                    //替换数据
                    FashionDataList_RoleFashion[j] = fd;
                    break;
                }
            }

            //再更新坐骑描述列表
            for (var m = 0; m < fashionsystemDBList_RoleFashion.Count; m++)
            {
                if (fashionsystemDBList_RoleFashion[m]._id == fd.nID)
                {
                    var jf = JsonDB.Get_fashionsystemDB(fd.nID);
                    // The list gets a fresh JsonDB object, while curFashionsystemDB still holds
                    // the one it was set to earlier.
                    fashionsystemDBList_RoleFashion[m] = jf;
                    break;
                }
            }

            if (fashionDurTime.ContainsKey(fd.nID))
            {
                fashionDurTime[fd.nID] = fd.nTime;
            }
        }

        var panelLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();

        FashionDataList_RoleFashion = panelLogic.FashionSortShow(FashionDataList_RoleFashion, 4);

        // After WearClick, refreshRightFashionShow is false here, so this redraw only refreshes
        // wear marks. The flag goes back to true right after.
        ReceiveServerData_RefreshPanel();
        refreshRightFashionShow = true;

        if (activeIsFashion)
        {
            OpenActivePanel();
        }

        if (res.nType == 1)
        {
            LoadEffect("shizhuang_saoguang_effect", effectParent_tf);
        }

        //如果货币相关触发的数据更新，那么需要判断自动选中下一个有红点的item
        if (res.nType != 0)
        {
            AutoSelectRpFashion();
        }
    }

    /// <summary>
    /// Opens panel 1186 with the selected config's _unlock_id. With no selection it returns before
    /// clearing activeIsFashion, so the flag stays set.
    /// </summary>
    private void OpenActivePanel()
    {
        var uParam = new UnlockParam();
        if (curFashionsystemDB == null)
            return;
        uParam.configID = curFashionsystemDB._unlock_id;
        SystemOpenUtil.OpenPanel(1186, uParam, false, null, 0);
        GetPanelLogic().MyDebugLog("打开激活界面==" + uParam.configID);
        activeIsFashion = false;
    }

    /// <summary>
    /// 加成属性下发
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveServerData_ResFashionActAllAttr(object param)
    {
        var res = param as S_C_ResFashionActAllAttr;
        if (res == null)
            return;
        var CE = res.CE;
        var attrList = res.attrList;
    }

    /// <summary>
    /// 刷新返回的星星数据
    /// </summary>
    /// <param name="param"></param>
    public void RefreshFashionInfoStars(object param)
    {
        var res = param as S_C_FashionInfo;
        if (res == null)
            return;

        var fashionInfoList = res.FashionList;

        for (var i = 0; i < fashionInfoList.Count; i++)
        {
            var fInfo = fashionInfoList[i];
            var fd = GetFashionData(fInfo.nFashionID);

            if (fd == null)
                return;

            fd.nStar = fInfo.nStar;
        }

        var curShowFashionData = GetFashionData(curShowFashionId);

        if (curShowFashionData != null)
        {
            UpDateXinXinShow(curShowFashionData);
        }

        //自动选中下一个升星红点
        AutoSelectRpFashion();
    }

    /// <summary>
    /// 自动选中下一个升星红点
    /// </summary>
    private void AutoSelectRpFashion()
    {
        //如果还有星星的红点
        if (fashionScrollView != null)
        {
            var yuanName = 4 + "_" + curShowFashionId;
            var yuan = fashionScrollView.transform.GetChild(0).Find(yuanName);

            if (yuan != null)
            {
                var rpGo = yuan.GetChild(0).Find("redPoint|go");
                if (rpGo != null)
                {
                    if (!rpGo.gameObject.activeSelf)
                    {
                        //遍历所有坐骑
                        var child = fashionScrollView.transform.GetChild(0).childCount;
                        for (var i = 0; i < child; i++)
                        {
                            var temp = fashionScrollView.transform.GetChild(0).GetChild(i);
                            var tgo = temp.GetChild(0).Find("redPoint|go");
                            if (tgo != null)
                            {
                                if (tgo.gameObject.activeSelf)
                                {
                                    temp.GetComponent<Fashion_ZuoQiItemView>().ClickItem();
                                    fashionScrollView.SettingScrollBarValue();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Effects are only hidden, so the cache can reuse them when the panel shows again.
    /// </summary>
    private void OnDisable()
    {
        HideAllEffect();
    }

    /// <summary>
    /// Removing the listeners here pairs with AddListeners in Awake. Without it, handlers would
    /// keep firing on a destroyed view.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Fetched lazily from ModelManager by GetPanelLogic and cached after the first call.
    /// </summary>
    private FashionSurfacePanelLogic panelLogic;

    private FashionSurfacePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
        }

        return panelLogic;
    }

    #region UI事件

    /// <summary>
    /// Plays the click sound and opens the fashionallattrpanel panel by name.
    /// </summary>
    public void Zhuong1Click(GameObject go)
    {
        //请求全部属性信息
        PlaySound();
        UIManager.GetInstance().Open("fashionallattrpanel");
    }

    /// <summary>
    /// Plays the click sound and opens help entry 73.
    /// </summary>
    public void Tanhao1Click(GameObject go)
    {
        //打开规则描述文本界面
        PlaySound();
        Global.ShowHelp(73);
    }

    /// <summary>
    /// Checks the cost for the selected entry before sending anything. In state 0 it compares the
    /// activation material, then sets activeIsFashion and sends 102 so the reply opens the unlock
    /// panel. Otherwise it compares the star-up cost from the row at id * 1000 + star and sends
    /// 106. When the count is short it shows an alert and sends nothing.
    /// </summary>
    public void ActiveClick(GameObject go)
    {
        //坐骑激活按钮
        PlaySound();

        if (curFashionsystemDB != null)
        {
            //先判断状态
            var fd = GetFashionData(curFashionsystemDB._id);

            if (fd == null)
                return;

            //如果玩家有这个坐骑
            if (FashionDataList_RoleFashion.Contains(fd))
            {
                //如果状态为未激活
                if (fd.nState == 0)
                {
                    var haveNum = InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                    var needNum = curFashionsystemDB._material_id._value;

                    if (haveNum < needNum)
                    {
                        Global.Alert(Global.GetTip("fashion_activeTip_103501"));
                    }
                    else
                    {
                        activeIsFashion = true;
                        //激活装备
                        SendMassage(102, curFashionsystemDB._id);
                    }
                }
                else //加星
                {
                    var jc = JsonDB.Get_fashionsystem_attri_csv_jsonDB(curFashionsystemDB._id * 1000 + fd.nStar);

                    var haveNum = InterItemDef.GetItemNumInBag(jc._add_star_consume._key);
                    var needNum = jc._add_star_consume._value;

                    if (haveNum < needNum)
                    {
                        Global.Alert(Global.GetTip("fashion_upStarTip_103502"));
                    }
                    else
                    {
                        //坐骑加星
                        SendMassage(106, curFashionsystemDB._id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends the same 102 request as activation, but first turns off rebuild mode, so the reply
    /// refreshes wear marks in the existing list instead of rebuilding it.
    /// </summary>
    public void WearClick(GameObject go)
    {
        //幻化装备按钮
        PlaySound();
        refreshRightFashionShow = false;
        SendMassage(102, curFashionsystemDB._id);
    }

    #endregion

    #region 点击事件的声音实现

    /// <summary>
    /// Every button handler calls this first, so all clicks share one sound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
