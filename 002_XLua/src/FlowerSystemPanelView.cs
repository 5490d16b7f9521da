/*
 * Drives a panel for giving a flower to another player: the player picks a flower type from a
 * drop-down list, picks a recipient from friends whose relation title is 100 (or one passed in
 * when the panel opens), then presses send. Init fills both selections from the open parameter,
 * the main character's friend table and JsonDB.flower_systemDBDict. Later clicks and MsgDispatch
 * messages change curSelectData and curSelectFlowerData. Pressing send checks both selections and
 * raises FlowerSystemLogic_CLICK_FLOWER_ITEM, which this same panel handles in OnSongFlower to
 * send the give request through Global.SendLuaMsg or to show a confirm window first. Message
 * listeners live from Awake to OnDestroy, while button clicks are wired in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using LogicLibrary;
using InterMsg;
using System;



public class FlowerSystemPanelView : CustomBehavior
{
    /// <summary>
    /// Role ID of the recipient from the last send attempt; static, so it outlives this panel and
    /// is shared by every instance.
    /// </summary>
    public static string lastRoleId = "";
    #region 组件定义
    public UISprite img_xzhytc_di_spr;
    public UISprite img_erjixsx2_spr;
    public UISprite titleBg_spr;
    public UISprite img_mingzidi_spr;

    public GameObject bgKuang_go;
    public Transform item_tf;
    public GameObject close_go;

    public GameObject changeFriendPanel_go;
    public UIScrollView friendScrollView_sv;
    public UIGrid fSyatemFriendItem_grid;

    public UILabel changeNum_lbl;

    public GameObject xiaLaMenu_go;
    public GameObject xiaLaMenuKuang_go;
    public UIGrid xiaLaMenuItem_grid;

    public GameObject songChu_go;
    public GameObject changeFriend_go;

    public UILabel songFriendName_lbl;
    #endregion

    #region UI 资源 预设
    public UIScrollBar FriendScrollViewBar;
    public GameObject FlowerSyatemFriendItem;
    public GameObject XiaLaMenuItem;
    #endregion

    #region 数据定义
    /// <summary>
    /// Name (the table's _name) of the chosen flower type; because it is not cleared on open, the
    /// choice survives closing and reopening, and an empty value makes the first table row the
    /// choice.
    /// </summary>
    private string selectNumInfo = "";
    /// <summary>
    /// Chosen recipient: an entry of friendMemDict, a member built from the open parameter in
    /// InitShowInfo, or one sent with the RefreshSelectFrientData message.
    /// </summary>
    private FlowerMember curSelectData;
    /// <summary>
    /// Friends keyed by their role ID parsed to long (0 when parsing fails), replaced wholesale by
    /// SetFriendMemsData.
    /// </summary>
    private Dictionary<long, FlowerMember> friendMemDict = new Dictionary<long, FlowerMember>();
    private Dictionary<long, FlowerSyatemFriendItemView> flowerMemItemDict = new Dictionary<long, FlowerSyatemFriendItemView>();
    /// <summary>
    /// True while the drop-down is open; XiaLaMenuClick and CloseXiaLaMenu keep the arrow's
    /// rotation in step with it.
    /// </summary>
    private bool openIsXiaLaMenu = false;
    /// <summary>
    /// Table row of the chosen flower type; its _id, _item_id, _price and _name feed the give
    /// request and the prompts.
    /// </summary>
    private flower_systemDB curSelectFlowerData;

    /// <summary>
    /// Name passed to UIManager to close this panel.
    /// </summary>
    public const string flowerSystemPanel = "flowersystempanelnew";
    /// <summary>
    /// Message names registered in AddListeners; XiaLaMenuClick, SongChuClick and ChangeFriendClick
    /// also send some of them, which reach this panel's own handlers.
    /// </summary>
    public const string closeXiaLaMenu = "CloseXiaLaMenu";
    public const string closeChangeFriendPanel = "CloseChangeFriendPanel";
    public const string refreshSelectFrientData = "RefreshSelectFrientData";
    public const string refreshItem = "RefreshItem";
    #endregion

    #region 组件事件
    /// <summary>
    /// Wired in Start, so button clicks are handled only once Start has run.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(titleBg_spr.gameObject).onClick = XiaLaMenuClick;
        UIEventListener.Get(songChu_go).onClick = SongChuClick;
        UIEventListener.Get(changeFriend_go).onClick = ChangeFriendClick;
        UIEventListener.Get(bgKuang_go).onClick = BgKuangClick;
    }

    /// <summary>
    /// Registered in Awake and removed in OnDestroy, so the panel receives these messages for its
    /// whole lifetime, including any sent before Start.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(closeXiaLaMenu, CloseXiaLaMenu);
        MsgDispatch.AddListener(closeChangeFriendPanel, CloseChangeFriendPanel);
        MsgDispatch.AddListener(refreshSelectFrientData, RefreshSelectFrientData);
        MsgDispatch.AddListener(refreshItem, RefreshItem);

        // Raised by SongChuClick once both selections exist; the panel passes itself, but
        // OnSongFlower reads only its own fields.
        MsgDispatch.AddListener("FlowerSystemLogic_CLICK_FLOWER_ITEM", OnSongFlower);
    }

    /// <summary>
    /// Mirrors AddListeners one for one; a handler left registered would still point at this
    /// destroyed panel.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(closeXiaLaMenu, CloseXiaLaMenu);
        MsgDispatch.RemoveListener(closeChangeFriendPanel, CloseChangeFriendPanel);
        MsgDispatch.RemoveListener(refreshSelectFrientData, RefreshSelectFrientData);
        MsgDispatch.RemoveListener(refreshItem, RefreshItem);

        MsgDispatch.RemoveListener("FlowerSystemLogic_CLICK_FLOWER_ITEM", OnSongFlower);
    }
    private void Awake()
    {
        AddListeners();
    }

    void Start()
    {
        // Reads the main character's name, so Global.mInterClient.mMainCharacter must already
        // exist when the panel starts.
        LoggerHelper.Debug("角色名称==" + Global.mInterClient.mMainCharacter.mName);

        AddUIListeners();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    /// <summary>
    /// Any exception thrown during setup, including one from InitShowInfo, is swallowed, leaving
    /// whatever labels and selections were set before it.
    /// </summary>
    public override void Init(object param)
    {
        try
        {
            // A param of another type gives null here, which InitShowInfo handles through its own
            // catch path.
            Ranking3DDetailData.OpenParam mOpenParam = param as Ranking3DDetailData.OpenParam;
            InitShowInfo(mOpenParam);
        }
        catch { }
    }
    /// <summary>
    /// Resets the selection state each time the panel opens. selectNumInfo is not cleared, so a
    /// flower type chosen earlier is kept and the loop below selects it again, or picks the first
    /// one when none has been chosen yet.
    /// </summary>
    private void InitShowInfo(object param)
    {
        curSelectData = null;

        openIsXiaLaMenu = false;
        curSelectFlowerData = null;

        changeFriendPanel_go.SetActive(false);
        xiaLaMenuKuang_go.SetActive(false);

        songFriendName_lbl.text = "";
        changeNum_lbl.text = "";


        // Takes the flower type chosen earlier, or the first row of the flower table when none has
        // been chosen, shows its name and item, then stops.
        foreach (var item in JsonDB.flower_systemDBDict)
        {
            if (string.IsNullOrEmpty(selectNumInfo) || selectNumInfo == item.Value._name)
            {
                selectNumInfo = item.Value._name;
                changeNum_lbl.text = selectNumInfo;
                curSelectFlowerData = item.Value;
                RefreshItem(item.Value._item_id);
                break;

            }
        }

        // Friends must be loaded before the recipient lookup below, which searches friendMemDict.
        SetFriendMemsData();

        try
        {
            // A null or non-OpenParam param throws on the mainData access below and lands in the
            // catch, which picks a friend instead.
            Ranking3DDetailData.OpenParam mOpenParamTmp = param as Ranking3DDetailData.OpenParam;
            Dictionary<object, object> mainData = new Dictionary<object, object>();

            // A non-empty mainData takes priority; otherwise only roleid and playerName are known,
            // so a recipient built from them below has just its ID and name set.
            if (mOpenParamTmp.mainData.Count > 0)
                mainData = mOpenParamTmp.mainData;
            else
            {
                mainData.Add("ullRoleID", mOpenParamTmp.roleid);
                mainData.Add("name", mOpenParamTmp.playerName);
            }

            if (mainData.ContainsKey("ullRoleID"))
            {
                List<FlowerMember> friendMemList = new List<FlowerMember>(friendMemDict.Values);
                if (friendMemList.Count > 0)
                {
                    for (int i = 0; i < friendMemList.Count; i++)
                    {
                        // Role IDs are compared as strings, so the open parameter's value must
                        // format the same way as the friend's strRoleID.
                        if (friendMemList[i].facade.strRoleID == mainData["ullRoleID"].ToString())
                        {
                            curSelectData = friendMemList[i];
                            songFriendName_lbl.text = StringHelper.GetShortName(curSelectData.facade.strRoleName);
                            break;
                        }
                    }
                }

                // The target is not in friendMemDict, so a member is built from whatever keys
                // mainData has; each numeric key that is missing or fails int.TryParse leaves that
                // field at its default.
                if (curSelectData == null)
                {
                    FlowerMember flowerMemberTmp = new FlowerMember();
                    CommonSpace.PlayerFacadeInfo mPlayerFacadeInfo = new CommonSpace.PlayerFacadeInfo();

                    if (mainData.ContainsKey("ullRoleID"))
                        mPlayerFacadeInfo.strRoleID = mainData["ullRoleID"].ToString();
                    if (mainData.ContainsKey("name"))
                        mPlayerFacadeInfo.strRoleName = mainData["name"].ToString();
                    if (mainData.ContainsKey("gender") && int.TryParse(mainData["gender"].ToString(), out int gender))
                        mPlayerFacadeInfo.nGender = gender;
                    if (mainData.ContainsKey("job") && int.TryParse(mainData["job"].ToString(), out int job))
                        mPlayerFacadeInfo.nJob = job;
                    if (mainData.ContainsKey("head_icon") && int.TryParse(mainData["head_icon"].ToString(), out int head))
                        mPlayerFacadeInfo.nHeadId = head;

                    if (mainData.ContainsKey("level") && int.TryParse(mainData["level"].ToString(), out int level))
                        mPlayerFacadeInfo.nLevel = level;

                    if (mainData.ContainsKey("gender") && int.TryParse(mainData["gender"].ToString(), out int sex))
                        mPlayerFacadeInfo.nGender = sex;


                    flowerMemberTmp.facade = mPlayerFacadeInfo;

                    curSelectData = flowerMemberTmp;
                    songFriendName_lbl.text = StringHelper.GetShortName(curSelectData.facade.strRoleName);
                }
            }
        }

        catch
        {
            // Used when the open parameter could not be read: the first friend that friendMemDict
            // enumerates becomes the recipient; with no friends curSelectData stays null and
            // SongChuClick will show an alert.
            List<FlowerMember> friendMemList = new List<FlowerMember>(friendMemDict.Values);
            if (friendMemList.Count > 0)
            {
                for (int i = 0; i < friendMemList.Count; i++)
                {
                    curSelectData = friendMemList[0];
                    songFriendName_lbl.text = StringHelper.GetShortName(curSelectData.facade.strRoleName);

                    break;
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the drop-down on every call: old rows are destroyed, one XiaLaMenuItem copy is made
    /// per flower table row, and only the row matching selectNumInfo is marked selected.
    /// </summary>
    private void InitXiaLaMenuShowInfo()
    {
        int childCount = xiaLaMenuItem_grid.transform.childCount;
        if (childCount > 0)
        {
            // Unity's Destroy is deferred to the end of the frame, so the old rows still count as
            // children until then; this is why the resize waits a frame in
            // ResetXiaLaMenuItem_grid.
            List<GameObject> dltList = new List<GameObject>();
            for (int j = 0; j < childCount; j++)
            {
                GameObject gameObjectTmp = xiaLaMenuItem_grid.transform.GetChild(j).gameObject;

                dltList.Add(gameObjectTmp);
            }

            for (int i = 0; i < dltList.Count; i++)
            {
                UnityEngine.GameObject.Destroy(dltList[i]);
            }
        }

        foreach (var item in JsonDB.flower_systemDBDict)
        {
            GameObject clsObj = UnityEngine.GameObject.Instantiate(XiaLaMenuItem) as GameObject;
            clsObj.name = XiaLaMenuItem.name;
            clsObj.transform.SetParent(xiaLaMenuItem_grid.transform, false);

            clsObj.transform.GetComponent<XiaLaMenuItemView>().SetData(item.Value);
            // With no choice yet, the first table row becomes both selected and the stored choice,
            // so later rows fall through to the name comparison.
            if (string.IsNullOrEmpty(selectNumInfo))
            {
                clsObj.transform.GetComponent<XiaLaMenuItemView>().SettingSelectedState(true);
                selectNumInfo = item.Value._name;
            }
            else if (selectNumInfo == item.Value._name)
            {
                clsObj.transform.GetComponent<XiaLaMenuItemView>().SettingSelectedState(true);
            }
            else
                clsObj.transform.GetComponent<XiaLaMenuItemView>().SettingSelectedState(false);
        }

        StartCoroutine(ResetXiaLaMenuItem_grid());
    }

    /// <summary>
    /// Waits one frame so the destroyed rows are gone before the grid is repositioned and counted.
    /// The frame sprite is 112 wide and 30 tall for one row plus 25 per extra row: 4 rows give 30 +
    /// 3 * 25 = 105, and an empty grid also gets 30.
    /// </summary>
    IEnumerator ResetXiaLaMenuItem_grid()
    {
        yield return null;
        xiaLaMenuItem_grid.Reposition();

        int childCount = xiaLaMenuItem_grid.transform.childCount;
        UISprite boxCollider_boxCollider = xiaLaMenuKuang_go.transform.GetComponent<UISprite>();
        int hightTmp = 30;
        if (childCount > 0)
        {
            hightTmp = 30 + (childCount - 1) * 25;
        }
        boxCollider_boxCollider.SetDimensions(112, hightTmp);
    }
    /// <summary>
    /// Rebuilds the friend list each time the picker opens: old rows destroyed, friend data
    /// reloaded from the main character, one row per friend, then a delayed scroll bar reset.
    /// </summary>
    private void InitChangeFriendPanel()
    {
        int childCount = fSyatemFriendItem_grid.transform.childCount;
        if (childCount > 0)
        {
            List<GameObject> dltList = new List<GameObject>();
            for (int j = 0; j < childCount; j++)
            {
                GameObject gameObjectTmp = fSyatemFriendItem_grid.transform.GetChild(j).gameObject;

                dltList.Add(gameObjectTmp);
            }

            for (int i = 0; i < dltList.Count; i++)
            {
                UnityEngine.GameObject.Destroy(dltList[i]);
            }
        }

        SetFriendMemsData();


        CreateMemItem(new List<FlowerMember>(friendMemDict.Values));

        // Runs 0.02 seconds later to lay the grid out again and set the scroll bar value to 0.
        Invoke("ResetFriendScrollViewBar", 0.02f);
    }

    /// <summary>
    /// Makes one FlowerSyatemFriendItem widget per member, in list order, under the grid, keyed in
    /// flowerMemItemDict by role ID parsed to long; a repeated ID reuses the widget and shows it
    /// with the later member's data. Each row receives its member and friendScrollView_sv through
    /// SetData.
    /// </summary>
    private void CreateMemItem(List<FlowerMember> memberList)
    {
        flowerMemItemDict = new Dictionary<long, FlowerSyatemFriendItemView>();

        foreach (var item in flowerMemItemDict.Values)
            GameObjectExpand.AFHide(item.gameObject);

        FlowerSyatemFriendItemView fisrtS维度卡槽ItemView = null;
        for (int i = 0; i < memberList.Count; i++)
        {
            long itemID = StringExpand.AFToInt64(memberList[i].facade.strRoleID, 0);

            FlowerSyatemFriendItemView mfSyatemFriendItemView;
            if (flowerMemItemDict.ContainsKey(itemID))
            {
                mfSyatemFriendItemView = flowerMemItemDict[itemID];
                GameObjectExpand.AFShow(mfSyatemFriendItemView.gameObject);
            }
            else
            {
                mfSyatemFriendItemView = Global.AddWidget<FlowerSyatemFriendItemView>(fSyatemFriendItem_grid.transform, FlowerSyatemFriendItem);

                flowerMemItemDict[itemID] = mfSyatemFriendItemView;
            }
            mfSyatemFriendItemView.SetData(memberList[i], friendScrollView_sv);

            if (fisrtS维度卡槽ItemView == null)
                fisrtS维度卡槽ItemView = mfSyatemFriendItemView;
        }

        // Reposition lays the rows out in child order, then ResetPosition moves the scroll view
        // back to its start.
        fSyatemFriendItem_grid.Reposition();

        friendScrollView_sv.ResetPosition();
    }

    private void ResetFriendScrollViewBar()
    {
        fSyatemFriendItem_grid.Reposition();
        FriendScrollViewBar.value = 0;
    }
    #endregion

    #region 响应事件
    /// <summary>
    /// Hides the drop-down and undoes the arrow turn made by XiaLaMenuClick. Starting from no
    /// rotation, the -180 degree turn leaves the quaternion's z at -1, so z &lt; 0 means the arrow
    /// is still turned and a +180 turn brings z back to 0; an unturned arrow is left as it is.
    /// </summary>
    private void CloseXiaLaMenu(object param)
    {
        xiaLaMenuKuang_go.SetActive(false);
        openIsXiaLaMenu = false;

        if (openIsXiaLaMenu)
        {
            if (xiaLaMenu_go.transform.rotation.z > 0)
            {
                xiaLaMenu_go.transform.Rotate(new Vector3(0, 0, -180));
            }
        }
        else
        {
            if (xiaLaMenu_go.transform.rotation.z < 0)
            {
                xiaLaMenu_go.transform.Rotate(new Vector3(0, 0, 180));
            }
        }
    }

    private void CloseChangeFriendPanel(object param)
    {
        changeFriendPanel_go.SetActive(false);

    }

    /// <summary>
    /// Message handler that replaces the recipient; null is ignored, and any other non-FlowerMember
    /// value makes the cast throw.
    /// </summary>
    private void RefreshSelectFrientData(object param)
    {
        if (param == null)
            return;

        curSelectData = (FlowerMember)param;
        songFriendName_lbl.text = StringHelper.GetShortName(curSelectData.facade.strRoleName);

    }

    /// <summary>
    /// Rebuilds friendMemDict from the main character's friend table. Only entries whose title is
    /// 100 are taken; the cast needs title stored as a boxed int, and each key read below must be
    /// present or the indexer throws. Values that fail TryParse leave the field at its default.
    /// </summary>
    private void SetFriendMemsData()
    {
        friendMemDict = new Dictionary<long, FlowerMember>();
        List<FlowerMember> orderResultList = new List<FlowerMember>();

        foreach (Dictionary<object, object> item in Global.mInterClient.mMainCharacter.mFriends.Values)
        {
            int title = (int)item["title"];
            switch (title)
            {
                case 100:
                    FlowerMember friendListTmpTmp = new FlowerMember();

                    if (int.TryParse(item["intimacy"].ToString(), out int intimacy))
                    {
                        friendListTmpTmp.intimacy = intimacy;
                    }

                    if (int.TryParse(item["online_state"].ToString(), out int online))
                    {
                        friendListTmpTmp.online = online;
                    }
                    CommonSpace.PlayerFacadeInfo mPlayerFacadeInfo = new CommonSpace.PlayerFacadeInfo();
                    mPlayerFacadeInfo.strRoleID = item["ullRoleID"].ToString();
                    mPlayerFacadeInfo.strRoleName = item["name"].ToString();

                    if (int.TryParse(item["gender"].ToString(), out int gender))
                        mPlayerFacadeInfo.nGender = gender;
                    if (int.TryParse(item["job"].ToString(), out int job))
                        mPlayerFacadeInfo.nJob = job;
                    if (int.TryParse(item["clothID"].ToString(), out int cloth))
                        mPlayerFacadeInfo.nCloth = cloth;
                    if (int.TryParse(item["weaponID"].ToString(), out int weapon))
                        mPlayerFacadeInfo.nWeapon = weapon;
                    if (int.TryParse(item["wingID"].ToString(), out int wing))
                        mPlayerFacadeInfo.nWing = wing;
                    if (long.TryParse(item["comat_effectiveness"].ToString(), out long combat))
                        mPlayerFacadeInfo.nCE = combat;
                    if (int.TryParse(item["weekCharm"].ToString(), out int weekCharm))
                        mPlayerFacadeInfo.nWeekCharm = weekCharm;
                    if (int.TryParse(item["sumCharm"].ToString(), out int CharmNum))
                        mPlayerFacadeInfo.nSumCharm = CharmNum;
                    if (int.TryParse(item["headIconID"].ToString(), out int HeadID))
                        mPlayerFacadeInfo.nHeadId = HeadID;
                    if (int.TryParse(item["frameID"].ToString(), out int HeadBgID))
                        mPlayerFacadeInfo.nHeadBgId = HeadBgID;
                    if (int.TryParse(item["level"].ToString(), out int level))
                        mPlayerFacadeInfo.nLevel = level;

                    friendListTmpTmp.facade = mPlayerFacadeInfo;

                    orderResultList.Add(friendListTmpTmp);

                    break;
            }

        }

        // Sorted before insertion so the dictionary is filled in SortFriendFunc order; an ID
        // appearing twice keeps the later, lower-ranked entry.
        orderResultList.Sort(SortFriendFunc);

        for (int i = 0; i < orderResultList.Count; i++)
        {
            // A role ID that does not parse becomes 0, so all such friends share one key.
            long itemID = StringExpand.AFToInt64(orderResultList[i].facade.strRoleID, 0);
            if (!friendMemDict.ContainsKey(itemID))
                friendMemDict.Add(itemID, orderResultList[i]);
            else
                friendMemDict[itemID] = orderResultList[i];
        }
    }

    /// <summary>
    /// Shows the item for a flower type and makes that type current. The first child of item_tf is
    /// reused through PubItemView.Create and shown if hidden; with no child yet, BUILDPUBLICITEM
    /// asks for one to be built under item_tf.
    /// </summary>
    private void RefreshItem(object paramTmp)
    {
        if (paramTmp == null)
            return;

        // A param whose text is not an int is ignored.
        if (int.TryParse(paramTmp.ToString(), out int itemID))
        {
            var param = new UtilItemParam();
            param.mParent = item_tf;
            param.mTypeID = itemID;
            param.mZipNum = 1;
            param.freshNum = true;
            param.ShowNumInBag = true;
            if (item_tf.childCount > 0)
            {
                GameObject go = item_tf.transform.GetChild(0).gameObject;
                if (go != null)
                {
                    go.GetComponent<PubItemView>().Create(param);
                    if (!go.activeSelf)
                    {
                        GameObjectExpand.AFShow(go);
                    }
                }
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);
            }

            LoggerHelper.Debug("鲜花ID==1==" + itemID);
            // When no table row uses this item ID, the label and curSelectFlowerData keep their
            // earlier values.
            foreach (var item in JsonDB.flower_systemDBDict)
            {
                if (item.Value._item_id == itemID)
                {
                    changeNum_lbl.text = item.Value._name;
                    curSelectFlowerData = item.Value;
                    break;
                }
            }
        }

    }

    /// <summary>
    /// Decides how the give request, message 103 on the flower channel carrying flower type, target
    /// role ID and count, is sent: at once, or from a confirm window's button, either way closing
    /// the panel first. isPopWindow on FlowerSystemPanelLogic selects between a short path that
    /// never offers a purchase and a path that prompts.
    /// </summary>
    private void OnSongFlower(object param)
    {
        var flowerModel = ModelManager.Instance.Get<FlowerSystemPanelLogic>();

        if (curSelectFlowerData == null || curSelectData == null)
        {
            LoggerHelper.Debug("社交系统==送花数据==异常");
            return;
        }

        // One request object is shared by the callbacks below; each sets nNum just before sending,
        // so the count comes from the button pressed.
        FlowerSystem.C_S_ClickGiveButton C_S_ClickGiveButtonTmp = new FlowerSystem.C_S_ClickGiveButton();

        C_S_ClickGiveButtonTmp.nFlowerType = curSelectFlowerData._id;
        LoggerHelper.Debug("社交系统==送花数据==" + curSelectFlowerData._id);

        C_S_ClickGiveButtonTmp.strTargetRoleId = curSelectData.facade.strRoleID;
        C_S_ClickGiveButtonTmp.nNum = 1;

        // Recorded as soon as a send is attempted, even if a confirm window is later dismissed.
        lastRoleId = curSelectData.facade.strRoleID;

        int nPrice = curSelectFlowerData._price._value;
        int intTypeID = curSelectFlowerData._item_id;
        string strItemName = curSelectFlowerData._name;

        InterItemDef itemDef = Global.mInterClient.TryGetItemDesp(intTypeID);
        if (null != itemDef)
        {
            // When the item definition exists, the name is wrapped in its quality color; the
            // trailing [-] is the NGUI tag that ends a color.
            strItemName = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(itemDef._DB._quality),
                itemDef._DB._name, "[-]");
        }

        string friendShortName = StringHelper.GetShortName(curSelectData.facade.strRoleName);

        if (!flowerModel.isPopWindow)
        {
            //炫彩鲜花,并且是好友关系,并且检查背包是否足够原材料的
            if (curSelectFlowerData._id == 1 &&
                GetFriendStatus(StringExpand.AFToInt64(curSelectData.facade.strRoleID, 0)) == 100 &&
                CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(intTypeID, 2, false) &&
                InterItemDef.GetItemNumInBag(intTypeID) > 0)
            {
                // Flower type 1 sent to a title-100 friend while the bag check passes prompts to
                // choose between sending the whole bag count and sending one.
                int bagNum = InterItemDef.GetItemNumInBag(intTypeID);
                if (bagNum > 0)
                {
                    var tipParam = new TipParam();
                    tipParam.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", bagNum, strItemName);
                    tipParam.LButtonFont = Global.GetTip("F_S_P_D_11378");
                    tipParam.RButtonFont = Global.GetTip("SongHua_UseOne");
                    tipParam.Width = 550;
                    tipParam.Height = 330;
                    tipParam.btnOffset = 16;
                    tipParam.LBtnIconType = 1;

                    tipParam.LCallBack = () =>
                    {
                        UIManager.GetInstance().Close(flowerSystemPanel);
                        // The left button sends the whole stack: 7 in the bag gives nNum = 7.
                        C_S_ClickGiveButtonTmp.nNum = bagNum;

                        Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                    };

                    tipParam.RCallBack = () =>
                    {
                        UIManager.GetInstance().Close(flowerSystemPanel);
                        C_S_ClickGiveButtonTmp.nNum = 1;
                        Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                    };

                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
                    LoggerHelper.Debug("社交系统==送花===1");
                    return;
                }
            }

            //非炫彩鲜花,直接赠送
            else
            {
                // Also taken for flower type 1 when the target is not a title-100 friend or the
                // bag check fails; nNum stays 1 and no purchase is offered.
                UIManager.GetInstance().Close(flowerSystemPanel);
                Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                LoggerHelper.Debug("社交系统==送花===2");
                return;
            }
        }
        else
        {
            // Relation title 100 picks the friend prompts; any other value, including 0 for
            // someone not in the friend table, goes to the last branch.
            if (GetFriendStatus(StringExpand.AFToInt64(curSelectData.facade.strRoleID, 0)) == 100)
            {
                //炫彩鲜花,并且库里有，先弹出批量赠送的提示框
                if (curSelectFlowerData._id == 1 &&
                   CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(intTypeID, 2, false) &&
                   InterItemDef.GetItemNumInBag(intTypeID) > 0)
                {
                    int bagNum = InterItemDef.GetItemNumInBag(intTypeID);
                    if (bagNum > 0)
                    {
                        var tipParam = new TipParam();
                        tipParam.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", bagNum, strItemName);
                        tipParam.LButtonFont = Global.GetTip("F_S_P_D_11378");
                        tipParam.RButtonFont = Global.GetTip("SongHua_UseOne");
                        tipParam.Width = 550;
                        tipParam.Height = 330;
                        tipParam.btnOffset = 16;
                        tipParam.LBtnIconType = 1;
                        tipParam.LCallBack = () =>
                        {
                            UIManager.GetInstance().Close(flowerSystemPanel);
                            C_S_ClickGiveButtonTmp.nNum = bagNum;

                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };

                        tipParam.RCallBack = () =>
                        {
                            UIManager.GetInstance().Close(flowerSystemPanel);
                            C_S_ClickGiveButtonTmp.nNum = 1;
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };

                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
                        LoggerHelper.Debug("社交系统==送花===3");
                        return;
                    }
                }
                else
                {
                    // With enough stock for one flower, the request is sent at once without a
                    // window.
                    if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(intTypeID, 1, false))
                    {
                        UIManager.GetInstance().Close(flowerSystemPanel);
                        Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        LoggerHelper.Debug("社交系统==送花===4");
                        return;
                    }

                    else
                    {
                        // Not enough stock: a confirm window shows the purchase price and its
                        // right button sends the request. GCallBack stores the inverse of its
                        // check value in isPopWindow, so a true value switches later sends to the
                        // short path.
                        TipParam tipParam = new TipParam()
                        {
                            Text = ""

                 ,
                            GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW")

                 ,
                            Width = 550,

                            Height = 400,
                            btnOffset = -50,

                            RCallBack = () =>
                            {
                                UIManager.GetInstance().Close(flowerSystemPanel);
                                Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                            }
                            ,

                            GCallBack = (isShow) =>
                            {
                                flowerModel.isPopWindow = !isShow;
                            }
                        };

                        // Price and currency name come from the shop row when the item has one,
                        // the currency name from the row's _moneyid item; otherwise the flower
                        // table's _price._value is shown with an empty currency name.
                        int priceTmp = nPrice;
                        string itemName = "";
                        shop_itemDB sh_itemDB = flowerModel.GetShop_ItemDB(intTypeID);
                        if (sh_itemDB != null)
                        {
                            priceTmp = sh_itemDB._price;

                            itemdefDB clsItemdefDB = flowerModel.GetItemdefDB(sh_itemDB._moneyid);
                            if (clsItemdefDB != null)
                            {
                                itemName = clsItemdefDB._name;
                            }
                        }

                        tipParam.Text = Global.GetTip("TIP_FLOWER_BUY_FRIEND_ITEM", priceTmp, itemName, strItemName, friendShortName);
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
                        LoggerHelper.Debug("社交系统==送花===5===" + curSelectFlowerData._id);
                        return;
                    }

                }
            }
            else
            {
                // A recipient who is not a title-100 friend always gets a confirm window before
                // sending; only its text depends on stock.
                TipParam tipParam = new TipParam()
                {
                    Text = ""

          ,
                    GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW")

          ,
                    Width = 550,

                    Height = 400,
                    btnOffset = -50,

                    RCallBack = () =>
                    {
                        UIManager.GetInstance().Close(flowerSystemPanel);
                        Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                    }
                    ,

                    GCallBack = (isShow) =>
                    {
                        flowerModel.isPopWindow = !isShow;
                    }
                };


                // Text without a price when one is in stock; otherwise the same shop-row price
                // lookup as the friend case.
                if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(intTypeID, 1, false))
                    tipParam.Text = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_ITEM", strItemName, friendShortName);
                else
                {
                    int priceTmp = nPrice;
                    string itemName = "";
                    shop_itemDB sh_itemDB = flowerModel.GetShop_ItemDB(intTypeID);
                    if (sh_itemDB != null)
                    {
                        priceTmp = sh_itemDB._price;

                        itemdefDB clsItemdefDB = flowerModel.GetItemdefDB(sh_itemDB._moneyid);
                        if (clsItemdefDB != null)
                        {
                            itemName = clsItemdefDB._name;
                        }
                    }

                    tipParam.Text = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_NOT_ITEM", priceTmp, itemName, strItemName, friendShortName);
                }

                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
                LoggerHelper.Debug("社交系统==送花===6");
            }
        }
    }
    #endregion

    #region 工具函数
    /// <summary>
    /// 好友关系的状态(title)，未找到时返回0
    /// </summary>
    /// <param name="roleID"></param>
    /// <returns></returns>
    public int GetFriendStatus(long roleID)
    {
        object obj;
        if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(roleID, out obj))
        {
            // Friend entries are Dictionary<object, object> with title stored as a boxed int;
            // another stored type makes the cast throw.
            return (int)(obj as Dictionary<object, object>)["title"];
        }
        return 0;
    }

    // 按时间排序
    public int SortCreateTimeFunc(FlowerMember left, FlowerMember right)
    {
        // Newest first: createTime is compared right to left, so larger values sort earlier.
        return right.createTime.CompareTo(left.createTime);
    }

    // 按密友关键字排序
    public int SortFriendFunc(FlowerMember left, FlowerMember right)
    {
        // Descending on each key: intimacy first, then online, then combat power nCE. Intimacy 50
        // comes before 20; at equal intimacy, online 1 comes before 0.
        int ret = right.intimacy.CompareTo(left.intimacy);
        if (ret == 0)
        {
            ret = right.online.CompareTo(left.online);

            if (ret == 0)
            {
                long id = right.facade.nCE;
                ret = id.CompareTo(left.facade.nCE);
            }
        }

        return ret;
    }

    // 按帮派关键字排序
    public int SortUnionFunc(FlowerMember left, FlowerMember right)
    {
        // Higher title first, then higher nCE.
        int ret = right.title.CompareTo(left.title);
        if (ret == 0)
        {
            long id = right.facade.nCE;
            ret = id.CompareTo(left.facade.nCE);
        }

        return ret;
    }


    /// <summary>
    /// 背景
    /// </summary>
    /// <param name="go"></param>
    public void BgKuangClick(GameObject go)
    {
        PlaySound();

        // Clicking the background closes either popup; with neither open it only plays the sound.
        if (changeFriendPanel_go.activeSelf || xiaLaMenuKuang_go.activeSelf)
        {
            changeFriendPanel_go.SetActive(false);
            CloseXiaLaMenu(null);
        }
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();

        // The close button first dismisses any open popup; only when none is open does it close
        // the whole panel.
        if (changeFriendPanel_go.activeSelf || xiaLaMenuKuang_go.activeSelf)
        {
            changeFriendPanel_go.SetActive(false);
            CloseXiaLaMenu(null);
        }
        else
            UIManager.GetInstance().Close(flowerSystemPanel);
    }

    /// <summary>
    /// 显示下拉菜单
    /// </summary>
    /// <param name="go"></param>
    public void XiaLaMenuClick(GameObject go)
    {
        PlaySound();

        // Flips the state; the arrow turns -180 on open and +180 on close, which CloseXiaLaMenu
        // relies on through the rotation's sign.
        openIsXiaLaMenu = !openIsXiaLaMenu;

        if (openIsXiaLaMenu)
        {
            xiaLaMenu_go.transform.Rotate(new Vector3(0, 0, -180));
        }
        else
        {
            xiaLaMenu_go.transform.Rotate(new Vector3(0, 0, 180));
        }

        xiaLaMenuKuang_go.SetActive(openIsXiaLaMenu);

        // The menu is rebuilt on every click, closing ones included, and the friend picker is
        // closed.
        InitXiaLaMenuShowInfo();
        MsgDispatch.SendMsg(closeChangeFriendPanel);
    }


    public void SongChuClick(GameObject go)
    {
        PlaySound();

        // Popups are closed through the dispatcher, which calls this panel's own handlers.
        MsgDispatch.SendMsg(closeXiaLaMenu);
        MsgDispatch.SendMsg(closeChangeFriendPanel);

        // Both a flower type and a recipient are needed; otherwise an alert is shown and nothing
        // is sent.
        if (curSelectFlowerData == null || curSelectData == null)
        {
            Global.Alert(Global.GetTip("FlowerSystem_Tip1"));
            return;
        }


        MsgDispatch.SendMsg("FlowerSystemLogic_CLICK_FLOWER_ITEM", this);
    }

    /// <summary>
    /// 选择好友
    /// </summary>
    /// <param name="go"></param>
    public void ChangeFriendClick(GameObject go)
    {
        PlaySound();

        // Toggles the picker and rebuilds the friend list only when it opens.
        changeFriendPanel_go.SetActive(!changeFriendPanel_go.activeSelf);

        if (changeFriendPanel_go.activeSelf)
            InitChangeFriendPanel();

        MsgDispatch.SendMsg(closeXiaLaMenu);
    }

    public void PlaySound()
    {
        // Shared click sound for every button on this panel.
        Global.OpenCloseSound();
    }
    #endregion
}
