/// <summary>
///  角色页面控制脚本
/// </summary>
using AllaNor;
using System.Collections.Generic;
using UnityEngine;
using System;
using fashion;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;

/// <summary>
/// Drives the role outfit page. On Awake it asks for the outfit list. It keeps the server data, the
/// matching config rows and each timed outfit's remaining seconds. From these it redraws the scroll
/// list, attribute grid, star row, tip area and buttons whenever a server message, bag change, list
/// click or timer tick arrives. The selected outfit lives in curShowFashionId and
/// curFashionsystemDB, and several redraw methods read those fields instead of taking parameters.
/// </summary>
public class FashionSurfacePanelView : CustomBehavior
{
    /// <summary>
    /// 激活道具提示
    /// </summary>
    public UILabel activeItemTip2_lbl;
    /// <summary>
    /// 道具图片父级
    /// </summary>
    public Transform activeItem_tf;
    /// <summary>
    /// 激活按钮红点
    /// </summary>
    public UISprite activeBtnRp_spr;
    /// <summary>
    /// 特效父级
    /// </summary>
    public Transform effectParent_tf;
    /// <summary>
    /// 数据描述提示控件--已激活状态
    /// </summary>
    public UILabel dataTip_lbl;
    /// <summary>
    /// 时装滑动区域
    /// </summary>
    public Transform fashionScrollViewTr_tf;
    /// <summary>
    /// 角色时装选择滚动条
    /// </summary>
    public UIScrollBar fashionScrollViewBar_sbar;
    /// <summary>
    /// 角色时装Item展示--父级
    /// </summary>
    public Transform modTranRoleFashion_tf;
    /// <summary>
    /// 左边提示文字
    /// </summary>
    public UILabel tipTitle_lbl;
    /// <summary>
    /// 穿戴icon
    /// </summary>
    public UISprite wearIcon_spr;
    /// <summary>
    /// 时装名称
    /// </summary>
    public UILabel fashionName_lbl;
    /// <summary>
    /// 星星图标
    /// </summary>
    public UIGrid xinGrid_grid;
    /// <summary>
    /// 数据描述提示控件--未激活状态
    /// </summary>
    public GameObject tip1_go;
    /// <summary>
    /// 数据描述提示控件--已激活状态
    /// </summary>
    public GameObject tip2_go;
    /// <summary>
    /// 属性按钮
    /// </summary>
    public GameObject zhuong1_go;
    /// <summary>
    /// 提示按钮
    /// </summary>
    public GameObject tanhao1_go;
    /// <summary>
    /// 属性展示Item父级
    /// </summary>
    public UIGrid attrItemGrid_grid;
    /// <summary>
    /// 右边提示文字
    /// </summary>
    public UILabel getTip_lbl;
    /// <summary>
    /// 激活道具提示
    /// </summary>
    public UILabel activeItemTip_lbl;
    /// <summary>
    /// 激活按钮
    /// </summary>
    public GameObject active_go;
    /// <summary>
    /// 激活按钮文字
    /// </summary>
    public UILabel activeTxt_lbl;
    /// <summary>
    /// 穿戴按钮
    /// </summary>
    public GameObject wear_go;
    /// <summary>
    /// 属性Item预制体
    /// </summary>
    public GameObject attrItem;
    /// <summary>
    /// 时装Item预制体
    /// </summary>
    public GameObject fashionItem;

    /// <summary>
    ///  时装滚动条预制体
    /// </summary>
    public GameObject fashionScrollView_sv;

    /// <summary>
    /// 时装拖动预制体
    /// </summary>
    public UIDragScrollView fashionScrollViewDrag;

    /// <summary>
    /// 玩家系统菜单界面
    /// </summary>
    public int systemPanelUID;
    public int defaultPlayAni = 0;
    public bool showWing = true;
    public bool showWeapon = true;
    public bool isMain = true;

    uint mSrcid;
    int cacheCloth = 0;
    int cacheWeapon = 0;
    int cacheWing = 0;

    /// <summary>
    /// 模型数据
    /// </summary>
    UI3DModel ui3DModel;
    /// <summary>
    /// 时装配置数组_角色时装
    /// </summary>
    List<fashionsystemDB> fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
    /// <summary>
    /// 时装数据数组_角色时装
    /// </summary>
    List<FashionData> FashionDataList_RoleFashion = new List<FashionData>();

    /// <summary>
    /// 刷新展示当前选中时装
    /// </summary>
    public const string refreshItemClickState_RoleFashion = "refreItemClickState_RoleFashion";

    /// <summary>
    /// UI特效路径
    /// </summary>
    public const string uIEffect_1 = "shizhuang_saoguang_effect"; 

    /// <summary>
    /// 当前选择适合适合系统DB
    /// </summary>
    fashionsystemDB curFashionsystemDB;

    /// <summary>
    /// 当前选择适合适合系统ID
    /// </summary>
    int curShowFashionId = -1;

    /// <summary>
    /// 时装滚动条
    /// </summary>
    fashionScrollView_svView fashionScrollView;
    /// <summary>
    /// Holds the scrollbar value read just before the list is redrawn. It is handed to InitShow so
    /// the list can keep its scroll position across refreshes.
    /// </summary>
    float scrollValueCur;

    /// <summary>
    /// 激活点击时装属性页面
    /// </summary>
    bool activeIsFashion;
    /// <summary>
    /// 激活提示图标ID
    /// </summary>
    int activeIconTexId = 0;

    /// <summary>
    /// 刷新右侧时装展示
    /// </summary>
    bool refreshRightFashionShow = true;

    /// <summary>
    /// 时装持续秒数
    /// </summary>
    Dictionary<int, float> fashionDurTime = new Dictionary<int, float>();
    /// <summary>
    /// Adds up frame time; each time it reaches one second, the outfit countdowns tick once.
    /// </summary>
    float durTimer = 0;

    /// <summary>
    /// 当前展示模型ID
    /// </summary>
    int curShowModeId;

    /// <summary>
    /// 所有得特效名称对应的Go
    /// </summary>
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    /// <summary>
    /// 当前特效父级
    /// </summary>
    Transform curUIEffTran;
    /// <summary>
    /// 所有的子项
    /// </summary>
    Dictionary<int, Fashion_ItemView> allItemView = new Dictionary<int, Fashion_ItemView>();
    /// <summary>
    /// 幻化系统提示
    /// </summary>
    public const int tipId = 73;
    /// <summary>
    /// 角色幻化类型
    /// </summary>
    public const int roleFashion = 2;//角色幻化
    /// <summary>
    /// 坐骑幻化类型
    /// </summary>
    public const int zuoQi = 4;//坐骑幻化
    /// <summary>
    /// 翅膀幻化类型
    /// </summary>
    public const int chiBang = 3;//翅膀幻化
    /// <summary>
    /// 聊天框幻化类型
    /// </summary>
    public const int liaoTianKuang = 21;//聊天框
    /// <summary>
    /// 头像框幻化类型
    /// </summary>
    public const int headKuang = 20;//头像框幻化
    /// <summary>
    /// 选中属性面板名称
    /// </summary>
    public const string fashionallattrpanelName = "fashionallattrpanel";

