/*
 * Runs a UI panel that lists the player's fashion entries of one category and shows the details of
 * the selected entry: its icon, star row, attribute rows, activation or upgrade cost, countdown
 * and wear button. Awake registers MsgDispatch handlers, and Start sends the list and red-point
 * requests. The list reply fills two id-keyed collections (server FashionData and config
 * fashionsystemDB) plus a countdown dictionary, then builds the scroll view on the left. An
 * item-click message sets the selection, which flows through UpdateWearIcon,
 * UpdateFashionAttrInfos, UpdateTipInfos, UpdateWearBtnState and UpDateXinXinShow. The activate,
 * upgrade and wear buttons send requests, and the server updates re-run the same refresh chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;
using LogicLibrary;

//时装UI中的一级界面
public class FashionTouXiangPanelView : CustomBehavior
    {
        /// <summary>
        /// Hidden whenever UpdateWearIcon shows the sprite icon for a selection whose _avata is 0.
        /// </summary>
        public UITexture wearIcon_tex;
        /// <summary>
        /// Parent of the single item view that shows the activation or upgrade material; its first
        /// child is reused by later refreshes.
        /// </summary>
        public Transform activeItem_tf;
        public UILabel activeItemTip2_lbl;
        /// <summary>
        /// Red point on the activate/upgrade button, toggled only through SettingActiveBtnRpState.
        /// </summary>
        public UISprite activeBtnRp_spr;
        public Transform effectParent_tf;
        public UISprite headIcon_spr;
        /// <summary>
        /// Holds the scroll-view instance. RefreshShowRoleFashion reuses its first child and
        /// instantiates fashionScrollView_sv only when it has no children.
        /// </summary>
        public Transform fashionScrollViewTr_tf;
        /// <summary>
        /// Its value is saved into scrollValueCur before each rebuild and handed back to the scroll
        /// view.
        /// </summary>
        public UIScrollBar fashionScrollViewBar_sbar;
        public UILabel tipTitle_lbl;
        public Transform mModTran_tf;
        /// <summary>
        /// Each child is a star slot whose child 0 is the star sprite, and UpDateXinXinShow relies
        /// on that layout.
        /// </summary>
        public UIGrid xinGrid_grid;
        public GameObject zhuong1_go;
        public GameObject tanhao1_go;
        /// <summary>
        /// Its children act as a pool of attribute rows: all are hidden first, then reused in
        /// order, and new rows are cloned only when the pool runs out.
        /// </summary>
        public UIGrid attrItemGrid_grid;
        public GameObject tip1_go;
        public UILabel getTip_lbl;
        public GameObject tip2_go;
        public UILabel activeItemTip_lbl;
        public GameObject active_go;
        public UILabel activeTxt_lbl;
        public UISprite wearIcon_spr;
        public GameObject wear_go;
        public UILabel fashionName_lbl;

        /// <summary>
        /// Prefab cloned under attrItemGrid_grid when more rows are needed than already exist.
        /// </summary>
        public GameObject attrItem;
        /// <summary>
        /// Passed through to the scroll view's InitShow and not used anywhere else here.
        /// </summary>
        public GameObject guanZhiItem;

        /// <summary>
        /// Prefab for the left list, instantiated at most once while fashionScrollViewTr_tf already
        /// holds a child.
        /// </summary>
        public GameObject fashionScrollView_sv;
        /// <summary>
        /// Retargeted to each new scroll view so that dragging this area scrolls the current list.
        /// </summary>
        public UIDragScrollView fashionScrollViewDrag;

        /// <summary>
        /// Config rows only for server entries whose config lookup succeeded, so this list can be
        /// shorter than FashionDataList_RoleFashion. The two lists are matched by id, never by
        /// index, because only the data list is re-sorted.
        /// </summary>
        private List<fashionsystemDB> fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
        /// <summary>
        /// Server data for the category, replaced as a whole by ReceiveServerData_Panel and updated
        /// entry by entry in ReceiveServerData_UpdateFashionInfo. Most methods treat absence from
        /// this list as "not owned".
        /// </summary>
        private List<fashion.FashionData> FashionDataList_RoleFashion = new List<fashion.FashionData>();

        /// <summary>
        /// Registered with RefreshItemClickState, which expects the payload to be a
        /// fashion.FashionData.
        /// </summary>
        public const string refreshItemClickState_TouXiang = "refreItemClickState_TouXiang";

        /// <summary>
        /// 脚本初始化时传入参数param 是指当前排位的头衔的ID 未修改前值为0 点击头衔item获得消息而非1
        /// </summary>
        /// <param name="param"></param>
        public override void Init(object param)
        {
            // A null param leaves selectId at -1. Otherwise Convert.ToInt32 accepts a boxed number
            // or a numeric string and throws on anything else.
            if (param != null)
            {
                int avata = Convert.ToInt32(param);
                selectId = avata;
            }
        }

        //------------------------------------------------
        private UI3DModel ui3DModel;
        /// <summary>
        /// Selected config row. The first list reply sets it to the first valid entry after
        /// sorting, and each click message replaces it. Several handlers do nothing while it is
        /// null.
        /// </summary>
        private fashionsystemDB curFashionsystemDB;
        /// <summary>
        /// Stays -1 until the first click message, so the countdown label, the star refresh and
        /// AutoSelectRpFashion match nothing until then, even though curFashionsystemDB may already
        /// be set.
        /// </summary>
        private int curShowFashionId = -1;
        //fashionScrollView滚动条组件对应的脚本类
        private fashionScrollView_svView fashionScrollView;
        //记录的时装图标ScrollView上的ScrollBar的value
        private float scrollValueCur;
        //(特殊选中值;-1左边未选中;0君王;1霸主;2英雄;3赞助)
        private int selectId = -1;
        private int activeIconTexId;

        /// <summary>
        /// When true, RefreshShowRoleFashion rebuilds the list. WearClick sets it to false so the
        /// next server refresh only updates wear states, and both server handlers set it back to
        /// true afterwards.
        /// </summary>
        private bool refreshRightFashionShow = true;

        //左上角的职业头像
        private List<UtilHeadIconSpriteName> headIconSpriteNames;

        //头像框的倒计时数据：key-fashionid value-duringtime
        private Dictionary<int, float> fashionDurTime = new Dictionary<int, float>();
        //定时器
        private float durTimer;

        //中间头像的动画
        private TweenPosition middleIconTwPosition;
        //界面上加载过的特效
        private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
        //特效挂载的节点
        private Transform curUIEffTran;

        #region 设置显示界面上的心心===================================
        /// <summary>
        /// For timed entries (_time &gt; 0) this hides the whole star row. Otherwise it shows every
        /// slot, lights the first starNumShow stars and gives each one the level sprite. Example: 5
        /// slots and starNumShow 3 light slots 0–2 and leave slots 3–4 empty. The last lit star
        /// becomes curUIEffTran, which LoadEffect uses as the parent for the sweep effect.
        /// </summary>
        private void UpDateXinXinShow(fashion.FashionData fashionData)
        {
            // Cleared first so that a star from an earlier selection is never used as the effect
            // parent. It stays null if the entry is unknown, timed or has no lit star.
            curUIEffTran = null;

            fashionsystemDB db = GetFashionsystemDB(fashionData.nID);
            if (db != null)
            {
                // Timed entries have no star progression in this view, so the slots are hidden
                // individually and the grid's parent is hidden as well.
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
                    GameObjectExpand.AFHide(xinGrid_grid.transform.parent.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(xinGrid_grid.transform.parent.gameObject);
                    int star = fashionData.nStar;
                    //星星表现的星星数量
                    int starNumShow = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarShowNum(star);
                    string starSpriteName = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarIconLevelName(star);

                    int childCount = xinGrid_grid.transform.childCount;
                    if (childCount > 0)
                    {
                        for (int i = 0; i < childCount; i++)
                        {
                            xinGrid_grid.transform.GetChild(i).gameObject.SetActive(true);
                            // Every slot must have at least one child; a slot without one makes
                            // GetChild(0) throw.
                            GameObject child = xinGrid_grid.transform.GetChild(i).GetChild(0).gameObject;
                            child.SetActive(i < starNumShow);

                            if (i < starNumShow)
                            {
                                // Overwritten on each lit iteration, so the highest lit star wins.
                                curUIEffTran = child.transform;
                            }

                            UISprite childSprite = child.transform.GetComponent<UISprite>();
                            if (childSprite != null)
                            {
                                childSprite.spriteName = starSpriteName;
                            }
                        }
                    }
                }
            }
        }

        #endregion================================================

        //左侧时装列表的滚动条组件的脚本类的方法
        //刷新右侧时装显示，是否重置滚动条为初始状态   没有星星时resetIs是true
        private void RefreshShowRoleFashion(bool resetIs = false)
        {
            // In rebuild mode it reuses or instantiates the list, places it above this panel and
            // re-inits it with the current data, selection and saved scroll position. Otherwise it
            // only asks the first active list child to refresh wear states. Both modes then redraw
            // the attribute side for curFashionsystemDB if it is owned.
            if (refreshRightFashionShow)
            {
                GameObject fashionView = null;

                //记录滚动条value
                scrollValueCur = fashionScrollViewBar_sbar.value;

                if (fashionScrollViewTr_tf.childCount > 0)
                {
                    fashionView = fashionScrollViewTr_tf.GetChild(0).gameObject;
                }
                if (fashionView == null)
                {
                    fashionView = GameObject.Instantiate(fashionScrollView_sv);
                }
                // One depth above this panel, so the list draws on top of it.
                fashionView.transform.GetComponent<UIPanel>().depth = base.transform.GetComponent<UIPanel>().depth + 1;
                // Instantiate appends "(Clone)" to the name. Resetting the name keeps the object
                // named like the prefab.
                fashionView.name = fashionScrollView_sv.name;
                // Passing false keeps the prefab's local layout instead of its world position.
                fashionView.transform.SetParent(fashionScrollViewTr_tf, false);

                UIScrollView scrollView = fashionView.transform.GetComponent<UIScrollView>();
                fashionScrollViewDrag.scrollView = scrollView;

                fashionScrollView = fashionView.transform.GetComponent<fashionScrollView_svView>();
                // The literal 20 is the same category value used by the list request, by the
                // sorting call and by the item names that AutoSelectRpFashion searches.
                fashionScrollView.InitShow(FashionDataList_RoleFashion, fashionsystemDBList_RoleFashion, guanZhiItem,
                    20, selectId, fashionScrollViewBar_sbar, scrollValueCur, resetIs);
            }
            else
            {
                //刷新左侧列表状态
                int childCount = fashionScrollViewTr_tf.childCount;
                // Wear-state-only mode: the first active child is taken as the live list, and
                // inactive children are skipped.
                if (childCount > 0)
                {
                    fashionScrollView_svView scrollView = null;
                    for (int i = 0; i < childCount; i++)
                    {
                        GameObject go = fashionScrollViewTr_tf.GetChild(i).gameObject;
                        if (go.activeSelf)
                        {
                            scrollView = go.transform.GetComponent<fashionScrollView_svView>();
                            break;
                        }
                    }

                    if (scrollView != null)
                    {
                        scrollView.RefreshWearState(FashionDataList_RoleFashion);
                    }
                }
            }

            // Without a selection there is nothing to show on the right. This can happen only
            // before the first list reply with a valid config row.
            if (curFashionsystemDB == null)
            {
                return;
            }

            //刷新属性列表显示
            fashion.FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
            {
                return;
            }
            // The key row is picked with the entry's current star count.
            UpdateFashionAttrInfos(fashionData, fashionData.nStar);//刷新右侧界面属性显示
        }

        /// <summary>
        /// Called once from Start. Assigning onClick replaces any handler already on these NGUI
        /// listeners instead of adding another.
        /// </summary>
        private void AddUIListeners()
        {
            UIEventListener.Get(zhuong1_go).onClick = Zhuong1Click;
            UIEventListener.Get(tanhao1_go).onClick = Tanhao1Click;
            UIEventListener.Get(active_go).onClick = ActiveClick;
            UIEventListener.Get(wear_go).onClick = WearClick;
        }

        /// <summary>
        /// Runs in Awake, before Start sends its requests, so that replies are not missed. Every
        /// registration here must have a matching removal in RemoveListeners.
        /// </summary>
        private void AddListeners()
        {
            //监听协议推送事件
            MsgDispatch.AddListener(1000003, NotifyItemChange);
            MsgDispatch.AddListener("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);

            MsgDispatch.AddListener(refreshItemClickState_TouXiang, RefreshItemClickState);

            //新添加的红点协议
            MsgDispatch.AddListener("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);
            //更新可穿戴时装信息的 服务器推送
            MsgDispatch.AddListener("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);


            MsgDispatch.AddListener("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
        }

        /// <summary>
        /// Called from OnDestroy with the same delegates. Handlers left registered would keep
        /// firing into a destroyed panel.
        /// </summary>
        private void RemoveListeners()
        {
            MsgDispatch.RemoveListener(1000003, NotifyItemChange);
            MsgDispatch.RemoveListener("FashionSurfacePanel_ResPartInfo", ReceiveServerData_Panel);

            MsgDispatch.RemoveListener(refreshItemClickState_TouXiang, RefreshItemClickState);

            //新添加的红点协议
            MsgDispatch.RemoveListener("FashionSurfacePanel_ResRedPointInfo", ReceiveServerData_ResRedPointInfo);
            //更新可穿戴时装信息的 服务器推送
            MsgDispatch.RemoveListener("FashionSurfacePanel_UpdateFashionInfo", ReceiveServerData_UpdateFashionInfo);

            MsgDispatch.RemoveListener("FashionSurfacePanel_RefreshFashionInfoStars", RefreshFashionInfoStars);
        }

        //绑定数据--生成在面板上的模型--isBindModel
        private void Awake()
        {
            // The 3D model helper is taken from a pool on the model anchor with rotation enabled.
            // ShowMode uses it and does nothing while it is null.
            ui3DModel = UI3DModelMgr.Pool(mModTran_tf.gameObject);
            ui3DModel.SetRotateStatus(true);
            AddListeners();
        }

        private void Start()
        {
            LoadJobIconData();
            AddUIListeners();//添加UI界面监听
            // Sends message 100 with the arguments (1, 20). The reply handlers registered in Awake
            // rebuild the list.
            SendMassage(100);//获取换花装扮
            // Case 101 ignores the fashionId argument and always sends 1.
            SendMassage(101, 1);//时装红点请求
        }

        private void Update()
        {
            // Runs every frame, but RefreshFashionDurTime only does work about once per second.
            RefreshFashionDurTime();//刷新时装的倒计时
        }

        //---新加背包数据变化---
        private void NotifyItemChange(System.Object param)
        {
            //顶星星旁的红点提示
            if (curFashionsystemDB != null && curFashionsystemDB._fashionType <= 0)
            {
                fashion.FashionData fashionData = GetFashionData(curFashionsystemDB._id);
                if (fashionData == null)
                {
                    return;
                }

                if (FashionDataList_RoleFashion.Contains(fashionData))
                {
                    if (fashionData.nState == 0)//未激活时
                    {
                        int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                        int itemNumInInspen = curFashionsystemDB._material_id._value;
                        // Lights when the bag holds at least the required count. For example, 5
                        // held against 5 required lights it, and 4 does not.
                        SettingActiveBtnRpState(itemNumInBag >= itemNumInInspen);
                    }
                    else//激活后刷星=======
                    {
                        if (curFashionsystemDB._time <= 0)
                        {
                            //下个的升星==
                            fashionsystem_attri_csv_jsonDB fashionAttriCsvData_next = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
                            if (fashionAttriCsvData_next != null && fashionAttriCsvData_next._next_id > 0)
                            {
                                int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(fashionAttriCsvData_next._add_star_consume._key);
                                int itemNumInInspen = fashionAttriCsvData_next._add_star_consume._value;
                                SettingActiveBtnRpState(itemNumInBag >= itemNumInInspen);
                            }
                        }
                    }
                }
            }
        }

        //刷新时装的倒计时
        private void RefreshFashionDurTime()
        {
            // The countdown ticks in whole seconds. Each tick subtracts 1 from every tracked
            // entry, but only the shown entry updates its label and can expire.
            if (fashionDurTime.Count > 0)
            {
                durTimer += Time.deltaTime;
                // The accumulator is reset to 0 rather than reduced by 1, so overshoot is dropped.
                // For example, with 0.4 s frames it reads 0.4, 0.8, 1.2, so one tick takes 1.2 s.
                if (durTimer >= 1)
                {
                    durTimer = 0;

                    for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
                    {
                        int fashionId = FashionDataList_RoleFashion[i].nID;

                        if (fashionDurTime.ContainsKey(fashionId))
                        {
                            // Values keep falling past zero. One tick after reaching 0 the value
                            // is -1, and SetTime switches to its first text.
                            fashionDurTime[fashionId] -= 1;

                            if (curShowFashionId == fashionId)
                            {
                                // Only the selected entry updates getTip_lbl. Other entries count
                                // down silently.
                                SetTime(FashionDataList_RoleFashion[i].nState, fashionDurTime[fashionId]);
                                if (fashionDurTime[fashionId] <= 0)
                                {
                                    //已过期
                                    if (FashionDataList_RoleFashion[i].nState != 0)
                                    {
                                        //评分过期
                                        FashionDataList_RoleFashion[i].nState = 0;
                                        // The state is flipped locally to 0 on expiry and the list
                                        // is refreshed, so the wear button and tips hide the
                                        // expired entry before the server sends anything.
                                        RefreshShowRoleFashion();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Cleared when nothing is tracked, so a later list does not start with leftover
                // partial seconds.
                if (durTimer != 0)
                {
                    durTimer = 0;
                }
            }
        }

        //**********************************************************************
        private void LoadJobIconData()
        {
            // Builds twelve entries: each first argument from 100 to 105, paired once with 200 and
            // once with 201.
            headIconSpriteNames = new List<UtilHeadIconSpriteName>()
            {
                new UtilHeadIconSpriteName(100, 200), new UtilHeadIconSpriteName(100, 201),
                new UtilHeadIconSpriteName(101, 200), new UtilHeadIconSpriteName(101, 201),
                new UtilHeadIconSpriteName(102, 200), new UtilHeadIconSpriteName(102, 201),
                new UtilHeadIconSpriteName(103, 200), new UtilHeadIconSpriteName(103, 201),
                new UtilHeadIconSpriteName(104, 200), new UtilHeadIconSpriteName(104, 201),
                new UtilHeadIconSpriteName(105, 200), new UtilHeadIconSpriteName(105, 201)
            };
        }

        //刷新穿戴按钮的状态
        private void RefreshWearBtnState()
        {
            // isShow is a constant true, so the button is always activated and always gets the
            // same label.
            bool isShow = true;//是否显示穿戴btn按钮

            wear_go.SetActive(isShow);
            if (isShow)
            {
                UILabel labelWear = wear_go.transform.GetComponentInChildren<UILabel>();

                {
                    labelWear.text = Global.GetTip("P&F_S_P&7");
                }
            }
        }

        //刷新左侧时装头像的选中状态
        private void RefreshItemClickState(object param)
        {
            // Any failure in the block is swallowed. A non-FashionData payload, a missing config
            // row (which makes _name throw) or an exception inside UpdateWearIcon just ends the
            // handler. The id and the config row may already be updated when the exception is
            // thrown.
            fashion.FashionData fashionData;
            try
            {
                fashionData = param as fashion.FashionData;
                // Clicking the already selected entry does nothing, so repeated clicks do not
                // redraw.
                if (curShowFashionId != fashionData.nID)
                {
                    curShowFashionId = fashionData.nID;//刷新选中id
                    // The config row comes from the global table, not from
                    // fashionsystemDBList_RoleFashion, so the name shows even for an entry the
                    // player does not own.
                    fashionsystemDB data = JsonDB.Get_fashionsystemDB(curShowFashionId);
                    curFashionsystemDB = data;
                    fashionName_lbl.text = curFashionsystemDB._name;//左侧显示选中的时装的名字

                    UpdateWearIcon(data);
                }
            }
            catch
            {
                return;
            }
        }

        //刷新可穿戴的图标
        private void UpdateWearIcon(object param)
        {
            // For a config row with _avata 0, this shows its icon sprite above the player's head
            // sprite and starts a looping bob animation. Other rows leave the icon area as it was.
            // In both cases it then redraws the attribute side, but only if the entry is in the
            // owned list.
            fashionsystemDB db = param as fashionsystemDB;
            if (db == null)
            {
                return;
            }

            if (db._avata == 0)
            {
                GameObjectExpand.AFShow(wearIcon_spr.gameObject);
                string icon = db._icon;
                wearIcon_spr.spriteName = db._icon;
                // The sprite name is set first, and then the dynamic atlas manager is asked to
                // supply the sprite for that icon.
                DynamicIconAtlasManager._instance.SetSprite(icon, wearIcon_spr);

                GameObjectExpand.AFHide(wearIcon_tex.gameObject);

                Int32 gender = Global.mInterClient.mMainCharacter.mGender;
                Int32 job = Global.mInterClient.mMainCharacter.mJob;
                // The player's current appearance, read with a fixed argument, is combined with
                // gender and job to choose the head sprite name.
                Int32 avata = Global.mInterClient.mMainCharacter.GetAppearanceID(2200);

                string headIconName = Global.GetPlayerHeadIconName(avata, gender, job);
                headIcon_spr.spriteName = headIconName;//头像框的底部头像图片
                GameObjectExpand.AFShow(headIcon_spr.gameObject);

                //有时装选中则显示中间头像的动画
                if (middleIconTwPosition == null)
                {
                    // x stays at -103, so the icon only moves 20 units vertically between y -36
                    // and y -16.
                    Vector3 fromPosition = new Vector3(-103, -36, 0);
                    Vector3 toPosition = new Vector3(-103, -16, 0);

                    float duration = 1.0f;
                    // NGUI's Begin starts from the object's current position, so from, to, style
                    // and duration are set afterwards to fix the range and make it loop back and
                    // forth each second.
                    middleIconTwPosition = TweenPosition.Begin(wearIcon_spr.gameObject, duration, toPosition);
                    middleIconTwPosition.from = fromPosition;
                    middleIconTwPosition.to = toPosition;

                    middleIconTwPosition.style = UITweener.Style.PingPong;
                    middleIconTwPosition.duration = duration;
                }
            }

            // Entries the player does not own stop here, and their attribute side is not redrawn.
            fashion.FashionData fashionData = GetFashionData(db._id);
            if (fashionData == null)
            {
                return;
            }

            //刷新右侧显示
            UpdateFashionAttrInfos(fashionData, fashionData.nStar);//刷新右侧界面时装激活属性显示
        }

        //刷新右侧的动态属性列表和条件列表--isBindUI
        private void ShowMode(int avata, int type = 0)
        {
            // An avata of 0 loads nothing. Otherwise the model is shown at scale 0.6, turned 90
            // degrees about Y and centred on the anchor's sprite.
            if (avata == 0)
            {
                return;
            }

            if (ui3DModel != null)
            {
                PlayerSculptParam param = new PlayerSculptParam();
                param.instanceID = avata;
                param.scale = 0.6f;
                param.modelRotate = new Vector3(0, 90, 0);

                param.systemUId = 1270;
                param.defaultAni = 4;

                param.centerSprite = mModTran_tf.GetComponent<UISprite>();
                ui3DModel.LoadOtherModel(param);
            }
        }

        //--------------------------
        //刷新右侧显示属性的方法
        private void UpdateFashionAttrInfos(fashion.FashionData fashionData, int xinxinNums = 0)
        {
            // Key = id * 1000 + stars. For example, id 12 at 2 stars reads row 12002, and the
            // next-star preview reads 12003. If the row is missing, an error is logged but the
            // tips and wear button are still refreshed.
            int xingLevel = fashionData.nID * 1000 + xinxinNums;
            fashionsystem_attri_csv_jsonDB fashionAttriCsvData = JsonDB.Get_fashionsystem_attri_csv_jsonDB(xingLevel);
            if (fashionAttriCsvData != null)
            {
                DBVector2[] nowDbVector2Arry = fashionAttriCsvData._attributecolumn;//当前属性
                string nowSfeatures = fashionAttriCsvData._sfeatures;

                String nextSfeatures = "";
                DBVector2[] nextDbVector2Arry = null;

                //有激活且有下一个升星ID的情况
                if (FashionDataList_RoleFashion.Contains(fashionData) && fashionData.nState != 0 && fashionAttriCsvData._next_id > 0)
                {
                    fashionsystem_attri_csv_jsonDB fashionAttriCsvData_next = JsonDB.Get_fashionsystem_attri_csv_jsonDB(xingLevel + 1);
                    if (fashionAttriCsvData_next != null)
                    {
                        nextDbVector2Arry = fashionAttriCsvData_next._attributecolumn;//下个属性
                        nextSfeatures = fashionAttriCsvData_next._sfeatures;
                    }
                }

                // Every existing row is hidden first. Rows that are not reused below stay hidden,
                // so a shorter attribute list leaves no stale rows behind.
                int childChildNum = attrItemGrid_grid.transform.childCount;
                List<GameObject> childGOList = new List<GameObject>();
                if (childChildNum > 0)
                {
                    for (int i = 0; i < childChildNum; i++)
                    {
                        GameObject childGO = attrItemGrid_grid.transform.GetChild(i).gameObject;
                        childGO.SetActive(false);
                        childGOList.Add(childGO);
                    }
                }

                // Counts how many pooled rows the numeric attributes used, so that the feature
                // rows continue from the next pooled row.
                int index = 0;
                for (int i = 0; i < nowDbVector2Arry.Length; i++)
                {
                    GameObject attirItemGo;

                    if (i < childGOList.Count)
                    {
                        index += 1;
                        attirItemGo = childGOList[i];
                    }
                    else
                    {
                        attirItemGo = GameObject.Instantiate(attrItem);
                        attirItemGo.transform.SetParent(attrItemGrid_grid.transform, false);
                        attirItemGo.name = attrItem.name;
                    }

                    attirItemGo.SetActive(true);
                    if (nextDbVector2Arry != null && nextDbVector2Arry.Length > 0)
                    {
                        // Current and next values are paired by position. When the next array is
                        // shorter, the remaining rows show only their current value.
                        if (i < nextDbVector2Arry.Length)
                        {
                            attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(
                                nowDbVector2Arry[i], nextDbVector2Arry[i], "", "");
                        }
                        else
                        {
                            attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(nowDbVector2Arry[i], "");//item显示初始化
                        }
                    }
                    else
                    {
                        attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(nowDbVector2Arry[i], "");
                    }
                }

                // An empty string or "0" means the row has no feature entries.
                if (!string.IsNullOrEmpty(nowSfeatures) && !nowSfeatures.Equals("0"))
                {
                    // The string must contain a ';', because indexing [1] throws without one. The
                    // part after it is split on '|' into "key*value" entries. For example,
                    // "a;3*50|4*20" gives (3,50) and (4,20).
                    string[] nowSfeaturesSplit = nowSfeatures.Split(';')[1].Split('|');

                    string[] nextSfeaturesSplit = null;
                    if (!string.IsNullOrEmpty(nextSfeatures) && !nextSfeatures.Equals("0"))
                    {
                        nextSfeaturesSplit = nextSfeatures.Split(';')[1].Split('|');
                    }

                    for (int i = 0; i < nowSfeaturesSplit.Length; i++)
                    {
                        GameObject attirItemGo;
                        if (index < childGOList.Count)
                        {
                            attirItemGo = childGOList[index];
                            index += 1;
                        }
                        else
                        {
                            attirItemGo = GameObject.Instantiate(attrItem);
                            attirItemGo.transform.SetParent(attrItemGrid_grid.transform, false);
                            attirItemGo.name = attrItem.name;
                        }

                        attirItemGo.SetActive(true);
                        // Each entry needs a '*'. If either side fails to parse, the row is left
                        // active with whatever it showed before.
                        string[] subStrArr = nowSfeaturesSplit[i].Split('*');

                        int xKey;
                        int yValue;
                        if (Int32.TryParse(subStrArr[0].ToString(), out xKey) && Int32.TryParse(subStrArr[1].ToString(), out yValue))
                        {
                            DBVector2 nowDBVector = new DBVector2(xKey, yValue);

                            if (nextSfeaturesSplit != null)
                            {
                                // Feature entries are paired with next-star entries by position,
                                // just like the numeric attributes.
                                if (i < nextSfeaturesSplit.Length)
                                {
                                    string[] xy = nextSfeaturesSplit[i].Split('*');
                                    int xKey_next;
                                    int yValue_next;
                                    if (Int32.TryParse(xy[0].ToString(), out xKey_next) && Int32.TryParse(xy[1].ToString(), out yValue_next))
                                    {
                                        DBVector2 nextDBVector = new DBVector2(xKey_next, yValue_next);
                                        // The trailing true is passed only for rows built from the
                                        // feature string.
                                        attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(nowDBVector, nextDBVector, "", "", true);
                                    }
                                }
                                else
                                {
                                    attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(nowDBVector, "", true);
                                }
                            }
                            else
                            {
                                attirItemGo.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(nowDBVector, "", true);
                            }
                        }
                    }
                }

                // Re-lays out the active rows after the show/hide changes.
                attrItemGrid_grid.Reposition();
            }
            else
            {
                GetPanelLogic().MyDebugError("头像框==刷新属性显示==异常=" + fashionData.nID);
            }

            // Looked up in the owned config list, so entries without a config row skip the tips
            // and the wear button.
            fashionsystemDB fashionsystemCsvData = GetFashionsystemDB(fashionData.nID); //刷新右侧显示
            if (fashionsystemCsvData == null)
            {
                return;
            }
            UpdateTipInfos(fashionsystemCsvData);
            UpdateWearBtnState(fashionsystemCsvData);
        }

        //***********************右侧显示的tips提示**********************
        //刷新右侧显示具体的tips提示
        private void UpdateTipInfos(fashionsystemDB db)
        {
            // Chooses among four layouts. Not activated: show the activation cost, with the
            // material item for _fashionType 0 or below, or only the description for type 1.
            // Activated type 1: only the description. Activated otherwise: the upgrade cost, or
            // the full-star text once no next star exists. Entries not in the owned list hide both
            // tip groups.
            if (db == null)
            {
                return;
            }

            fashion.FashionData fashionData = GetFashionData(db._id);
            if (fashionData == null)
            {
                return;
            }

            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState == 0)//未激活
                {
                    tip1_go.SetActive(false);
                    getTip_lbl.text = "";
                    tip2_go.SetActive(true);
                    tipTitle_lbl.text = Global.GetTip("P&F_S_P&3");
                    activeTxt_lbl.text = Global.GetTip("P&F_S_P&5");
                    activeItemTip_lbl.text = db._get_desp;
                    int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(db._material_id._key);
                    int itemNumInInspen = db._material_id._value;

                    // For example, with 3 in the bag and 5 required, the red point goes off. At 5
                    // or more it comes on.
                    if (itemNumInBag < itemNumInInspen)
                    {
                        Global.GetTip("Fashion_Active1", itemNumInBag, itemNumInInspen);
                        SettingActiveBtnRpState(false);
                    }
                    else
                    {
                        Global.GetTip("Fashion_Active2", itemNumInBag, itemNumInInspen);
                        SettingActiveBtnRpState(true);
                    }

                    if (db._fashionType <= 0)//物品激活
                    {
                        GameObjectExpand.AFShow(active_go);
                        itemdefDB itemdefCsvData = JsonDB.Get_itemdefDB(db._material_id._key);
                        if (itemdefCsvData != null)
                        {
                            UtilItemParam itemData = new UtilItemParam();
                            itemData.mTypeID = itemdefCsvData._item_id;
                            itemData.mParent = activeItem_tf;
                            itemData.mZipNum = itemNumInInspen;
                            itemData.freshNum = true;
                            itemData.ShowNumInBag = true;
                            // The first child is reused through PubItemView.Create and shown again
                            // if an earlier type-1 layout hid it. A new item is requested only
                            // when none exists.
                            if (activeItem_tf.childCount > 0)
                            {
                                GameObject itemObj = activeItem_tf.transform.GetChild(0).gameObject;
                                if (itemObj != null)
                                {
                                    itemObj.GetComponent<PubItemView>().Create(itemData);
                                    if (!itemObj.activeSelf)
                                    {
                                        GameObjectExpand.AFShow(itemObj);
                                    }
                                }
                            }
                            else
                            {
                                // With no child yet, building is delegated to a local message
                                // carrying the item parameters and activeItem_tf as parent.
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemData, true);
                            }
                        }
                    }
                    else if (db._fashionType == 1)//消耗激活
                    {
                        // Type 1 moves the description to the second label and hides both the
                        // material item and the activate button, so there is nothing to click.
                        activeItemTip_lbl.text = "";
                        activeItemTip2_lbl.text = db._get_desp;
                        if (activeItem_tf.childCount > 0)
                        {
                            GameObject itemObj = activeItem_tf.transform.GetChild(0).gameObject;
                            if (itemObj != null)
                            {
                                GameObjectExpand.AFHide(itemObj);
                            }
                        }

                        if (active_go.activeSelf)
                        {
                            GameObjectExpand.AFHide(active_go);
                        }
                    }
                }
                else
                {
                    if (db._fashionType == 1)//消耗激活
                    {
                        tip1_go.SetActive(false);
                        tip2_go.SetActive(true);
                        activeItemTip_lbl.text = "";
                        activeItemTip2_lbl.text = db._get_desp;

                        if (activeItem_tf.childCount > 0)
                        {
                            GameObject itemObj = activeItem_tf.transform.GetChild(0).gameObject;
                            if (itemObj != null)
                            {
                                GameObjectExpand.AFHide(itemObj);
                            }
                        }

                        if (active_go.activeSelf)
                        {
                            GameObjectExpand.AFHide(active_go);
                        }
                    }
                    else
                    {
                        //下个的升星==
                        fashionsystem_attri_csv_jsonDB fashionAttriCsvData_next = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
                        if (fashionAttriCsvData_next != null && fashionAttriCsvData_next._next_id > 0)
                        {
                            tip1_go.SetActive(false);
                            tip2_go.SetActive(true);

                            tipTitle_lbl.text = Global.GetTip("P&F_S_P&8");
                            GameObjectExpand.AFShow(active_go);
                            activeTxt_lbl.text = Global.GetTip("P&F_S_P&9");
                            activeItemTip_lbl.text = db._get_desp;
                            int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(fashionAttriCsvData_next._add_star_consume._key);
                            int itemNumInInspen = fashionAttriCsvData_next._add_star_consume._value;

                            if (itemNumInBag < itemNumInInspen)
                            {
                                Global.GetTip("Fashion_Active1", itemNumInBag, itemNumInInspen);
                                SettingActiveBtnRpState(false);
                            }
                            else
                            {
                                Global.GetTip("Fashion_Active2", itemNumInBag, itemNumInInspen);
                                SettingActiveBtnRpState(true);
                            }

                            itemdefDB itemdefCsvData = JsonDB.Get_itemdefDB(fashionAttriCsvData_next._add_star_consume._key);
                            if (itemdefCsvData != null)
                            {
                                UtilItemParam itemData = new UtilItemParam();
                                itemData.mTypeID = itemdefCsvData._item_id;
                                itemData.mParent = activeItem_tf;
                                itemData.mZipNum = itemNumInInspen;
                                itemData.freshNum = true;
                                itemData.ShowNumInBag = true;
                                if (activeItem_tf.childCount > 0)
                                {
                                    GameObject itemObj = activeItem_tf.transform.GetChild(0).gameObject;
                                    if (itemObj != null)
                                    {
                                        itemObj.GetComponent<PubItemView>().Create(itemData);
                                        if (!itemObj.activeSelf)
                                        {
                                            GameObjectExpand.AFShow(itemObj);
                                        }
                                    }
                                }
                                else
                                {
                                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemData, true);
                                }
                            }
                        }
                        else
                        {
                            // Max stars: only tip1 with the full-star text is shown, and the
                            // activate button is left as it was.
                            tip1_go.SetActive(true);
                            getTip_lbl.text = Global.GetTip("P&F_S_P&10");//"已满星";

                            tip2_go.SetActive(false);
                            return;
                        }
                    }
                }
            }
            else
            {
                GetPanelLogic().MyDebugError("头像框==" + db._id.ToString());
                tip1_go.SetActive(false);
                tip2_go.SetActive(false);
            }
        }

        private void SetTime(int state, float duringTime)
        {
            // -1 and below take the first text branch, and values above -1 are truncated to whole
            // seconds. For example, 59.9 becomes 59, and -0.5 becomes 0 and goes to the else
            // branch. A positive state shows the remaining-time text; otherwise the text is built
            // from a tip plus the formatted seconds.
            if (duringTime <= -1)//未解锁
            {
                String timeString = Global.GetTip("F_I_P_D_11363");
                getTip_lbl.text = timeString;
            }
            else
            {
                int countTime = (int)duringTime;
                if (state > 0)//激活
                {
                    CountDown(countTime);
                }
                else//过期
                {
                    String timeString = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.Second2Display2(countTime);
                    getTip_lbl.text = timeString;
                }
            }
        }

        //激活时显示的限时时间
        private void CountDown(int countTime)
        {
            // Zero or a negative count falls back to a fixed tip instead of a formatted time.
            if (countTime > 0)
            {
                //剩余时间
                string timeString = Global.GetTip("Remain_time") + TimeFormatHelper.Second2Display2(countTime);
                getTip_lbl.text = timeString;
            }
            else
            {
                String timeString = Global.GetTip("F_I_P_D_11365");
                getTip_lbl.text = timeString;
            }
        }

        //刷新按钮状态
        private void UpdateWearBtnState(fashionsystemDB db)
        {
            // States 0, 1 and 2 each set the button explicitly, and any other state leaves it as
            // it was. The star row is refreshed only for owned entries.
            if (db == null)
            {
                return;
            }

            fashion.FashionData fashionData = GetFashionData(db._id);
            if (fashionData == null)
            {
                return;
            }

            // Takes the first UILabel under the button, so the button's child order decides which
            // label gets the text.
            UILabel labelWear = wear_go.transform.GetComponentInChildren<UILabel>();
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                switch (fashionData.nState)
                {
                    case 0:
                        wear_go.SetActive(false);
                        labelWear.text = "";
                        break;

                    case 1:
                        wear_go.SetActive(true);
                        labelWear.text = Global.GetTip("P&F_S_P&6");
                        break;

                    case 2:
                        wear_go.SetActive(true);
                        labelWear.text = Global.GetTip("P&F_S_P&7");
                        break;
                }

                //刷新顶星星显示
                UpDateXinXinShow(fashionData);
            }
            else
            {
                wear_go.SetActive(false);
                labelWear.text = "";
            }
        }

        //----------方便取值的方法--start--
        //FashionsystemDBList_RoleFashion 玩家时装表中包含的时装配置表数据
        public fashionsystemDB GetFashionsystemDB(int id)
        {
            // Linear search for the first row with a matching _id. Returns null when there is no
            // match, which callers use to mean "not owned or no config".
            fashionsystemDB showFashionsystemDB = null;
            for (int i = 0; i < fashionsystemDBList_RoleFashion.Count; i++)
            {
                if (id == fashionsystemDBList_RoleFashion[i]._id)
                {
                    showFashionsystemDB = fashionsystemDBList_RoleFashion[i];
                    break;
                }
            }
            return showFashionsystemDB;
        }

        //玩家时装表中包含的时装数据
        public fashion.FashionData GetFashionData(int id)
        {
            // Linear search for the first owned entry with matching nID. Returns null when there
            // is none.
            fashion.FashionData showFashionData = null;
            for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
            {
                if (id == FashionDataList_RoleFashion[i].nID)
                {
                    showFashionData = FashionDataList_RoleFashion[i];
                    break;
                }
            }
            return showFashionData;
        }
        //----------方便取值的方法--end--

        //------------------- 功能点：更新界面右侧时装显示
        private void ReceiveServerData_RefreshPanel(bool resetIs = false)
        {
            //左侧时装列表滚动条组件的脚本类的方法
            RefreshShowRoleFashion(resetIs);
        }


        //左上角头像选中的时装的激活项icon
        private void ActiveIconOnClick(GameObject go)
        {
            // Does nothing without a selection. Before activation it asks for a tip on the
            // activation material. After activation it asks for a tip on the upgrade material
            // resolved through InterClient.mItemDesp2.
            if (curFashionsystemDB != null)
            {
                PlaySound();
                fashion.FashionData fashionData = GetFashionData(curFashionsystemDB._id);
                if (fashionData == null)
                {
                    return;
                }

                if (FashionDataList_RoleFashion.Contains(fashionData))
                {
                    if (fashionData.nState == 0)//未激活时
                    {
                        Dictionary<string, object> showItemTipDic = new Dictionary<string, object>();
                        showItemTipDic.Add("typeid", curFashionsystemDB._material_id._key);
                        //显示物品激活条件的type物品id
                        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", showItemTipDic);
                    }
                    else//激活时
                    {
                        // Reads the current star row, id * 1000 + stars, for its upgrade cost key.
                        fashionsystem_attri_csv_jsonDB fashionAttriCsvData = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
                        if (fashionAttriCsvData != null)
                        {
                            InterMsg.InterItemDef tempData = InterClient.mItemDesp2[fashionAttriCsvData._add_star_consume._key];
                            if (tempData != null)
                            {
                                Dictionary<string, object> showDic = new Dictionary<string, object>();
                                showDic.Add("typeid", tempData._DB._item_id);
                                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", showDic);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no argument, the red point is hidden.
        /// </summary>
        private void SettingActiveBtnRpState(bool rpState = false)
        {
            //激活升星按钮的红点提示
            activeBtnRp_spr.gameObject.SetActive(rpState);
        }

        //加载或显示一个UI特效
        private void LoadEffect(string effectName = "", Transform effTran = null)
        {
            // A null effTran loads nothing. A cached effect is hidden and shown again, and the
            // sweep effect is first moved onto the current lit star. An uncached effect is
            // requested from UIEffectManager and stored by name once it has loaded.
            if (effTran != null)
            {
                if (allEffectObjs.ContainsKey(effectName))
                {
                    GameObjectExpand.AFHide(allEffectObjs[effectName]);
                    if (effectName == "shizhuang_saoguang_effect" && curUIEffTran != null)
                    {
                        // Reparented with zeroed local position so that it sits centred on the
                        // star chosen by UpDateXinXinShow.
                        allEffectObjs[effectName].transform.SetParent(curUIEffTran, false);
                        allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                    }
                    GameObjectExpand.AFShow(allEffectObjs[effectName]);
                    return;
                }

                UIEffectParam uiEffect = new UIEffectParam();
                uiEffect.effectName = effectName;
                uiEffect.uiCenterSprite = effTran.GetComponent<UISprite>();
                uiEffect.parentTf = effTran;

                if (curUIEffTran != null)
                {
                    // curUIEffTran takes precedence as the parent, while uiCenterSprite is still
                    // read from effTran.
                    uiEffect.parentTf = curUIEffTran;
                }

                //设置特效加载成功后的回调
                uiEffect.loadDoneAction = delegate (GameObject go)
                    {
                        // Only the first load to finish under a given name is stored, so two
                        // requests made before the first callback leave just one cached object.
                        if(!allEffectObjs.ContainsKey(effectName))
                        {
                            allEffectObjs.Add(effectName, go);
                        }
                    };

                //发消息给特效管理器 请求特效的
                UIEffectManager.Instance.LoadUIEffect(uiEffect, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }

        //隐藏所有界面上的特效
        private void HideAllEffect()
        {
            // The values are copied first, so the dictionary is not enumerated while effects are
            // being hidden.
            List<GameObject> gameObjects = new List<GameObject>(allEffectObjs.Values);
            for (int i = 0; i < gameObjects.Count; i++)
            {
                GameObjectExpand.AFHide(gameObjects[i]);
            }
        }

        //============================服务器
        private void SendMassage(int msgId, int fashionId = 1)
        {
            // Unknown ids send nothing. 102 serves both wear and activation with the given id, 105
            // sends no arguments, and 100 and 101 ignore fashionId.
            switch (msgId)
            {
                case 100://获取换花装扮
                    GetPanelLogic().SendMsg(msgId, 1, 20);
                    break;
                case 101://时装红点请求
                    GetPanelLogic().SendMsg(msgId, 1);
                    break;
                case 102://穿戴、激活
                    GetPanelLogic().SendMsg(msgId, fashionId);
                    break;
                case 105://激活升星
                    GetPanelLogic().SendMsg(msgId);
                    break;
                case 106://升一级的请求协议
                    GetPanelLogic().SendMsg(msgId, fashionId);
                    break;
            }
        }

        //处理服务器返回的数据
        private void ReceiveServerData_Panel(System.Object param)
        {
            /*
             *  ResHuanHuaZhuangBanInfo 1.所有时装列表 2.当前衣服对应索引值和类型值
        	 *  UpDateInfo 3.当前装扮信息(submsgid=108&sysMsgId=26) 穿戴：1--3--4；激活:2--4
        	 *  ResRedPointInfo 4.红点信息
             */

            fashion.S_C_ResHuanHuaZhuangBanInfo msg = param as fashion.S_C_ResHuanHuaZhuangBanInfo;
            // Payloads of any other type are ignored.
            if (msg == null)
            {
                return;
            }
            List<fashion.FashionData> saveFashionDatasList = msg.fashionList;
            // Sorted by the logic class before anything is stored, so this order decides which
            // entry becomes curFashionsystemDB on the first load.
            saveFashionDatasList = ModelManager.Instance.Get<FashionSystemPanelLogic>().FashionSortShow(saveFashionDatasList, 20);

            // Fresh collections drop the previous state, including the running countdowns.
            FashionDataList_RoleFashion = new List<fashion.FashionData>();
            fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
            fashionDurTime = new Dictionary<int, float>();
            for (int i = 0; i < saveFashionDatasList.Count; i++)
            {
                fashion.FashionData fashionData = saveFashionDatasList[i];
                if (fashionData != null)
                {
                    GetPanelLogic().MyDebugLog("头像框==收到数据=" + fashionData.nID + "==" + fashionData.nState);
				
                    // A duplicate entry in the reply is stored only once.
                    if (!FashionDataList_RoleFashion.Contains(fashionData))
                    {
                        FashionDataList_RoleFashion.Add(fashionData);

                        // Entries without a config row remain in the data list but get no config
                        // row and no countdown.
                        fashionsystemDB fashionsystemCsvData = JsonDB.Get_fashionsystemDB(fashionData.nID);
                        if (fashionsystemCsvData != null)
                        {
							// Only set while nothing is selected, so later list replies keep the
							// current selection.
							if(curFashionsystemDB==null)
							{
                            	curFashionsystemDB = fashionsystemCsvData;
							}
                            fashionsystemDBList_RoleFashion.Add(fashionsystemCsvData);

                            // Only timed configs are tracked, and they start from the server's
                            // nTime.
                            if (!fashionDurTime.ContainsKey(fashionData.nID) && fashionsystemCsvData._time > 0)
                            {
                                fashionDurTime.Add(fashionData.nID, fashionData.nTime);
                            }
                        }
                    }
                }
            }

            // Passes true so a rebuild resets the scroll position. If WearClick cleared the flag,
            // this call only refreshes wear states.
            ReceiveServerData_RefreshPanel(true);

            // Restored after the refresh, so a cleared flag affects exactly one refresh.
            refreshRightFashionShow = true;
        }

        private void ReceiveServerData_ResRedPointInfo(System.Object param)
        {
            fashion.S_C_ResRedPointInfo msg = param as fashion.S_C_ResRedPointInfo;
            if (msg == null)
            {
                return;
            }

            int fashionType = msg.nRedPointType;
            // Only type 1 is forwarded. Red points that arrive before the list exists are dropped.
            if (fashionType == 1)
            {
                List<fashion.RedPointData> redPointDatasList = msg.redPointList;
                if (fashionScrollView != null)
                {
                    fashionScrollView.RefeshRedPointState(redPointDatasList);
                }
            }
        }

        /// <summary>
        /// Set by ActiveClick just before the activation request. The next update reply opens the
        /// activation panel and clears it, and a null update reply clears it too.
        /// </summary>
        public bool activeIsFashion = false;//激活时装时确保不会被引导打断，激活成功后打开该时装的激活界面
        private void ReceiveServerData_UpdateFashionInfo(System.Object param)
        {
            fashion.S_C_UpdateFashionInfo msg = param as fashion.S_C_UpdateFashionInfo;
            if (msg == null)
            {
                activeIsFashion = false;
                return;
            }

            List<fashion.FashionData> saveFashionDatasList = msg.fashionList;//更新下物品的激活，升星
            // Entries are replaced in place by id. Ids not already in the owned list are ignored,
            // so this message never adds entries.
            for (int i = 0; i < saveFashionDatasList.Count; i++)
            {
                fashion.FashionData fashionData = saveFashionDatasList[i];//晋级后的时装数据
                if (fashionData != null)
                {
                    for (int j = 0; j < FashionDataList_RoleFashion.Count; j++)
                    {
                        if (FashionDataList_RoleFashion[j].nID == fashionData.nID)
                        {
                            FashionDataList_RoleFashion[j] = fashionData;
                            break;
                        }
                    }

                    for (int j = 0; j < fashionsystemDBList_RoleFashion.Count; j++)
                    {
                        if (fashionsystemDBList_RoleFashion[j]._id == fashionData.nID)
                        {
                            // The config row is re-read from the global table for entries that
                            // already have one.
                            fashionsystemDB fashionsystemCsvData = JsonDB.Get_fashionsystemDB(fashionData.nID);
                            fashionsystemDBList_RoleFashion[j] = fashionsystemCsvData;
                            break;
                        }
                    }

                    // Only entries already tracked get their countdown reset to the new nTime.
                    if (fashionDurTime.ContainsKey(fashionData.nID))
                    {
                        fashionDurTime[fashionData.nID] = fashionData.nTime;
                    }
                }
            }

            //排序
            FashionSystemPanelLogic logic = ModelManager.Instance.Get<FashionSystemPanelLogic>();
            // Only the data list is re-sorted. The config list keeps its old order, which does not
            // matter because both are looked up by id.
            FashionDataList_RoleFashion = logic.FashionSortShow(FashionDataList_RoleFashion, 20);

            //刷新UI界面显示
            ReceiveServerData_RefreshPanel();
            refreshRightFashionShow = true;

            if (activeIsFashion)
            {
                OpenActivePanel();
            }

            //激活成功后 显示特效
            if (msg.nType == 1)
            {
                // The sweep effect parents itself to the last lit star if UpDateXinXinShow found
                // one during the refresh.
                LoadEffect("shizhuang_saoguang_effect", effectParent_tf);
            }

            //非穿戴时 定位到有红点的时装
            if (msg.nType != 0)
            {
                //定位到有红点的时装
                AutoSelectRpFashion();
            }
        }

        private void OpenActivePanel()
        {
            // The panel opened here is configured with the selected row's _unlock_id. The flag is
            // cleared only when a selection exists.
            if(curFashionsystemDB == null)
            {
                return;
            }

            UnlockParam param = new UnlockParam();
            param.configID = curFashionsystemDB._unlock_id;
            SystemOpenUtil.OpenPanel(1186, param);

            GetPanelLogic().MyDebugLog("打开激活界面==" + param.configID);

            activeIsFashion = false;
        }

        //服务器发过来的所有属性的协议
        private void ReceiveServerData_ResFashionActAllAttr(System.Object param)
        {
            // The payload is cast, and other types return immediately.
            fashion.S_C_ResFashionActAllAttr msg = param as fashion.S_C_ResFashionActAllAttr;
            if (msg == null)
            {
                return;
            }
            long getCE = msg.CE;//右上角的CE

            List<fashion.AttrData> fashionAttrDatasList = msg.attrList;//时装属性数据列表
        }

        /// <summary>
        /// 服务器返回各个时装的星数
        /// </summary>
        public void RefreshFashionInfoStars(System.Object param)
        {
            fashion.S_C_FashionInfo msg = param as fashion.S_C_FashionInfo;
            if (msg == null)
            {
                return;
            }
            //更新fashionDataList数据
            List<fashion.FashionInfo> fashionInfoList = msg.FashionList;
            // Stops at the first id that is not in the owned list, so later entries in the same
            // message keep their old star counts.
            for (int i = 0; i < fashionInfoList.Count; i++)
            {
                fashion.FashionInfo fashionInfo = fashionInfoList[i];

                fashion.FashionData fashionData = GetFashionData(fashionInfo.nFashionID);
                if (fashionData == null)
                {
                    return;
                }
                // The owned FashionData object is changed in place, so any view holding the same
                // reference sees the new count.
                fashionData.nStar = fashionInfo.nStar;
            }

            //刷新当前界面
            fashion.FashionData curFashionData = GetFashionData(curShowFashionId);
            if (curFashionData != null)
            {
                // Only the star row is redrawn here; the attribute rows keep their previous star
                // count.
                UpDateXinXinShow(curFashionData);
            }

            AutoSelectRpFashion();
        }

        /// <summary>
        /// 查找到有红点的时装，并滚动过去
        /// </summary>
        private void AutoSelectRpFashion()
        {
            // Items inside the list's first child are named "20_<id>". For example, id 15 gives
            // "20_15", and a selection of -1 matches nothing. The current item must be found with
            // its red point hidden; then the first item whose red point is active is clicked and
            // scrolled to. If the current item has an active red point, nothing changes.
            if (fashionScrollView != null)
            {
                int FashionRedPointType = 20;//20是头像框的红点类型
                string itemName = FashionRedPointType + "_" + curShowFashionId;
                Transform itemTran = fashionScrollView.transform.GetChild(0).Find(itemName);
                if (itemTran != null)
                {
                    // Each item's first child must hold a child named "redPoint|go". Items without
                    // one are skipped.
                    Transform rpTran = itemTran.GetChild(0).Find("redPoint|go");
                    if (rpTran != null && !rpTran.gameObject.activeSelf)
                    {
                        int count = fashionScrollView.transform.GetChild(0).childCount;
                        for (int i = 0; i < count; i++)
                        {
                            Transform fashionItemTran = fashionScrollView.transform.GetChild(0).GetChild(i);
                            Transform rpTran_temp = fashionItemTran.GetChild(0).Find("redPoint|go");
                            if (rpTran_temp != null && rpTran_temp.gameObject.activeSelf)
                            {
                                // ClickItem goes through the item view, so the selection change
                                // takes the same path as a real click.
                                fashionItemTran.GetComponent<Fashion_TouXiangItemView>().ClickItem();
                                fashionScrollView.SettingScrollBarValue();
                                break;
                            }
                        }
                    }
                }
            }
        }

        //------特效管理---start---
        private void OnDisable()
        {
            // Effects are hidden but not destroyed, so LoadEffect can show them again from the
            // cache.
            HideAllEffect();
        }
        //------特效管理---end---

        private void OnDestroy()
        {
            // Listeners are removed only on destroy, so a disabled panel still receives messages.
            RemoveListeners();
        }

        //-------------
        private LogicLibrary.FashionSurfacePanelLogic panelLogic;
        private LogicLibrary.FashionSurfacePanelLogic GetPanelLogic()
        {
            // Resolved on first use and cached, because SendMassage and the log calls go through
            // it.
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
            }
            return panelLogic;
        }

        //--------------- click shichuang top left Btn--------------
        //-------------衣服属性的界面
        public void Zhuong1Click(GameObject go)
        {
            PlaySound();
            // Opens the panel by name with no parameter.
            UIManager.GetInstance().Open("fashionallattrpanel", null);
        }

        //-------------显示帮助
        public void Tanhao1Click(GameObject go)
        {
            PlaySound();
            // Shows the help entry for the fixed id 73.
            Global.ShowHelp(73);
        }

        public void ActiveClick(GameObject go)
        {
            PlaySound();
            // Before activation it checks the material count and sends 102. After activation it
            // checks the next star's cost and sends 106. When the bag is short, an alert is shown
            // and nothing is sent.
            if (curFashionsystemDB != null)
            {
                fashion.FashionData fashionData = GetFashionData(curFashionsystemDB._id);
                if (fashionData == null)
                {
                    return;
                }

                if (FashionDataList_RoleFashion.Contains(fashionData))
                {
                    if (fashionData.nState == 0)//未激活时
                    {
                        int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                        int itemNumInInspen = curFashionsystemDB._material_id._value;

                        if (itemNumInBag < itemNumInInspen)
                        {
                            //弹窗
                            Global.Alert(Global.GetTip("fashion_activeTip_103501"));
                            return;
                        }

                        // Set only when the request is actually sent, so that the next update
                        // reply opens the activation panel.
                        activeIsFashion = true;
                        SendMassage(102, curFashionsystemDB._id);
                    }
                    else//激活时
                    {
                        // Uses the current star row, id * 1000 + stars, whose _add_star_consume is
                        // the cost of the next star.
                        fashionsystem_attri_csv_jsonDB fashionAttriCsvData = JsonDB.Get_fashionsystem_attri_csv_jsonDB(curFashionsystemDB._id * 1000 + fashionData.nStar);

                        int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(fashionAttriCsvData._add_star_consume._key);
                        int itemNumInInspen = fashionAttriCsvData._add_star_consume._value;

                        if (itemNumInBag < itemNumInInspen)
                        {
                            //弹窗
                            Global.Alert(Global.GetTip("fashion_upStarTip_103502"));
                            return;
                        }

                        //请求晋级
                        SendMassage(106, curFashionsystemDB._id);
                    }
                }
            }
        }

        public void WearClick(GameObject go)
        {
            PlaySound();
            // Cleared before the request, so the reply refreshes only wear states instead of
            // rebuilding and rescrolling the list.
            refreshRightFashionShow = false;
            SendMassage(102, curFashionsystemDB._id);
        }

        //播放按钮点击音效
        public void PlaySound()
        {
            // Each click handler calls this first, so every button gives the same sound feedback.
            Global.OpenCloseSound();
        }
    }
