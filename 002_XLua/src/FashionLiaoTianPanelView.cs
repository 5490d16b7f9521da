/*
 * Shows the player's fashion entries of the clothes type as a scrollable list, with a detail area
 * for the selected entry: icon, attribute rows, star display, activation or star-up cost, and a
 * wear button. Awake takes a pooled 3D model and registers dispatcher handlers. Start wires button
 * clicks and sends requests 100 and 101 through FashionSurfacePanelLogic, whose replies arrive at
 * those handlers. A part-info reply rebuilds the FashionData list, the matching fashionsystemDB
 * records and the countdown table, then builds or reuses the list view. A list item click arrives
 * as a message carrying a FashionData, which sets the current entry; the detail widgets are then
 * redrawn from it and from JsonDB rows. Button clicks send requests 102 and 106, and update
 * replies replace entries in place, re-sort them and redraw.
 */
using fashion;
using LogicLibrary;

/// <summary>
/// Class FashionLiaoTianPanelView.
/// 时装模块-聊天框面板
/// </summary>
public class FashionLiaoTianPanelView : CustomBehavior
{
	/// <summary>
	/// Fallback for the wear icon: when the sprite atlas has no sprite of the chosen name, the
	/// sprite is disabled and this texture loads the same name from the goods icon path instead.
	/// </summary>
	public UITexture wearIcon_tex;

	#region

	/// <summary>
	/// Parent of the item widget that shows the material needed to activate or upgrade; its first
	/// child is reused, and a build message is sent only when it has no child yet.
	/// </summary>
	public UnityEngine.Transform activeItem_tf;

	public UILabel activeItemTip2_lbl;

	/// <summary>
	/// Red point on the activate button, shown when the bag holds at least the required material
	/// count.
	/// </summary>
	public UISprite activeBtnRp_spr;

	/// <summary>
	/// Passed to LoadEffect as the effect host when an update reply has nType 1.
	/// </summary>
	public UnityEngine.Transform effectParent_tf;

	#endregion

	#region

	/// <summary>
	/// Container for the list view instance; its first child, if any, is reused on every rebuild
	/// instead of cloning the prefab again.
	/// </summary>
	public UnityEngine.Transform fashionScrollViewTr_tf;

	public UIScrollBar fashionScrollViewBar_sbar;

	public UILabel tipTitle_lbl;

    #endregion

    #region

    /// <summary>
    /// Host object for the pooled 3D model; its UISprite also serves as the model's center sprite
    /// in ShowMode.
    /// </summary>
    public UnityEngine.Transform mModTran_tf;

	/// <summary>
	/// Star slots: each child is one slot, and each slot's first child is the star effect whose
	/// UISprite gets the star-level icon.
	/// </summary>
	public UIGrid xinGrid_grid;

	public UnityEngine.GameObject zhuong1_go;

	public UnityEngine.GameObject tanhao1_go;

    #endregion

    #region

    /// <summary>
    /// Holds attribute rows; UpdateFashionAttrInfos hides all its children, then reuses them in
    /// order and clones attrItem for any extra rows.
    /// </summary>
    public UIGrid attrItemGrid_grid;

	public UnityEngine.GameObject tip1_go;

	public UILabel getTip_lbl;

    public UnityEngine.GameObject tip2_go;

	public UILabel activeItemTip_lbl;

	public UnityEngine.GameObject active_go;

	public UILabel activeTxt_lbl;

	public UISprite wearIcon_spr;

	public UnityEngine.GameObject wear_go;

	public UILabel fashionName_lbl;

    #endregion

    #region

    /// <summary>
    /// Template cloned when the attribute grid has fewer children than rows to show.
    /// </summary>
    public UnityEngine.GameObject attrItem;

	/// <summary>
	/// Item template handed to the list view, which builds one list entry per fashion from it.
	/// </summary>
	public UnityEngine.GameObject liaoTianKuangItem;

	/// <summary>
	/// Prefab cloned only when fashionScrollViewTr_tf has no child yet.
	/// </summary>
	public UnityEngine.GameObject fashionScrollView_sv;

	public UIDragScrollView fashionScrollViewDrag;
    #endregion

    /// <summary>
    /// Config record for each received fashion whose id exists in JsonDB. Ids without a record are
    /// skipped, so indices need not line up with FashionDataList_RoleFashion; look entries up by id
    /// through GetFashionsystemDB.
    /// </summary>
    private System.Collections.Generic.List<fashionsystemDB> fashionsystemDBList_RoleFashion = new System.Collections.Generic.List<fashionsystemDB>();

    /// <summary>
    /// Server state of each fashion. A part-info reply replaces the whole list; an update reply
    /// swaps single entries by id and then re-sorts the list.
    /// </summary>
    private System.Collections.Generic.List<fashion.FashionData> FashionDataList_RoleFashion = new System.Collections.Generic.List<fashion.FashionData>();

    /// <summary>
    /// Dispatcher key that RefreshItemClickState listens on; its payload is the FashionData of the
    /// clicked list entry.
    /// </summary>
    public const string refreshItemClickState_LiaoTianKuang = "refreItemClickState_LiaoTianKuang";
    private UI3DModel ui3DModel;
    private fashionsystemDB curFashionsystemDB;

    /// <summary>
    /// Id of the entry shown in the detail area, -1 until the first click message. Click messages
    /// carrying the same id are ignored, and only this entry's countdown label is redrawn.
    /// </summary>
    private int curShowFashionId = -1;
    /// <summary>
    /// True makes RefreshShowRoleFashion rebuild the list view; false makes it only refresh wear
    /// states. WearClick sets it false and each server reply sets it back to true after its
    /// refresh.
    /// </summary>
    private bool refreshRightFashionShow = true;
    private fashionScrollView_svView fashionScrollView;

    /// <summary>
    /// Scrollbar value taken just before a rebuild and passed to InitShow, so the list keeps its
    /// scroll position.
    /// </summary>
    private float scrollValueCur = 0;
    private int activeIconTexId = 0;
    /// <summary>
    /// Remaining seconds per fashion id, kept only for fashions whose config _time is above 0;
    /// RefreshFashionDurTime counts these down.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, float> fashionDurTime = new System.Collections.Generic.Dictionary<int, float>();
    /// <summary>
    /// Accumulates frame time until a whole second has passed.
    /// </summary>
    private float durTimer = 0f;
    /// <summary>
    /// Set by ActiveClick just before sending activation request 102. The next update reply then
    /// opens the unlock panel, and a null update reply clears it.
    /// </summary>
    private bool activeIsFashion = false;
    /// <summary>
    /// Bobbing tween on the wear icon; created once and kept for the life of the component.
    /// </summary>
    private TweenPosition middleIconTwPosition;

    /// <summary>
    /// Loaded UI effects by effect name; filled by the load callback and reused on later plays.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> allEffectObjs = new System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>();
    /// <summary>
    /// Effect transform of the last visible star slot, set by UpDateXinXinShow; LoadEffect attaches
    /// the sweep effect there.
    /// </summary>
    private UnityEngine.Transform curUIEffTran = null;
    private LogicLibrary.FashionSurfacePanelLogic panelLogic;
    /// <summary>
    /// Entry to preselect in the list, taken from Init and passed to the list view's InitShow;
    /// stays -1 when no parameter is given.
    /// </summary>
    private int selectId = -1;
    public override void Init(object param)
    {
        if (param != null)
        {
            // Convert.ToInt32 accepts numbers and numeric strings; a value it cannot convert
            // throws here.
            int dataInt = System.Convert.ToInt32(param);
            selectId = dataInt;
        }
    }