    /// <summary>
    /// 时装逻辑
    /// </summary>
    FashionSurfacePanelLogic panelLogic;
    /// <summary>
    /// 当前选择框 默认-1 预留给界面从下级界面跳转时为点击确定
    /// </summary>
    int selectId = -1;

    /// <summary>
    /// 传入特殊参数--选中角色界面
    /// </summary>
    public override void Init(object param)
    {
        // With a null param, selectId stays -1, which RefreshShowRoleFashion passes to the list as
        // the preselection.
        if (param != null)
        {
            // Convert.ToInt32 accepts boxed numbers or numeric strings. The result is passed on
            // through RefreshShowRoleFashion to the scroll list's InitShow.
            int param1 = System.Convert.ToInt32(param);
            selectId = param1;
        }
    }

    /// <summary>
    /// 更新星星显示
    /// </summary>
    void UpDateXinXinShow(FashionData fashionData)
    {
        // Reset first so a timed outfit, or a grid without slots, leaves no old star as the anchor
        // that LoadEffect uses for the sweep effect.
        curUIEffTran = null;
        fashionsystemDB db = GetFashionsystemDB(fashionData.nID);
        if (db != null)
        {
            // Timed outfits (_time > 0) have no stars, so every slot is hidden along with the
            // grid's parent.
            if (db._time > 0)
            {
                int childCount = xinGrid_grid.transform.childCount;
                if (childCount > 0)
                {
                    for (int i = 0; i < childCount; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                xinGrid_grid.transform.parent.gameObject.AFHide();
            }
            else
            {
                xinGrid_grid.transform.parent.gameObject.AFShow();

                // FashionSystemPanelLogic turns the star count into how many icons to light and
                // which sprite they use. Each grid child is a fixed slot whose first child is the
                // icon.
                int currentStar = fashionData.nStar;
                int topageNum = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarShowNum(currentStar);
                string topageIconLevel = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarIconLevelName(currentStar);
                GetPanelLogic().MyDebugLog("角色==星星图标==" + topageIconLevel + "==总数量==" + currentStar);
                int childCount = xinGrid_grid.transform.childCount;
                if (childCount > 0)
                {
                    for (int i = 0; i < childCount; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(true);
                        GameObject childGo = xinGrid_grid.transform.GetChild(i).GetChild(0).gameObject;
                        // Slots with an index below topageNum light up, and curUIEffTran ends on
                        // the last lit icon. For example, topageNum 3 over five slots leaves it on
                        // slot 2. Every slot, lit or not, gets the same sprite name.
                        childGo.SetActive(i < topageNum);
                        if (i < topageNum)
                        {
                            curUIEffTran = childGo.transform;
                        }
                        UISprite uISprite = childGo.transform.GetComponent<UISprite>();
                        if (uISprite != null)
                        {
                            uISprite.spriteName = topageIconLevel;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新角色时装
    /// </summary>
    void RefreshShowRoleFashion(bool resetIs = false)
    {
        // When refreshRightFashionShow is true the list is fully reinitialised. WearClick clears
        // the flag so the wear response only updates wear marks on the existing list.
        if (refreshRightFashionShow)
        {
            GameObject card = null;
            scrollValueCur = fashionScrollViewBar_sbar.value;
            if (fashionScrollViewTr_tf.childCount > 0)
            {
                // The first child of the scroll area is reused as the list. The prefab is
                // instantiated only when the area is empty, so repeated refreshes do not stack
                // lists.
                card = fashionScrollViewTr_tf.GetChild(0).gameObject;
            }
            if (card == null)
            {
                card = Instantiate(fashionScrollView_sv) as GameObject;
            }
            card.name = fashionScrollView_sv.name;
            card.transform.SetParent(fashionScrollViewTr_tf, false);
            // The list panel is placed one depth above this panel so it draws over the page.
            card.transform.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
            UIScrollView uIScrollView = card.transform.GetComponent<UIScrollView>();
            // Drags on the drag area are forwarded to this list's UIScrollView.
            fashionScrollViewDrag.scrollView = uIScrollView;
            fashionScrollView = card.transform.GetComponent<fashionScrollView_svView>();
            fashionScrollView.InitShow(FashionDataList_RoleFashion, fashionsystemDBList_RoleFashion, fashionItem, roleFashion, selectId, fashionScrollViewBar_sbar, scrollValueCur, resetIs);
        }
        else
        {
            // Uses the first active list under the scroll area; if none is active, the list is
            // left untouched.
            int childCount = fashionScrollViewTr_tf.childCount;
            if (childCount > 0)
            {
                fashionScrollView_svView fashionScrollView = null;
                for (int i = 0; i < childCount; i++)
                {
                    GameObject card = fashionScrollViewTr_tf.GetChild(i).gameObject;
                    if (card.activeSelf)
                    {
                        fashionScrollView = card.transform.GetComponent<fashionScrollView_svView>();
                        break;
                    }
                }
                if (fashionScrollView != null)
                {
                    fashionScrollView.RefreshWearState(FashionDataList_RoleFashion);
                }
            }
        }

        // The attribute redraw needs both a selected config and matching server data; without
        // either, the right side keeps what it showed.
        if (curFashionsystemDB == null) return;
        FashionData curFashionData = GetFashionData(curFashionsystemDB._id);
        if (curFashionData == null)
            return;
        UpdateFashionAttrInfos(curFashionData, curFashionData.nStar); //展示属性信息
    }

    void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler on that object rather than adding
        // another.
        UIEventListener.Get(zhuong1_go).onClick = Zhuong1Click;
        UIEventListener.Get(tanhao1_go).onClick = Tanhao1Click;
        UIEventListener.Get(active_go).onClick = ActiveClick;
        UIEventListener.Get(wear_go).onClick = WearClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    void AddListeners()
    {
        // Each registration has a matching removal in RemoveListeners, which OnDestroy calls.
        // Removal matches by the same method group, so the two lists must stay in step.
        MsgDispatch.AddListener<object>(1000003, NotifyItemChange);//道具变化
        MsgDispatch.AddListener<object>("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);//返回包信息
        MsgDispatch.AddListener<object>(refreshItemClickState_RoleFashion, RefreshItemClickState);//刷新展示当前选中时装
        MsgDispatch.AddListener<object>("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);//刷新红点信息
        MsgDispatch.AddListener<object>("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);
        MsgDispatch.AddListener<object>("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
    }
    /// <summary>
    /// 移除事件监听
    /// </summary>
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener<object>(1000003, NotifyItemChange);//道具变化
        MsgDispatch.RemoveListener<object>("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);//返回包信息
        MsgDispatch.RemoveListener<object>(refreshItemClickState_RoleFashion, RefreshItemClickState);//刷新展示当前选中时装
        MsgDispatch.RemoveListener<object>("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);//刷新红点信息
        MsgDispatch.RemoveListener<object>("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);
        MsgDispatch.RemoveListener<object>("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void Awake()
    {
        // Listeners are registered before the list request goes out, so the response handler is
        // already in place.
        AddListeners();
        SendMassage(100, 1);
    }

    void Start()
    {
        // Wires the attribute, help, activate and wear buttons.
        AddUIListeners();
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        // Runs every frame; while no timed outfit is tracked, RefreshFashionDurTime only keeps its
        // timer at zero.
        RefreshFashionDurTime();
    }

    /// <summary>
    /// 道具变化时刷新激活按钮红点
    /// </summary>
    void NotifyItemChange(object param)
    {
        // Only outfits unlocked by a bag item (_fashionType <= 0) have a material red point
        // refreshed here; achievement outfits are skipped.
        if (curFashionsystemDB != null && curFashionsystemDB._fashionType <= 0)
        {
            FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
                return;
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState == 0)
                {
                    // The red point shows when the owned count reaches the need. For example, 3
                    // owned against a need of 3 lights it, while 2 does not.
                    int itemCount = InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);//激活材料拥有数量
                    int needCount = curFashionsystemDB._material_id._value;//激活材料需要数量
                    SettingActiveBtnRpState(itemCount >= needCount);
                }
                else if (curFashionsystemDB._time <= 0)
                {
                    // Activated permanent outfits check star-up material instead. The star row key
                    // is outfit id × 1000 + current star, so outfit 12 at star 3 reads row 12003.
                    // Rows without _next_id leave the red point unchanged.
                    fashionsystem_attri_csv_jsonDB fdb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
                    if (fdb != null && fdb._next_id > 0)
                    {
                        int itemCount = InterItemDef.GetItemNumInBag(fdb._add_star_consume._key);//升星材料拥有数量
                        int needCount = fdb._add_star_consume._value;//升星材料需要数量
                        SettingActiveBtnRpState(itemCount >= needCount);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 时装时间显示
    /// </summary>
    void RefreshFashionDurTime()
    {
        // Ticks whole seconds. deltaTime adds up until it reaches 1, then resets to 0 without
        // carrying the excess over. For example, frames of 0.6 and 0.5 give 1.1, one tick, and the
        // 0.1 is not kept.
        if (fashionDurTime.Count > 0)
        {
            durTimer += Time.deltaTime;
            if (durTimer >= 1)
            {
                durTimer = 0;
                for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
                {
                    int fashionId = FashionDataList_RoleFashion[i].nID;
                    if (fashionDurTime.ContainsKey(fashionId))
                    {
                        if (fashionDurTime[fashionId] > 0 && FashionDataList_RoleFashion[i].nState != 0)
                        {
                            fashionDurTime[fashionId] -= 1;
                        }
                        // Every activated timed outfit with time left is decremented, but only
                        // the outfit being shown updates its label. Only the shown outfit is also
                        // switched to state 0 locally once its time reaches zero.
                        if (curShowFashionId == fashionId)
                        {
                            SetTime(FashionDataList_RoleFashion[i].nState, fashionDurTime[fashionId]);
                            if (fashionDurTime[fashionId] <= 0 && FashionDataList_RoleFashion[i].nState != 0)
                            {
                                FashionDataList_RoleFashion[i].nState = 0;
                                // Redraws using the current refreshRightFashionShow flag, then
                                // redraws the selected attributes so the outfit shows as not
                                // activated.
                                RefreshShowRoleFashion(false);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Keeps the timer at zero while nothing is timed, so the first tick after new data
            // waits a full second.
            if (durTimer != 0)
            {
                durTimer = 0;
            }
        }
    }
    /// <summary>
    /// 刷新当前点击状态
    /// </summary>
    /// <param name="param"></param>
    void RefreshItemClickState(object param)
    {
        try
        {
            FashionData fashionData = param as FashionData;
            // Clicking the outfit already shown changes nothing, so the model and labels are not
            // reloaded.
            if (curShowFashionId != fashionData.nID)
            {
                curShowFashionId = fashionData.nID;
                // The config comes straight from the config table rather than
                // fashionsystemDBList_RoleFashion. Any exception raised in this block is caught
                // and ignored.
                fashionsystemDB fdb = JsonDB.Get_fashionsystemDB(curShowFashionId);
                curFashionsystemDB = fdb;
                //显示编辑器时装
                ShowMode(fdb._avata);
                fashionName_lbl.text = curFashionsystemDB._name;
                UpdateWearIcon(fdb);
            }
        }
        catch (Exception)
        {
        }
    }
    void UpdateWearIcon(object param)
    {
        // Redraws the attribute grid for the given config, which also refreshes the tips, wear
        // button and stars. A null or non-config param is ignored.
        fashionsystemDB fdb = param as fashionsystemDB;
        if (fdb == null) return;
        FashionData curFashionData = GetFashionData(fdb._id);
        if (curFashionData == null)
            return;
        UpdateFashionAttrInfos(curFashionData, curFashionData.nStar); //展示属性信息
    }

    /// <summary>
    /// 角色展示模型
    /// </summary>
    /// <param name="avata">模型ID</param>
    void ShowMode(int avata)
    {
        // Avatar 0 means no model. The last shown id is remembered, so the change message goes out
        // only when the model actually differs.
        if (avata == 0)
            return;
        if (curShowModeId != avata)
        {
            curShowModeId = avata;
            // The model swap itself is done by whatever listens for FashionChangeClothMode.
            MsgDispatch.SendMsg("FashionChangeClothMode", avata, false);
        }
    }

    /// <summary>
    /// 刷新角色时装属性信息
    /// </summary>
    void UpdateFashionAttrInfos(FashionData fashionData, int xinxinNums = 0)
    {
        // The row key is outfit id × 1000 + star, and the next level is the following row. For
        // example, outfit 7 at star 2 reads 7002 and its next level is 7003. Keys stay distinct
        // only while stars stay below 1000.
        int id = fashionData.nID * 1000 + xinxinNums;
        fashionsystem_attri_csv_jsonDB cdb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(id);
        if (cdb != null)
        {
            DBVector2[] attrs = cdb._attributecolumn;
            string specailAttrs = cdb._sfeatures;
            //存在下一级属性
            string specailNextAttrs = "";
            DBVector2[] attrsNext = null;
            // Next-level values appear only for activated outfits whose row has a successor; other
            // outfits show current values alone.
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState != 0)
                {
                    if (cdb._next_id > 0)
                    {
                        fashionsystem_attri_csv_jsonDB ndb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(id + 1);
                        if (ndb != null)
                        {
                            attrsNext = ndb._attributecolumn;
                            specailNextAttrs = ndb._sfeatures;
                        }
                    }
                }
            }

            //清理属性物体
            int childCount = attrItemGrid_grid.transform.childCount;
            // Existing rows are hidden and collected for reuse, so rows are only instantiated once
            // the existing ones run out.
            List<GameObject> list = new List<GameObject>();
            if (childCount > 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    GameObject childGO = attrItemGrid_grid.transform.GetChild(i).gameObject;
                    childGO.SetActive(false);
                    list.Add(childGO);
                }
            }


            int index = 0;
            //刷新属性值
            for (int i = 0; i < attrs.Length; i++)
            {
                GameObject item;
                if (i < list.Count)
                {
                    // index counts how many existing rows the plain attributes used, so special
                    // attributes continue from the next free row. For example, 3 existing rows and
                    // 2 plain attributes leave index at 2: the first special attribute reuses row
                    // 2 and the second is instantiated.
                    index = index + 1;
                    item = list[i];
                }
                else
                {
                    item = Instantiate(attrItem) as GameObject;

                    // New rows are parented without keeping world position so the grid layout
                    // places them.
                    item.transform.SetParent(attrItemGrid_grid.transform, false);
                    item.name = attrItem.name;
                }
                item.SetActive(true);
                if (attrsNext != null)
                {
                    // When the next level lists fewer entries than the current one, the extra
                    // entries show without a next value.
                    if (i < attrsNext.Length)
                    {
                        item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrs[i], attrsNext[i], "", "", false);
                    }
                    else
                    {
                        item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrs[i], "", false);
                    }
                }
                else
                {
                    item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrs[i], "", false);
                }
            }

            //刷新特殊属性值
            if (!string.IsNullOrEmpty(specailAttrs) && !specailAttrs.Equals("0"))
            {
                // Everything after the first ';' holds '|'-separated type*value pairs. For
                // example, "a;5*100|6*200" gives (5,100) and (6,200). The string must contain a
                // ';' and each pair a '*'.
                string[] attrString = specailAttrs.Split(';')[1].Split('|');
                string[] attrNexString = null;
                if (!string.IsNullOrEmpty(specailNextAttrs) && !specailNextAttrs.Equals("0"))
                {
                    attrNexString = specailNextAttrs.Split(';')[1].Split('|');
                }
                for (int i = 0; i < attrString.Length; i++)
                {
                    GameObject item;
                    if (index < list.Count)
                    {
                        item = list[index];
                        index = index + 1;
                    }
                    else
                    {
                        item = Instantiate(attrItem) as GameObject;
                        item.transform.SetParent(attrItemGrid_grid.transform, false);
                        item.name = attrItem.name;
                    }
                    item.SetActive(true);
                    string[] att = attrString[i].Split('*');
                    if (int.TryParse(att[0], out int type) &&
                                                    int.TryParse(att[1], out int value))
                    {
                        DBVector2 a = new DBVector2(type, value);
                        // The trailing true marks these rows as special attributes, unlike the
                        // false passed for the plain ones above.
                        if (attrNexString != null)
                        {
                            if (i < attrNexString.Length)
                            {
                                string[] att2 = attrNexString[i].Split('*');
                                if (int.TryParse(att2[0], out int nextType) &&
                                             int.TryParse(att2[1], out int nextValue))
                                {
                                    DBVector2 b = new DBVector2(nextType, nextValue);
                                    item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(a, b, "", "", true);
                                }
                            }
                            else
                            {
                                item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(a, "", true);
                            }
                        }
                        else
                        {
                            item.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(a, "", true);
                        }
                    }
                }
            }

            // Lays the grid out again after rows were hidden, reused or added.
            attrItemGrid_grid.Reposition();
        }
        else
        {
            // A missing star row is only logged; tips and the wear button below are still
            // refreshed.
            GetPanelLogic().MyDebugLog("刷新属性显示==异常==" + fashionData.nID);
        }

        // Both lookups search the page's config list, so an outfit without a config entry skips
        // the tip and wear updates.
        UpdateTipInfos(GetFashionsystemDB(fashionData.nID));
        UpdateWearBtnState(GetFashionsystemDB(fashionData.nID));
    }

    /// <summary>
    /// 刷新左右提示信息
    /// </summary>
    void UpdateTipInfos(fashionsystemDB db)
    {
        if (db == null)
            return;
        // Both item tip labels are cleared first; only the branches that need them fill them
        // again.
        activeItemTip_lbl.text = "";
        activeItemTip2_lbl.text = "";
        FashionData fashionData = GetFashionData(db._id);
        if (fashionData == null)
            return;
        // State 0 is not activated. Other states are activated: the wear button switch shows 1 for
        // not worn and 2 for worn.
        if (FashionDataList_RoleFashion.Contains(fashionData))
        {
            //该时装处于未激活状态
            if (fashionData.nState == 0)
            {
                tip1_go.SetActive(false);
                getTip_lbl.text = "";
                tip2_go.SetActive(true);
                tipTitle_lbl.text = Global.GetTip("P&F_S_P&3");//左边提示文字
                // Shown only when hidden, to avoid a repeated AFShow.
                if (!active_go.activeSelf)
                {
                    active_go.AFShow();
                }
                activeTxt_lbl.text = Global.GetTip("P&F_S_P&5");//激活按钮文字

                activeItemTip_lbl.text = db._get_desp;

                // The activate button's red point follows whether the owned material covers the
                // need, using the same rule as NotifyItemChange.
                int itemCount = InterItemDef.GetItemNumInBag(db._material_id._key);//激活材料拥有数量

                GetPanelLogic().MyDebugLog("激活材料ID==" + db._material_id._key + "==数量==" + itemCount);

                int needCount = db._material_id._value;//激活材料需要数量
                if (itemCount < needCount)
                {
                    //激活数量不足
                    Global.GetTip("Fashion_Active1", itemCount, needCount);
                    SettingActiveBtnRpState(false);
                }
                else
                { //激活数量足够
                    Global.GetTip("Fashion_Active2", itemCount, needCount);
                    SettingActiveBtnRpState(true);
                }

                //激活道具数量不为1
                if (db._fashionType <= 0)
                {
                    itemdefDB idb = JsonDB.Get_itemdefDB(db._material_id._key);
                    if (idb != null)
                    {
                        var param = new UtilItemParam();
                        param.mTypeID = idb._item_id;
                        param.mParent = activeItem_tf;
                        param.mZipNum = needCount;
                        param.freshNum = true;
                        param.ShowNumInBag = true;

                        // The existing icon under activeItem_tf is refilled through
                        // PubItemView.Create. Only when the parent is empty is BUILDPUBLICITEM
                        // sent with activeItem_tf as the parent.
                        if (activeItem_tf.childCount > 0)
                        {
                            GameObject childGo = activeItem_tf.transform.GetChild(0).gameObject;
                            if (childGo != null)
                            {
                                childGo.GetComponent<PubItemView>().Create(param);
                                if (!childGo.activeSelf)
                                {
                                    childGo.AFShow();
                                }
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                        }
                    }
                }
                else if (db._fashionType == 1)//成就类型道具
                {
                    activeItemTip_lbl.text = "";
                    activeItemTip2_lbl.text = db._get_desp;
                    if (activeItem_tf.childCount > 0)
                    {
                        GameObject childGo = activeItem_tf.transform.GetChild(0).gameObject;
                        if (childGo != null)
                        {
                            childGo.AFHide();
                        }
                    }

                    if (active_go.activeSelf)
                    {
                        active_go.AFHide();
                    }
                }

            }
            else
            {
                // Activated timed outfits show their remaining-time line in tip1 instead of
                // material info.
                if (db._time > 0)
                {
                    tip1_go.SetActive(true);
                    FashionData res = GetFashionData(db._id);
                    if (res != null)
                    {
                        // The countdown is read from fashionDurTime, which holds every outfit with
                        // _time > 0 from the last full list plus later updates.
                        SetTime(res.nState, fashionDurTime[res.nID]);
                    }
                    tip2_go.SetActive(false);
                }
                else
                {
                    //是成就时装
                    if (db._fashionType == 1)
                    {
                        tip1_go.SetActive(false);
                        tip2_go.SetActive(true);
                        activeItemTip_lbl.text = "";
                        activeItemTip2_lbl.text = db._get_desp;
                        if (activeItem_tf.childCount > 0)
                        {
                            GameObject childGo = activeItem_tf.transform.GetChild(0).gameObject;
                            if (childGo != null)
                            {
                                childGo.AFHide();
                            }
                        }

                        if (active_go.activeSelf)
                        {
                            active_go.AFHide();
                        }
                    }
                    else
                    {//常驻时装
                        // For permanent material outfits, the current star row decides between the
                        // star-up view and the max-level text.
                        fashionsystem_attri_csv_jsonDB fdb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);//这里存的DB ID 要转换为StarID
                        //是否可升星
                        if (fdb != null && fdb._next_id > 0)
                        {
                            tip1_go.SetActive(false);
                            tip2_go.SetActive(true);
                            tipTitle_lbl.text = Global.GetTip("P&F_S_P&8");//左边提示文字
                            if (!active_go.activeSelf)
                            {
                                active_go.AFShow();
                            }
                            activeTxt_lbl.text = Global.GetTip("P&F_S_P&9");//激活按钮文字

                            activeItemTip_lbl.text = db._get_desp;

                            int itemCount = InterItemDef.GetItemNumInBag(fdb._add_star_consume._key);//升星材料拥有数量

                            GetPanelLogic().MyDebugLog("升星材料ID==" + db._material_id._key + "==数量==" + itemCount);

                            int needCount = fdb._add_star_consume._value;//升星材料需要数量
                            if (itemCount < needCount)
                            {
                                //激活数量不足
                                Global.GetTip("Fashion_Active1", itemCount, needCount);
                                SettingActiveBtnRpState(false);
                            }
                            else
                            { //激活数量足够
                                Global.GetTip("Fashion_Active2", itemCount, needCount);
                                SettingActiveBtnRpState(true);
                            }

                            //显示升星道具
                            itemdefDB idb = JsonDB.Get_itemdefDB(fdb._add_star_consume._key);
                            if (idb != null)
                            {
                                var param = new UtilItemParam();
                                param.mTypeID = idb._item_id;
                                param.mParent = activeItem_tf;
                                param.mZipNum = needCount;
                                param.freshNum = true;
                                param.ShowNumInBag = true;

                                if (activeItem_tf.childCount > 0)
                                {
                                    GameObject childGo = activeItem_tf.transform.GetChild(0).gameObject;
                                    if (childGo != null)
                                    {
                                        childGo.GetComponent<PubItemView>().Create(param);
                                        if (!childGo.activeSelf)
                                        {
                                            childGo.AFShow();
                                        }
                                    }
                                }
                                else
                                {
                                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                                }
                            }
                        }
                        else //是否已经最高级
                        {
                            // At max level, tip1 shows a fixed text and the material block is
                            // hidden.
                            tip1_go.SetActive(true);
                            getTip_lbl.text = Global.GetTip("P&F_S_P&10");
                            tip2_go.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // Outfits not in the server list show neither tip block.
            tip1_go.SetActive(false);
            tip2_go.SetActive(false);
        }
    }

    /// <summary>
    /// 设置时间
    /// </summary>
    /// <param name="state"></param>
    /// <param name="duringTime"></param>
    void SetTime(int state, float duringTime)
    {
        // Any duration of -1 or below shows the permanent text, whatever the state.
        if (duringTime <= -1)
        {
            string tip = Global.GetTip("F_I_P_D_11363");//永久
            getTip_lbl.text = tip;
        }
        else
        {
            // state > 0 (activated) shows a live countdown; state 0 shows the expired text
            // followed by the stored seconds.
            if (state > 0)
            {
                CountDown((int)duringTime);
            }
            else
            {
                string str = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.Second2Display2((int)duringTime);//失效
                getTip_lbl.text = str;
            }
        }
    }

    void CountDown(int countTime)
    {
        // Zero or less shows the ended text instead of a zero countdown.
        if (countTime > 0)
        {
            string str = Global.GetTip("Remain_time") + TimeFormatHelper.Second2Display2((int)countTime);//剩余时间
            getTip_lbl.text = str;
        }
        else
        {
            string str = Global.GetTip("F_I_P_D_11365");//角色时装持续时间已结束 时间显示为0 锁定
            getTip_lbl.text = str;
        }
    }

    /// <summary>
    /// 刷新穿戴按钮状态
    /// </summary>
    void UpdateWearBtnState(fashionsystemDB db)
    {
        if (db == null) return;
        FashionData fashionData = GetFashionData(db._id);
        if (fashionData == null)
            return;
        UILabel wearBtnTxt = wear_go.transform.GetComponentInChildren<UILabel>();
        if (FashionDataList_RoleFashion.Contains(fashionData))
        {
            // Any state other than 0, 1 or 2 leaves the button as it was. The stars are still
            // redrawn for every listed outfit.
            switch (fashionData.nState)
            {
                case 0://未激活状态
                    wear_go.SetActive(false);
                    wearBtnTxt.text = "";
                    break;
                case 1://已激活锁定状态
                    wear_go.SetActive(true);
                    wearBtnTxt.text = Global.GetTip("P&F_S_P&6");
                    break;
                case 2://已激活已穿戴
                    wear_go.SetActive(true);
                    wearBtnTxt.text = Global.GetTip("P&F_S_P&7");
                    break;
                default:
                    break;
            }
            // Stars are drawn here, so each attribute refresh also updates the star row and the
            // effect anchor curUIEffTran.
            UpDateXinXinShow(fashionData);
        }
        else
        {
            wear_go.SetActive(false);
            wearBtnTxt.text = "";
        }
    }

    /// <summary>
    /// 获取时装配置信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public fashionsystemDB GetFashionsystemDB(int id)
    {
        // Linear search that returns the first config with a matching id, or null when none
        // matches or the list is empty.
        fashionsystemDB fdb = null;
        //查找配置
        for (int i = 0; i < fashionsystemDBList_RoleFashion.Count; i++)
        {
            if (id == fashionsystemDBList_RoleFashion[i]._id)
            {
                fdb = fashionsystemDBList_RoleFashion[i];
                break;
            }
        }
        return fdb;
    }
    /// <summary>
    /// 获取时装配信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public FashionData GetFashionData(int id)
    {
        // Same first-match search over server data. Callers treat null as an outfit not on this
        // page and stop.
        FashionData fashionData = null;
        //查找数据
        for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
        {
            if (id == FashionDataList_RoleFashion[i].nID)
            {
                fashionData = FashionDataList_RoleFashion[i];
                break;
            }
        }
        return fashionData;
    }

    /// <summary>
    /// 刷新面板
    /// </summary>
    void ReceiveServerData_RefreshPanel(bool resetIs = false)
    {
        RefreshShowRoleFashion(resetIs);
    }

    /// <summary>
    /// 获取当前时装滚动条比例
    /// </summary>
    float GetItemScrollValue()
    {
        float value = 0;
        // Items sit two per row, so the row count is count / 2 rounded up, and curRow counts rows
        // up to the shown outfit. For example, 5 items with the shown one at index 2 give rowCount
        // 3 and curRow 2, so the value is 2/3 ≈ 0.67. If the id is not found, curRow equals
        // rowCount and the value is 1.
        int rowCount = FashionDataList_RoleFashion.Count / 2;
        rowCount += FashionDataList_RoleFashion.Count % 2 > 0 ? 1 : 0;
        int curRow = 0;
        for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
        {
            if ((i + 1) % 2 > 0)
            {
                curRow = curRow + 1;
            }
            if (FashionDataList_RoleFashion[i].nID == curShowFashionId)
            {
                break;
            }
        }
        value = (float)1 / (float)rowCount * (float)curRow;
        GetPanelLogic().MyDebugLog("时装区域滑动的位置==" + value);
        return value;
    }

    /// <summary>
    /// 打开激活界面
    /// </summary>
    void OpenActivePanel()
    {
        if (curFashionsystemDB == null) return;

        UnlockParam unlockParam = new UnlockParam();
        // The activation panel gets the selected outfit's unlock config id.
        unlockParam.configID = curFashionsystemDB._unlock_id;
        SystemOpenUtil.OpenPanel(1186, unlockParam, false);//时装激活界面
        GetPanelLogic().MyDebugError("打开激活界面==" + unlockParam.configID);
        // Clearing the flag means the panel opens once per activation request, not on every later
        // update.
        activeIsFashion = false;
    }

    /// <summary>
    /// 激活icon点击，展示tip信息
    /// </summary>
    void ActiveIconOnClick(GameObject go)
    {
        if (curFashionsystemDB != null)
        {
            PlaySound();
            FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
                return;
            // Not activated shows the activation material's tip. Activated shows the tip for the
            // star-up item of the current star row.
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                //未激活状态
                if (fashionData.nState == 0)
                {
                    // 弹出激活材料提示
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("typeid", curFashionsystemDB._material_id._key);
                    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
                }
                else
                {
                    //已激活状态
                    //判断是否需要升星
                    fashionsystem_attri_csv_jsonDB fs = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);//这里存的DB ID 要转换为StarID
                    if (fs != null)
                    {
                        // The star-up key indexes InterClient.mItemDesp2, and the tip is requested
                        // for the item id stored in that entry.
                        var item = InterClient.mItemDesp2[fs._add_star_consume._key];
                        if (item != null)
                        {
                            // 弹出升星材料提示
                            Dictionary<string, object> param = new Dictionary<string, object>();
                            param.Add("typeid", item._DB._item_id);
                            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// 设置激活按钮红点
    /// </summary>
    void SettingActiveBtnRpState(bool rpState = false)
    {
        // The red point changes only while the activate button is visible; while the button is
        // hidden, the red point keeps its last state.
        if (active_go.activeSelf)
        {
            activeBtnRp_spr.gameObject.SetActive(rpState);
        }
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            // A loaded effect is reused. It is hidden, moved under the current star anchor when it
            // is the sweep effect and an anchor exists, then shown again at the anchor's origin.
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].AFHide();
                if (effectName == uIEffect_1 && curUIEffTran != null)
                {
                    allEffectObjs[effectName].transform.SetParent(curUIEffTran, false);
                    allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                }
                allEffectObjs[effectName].AFShow();
            }
            else
            {
                // First use loads asynchronously. The parent is the lit star anchor when set,
                // otherwise effTran, while the centre sprite is always taken from effTran.
                var p = new UIEffectParam();
                p.effectName = effectName;
                p.uiCenterSprite = effTran.GetComponent<UISprite>();
                p.parentTf = effTran;
                if (curUIEffTran != null)
                {
                    p.parentTf = curUIEffTran;
                }
                p.loadDoneAction = (GameObject go) =>
                {
                    // Only one instance is cached per effect name; later calls reuse it through
                    // the branch above.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(p, SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// 隐藏当前面板所有特效
    /// </summary>
    void HideAllEffect()
    {
        // Hides every cached effect by iterating a copy of the dictionary values.
        var allEffects = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < allEffects.Count; i++)
        {
            allEffects[i].AFHide();
        }
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    /// <param name="msgId"></param>
    /// <param name="fashionId"></param>
    void SendMassage(int msgId, int fashionId = 1)
    {
        // Codes not listed send nothing. 100 sends 1 with the role type, 102 sends an outfit id
        // for both activating and wearing, and 106 sends an outfit id for a star-up.
        switch (msgId)
        {
            case 100://打开面板,请求获取列表数据，默认项 ,2表示角色展示列表
                GetPanelLogic().SendMsg(msgId, 1, roleFashion);
                break;
            case 101:
                GetPanelLogic().SendMsg(msgId, roleFashion);
                break;
            case 102://设置幻化，
                GetPanelLogic().SendMsg(msgId, fashionId);
                break;
            case 105:
                GetPanelLogic().SendMsg(msgId);
                break;
            case 106:
                GetPanelLogic().SendMsg(msgId, fashionId);
                break;
        }
    }

    /// <summary>
    /// 返回的时装角色信息
    /// </summary>
    void ReceiveServerData_Panel(object param)
    {
        // Handles the full list reply; anything other than S_C_ResHuanHuaZhuangBanInfo is ignored.
        S_C_ResHuanHuaZhuangBanInfo res = param as S_C_ResHuanHuaZhuangBanInfo;
        if (res == null)
            return;
        GetPanelLogic().MyDebugLog("角色==收到数据");
        List<FashionData> list = res.fashionList;//收到数据
        //进行排序显示
        list = ModelManager.Instance.Get<FashionSystemPanelLogic>().FashionSortShow(list, roleFashion);
        if (list.Count <= 0)
        {
            GetPanelLogic().MyDebugError("角色==时装数据==异常");
        }
        // All three collections are replaced rather than cleared, and countdowns are reseeded from
        // each entry's nTime.
        FashionDataList_RoleFashion = new List<FashionData>();
        fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
        fashionDurTime = new Dictionary<int, float>();

        for (int i = 0; i < list.Count; i++)
        {
            FashionData res1 = list[i];
            if (res1 != null)
            {
                GetPanelLogic().MyDebugLog("时装页面==角色==收到数据=" + res1.nID + "==" + res1.nState);
                // Entries already added are skipped. Outfits without a config row stay in the data
                // list without a config entry, so the two lists can differ in length and are
                // matched by id, not index.
                if (!FashionDataList_RoleFashion.Contains(res1))
                {
                    FashionDataList_RoleFashion.Add(res1);
                    fashionsystemDB fs = JsonDB.Get_fashionsystemDB(res1.nID);
                    if (fs != null)
                    {
                        // An earlier selection survives reloads; the first configured outfit
                        // becomes current only when nothing was chosen yet.
                        if (curFashionsystemDB == null)
                        {
                            curFashionsystemDB = fs;
                        }
                        fashionsystemDBList_RoleFashion.Add(fs);
                        if (!fashionDurTime.ContainsKey(res1.nID))
                        {
                            // Only timed outfits get a countdown entry, which is what makes the
                            // per-second tick in Update do work.
                            if (fs._time > 0)
                            {
                                fashionDurTime.Add(res1.nID, res1.nTime);
                            }
                        }
                    }
                }
            }
        }
        ReceiveServerData_RefreshPanel(true);
        // The flag is set after the redraw, so a wear-only refresh requested earlier is used up by
        // this redraw.
        refreshRightFashionShow = true;
    }
    /// <summary>
    /// 返回红点信息
    /// </summary>
    void ReceiveServerData_ResRedPointInfo(object param)
    {
        S_C_ResRedPointInfo res = param as S_C_ResRedPointInfo;
        if (res == null)
            return;
        GetPanelLogic().MyDebugLog("角色==收到数据=返回红点信息==" + res.redPointList.Count);
        // Only red point type 1 is handled, and only once the list view exists.
        if (res.nRedPointType == 1)
        {
            List<RedPointData> ilist = res.redPointList;
            if (fashionScrollView != null)
            {
                GetPanelLogic().MyDebugLog("角色==红点数据信息==" + ilist.Count);
                fashionScrollView.RefeshRedPointState(ilist);
            }
        }
    }

    /// <summary>
    /// 刷新激活状态，现阶段就是单次激活 后续如果要累加属性要改这里
    /// </summary>
    void ReceiveServerData_UpdateFashionInfo(object param)
    {
        S_C_UpdateFashionInfo res = param as S_C_UpdateFashionInfo;
        if (res == null)
        {
            // A null or wrong-type reply also cancels a pending opening of the activation panel.
            activeIsFashion = false;
            return;
        }
        GetPanelLogic().MyDebugLog("角色==收到数据=更新部分时装信息");
        List<FashionData> list = res.fashionList;//收到数据
        for (int i = 0; i < list.Count; i++)
        {
            FashionData res1 = list[i];
            if (res1 != null)
            {
                for (int j = 0; j < FashionDataList_RoleFashion.Count; j++)
                {
                    if (FashionDataList_RoleFashion[j].nID == res1.nID)
                    {
                        // Entries are replaced in place by id; ids not already on the page are
                        // ignored.
                        FashionDataList_RoleFashion[j] = res1;
                        break;
                    }
                }
                for (int j = 0; j < fashionsystemDBList_RoleFashion.Count; j++)
                {
                    if (fashionsystemDBList_RoleFashion[j]._id == res1.nID)
                    {
                        // The config is reloaded from the table for ids already in the config
                        // list.
                        fashionsystemDB fs = JsonDB.Get_fashionsystemDB(res1.nID);
                        fashionsystemDBList_RoleFashion[j] = fs;
                        break;
                    }
                }
                if (fashionDurTime.ContainsKey(res1.nID))
                {
                    // Countdowns are reset from the server only for outfits already tracked.
                    fashionDurTime[res1.nID] = res1.nTime;
                }
            }
        }
        FashionSystemPanelLogic fashionLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();
        // Re-sorting after replacement keeps the order consistent with a full reload.
        FashionDataList_RoleFashion = fashionLogic.FashionSortShow(FashionDataList_RoleFashion, roleFashion);//对实战数据进行排序并刷新显示
        // Uses the current flag: after WearClick it is false, so only wear marks change; it is set
        // back to true right after.
        ReceiveServerData_RefreshPanel(false);
        refreshRightFashionShow = true;
        // ActiveClick sets this flag just before sending an activation, so the activation panel
        // follows only that user action.
        if (activeIsFashion)
        {
            OpenActivePanel();
        }
        if (res.nType == 1)//激活时装时播放特效
        {
            // The sweep effect is placed on the star anchor computed during the redraw above.
            LoadEffect(uIEffect_1, effectParent_tf);
        }

        if (res.nType != 0)//激活时装时重新选择红点项
        {
            // Any non-zero type may move the selection to an outfit showing a red point.
            AutoSelectRpFashion();
        }
    }
    /// <summary>
    /// 返回单项时装的信息
    /// </summary>
    void ReceiveServerData_ResFashionActAllAttr(object param)
    {
        S_C_ResFashionActAllAttr res = param as S_C_ResFashionActAllAttr;
        if (res == null)
            return;
        long fightValue = res.CE;
        List<AttrData> attrDatas = res.attrList;
    }

    /// <summary>
    /// 刷新培养信息
    /// </summary>
    public void RefreshFashionInfoStars(object param)
    {
        S_C_FashionInfo res = param as S_C_FashionInfo;
        if (res == null)
            return;
        List<FashionInfo> list = res.FashionList;
        // New star counts are written onto the stored FashionData objects, matched by id.
        for (int i = 0; i < list.Count; i++)
        {
            FashionInfo n = list[i];
            FashionData curFashionData = GetFashionData(n.nFashionID);
            if (curFashionData == null)
                return;
            curFashionData.nStar = n.nStar;
        }
        FashionData cur = GetFashionData(curShowFashionId);
        if (cur != null)
        {
            // Only the shown outfit's star row is redrawn here; attributes and tips are left as
            // they were.
            UpDateXinXinShow(cur);
        }
        AutoSelectRpFashion();
    }

    /// <summary>
    /// 自动选择红点
    /// </summary>
    void AutoSelectRpFashion()
    {
        if (fashionScrollView != null)
        {
            int sunModelType = roleFashion;
            // List items are named "<type>_<id>" under the scroll view's first child; for example,
            // role outfit 15 is "2_15".
            string curName = sunModelType.ToString() + "_" + curShowFashionId;
            Transform curTran = fashionScrollView.transform.GetChild(0).Find(curName);
            if (curTran != null)
            {
                Transform childTranLock = curTran.GetChild(0).Find("redPoint|go");
                if (childTranLock != null)
                {
                    // The selection stays if the shown item already has an active red point.
                    // Otherwise the first item with an active red point is clicked, the scrollbar
                    // is synced and the search ends.
                    if (!childTranLock.gameObject.activeSelf)
                    {
                        int childNum = fashionScrollView.transform.GetChild(0).childCount;
                        for (int i = 0; i < childNum; i++)
                        {
                            Transform childTran = fashionScrollView.transform.GetChild(0).GetChild(i);
                            Transform childTranRp = childTran.GetChild(0).Find("redPoint|go");
                            if (childTranRp != null)
                            {
                                if (childTranRp.gameObject.activeSelf)
                                {
                                    childTran.GetComponent<Fashion_ItemView>().ClickItem();
                                    fashionScrollView.SettingScrollBarValue();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnDisable()
    {
        // Effects are hidden when the page is disabled; their objects stay in allEffectObjs for
        // reuse.
        HideAllEffect();
    }

    private void OnDestroy()
    {
        // Undoes the registrations made in Awake.
        RemoveListeners();
    }

    private FashionSurfacePanelLogic GetPanelLogic()
    {
        // The logic object is looked up once and cached.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
        }
        return panelLogic;
    }


    /// <summary>
    /// 属性按钮
    /// </summary>
    public void Zhuong1Click(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open(fashionallattrpanelName);
    }

    /// <summary>
    /// 问号按钮
    /// </summary>
    public void Tanhao1Click(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(tipId);
    }

    /// <summary>
    /// 激活点击
    /// </summary>
    public void ActiveClick(GameObject go)
    {
        PlaySound();
        if (curFashionsystemDB != null)
        {
            var curFashionData = GetFashionData(curFashionsystemDB._id);
            if (curFashionData == null)
                return;
            if (FashionDataList_RoleFashion.Contains(curFashionData))
            {
                // A not-activated outfit needs owned material ≥ need; if it falls short, an alert
                // is shown and nothing is sent.
                if (curFashionData.nState == 0)
                {
                    int itemCount = InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);//材料拥有数量
                    GetPanelLogic().MyDebugLog("角色==激活材料ID==" + curFashionsystemDB._material_id._key);
                    int needCount = curFashionsystemDB._material_id._value;//材料需求数量
                    if (itemCount < needCount)
                    {
                        Global.Alert(Global.GetTip("fashion_activeTip_103501"));
                        return;
                    }
                    else
                    {
                        // The flag is set before the request so the update reply opens the
                        // activation panel.
                        activeIsFashion = true;
                        SendMassage(102, curFashionsystemDB._id);
                    }
                }
                else
                {
                    //判断升星属性
                    fashionsystem_attri_csv_jsonDB fdb = JsonDB.Get_fashionsystem_attri_csv_jsonDB(curFashionsystemDB._id * 1000 + curFashionData.nStar);//这里存的DB ID 要转换为StarID
                    int itemCount = InterItemDef.GetItemNumInBag(fdb._add_star_consume._key);//材料拥有数量
                    GetPanelLogic().MyDebugLog("角色==升星材料ID==" + curFashionsystemDB._material_id._key);
                    int needCount = fdb._add_star_consume._value;//材料需求数量
                    if (itemCount < needCount)
                    {
                        //激活数量不足
                        Global.Alert(Global.GetTip("fashion_upStarTip_103502"));
                        return;
                    }
                    else
                    {
                        SendMassage(106, curFashionsystemDB._id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 穿戴点击
    /// </summary>
    public void WearClick(GameObject go)
    {
        PlaySound();
        // Cleared so the reply to this wear request only updates wear marks instead of
        // reinitialising the list.
        refreshRightFashionShow = false;
        // Sends the same code 102 as activation, with the selected outfit id.
        SendMassage(102, curFashionsystemDB._id);
    }

    /// <summary>
    /// 按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