    /// <summary>
    /// Redraws the star row for one fashion. A timed fashion (_time &gt; 0) hides every slot and
    /// the row's parent. Otherwise every slot is shown and only the first starShowNums effects are
    /// active, all using the icon for that star level. Example: 5 slots and starShowNums 3 gives
    /// active effects in slots 0–2, and curUIEffTran ends on slot 2's effect. Without a config
    /// record nothing changes, but curUIEffTran is still cleared.
    /// </summary>
    private void UpDateXinXinShow(FashionData fashionData)
    {
        curUIEffTran = null;
        fashionsystemDB db = GetFashionsystemDB(fashionData.nID);
        if (db != null)
        {
            if (db._time > 0)
            {
                // Slots are hidden one by one as well as through the parent, so they stay hidden
                // if the parent is shown again.
                int gridChildCount = xinGrid_grid.transform.childCount;
                if (gridChildCount > 0)
                {
                    for (int i = 0; i < gridChildCount; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                xinGrid_grid.transform.parent.gameObject.AFHide();
            }
            else
            {
                xinGrid_grid.transform.parent.gameObject.AFShow();
                int starNum = fashionData.nStar;
                int starShowNums = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarShowNum(starNum);
                string iconName = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarIconLevelName(starNum);
                int gridChildCount = xinGrid_grid.transform.childCount;
                if (gridChildCount > 0)
                {
                    for (int i = 0; i < gridChildCount; i++)
                    {
                        xinGrid_grid.transform.GetChild(i).gameObject.SetActive(true);
                        // Each slot must have at least one child; GetChild(0) throws otherwise.
                        var eff = xinGrid_grid.transform.GetChild(i).GetChild(0).gameObject;
                        eff.SetActive(i < starShowNums);
                        if (i < starShowNums)
                        {
                            // Overwritten on each visible slot, so it ends as the last visible
                            // star.
                            curUIEffTran = eff.transform;
                        }
                        var sp = eff.transform.GetComponent<UISprite>();
                        if (sp != null)
                        {
                            sp.spriteName = iconName;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Redraws the list, then the current entry's attributes. With refreshRightFashionShow true the
    /// list view is rebuilt from both data lists; with it false only the wear marks of the active
    /// list view are updated. resetIs is passed on to InitShow.
    /// </summary>
    private void RefreshShowRoleFashion(bool resetIs = false)
    {
        if (refreshRightFashionShow)
        {
            UnityEngine.GameObject go = null;
            // Read before InitShow resets the bar, so the old position can be restored.
            scrollValueCur = fashionScrollViewBar_sbar.value;
            if (fashionScrollViewTr_tf.childCount > 0)
            {
                go = fashionScrollViewTr_tf.GetChild(0).gameObject;
            }
            if (go == null)
            {
                go = UnityEngine.Object.Instantiate(fashionScrollView_sv);
            }
            go.name = fashionScrollView_sv.name;
            go.transform.SetParent(fashionScrollViewTr_tf, false);
            // Puts the list one depth above this panel so it draws on top of it.
            go.transform.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
            UIScrollView tempscrollView = go.transform.GetComponent<UIScrollView>();
            // The drag area forwards drags to whichever list view instance is current.
            fashionScrollViewDrag.scrollView = tempscrollView;
            fashionScrollView = go.transform.GetComponent<fashionScrollView_svView>();
            fashionScrollView.InitShow(FashionDataList_RoleFashion, fashionsystemDBList_RoleFashion,
                liaoTianKuangItem, (int)FAHION_TYPE.FASHION_TYPE_CLOTHES, selectId, fashionScrollViewBar_sbar, scrollValueCur, resetIs);
        }
        else
        {
            // Light path: only the first active child of the container is used, and it receives
            // the current states for its wear marks.
            int scrollChildCount = fashionScrollViewTr_tf.childCount;
            if (scrollChildCount > 0)
            {
                fashionScrollView_svView scrollViewView = null;
                for (int i = 0; i < scrollChildCount; i++)
                {
                    var oneScrollView = fashionScrollViewTr_tf.GetChild(i).gameObject;
                    if (oneScrollView.activeSelf)
                    {
                        scrollViewView = oneScrollView.transform.GetComponent<fashionScrollView_svView>();
                        break;
                    }
                }
                if (scrollViewView != null)
                {
                    scrollViewView.RefreshWearState(FashionDataList_RoleFashion);
                }
            }
        }
        // Attribute, tip and wear widgets are redrawn only while a current config exists and its
        // fashion is still in the list.
        if (curFashionsystemDB == null)
        {
            return;
        }
        FashionData fashionData = GetFashionData(curFashionsystemDB._id);
        if (fashionData == null)
        {
            return;
        }
        UpdateFashionAttrInfos(fashionData, fashionData.nStar);
    }

    /// <summary>
    /// Assigning onClick replaces any handler set earlier on these objects rather than adding one.
    /// </summary>
    private void AddUIListeners()
    {
        // -- 聊天框单品属性
        UIEventListener.Get(zhuong1_go).onClick = Zhuong1Click;
        // -- 聊天框获取途径介绍
        UIEventListener.Get(tanhao1_go).onClick = Tanhao1Click;
        // -- 聊天框激活按钮
        UIEventListener.Get(active_go).onClick = ActiveClick;
        // -- 聊天框穿戴按钮go
        UIEventListener.Get(wear_go).onClick = WearClick;
    }

    /// <summary>
    /// Registered in Awake, so the handlers exist before Start sends the requests whose replies
    /// they receive.
    /// </summary>
    private void AddListeners()
    {
        // -- 物品变更
        AllaNor.MsgDispatch.AddListener(1000003, new System.Action<object>(NotifyItemChange));
        // -- 部位信息 S_C_ResHuanHuaZhuangBanInfo
        AllaNor.MsgDispatch.AddListener("FashionSurfacePanel_ResPartInfo", new System.Action<object>(ReceiveServerData_Panel));
        // 聊天时装框点击刷新激活按钮状态
        AllaNor.MsgDispatch.AddListener(refreshItemClickState_LiaoTianKuang, new System.Action<object>(RefreshItemClickState));
        // -- 红点状态信息
        AllaNor.MsgDispatch.AddListener("FashionSurfacePanel_ResRedPointInfo", new System.Action<object>(ReceiveServerData_ResRedPointInfo));
        // -- 更新时装信息
        AllaNor.MsgDispatch.AddListener("FashionSurfacePanel_UpdateFashionInfo", new System.Action<object>(ReceiveServerData_UpdateFashionInfo));
        AllaNor.MsgDispatch.AddListener("FashionSurfacePanel_RefreshFashionInfoStars", new System.Action<object>(RefreshFashionInfoStars));
    }

    /// <summary>
    /// Each delegate is newly built, but C# delegates of the same method and target compare equal,
    /// so these removals match the registrations in AddListeners.
    /// </summary>
    private void RemoveListeners()
    {
        // -- 物品变更
        AllaNor.MsgDispatch.RemoveListener(1000003, new System.Action<object>(NotifyItemChange));
        // -- 部位信息 
        AllaNor.MsgDispatch.RemoveListener("FashionSurfacePanel_ResPartInfo", new System.Action<object>(ReceiveServerData_Panel));
        // 聊天框点击刷新激活按钮状态
        AllaNor.MsgDispatch.RemoveListener(refreshItemClickState_LiaoTianKuang, new System.Action<object>(RefreshItemClickState));
        // -- 红点状态信息
        AllaNor.MsgDispatch.RemoveListener("FashionSurfacePanel_ResRedPointInfo", new System.Action<object>(ReceiveServerData_ResRedPointInfo));
        // -- 更新时装信息
        AllaNor.MsgDispatch.RemoveListener("FashionSurfacePanel_UpdateFashionInfo", new System.Action<object>(ReceiveServerData_UpdateFashionInfo));
        AllaNor.MsgDispatch.RemoveListener("FashionSurfacePanel_RefreshFashionInfoStars", new System.Action<object>(RefreshFashionInfoStars));
    }

    private void Awake()
    {
        // Takes a model holder from the pool for mModTran_tf and enables drag rotation.
        ui3DModel = UI3DModelMgr.Pool(mModTran_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
        // The replies to these requests are handled by the dispatcher handlers registered in
        // Awake.
        SendMassage(100);
        SendMassage(101);
    }

    private void Update()
    {
        // Drives the one-second countdown tick.
        RefreshFashionDurTime();
    }

    /// <summary>
    /// 更新物品数量
    /// </summary>
    private void NotifyItemChange(object param)
    {
        // Redraws the activate button's red point when bag contents change, only for current
        // configs with _fashionType 0 or below. An inactive fashion (nState 0) compares the bag
        // count with the activation material; an active fashion without a time limit compares it
        // with the cost of the next star. An active timed fashion, or one with no next star,
        // leaves the red point as it was.
        if (curFashionsystemDB != null && curFashionsystemDB._fashionType <= 0)
        {
            FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
            {
                return;
            }
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState == 0)
                {
                    int itemNum = InterMsg.InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                    int itemValue = curFashionsystemDB._material_id._value;
                    SettingActiveBtnRpState(itemNum >= itemValue);
                }
                else
                {
                    if (curFashionsystemDB._time <= 0)
                    {
                        // Attribute rows are keyed id * 1000 + star: fashion 12 at star 3 reads
                        // row 12003.
                        fashionsystem_attri_csv_jsonDB contDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB((fashionData.nID) * 1000 + (fashionData.nStar));
                        if (contDB != null && contDB._next_id > 0)
                        {
                            int itemNum = InterMsg.InterItemDef.GetItemNumInBag(contDB._add_star_consume._key);
                            int itemValue = contDB._add_star_consume._value;
                            SettingActiveBtnRpState(itemNum >= itemValue);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts every tracked fashion down by one once a full second has built up. Leftover time is
    /// discarded: frames of 0.4 s reach 1.2 and reset to 0, not 0.2. Only the entry shown in the
    /// detail area gets its label redrawn. When its count reaches 0 while its state is nonzero, the
    /// state is set to 0 locally and the list is refreshed. Other entries keep counting but their
    /// state is not touched here.
    /// </summary>
    private void RefreshFashionDurTime()
    {
        if (fashionDurTime.Count > 0)
        {
            durTimer += UnityEngine.Time.deltaTime;
            if (durTimer >= 1)
            {
                durTimer = 0;
                for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
                {
                    int tempId = FashionDataList_RoleFashion[i].nID;
                    if (fashionDurTime.ContainsKey(tempId))
                    {
                        fashionDurTime[tempId] -= 1;
                        if (curShowFashionId == tempId)
                        {
                            SetTime(FashionDataList_RoleFashion[i].nState, fashionDurTime[tempId]);
                            if (fashionDurTime[tempId] <= 0f && FashionDataList_RoleFashion[i].nState != 0)
                            {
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
            // With no timed fashions the accumulator is reset, so a later countdown starts from a
            // clean second.
            if (durTimer != 0)
            {
                durTimer = 0;
            }
        }
    }

    /// <summary>
    /// Always shows the wear button. The label comes from comparing the numeric value of
    /// FASHION_STATE_WEARWILL with 0, not from any entry's state.
    /// </summary>
    private void RefreshWearBtnState()
    {
        bool state = true;
        wear_go.SetActive(state);
        int stateLocal = (int)FASHION_STATE.FASHION_STATE_WEARWILL;
        UILabel btnLable = wear_go.transform.GetComponentInChildren<UILabel>();
        if (stateLocal == 0)
        {
            btnLable.text = Global.GetTip("P&F_S_P&6");
        }
        else
        {
            btnLable.text = Global.GetTip("P&F_S_P&7");
        }
    }

    /// <summary>
    /// 刷新听天框点击状态
    /// </summary>
    private void RefreshItemClickState(object param)
    {
        // Handles a list item click. When the payload's id differs from the one shown, it becomes
        // current, its config is read directly from JsonDB and the name label and icon are
        // redrawn. Any exception, including one from a null or non-FashionData payload, is caught
        // and ignored. curShowFashionId is set before the lookups, so a later failure leaves the
        // new id with the old labels.
        try
        {
            FashionData fashionData = param as FashionData;
            if (curShowFashionId != fashionData.nID)
            {
                curShowFashionId = fashionData.nID;
                fashionsystemDB tempFashionsystemDB = JsonDB.Get_fashionsystemDB(curShowFashionId);
                curFashionsystemDB = tempFashionsystemDB;
                fashionName_lbl.text = curFashionsystemDB._name;
                UpdateWearIcon(tempFashionsystemDB);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Picks and shows the icon for a config whose _avata is 0, then redraws the attributes for the
    /// matching fashion. The attributes are redrawn whatever _avata is, as long as the fashion is
    /// in the list.
    /// </summary>
    private void UpdateWearIcon(object param)
    {
        fashionsystemDB fashionSysDB = param as fashionsystemDB;
        if (fashionSysDB == null)
        {
            return;
        }
        if (fashionSysDB._avata == 0)
        {
            // Cleared first, so no old sprite stays visible while the new one is chosen or the
            // texture loads.
            wearIcon_spr.spriteName = "";
            // An icon field with several names separated by '|' holds one name per job and gender
            // pair; a single name is used as is.
            string[] iconAllNames = StringHelper.SplitString(fashionSysDB._icon, '|');
            string iconName = "";
            if (iconAllNames.Length > 1)
            {
                // Index = (job % 100) * 2 + gender % 100. Example: job 102 and gender 1 give 2 * 2
                // + 1 = 5. With fewer than 6 names the gender value alone (1) is used as the
                // index.
                int gender = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
                if (gender < iconAllNames.Length)
                {
                    iconName = iconAllNames[gender];
                }
                else
                {
                    iconName = iconAllNames[Global.mInterClient.mMainCharacter.mGender % 100];
                }
            }
            else
            {
                iconName = fashionSysDB._icon;
            }
            // Uses the sprite only when the atlas really holds that name; otherwise falls through
            // to loading a texture.
            if(wearIcon_spr.atlas != null && wearIcon_spr.atlas.GetSprite(iconName) != null)
            {
                wearIcon_spr.enabled = true;
                wearIcon_spr.spriteName = iconName;
                if (middleIconTwPosition == null)
                {
                    // Bobs the icon 20 units up and down, from y -53 to -33, over one second in
                    // ping-pong.
                    UnityEngine.Vector3 fromPos = new UnityEngine.Vector3(-109f, -53f, 0f);
                    UnityEngine.Vector3 toPos = new UnityEngine.Vector3(-109f, -33f, 0f);
                    float time = 1f;
                    middleIconTwPosition = TweenPosition.Begin(wearIcon_spr.gameObject, time, toPos);
                    middleIconTwPosition.from = fromPos;
                    middleIconTwPosition.to = toPos;
                    middleIconTwPosition.style = UITweener.Style.PingPong;
                    middleIconTwPosition.duration = time;
                }
            }
            else
            {
                wearIcon_spr.enabled = false;
                var texParam = new UITextureParam(wearIcon_tex.gameObject);
                texParam.texturePath = AssetsManager.data_GoodIconPath + iconName;
                texParam.texture = wearIcon_tex;
                UITextureManager.Instance.LoadTexture(texParam, true);
                if (middleIconTwPosition == null)
                {
                    UnityEngine.Vector3 fromPos = new UnityEngine.Vector3(-109f, -53f, 0f);
                    UnityEngine.Vector3 toPos = new UnityEngine.Vector3(-109f, -33f, 0f);
                    float time = 1f;
                    middleIconTwPosition = TweenPosition.Begin(wearIcon_tex.gameObject, time, toPos);
                    middleIconTwPosition.from = fromPos;
                    middleIconTwPosition.to = toPos;
                    middleIconTwPosition.style = UITweener.Style.PingPong;
                    middleIconTwPosition.duration = time;
                }
            }
        }
        FashionData fashionData = GetFashionData(fashionSysDB._id);
        if (fashionData == null)
        {
            return;
        }
        UpdateFashionAttrInfos(fashionData, fashionData.nStar);
    }

    /// <summary>
    /// Does nothing for avata 0; otherwise loads that model instance into the pooled holder at
    /// scale 0.6, turned 90 degrees on Y, with default animation 4.
    /// </summary>
    private void ShowMode(int avata, int type = 0)
    {
        if (avata == 0)
        {
            return;
        }
        else
        {
            if (ui3DModel != null)
            {
                PlayerSculptParam tempParam = new PlayerSculptParam();
                tempParam.instanceID = avata;
                tempParam.scale = 0.6f;
                tempParam.modelRotate = new UnityEngine.Vector3(0, 90, 0);
                tempParam.systemUId = (int)UI_MODEL_SYSTEM_ID.UI_MODEL_SYSTEM_FASHION;
                tempParam.defaultAni = 4;
                tempParam.centerSprite = mModTran_tf.GetComponent<UISprite>();
                ui3DModel.LoadOtherModel(tempParam);
            }
        }
    }

    /// <summary>
    /// 刷新属性
    /// </summary>
    private void UpdateFashionAttrInfos(FashionData fashionData, int xinxinNums = 0)
    {
        // Fills the attribute grid from the attribute row for the given star. Example: fashion 12
        // at star 3 reads row 12003. When the fashion is owned with a nonzero state and the row
        // has _next_id above 0, row 12004 supplies next-star values shown beside the current ones.
        // Base attributes fill rows first and feature pairs follow after them. The tip area and
        // wear button are then redrawn, even when the row is missing.
        int conId = fashionData.nID * 1000 + xinxinNums;
        fashionsystem_attri_csv_jsonDB contDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(conId);
        if (contDB != null)
        {
            DBVector2[] attrValueArr = contDB._attributecolumn;
            string sfetures = contDB._sfeatures;
            string sfeturesNext = "";
            DBVector2[] nextAttrValueArr = null;
            if (FashionDataList_RoleFashion.Contains(fashionData) && fashionData.nState != 0)
            {
                if (contDB._next_id > 0)
                {
                    fashionsystem_attri_csv_jsonDB contDBNext = JsonDB.Get_fashionsystem_attri_csv_jsonDB(conId + 1);
                    if (contDBNext != null)
                    {
                        nextAttrValueArr = contDBNext._attributecolumn;
                        sfeturesNext = contDBNext._sfeatures;
                    }
                }
            }
            // Hides every existing row first, so rows left from a longer earlier list do not stay
            // visible.
            int attrChildCount = attrItemGrid_grid.transform.childCount;
            System.Collections.Generic.List<UnityEngine.GameObject> itemAttrGoList = new System.Collections.Generic.List<UnityEngine.GameObject>();
            if (attrChildCount > 0)
            {
                for (int i = 0; i < attrChildCount; i++)
                {
                    UnityEngine.GameObject itemAttr = attrItemGrid_grid.transform.GetChild(i).gameObject;
                    itemAttr.SetActive(false);
                    itemAttrGoList.Add(itemAttr);
                }
            }
            int itemAttrGoListIndex = 0;
            for (int i = 0; i < attrValueArr.Length; i++)
            {
                UnityEngine.GameObject itemAttr;
                if (i < itemAttrGoList.Count)
                {
                    // Counts reused rows so the feature pass below continues after them instead of
                    // overwriting base attributes.
                    itemAttrGoListIndex++;
                    itemAttr = itemAttrGoList[i];
                }
                else
                {
                    itemAttr = UnityEngine.Object.Instantiate(attrItem);
                    itemAttr.transform.SetParent(attrItemGrid_grid.transform, false);
                    itemAttr.name = attrItem.name;
                }
                itemAttr.SetActive(true);
                if (nextAttrValueArr != null)
                {
                    if (i < nextAttrValueArr.Length)
                    {
                        // Current and next values are paired by index; beyond the length of the
                        // next array a row shows only the current value.
                        itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrValueArr[i], nextAttrValueArr[i], "", "", false);
                    }
                    else
                    {
                        itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrValueArr[i], "", false);
                    }
                }
                else
                {
                    itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attrValueArr[i], "", false);
                }
            }
            // An empty string or "0" means the row has no features.
            if (!string.IsNullOrEmpty(sfetures) && !sfetures.Equals("0"))
            {
                // The format is a prefix, ';', then '|'-separated "key*value" pairs:
                // "1;5*100|6*200" gives rows (5,100) and (6,200). The prefix is not read, and a
                // string without ';' throws here.
                string[] sfeturesList = sfetures.Split(';')[1].Split('|');
                string[] sfeturesnextList = null;
                if (!string.IsNullOrEmpty(sfeturesNext) && !sfeturesNext.Equals("0"))
                {
                    sfeturesnextList = sfeturesNext.Split(';')[1].Split('|');
                }
                for (int i = 0; i < sfeturesList.Length; i++)
                {
                    UnityEngine.GameObject itemAttr;
                    if (itemAttrGoListIndex < itemAttrGoList.Count)
                    {
                        itemAttr = itemAttrGoList[itemAttrGoListIndex];
                        itemAttrGoListIndex++;
                    }
                    else
                    {
                        itemAttr = UnityEngine.Object.Instantiate(attrItem);
                        itemAttr.transform.SetParent(attrItemGrid_grid.transform, false);
                        itemAttr.name = attrItem.name;
                    }
                    itemAttr.SetActive(true);
                    string[] attrItemStrArr = sfeturesList[i].Split('*');
                    // Both halves must parse as integers; a pair that does not parse gets no
                    // InitShowInfo call.
                    if (int.TryParse(attrItemStrArr[0], out int key) && int.TryParse(attrItemStrArr[1], out int value))
                    {
                        DBVector2 DBVectorCur = new DBVector2(key, value);
                        if (sfeturesnextList != null)
                        {
                            if (i < sfeturesnextList.Length)
                            {
                                string[] attrItemNextStrArr = sfeturesnextList[i].Split('*');
                                if (int.TryParse(attrItemNextStrArr[0], out int keyNext) && int.TryParse(attrItemNextStrArr[1], out int valueNext))
                                {
                                    DBVector2 DBVectorNext = new DBVector2(keyNext, valueNext);
                                    itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(DBVectorCur, DBVectorNext, "", "", true);
                                }
                            }
                            else
                            {
                                itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(DBVectorCur, "", true);
                            }
                        }
                        else
                        {
                            itemAttr.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(DBVectorCur, "", true);
                        }
                    }
                }
            }
            // Called once after all rows are switched on or off, so the grid lays out only the
            // visible rows.
            attrItemGrid_grid.Reposition();
        }
        else
        {
            // Logs and carries on; the tip and wear updates below still run.
            GetPanelLogic().MyDebugError("聊天框==刷新属性显示==异常=" + fashionData.nID);
        }

        fashionsystemDB fashion = GetFashionsystemDB(fashionData.nID);
        if (fashion == null)
        {
            return;
        }
        UpdateTipInfos(fashion);
        UpdateWearBtnState(fashion);
    }

    /// <summary>
    /// Chooses the text under the detail area. An inactive fashion (nState 0) gets the activation
    /// prompt: material-activated types (_fashionType 0 or below) show the material item, and type
    /// 1 hides the button and shows only the acquisition text. An active type 1 fashion shows the
    /// acquisition text. Any other active fashion shows the star-up prompt with its cost while a
    /// next star exists, and the tip1 message when it does not.
    /// </summary>
    private void UpdateTipInfos(fashionsystemDB db)
    {
        if (db == null)
        {
            return;
        }
        FashionData fashionData = GetFashionData(db._id);
        if (fashionData == null)
        {
            return;
        }
        if (FashionDataList_RoleFashion.Contains(fashionData))
        {
            if (fashionData.nState == 0)
            {
                tip1_go.SetActive(false);
                getTip_lbl.text = "";
                tip2_go.SetActive(true);
                tipTitle_lbl.text = Global.GetTip("P&F_S_P&3");
                activeTxt_lbl.text = Global.GetTip("P&F_S_P&5");
                activeItemTip_lbl.text = (db._get_desp);
                int itemNum = InterMsg.InterItemDef.GetItemNumInBag(db._material_id._key);
                int itemValue = db._material_id._value;
                // Both branches only drive the red point; the formatted count strings are not
                // shown by this method.
                if (itemNum < itemValue)
                {
                    string txt = Global.GetTip("Fashion_Active1", itemNum, itemValue);
                    SettingActiveBtnRpState();
                }
                else
                {
                    string txt = Global.GetTip("Fashion_Active2", itemNum, itemValue);
                    SettingActiveBtnRpState(true);
                }
                // Material-activated fashions show the activate button and the required item with
                // the bag count.
                if (db._fashionType <= 0)
                {
                    if (!active_go.activeSelf)
                    {
                        active_go.AFShow();
                    }
                    itemdefDB dataDB = JsonDB.Get_itemdefDB(db._material_id._key);
                    if (dataDB != null)
                    {
                        UtilItemParam itemParam = new UtilItemParam();
                        itemParam.mTypeID = dataDB._item_id;
                        itemParam.mParent = activeItem_tf;
                        itemParam.mZipNum = itemValue;
                        itemParam.freshNum = true;
                        itemParam.ShowNumInBag = true;
                        // Reuses the existing item widget when there is one; otherwise the build
                        // message creates one under activeItem_tf, and later calls reuse it.
                        if (activeItem_tf.childCount > 0)
                        {
                            UnityEngine.GameObject itemParent = activeItem_tf.transform.GetChild(0).gameObject as UnityEngine.GameObject;
                            if (itemParent != null)
                            {
                                itemParent.GetComponent<PubItemView>().Create(itemParam);
                                if (!itemParent.activeSelf)
                                {
                                    itemParent.AFShow();
                                }
                            }
                        }
                        else
                        {
                            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                        }
                    }
                }
                else if (db._fashionType == 1)
                {
                    // Type 1 is not activated with a bag item here, so the item widget and
                    // activate button are hidden and the second tip label holds the description.
                    activeItemTip_lbl.text = "";
                    activeItemTip2_lbl.text = (db._get_desp);
                    if (activeItem_tf.childCount > 0)
                    {
                        UnityEngine.GameObject itemParent = activeItem_tf.transform.GetChild(0).gameObject as UnityEngine.GameObject;
                        if (itemParent != null)
                        {
                            itemParent.AFHide();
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
                if (db._fashionType == 1)
                {
                    tip1_go.SetActive(false);
                    tip2_go.SetActive(true);
                    activeItemTip_lbl.text = "";
                    activeItemTip2_lbl.text = (db._get_desp);
                    if (activeItem_tf.childCount > 0)
                    {
                        UnityEngine.GameObject itemParent = activeItem_tf.transform.GetChild(0).gameObject as UnityEngine.GameObject;
                        if (itemParent != null)
                        {
                            itemParent.AFHide();
                        }
                    }
                    if (active_go.activeSelf)
                    {
                        active_go.AFHide();
                    }
                }
                else
                {
                    // Row of the current star; its _next_id tells whether a higher star exists and
                    // _add_star_consume gives its cost.
                    fashionsystem_attri_csv_jsonDB uiDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB((fashionData.nID) * 1000 + (fashionData.nStar));
                    if (uiDB != null && uiDB._next_id > 0)
                    {
                        tip1_go.SetActive(false);
                        tip2_go.SetActive(true);
                        tipTitle_lbl.text = Global.GetTip("P&F_S_P&8");
                        if (!active_go.activeSelf)
                        {
                            active_go.AFShow();
                        }
                        // The same activate button is reused with the star-up caption.
                        activeTxt_lbl.text = Global.GetTip("P&F_S_P&9");
                        activeItemTip_lbl.text = (db._get_desp);
                        int itemNum = InterMsg.InterItemDef.GetItemNumInBag(uiDB._add_star_consume._key);
                        int itemValue = uiDB._add_star_consume._value;
                        if (itemNum < itemValue)
                        {
                            string txt = Global.GetTip("Fashion_Active1", itemNum, itemValue);
                            SettingActiveBtnRpState();
                        }
                        else
                        {
                            string txt = Global.GetTip("Fashion_Active2", itemNum, itemValue);
                            SettingActiveBtnRpState(true);
                        }
                        itemdefDB dataDB = JsonDB.Get_itemdefDB(uiDB._add_star_consume._key);
                        if (dataDB != null)
                        {
                            UtilItemParam itemParam = new UtilItemParam();
                            itemParam.mTypeID = dataDB._item_id;
                            itemParam.mParent = activeItem_tf;
                            itemParam.mZipNum = itemValue;
                            itemParam.freshNum = true;
                            itemParam.ShowNumInBag = true;
                            if (activeItem_tf.childCount > 0)
                            {
                                UnityEngine.GameObject itemParent = activeItem_tf.transform.GetChild(0).gameObject as UnityEngine.GameObject;
                                if (itemParent != null)
                                {
                                    itemParent.GetComponent<PubItemView>().Create(itemParam);
                                    if (!itemParent.activeSelf)
                                    {
                                        itemParent.AFShow();
                                    }
                                }
                            }
                            else
                            {
                                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                            }
                        }
                    }
                    else
                    {
                        // No next star: the activate area is replaced by the tip1 message.
                        tip1_go.SetActive(true);
                        getTip_lbl.text = Global.GetTip("P&F_S_P&10");

                        tip2_go.SetActive(false);
                    }
                }
            }
        }
        else
        {
            GetPanelLogic().MyDebugError("聊天框==" + db._id);
            tip1_go.SetActive(false);
            tip2_go.SetActive(false);
        }
    }

    /// <summary>
    /// duringTime of -1 or less shows a fixed message. Otherwise a positive state gets the
    /// remaining-time countdown, and state 0 gets a different message followed by the formatted
    /// time. The float is truncated toward zero, so 59.7 seconds shows as 59.
    /// </summary>
    private void SetTime(int state, float duringTime)
    {
        if (duringTime <= -1)
        {
            string str = Global.GetTip("F_I_P_D_11363");
            getTip_lbl.text = str;
            return;
        }
        if (state > 0)
        {
            CountDown((int)duringTime);
        }
        else
        {
            string str = Global.GetTip("F_I_P_D_11364") + TimeFormatHelper.Second2Display2((int)duringTime);
            getTip_lbl.text = str;
        }
    }

    /// <summary>
    /// Zero or negative counts show the expired message instead of a time.
    /// </summary>
    private void CountDown(int countTime)
    {
        if (countTime > 0)
        {
            string str = Global.GetTip("Remain_time") + TimeFormatHelper.Second2Display2(countTime);
            getTip_lbl.text = str;
        }
        else
        {
            string str = Global.GetTip("F_I_P_D_11365");
            getTip_lbl.text = str;
        }
    }

    /// <summary>
    /// Shows the wear button with a caption matching the entry's state and hides it for the unworn
    /// state; any other state value leaves the button as it was. The star row is redrawn for every
    /// owned entry.
    /// </summary>
    private void UpdateWearBtnState(fashionsystemDB db)
    {
        if (db == null)
        {
            return;
        }
        FashionData fashionData = GetFashionData(db._id);
        if (fashionData == null)
        {
            return;
        }
        UILabel btnLable = wear_go.transform.GetComponentInChildren<UILabel>();
        if (FashionDataList_RoleFashion.Contains(fashionData))
        {
            switch (fashionData.nState)
            {
                case (int)FASHION_STATE.FASHION_STATE_UNWEAR:
                    wear_go.SetActive(false);
                    btnLable.text = "";
                    break;
                case (int)FASHION_STATE.FASHION_STATE_WEARWILL:
                    wear_go.SetActive(true);
                    btnLable.text = Global.GetTip("P&F_S_P&6");
                    break;
                case (int)FASHION_STATE.FASHION_STATE_WEARING:
                    wear_go.SetActive(true);
                    btnLable.text = Global.GetTip("P&F_S_P&7");
                    break;
            }
            UpDateXinXinShow(fashionData);
        }
        else
        {
            wear_go.SetActive(false);
            btnLable.text = "";
        }
    }

    /// <summary>
    /// Linear scan returning the first config with this id, or null when none matches.
    /// </summary>
    public fashionsystemDB GetFashionsystemDB(int id)
    {
        fashionsystemDB db = null;
        for (int i = 0; i < fashionsystemDBList_RoleFashion.Count; i++)
        {
            if (id == fashionsystemDBList_RoleFashion[i]._id)
            {
                db = fashionsystemDBList_RoleFashion[i];
                break;
            }
        }
        return db;
    }

    /// <summary>
    /// Linear scan returning the first state entry with this id, or null; the returned object is
    /// the list's own, so changes to it change the list.
    /// </summary>
    public FashionData GetFashionData(int id)
    {
        FashionData Data = null;
        for (int i = 0; i < FashionDataList_RoleFashion.Count; i++)
        {
            if (id == FashionDataList_RoleFashion[i].nID)
            {
                Data = FashionDataList_RoleFashion[i];
                break;
            }
        }
        return Data;
    }

    /// <summary>
    /// Both server handlers refresh through this method, so resetIs reaches the list view only from
    /// here.
    /// </summary>
    private void ReceiveServerData_RefreshPanel(bool resetIs = false)
    {
        RefreshShowRoleFashion(resetIs);
    }

    /// <summary>
    /// For an inactive fashion, asks for the item tip of its activation material; for an active
    /// one, asks for the tip of the star-up item from the row of its current star.
    /// </summary>
    private void ActiveIconOnClick(UnityEngine.GameObject go)
    {
        if (curFashionsystemDB != null)
        {
            PlaySound();
            FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
            {
                return;
            }
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState == 0)
                {
                    //显示激活所需物品的tips
                    System.Collections.Generic.Dictionary<string, object> param = new System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"typeid", curFashionsystemDB._material_id._key}
                    };
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
                }
                else
                {
                    fashionsystem_attri_csv_jsonDB fashionAttriDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
                    if (fashionAttriDB != null)
                    {
                        InterMsg.InterItemDef itemDESP = InterClient.mItemDesp2[fashionAttriDB._add_star_consume._key];
                        if (itemDESP != null)
                        {
                            System.Collections.Generic.Dictionary<string, object> param = new System.Collections.Generic.Dictionary<string, object>()
                            {
                                { "typeid",itemDESP._DB._item_id}
                            };
                            AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 设置激活按钮红点状态
    /// </summary>
    private void SettingActiveBtnRpState(bool rpState = false)
    {
        // Defaults to hidden, so a call with no argument clears the red point.
        activeBtnRp_spr.gameObject.SetActive(rpState);
    }

    /// <summary>
    /// Plays a named effect. A cached effect is hidden and shown again, which restarts it; the
    /// sweep effect is first moved onto the current top star. An uncached effect is loaded under
    /// effTran, or under the top star when one is set, and is cached by name when the load
    /// completes. Nothing happens when effTran is null.
    /// </summary>
    private void LoadEffect(string effectName = "", UnityEngine.Transform effTran = null)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].AFHide();
                if (effectName == "shizhuang_saoguang_effect" && curUIEffTran != null)
                {
                    allEffectObjs[effectName].transform.SetParent(curUIEffTran, false);
                    allEffectObjs[effectName].transform.localPosition = UnityEngine.Vector3.zero;
                }
                allEffectObjs[effectName].AFShow();
            }
            else
            {
                UIEffectParam uiEffParam = new UIEffectParam();
                uiEffParam.effectName = effectName;
                uiEffParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                uiEffParam.parentTf = effTran;
                if (curUIEffTran != null)
                {
                    uiEffParam.parentTf = curUIEffTran;
                }
                uiEffParam.loadDoneAction = (UnityEngine.GameObject go) =>
                {
                    // Guards against adding the name twice when two loads for it complete; the
                    // first object loaded is kept.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(uiEffParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    private void HideAllEffect()
    {
        // Works on a copy of the values, so the dictionary is not enumerated while effects are
        // hidden.
        var allEffValues = new System.Collections.Generic.List<UnityEngine.GameObject>(allEffectObjs.Values);
        for (int i = 0; i < allEffValues.Count; i++)
        {
            allEffValues[i].AFHide();
        }
    }
    /// <summary>
    /// Maps request ids to their argument patterns for the panel logic; ids other than 100, 101,
    /// 102, 105 and 106 send nothing. 102 and 106 carry the fashion id, which defaults to 1.
    /// </summary>
    private void SendMassage(int msgId, int fashionId = 1)
    {
        switch (msgId)
        {
            case 100:
                GetPanelLogic().SendMsg(msgId, 1, (int)FAHION_TYPE.FASHION_TYPE_CLOTHES);
                break;
            case 101:
                GetPanelLogic().SendMsg(msgId, 1, null);
                break;
            case 102:
                {
                    GetPanelLogic().SendMsg(msgId, fashionId, null);
                    break;
                }
            case 105:
                GetPanelLogic().SendMsg(msgId, null, null);
                break;
            case 106:
                GetPanelLogic().SendMsg(msgId, fashionId, null);
                break;
        }
    }

    /// <summary>
    /// Replaces all state from a part-info reply. Entries are sorted for display, deduplicated, and
    /// matched to their configs. Timed fashions get their remaining seconds seeded from nTime. The
    /// current config is set only if none exists yet, so it becomes the first sorted entry with a
    /// config on the first reply and is kept after that.
    /// </summary>
    private void ReceiveServerData_Panel(object param)
    {
        S_C_ResHuanHuaZhuangBanInfo allFashionNub = param as S_C_ResHuanHuaZhuangBanInfo;
        if (allFashionNub == null)
        {
            return;
        }
        System.Collections.Generic.List<FashionData> allFashion = allFashionNub.fashionList;
        allFashion = ModelManager.Instance.Get<FashionSystemPanelLogic>().FashionSortShow(allFashion, (int)FAHION_TYPE.FASHION_TYPE_CLOTHES);
        // Fresh collections rather than Clear, so a list view keeping a reference to the old lists
        // does not see them emptied.
        FashionDataList_RoleFashion = new System.Collections.Generic.List<FashionData>();
        fashionsystemDBList_RoleFashion = new System.Collections.Generic.List<fashionsystemDB>();
        fashionDurTime = new System.Collections.Generic.Dictionary<int, float>();
        for (int i = 0; i < allFashion.Count; i++)
        {
            FashionData fashionData = allFashion[i] as FashionData;
            if (fashionData != null)
            {
                GetPanelLogic().MyDebugLog("聊天框==收到数据=" + fashionData.nID + "==" + fashionData.nState);
                if (!FashionDataList_RoleFashion.Contains(fashionData))
                {
                    FashionDataList_RoleFashion.Add(fashionData);
                    fashionsystemDB sysDB = JsonDB.Get_fashionsystemDB(fashionData.nID);
                    if (sysDB != null)
                    {
                        if (curFashionsystemDB == null)
                        {
                            curFashionsystemDB = sysDB;
                        }
                        fashionsystemDBList_RoleFashion.Add(sysDB);
                        if (!fashionDurTime.ContainsKey(fashionData.nID))
                        {
                            if (sysDB._time > 0)
                            {
                                fashionDurTime.Add(fashionData.nID, fashionData.nTime);
                            }
                        }
                    }
                }
            }
        }
        // The refresh runs before the flag is reset, so a reply that follows WearClick only
        // updates wear marks instead of rebuilding the list.
        ReceiveServerData_RefreshPanel(true);
        refreshRightFashionShow = true;

    }

    private void ReceiveServerData_ResRedPointInfo(object param)
    {
        S_C_ResRedPointInfo redPointInfo = param as S_C_ResRedPointInfo;
        if (redPointInfo == null)
        {
            return;
        }

        // Only red point type 1 is forwarded, and only once a list view exists.
        if (redPointInfo.nRedPointType == 1)
        {
            System.Collections.Generic.List<RedPointData> redPointList = redPointInfo.redPointList;
            if(fashionScrollView != null)
            {
                fashionScrollView.RefeshRedPointState(redPointList);
            }
        }
    }

    /// <summary>
    /// Applies an update reply. Each entry replaces the one with the same id, its config is
    /// reloaded, and a countdown already tracked is reset to the new nTime; a fashion not yet
    /// tracked gets no countdown here. The list is then re-sorted and redrawn. A pending activation
    /// opens the unlock panel, nType 1 plays the sweep effect, and any nonzero nType triggers the
    /// red point auto-select.
    /// </summary>
    private void ReceiveServerData_UpdateFashionInfo(object param)
    {
        S_C_UpdateFashionInfo updateFashionInfo = param as S_C_UpdateFashionInfo;
        if (updateFashionInfo == null)
        {
            activeIsFashion = false;
            return;
        }
        System.Collections.Generic.List<FashionData> resFashionList = updateFashionInfo.fashionList;
        for (int i = 0; i < resFashionList.Count; i++)
        {
            FashionData fashionData = resFashionList[i] as FashionData;
            if (fashionData != null)
            {
                for (int j = 0; j < FashionDataList_RoleFashion.Count; j++)
                {
                    if (FashionDataList_RoleFashion[j].nID == fashionData.nID)
                    {
                        // Replaces the object at the same position, so entries keep their order
                        // until the sort below.
                        FashionDataList_RoleFashion[j] = fashionData;
                        break;
                    }
                }
                for (int j = 0; j < fashionsystemDBList_RoleFashion.Count; j++)
                {
                    if (fashionsystemDBList_RoleFashion[j]._id == fashionData.nID)
                    {
                        fashionsystemDB sysDB = JsonDB.Get_fashionsystemDB(fashionData.nID);
                        // The record is read again from JsonDB and may be null when the id has no
                        // config.
                        fashionsystemDBList_RoleFashion[j] = sysDB;
                        break;
                    }
                }
                if (fashionDurTime.ContainsKey(fashionData.nID))
                {
                    fashionDurTime[fashionData.nID] = fashionData.nTime;
                }
            }
        }
        FashionSystemPanelLogic systemPanelLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();
        FashionDataList_RoleFashion = systemPanelLogic.FashionSortShow(FashionDataList_RoleFashion, (int)FAHION_TYPE.FASHION_TYPE_CLOTHES);
        ReceiveServerData_RefreshPanel();
        refreshRightFashionShow = true;
        if (activeIsFashion)
        {
            OpenActivePanel();//刷新时装状态为激活，需请求接口区分是否符合任务激活要求调整是否打开快捷购买
        }
        if (updateFashionInfo.nType == 1)
        {
            LoadEffect("shizhuang_saoguang_effect", effectParent_tf);
        }
        if(updateFashionInfo.nType != 0)
        {
            AutoSelectRpFashion();
        }
    }

    /// <summary>
    /// 服务器响应激活后--打开快捷购买界面
    /// </summary>
    private void OpenActivePanel()
    {
        // Opens system panel 1186 with the current config's unlock id and clears the pending flag.
        // It returns early, with the flag still set, when there is no current config.
        if(curFashionsystemDB == null)
        {
            return;
        }
        UnlockParam param = new UnlockParam();
        param.configID = curFashionsystemDB._unlock_id;
        SystemOpenUtil.OpenPanel(1186, param);
        GetPanelLogic().MyDebugLog("聊天框==打开激活界面===="+ param.configID);
        activeIsFashion = false;
    }

    /// <summary>
    /// 服务器响应属性值
    /// </summary>
    private void ReceiveServerData_ResFashionActAllAttr(object param)
    {
        S_C_ResFashionActAllAttr allAttrInfo = param as S_C_ResFashionActAllAttr;
        if (allAttrInfo == null)
        {
            return;
        }
        long curAllCe = allAttrInfo.CE;
        var allAttrList = allAttrInfo.attrList;
    }
    /// <summary>
    /// 刷新星星
    /// </summary>
    public void RefreshFashionInfoStars(object param)
    {
        // Copies star counts from the reply into the matching state entries, redraws the star row
        // of the shown entry and runs the red point auto-select. An id not in the list ends the
        // method at once, so later entries, the redraw and the auto-select are skipped.
        S_C_FashionInfo fashionInfo = param as S_C_FashionInfo;
        if (fashionInfo == null)
        {
            return;
        }
        System.Collections.Generic.List<FashionInfo> allFashion = fashionInfo.FashionList;

        for (int i = 0; i < allFashion.Count; i++)
        {
            FashionInfo fashiondata = allFashion[i];

            FashionData fashionData = GetFashionData(fashiondata.nFashionID);
            if (fashionData == null)
            {
                return;
            }
            fashionData.nStar = fashiondata.nStar;
        }
        FashionData showFashionData = GetFashionData(curShowFashionId);
        if (showFashionData != null)
        {
            UpDateXinXinShow(showFashionData);
        }
        AutoSelectRpFashion();
    }

    private void AutoSelectRpFashion()
    {
        //! 当前聊天框没有红点时，自动切换到第一个有红点的聊天框
        if (fashionScrollView != null)
        {
            // List items are named "<clothes type value>_<fashion id>" under the list view's first
            // child.
            int index = (int)FAHION_TYPE.FASHION_TYPE_CLOTHES;
            string itemPath = "" + index + "_" + curShowFashionId;
            UnityEngine.Transform itemItem = fashionScrollView.transform.GetChild(0).Find(itemPath);
            if (itemItem != null)
            {
                // Switches only when the shown item has a red point object that is off; it then
                // clicks the first item in child order whose red point is on and moves the
                // scrollbar to it. Nothing happens when the shown item cannot be found.
                UnityEngine.Transform itemSelectedItemIsRedPoint = itemItem.GetChild(0).Find("redPoint|go");
                if (itemSelectedItemIsRedPoint != null && !itemSelectedItemIsRedPoint.gameObject.activeSelf)
                {
                    int scrollChildCount = fashionScrollView.transform.GetChild(0).childCount;
                    for (int i = 0; i < scrollChildCount; i++)
                    {
                        var oneScrollItemItem = fashionScrollView.transform.GetChild(0).GetChild(i);
                        var oneScrollItemItemIsRedPoint = oneScrollItemItem.GetChild(0).Find("redPoint|go");
                        if (oneScrollItemItemIsRedPoint != null && oneScrollItemItemIsRedPoint.gameObject.activeSelf)
                        {
                            oneScrollItemItem.GetComponent<Fashion_LiaoTianKuangItemView>().ClickItem();
                            fashionScrollView.SettingScrollBarValue();
                            break;
                        }
                    }
                }
            }
        }
    }
    private void OnDisable()
    {
        // Effects are only hidden, not destroyed; the cache keeps them for the next LoadEffect.
        HideAllEffect();
    }

    private void OnDestroy()
    {
        // Paired with AddListeners in Awake, so handlers registered on creation are removed on
        // destruction.
        RemoveListeners();
    }

    private LogicLibrary.FashionSurfacePanelLogic GetPanelLogic()
    {
        // Looked up once and cached for the rest of the component's life.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
        }
        return panelLogic;
    }

	#region UI 点击事件
	/// <summary>
	/// 获取限时聊天框属性
	/// </summary>
	public void Zhuong1Click(UnityEngine.GameObject go)
    {
        // Opens the all-attributes panel by its UI name.
        PlaySound();
		UIManager.GetInstance().Open("fashionallattrpanel");
    }
	/// <summary>
	/// 获取限时聊天框描述
	/// </summary>
	public void Tanhao1Click(UnityEngine.GameObject go)
    {
        // Shows help entry 73.
        PlaySound();
		 Global.ShowHelp(73);
    }
	/// <summary>
	/// 点击时装激活
	/// </summary>
	public void ActiveClick(UnityEngine.GameObject go)
    {
        // An inactive fashion needs its activation material. On success activeIsFashion is set and
        // request 102 is sent, so the update reply will open the unlock panel. An active fashion
        // needs the star cost from the row of its current star, and request 106 is sent. A
        // shortage shows an alert and sends nothing.
        PlaySound();
        if (curFashionsystemDB != null)
        {
            FashionData fashionData = GetFashionData(curFashionsystemDB._id);
            if (fashionData == null)
            {
                return;
            }
            if (FashionDataList_RoleFashion.Contains(fashionData))
            {
                if (fashionData.nState == 0)
                {
                    int itemNum = InterMsg.InterItemDef.GetItemNumInBag(curFashionsystemDB._material_id._key);
                    int itemValue = curFashionsystemDB._material_id._value;
                    if (itemNum < itemValue)
                    {
                        Global.Alert(Global.GetTip("fashion_activeTip_103501"));
                        return;
                    }
                    activeIsFashion = true;
                    //请求
                    SendMassage(102, curFashionsystemDB._id);
                }
                else
                {
                    fashionsystem_attri_csv_jsonDB fashionAttriDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(curFashionsystemDB._id * 1000 + fashionData.nStar);
                    int itemNum = InterMsg.InterItemDef.GetItemNumInBag(fashionAttriDB._add_star_consume._key);
                    int itemValue = fashionAttriDB._add_star_consume._value;
                    if (itemNum < itemValue)
                    {
                        Global.Alert(Global.GetTip("fashion_upStarTip_103502"));
                        return;
                    }
                    //发送
                    SendMassage(106, curFashionsystemDB._id);
                }
            }
        }
    }

    /// <summary>
    /// Sends request 102 with the current id and clears refreshRightFashionShow, so the reply
    /// refreshes only wear marks. Without the flag, activeIsFashion stays unset and no unlock panel
    /// follows.
    /// </summary>
    public void WearClick(UnityEngine.GameObject go)
    {
        PlaySound();
        refreshRightFashionShow = false;
        SendMassage(102, curFashionsystemDB._id);
    }

	/// <summary>
	/// Every click handler calls this before its own work.
	/// </summary>
	public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
