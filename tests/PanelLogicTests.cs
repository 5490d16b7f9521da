/*
 * Unit tests that drive panel views and their logic classes without a running game. Each test
 * builds its widget tree by hand, then triggers one action by a direct call, a SendMessage or a
 * MsgDispatch message. It then checks labels, sprites, active flags or what was dispatched.
 * Listeners wrap single calls and are removed right after. Tests that replace Global.mInterClient,
 * JsonDB rows or static delegates reset or restore them in finally, because every test shares that
 * state.
 */
using System.Collections.Generic;
using System.Reflection;

using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

// Each test builds a panel as the program does (a GameObject with the view component and the
// widgets its fields name, activated so Awake builds the logic by name) and runs one click to what
// it shows.
public class PanelLogicTests
{
    /// <summary>
    /// Makes a named GameObject carrying one component of type T, parented when a parent is given;
    /// the views' serialized fields are filled with these.
    /// </summary>
    static T Widget<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent;
        }
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A plain child object, used for fields of GameObject or Transform type such as toggled panels
    /// and marks.
    /// </summary>
    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Starts inactive, so the view component added next gets its fields assigned before
    /// SetActive(true) runs its Awake.
    /// </summary>
    static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// A left-column day button with its highlight, a label whose text equals its name (the panel
    /// copies it to the title) and a lock that starts hidden.
    /// </summary>
    static SDTButtonData GoalButton(string label, Transform column)
    {
        SDTButtonData button = Widget<SDTButtonData>(label, column);
        button.mBoxLight = Widget<UISprite>("BoxLight", button.transform);
        button.mLabel = Widget<UILabel>("Label", button.transform);
        button.mLabel.text = label;
        button.mLock = Child("Lock", button.transform);
        button.mLock.SetActive(false);
        return button;
    }

    static SDTDragObjData GoalEntry(Transform list)
    {
        SDTDragObjData entry = Widget<SDTDragObjData>("DragObj", list);
        entry.SelectedEffect = Widget<UISprite>("SelectedEffect", entry.transform);
        return entry;
    }

    [Fact]
    public void SevenDayGoalButtonLightsItselfAndTitlesThePanelAndAnEntryClickMovesTheMark()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("sevendaytargetpanel");
        SevenDayTargetData panel = go.AddComponent<SevenDayTargetData>();
        panel.mTitleLabel = Widget<UILabel>("Title", go.transform);
        panel.mLButtonTran = Child("LButtons", go.transform).transform;
        panel.mTButtonTran = Child("TButtons", go.transform).transform;
        panel.mDragTran = Child("Drag", go.transform).transform;
        SDTButtonData day1 = GoalButton("day1", panel.mLButtonTran);
        SDTButtonData day2 = GoalButton("day2", panel.mLButtonTran);
        SDTButtonData day3 = GoalButton("day3", panel.mLButtonTran);
        // Day 3's lock is shown, so its click is expected to change nothing.
        day3.mLock.SetActive(true);
        SDTDragObjData entry1 = GoalEntry(panel.mDragTran);
        SDTDragObjData entry2 = GoalEntry(panel.mDragTran);

        // Awake runs here with every field set; the checks after it show that nothing starts lit
        // or marked.
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(day1.mBoxLight.gameObject.activeSelf);
        Assert.False(entry1.SelectedEffect.gameObject.activeSelf);

        // Clicking day 1 and then day 2 shows that the highlight moves: only the last clicked day
        // stays lit, and the title follows it.
        day1.Button_Click();
        day2.Button_Click();
        Assert.False(day1.mBoxLight.gameObject.activeSelf);
        Assert.True(day2.mBoxLight.gameObject.activeSelf);
        Assert.Equal("day2", panel.mTitleLabel.text);

        // A locked day stays unselected.
        day3.Button_Click();
        Assert.True(day2.mBoxLight.gameObject.activeSelf);
        Assert.False(day3.mBoxLight.gameObject.activeSelf);
        Assert.Equal("day2", panel.mTitleLabel.text);

        // An entry's click (its button message passes the clicked object) marks it alone.
        entry2.gameObject.SendMessage("Selected_Click", entry2.gameObject);
        Assert.True(entry2.SelectedEffect.gameObject.activeSelf);
        Assert.False(entry1.SelectedEffect.gameObject.activeSelf);
        Object.DestroyImmediate(go);
    }

    /// <summary>
    /// Stands in for the object a reward item calls back. The item finds the method by the name in
    /// CallBackMeth, so this method's name must match that string.
    /// </summary>
    public class SevenDayItemReceiver : MonoBehaviour
    {
        public SevenDayItemData clicked;

        void OnItemClick(SevenDayItemData item)
        {
            clicked = item;
        }
    }

    static SevenDayItemData RewardItem(Transform row)
    {
        SevenDayItemData item = Widget<SevenDayItemData>("Item", row);
        item.HideSelect = Child("HideSelect", item.transform);
        item.Loading = Child("Loading", item.transform);
        item.ItemTex = Widget<UITexture>("Tex", item.transform);
        return item;
    }

    [Fact]
    public void SevenDayItemClickCallsItsTargetAndSelectionFramesItAlone()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("sevenday");
        SevenDayItemReceiver target = go.AddComponent<SevenDayItemReceiver>();
        SevenDayItemData first = RewardItem(go.transform);
        SevenDayItemData second = RewardItem(go.transform);
        // Only the second item gets the callback name; the first is used only for the selection
        // check.
        second.CallBackMeth = "OnItemClick";

        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(second.HideSelect.activeSelf);

        // init hands the item its callback target and position 2; the click then calls OnItemClick
        // on go, passing the item itself.
        second.init(go, 2);
        second.gameObject.SendMessage("OnClick");
        Assert.Same(second, target.clicked);
        Assert.Equal(2, second.Pos);

        // Selecting first and then second leaves only second's frame shown, so Selected clears the
        // other items' frames.
        first.Selected();
        second.Selected();
        Assert.True(second.HideSelect.activeSelf);
        Assert.False(first.HideSelect.activeSelf);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void ShopItemShowsItsRowItsClickOpensTheBuyWindowItsIconTheItemTipAndADragPagesTheShop()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("shopitem");
        ShopItemData item = go.AddComponent<ShopItemData>();
        item.mNameLabel = Widget<UILabel>("Name", go.transform);
        item.mValueLabel = Widget<UILabel>("Value", go.transform);
        item.mValueType = Widget<UISprite>("ValueType", go.transform);
        item.NumObj = Child("Num", go.transform);
        item.NumLabel = Widget<UILabel>("NumLabel", item.NumObj.transform);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);

        // The labels show the name, price 30 and pile 5. Item id 1001 and shop id 7 form the
        // "1001_7" that the click sends.
        item.InitGood(new shop_itemDB { _name = "herb", _price = 30, _moneyid = 2, _itemid = 1001, _shopid = 7, _buypile = 5 });
        Assert.Equal("herb", item.mNameLabel.text);
        Assert.Equal("30", item.mValueLabel.text);
        Assert.Equal("5", item.NumLabel.text);

        // Each listener below wraps exactly one call and is removed at once, so a message from
        // another call cannot reach the captured value.
        object opened = null;
        System.Action<object> onOpen = p => opened = p;
        MsgDispatch.AddListener(MessageDefine.MSG_BUYSELLITEM_WINDOW, onOpen);
        item.On_Click();
        MsgDispatch.RemoveListener(MessageDefine.MSG_BUYSELLITEM_WINDOW, onOpen);
        Assert.Equal("1001_7", opened);

        object tip = null;
        System.Action<object> onTip = p => tip = p;
        MsgDispatch.AddListener("ItemTipsViewData_ShowTips", onTip);
        item.Item_Click();
        MsgDispatch.RemoveListener("ItemTipsViewData_ShowTips", onTip);
        // The tip message carries a dictionary whose "typeid" is the row's item id.
        Assert.Equal(1001, ((Dictionary<string, object>)tip)["typeid"]);

        // A drag to the left over the row pages the shop down.
        bool pagedDown = false;
        System.Action<object> onPage = p => pagedDown = true;
        MsgDispatch.AddListener("EquipShop_PageDown", onPage);
        // Between drag start and drag end the mouse moves from x 100 to x 40, 60 pixels to the
        // left.
        Input.SetMousePositionStandIn(new Vector3(100f, 0f, 0f));
        item.On_DragStart();
        Input.SetMousePositionStandIn(new Vector3(40f, 0f, 0f));
        item.On_DragEnd();
        MsgDispatch.RemoveListener("EquipShop_PageDown", onPage);
        Assert.True(pagedDown);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void VipPagesMoveTheBarAndTheLitPointTheTimeCountsAndTheAlertsCancelClosesIt()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("vippanel");
        VIPData vip = go.AddComponent<VIPData>();
        vip.TipPanel = Child("TipPanel", go.transform);
        vip.TipLabel = Widget<UILabel>("TipLabel", vip.TipPanel.transform);
        vip.Point1 = Widget<UISprite>("Point1", go.transform);
        // The point sprite names mark which page is lit; after paging to page 2 they swap.
        vip.Point1.spriteName = "lit";
        vip.Point2 = Widget<UISprite>("Point2", go.transform);
        vip.Point2.spriteName = "dim";
        vip.mScroll = Widget<UIScrollBar>("Scroll", go.transform);
        vip.VIPTime = Widget<UILabel>("VIPTime", go.transform);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(vip.TipPanel.activeSelf);

        vip.Page2_Click();
        Assert.Equal(1f, vip.mScroll.value);
        Assert.Equal("dim", vip.Point1.spriteName);
        Assert.Equal("lit", vip.Point2.spriteName);

        // Buy_Click is sent by name, as a button's message would be; the tip panel shows and its
        // label reads "68".
        go.SendMessage("Buy_Click");
        Assert.True(vip.TipPanel.activeSelf);
        Assert.Equal("68", vip.TipLabel.text);

        GameObject alertGo = Inactive("vipalert");
        VIPAlertData alert = alertGo.AddComponent<VIPAlertData>();
        alertGo.SetActive(true);
        // The alert's cancel removes it. It is checked after RunFrame, where the destroyed
        // component compares equal to null through Unity's overloaded ==.
        alertGo.SendMessage("quxiao");
        // 3725 seconds is 1 h 2 min 5 s, which the panel's update in the next frame shows as
        // "01:02:05". The field is static, so it is reset to 0 afterwards.
        VIPData.VIPTIME = 3725;
        PlayerLoopStandIn.RunFrame();
        VIPData.VIPTIME = 0;
        Assert.True(alert == null);
        Assert.Equal("01:02:05", vip.VIPTime.text);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void PortableShopTabsSwapPanelsAndTheBuyCountAndSliderSetTheTotal()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("portableshop");
        PortableShopData shop = go.AddComponent<PortableShopData>();
        shop.OneKeySellButton = Child("OneKeySell", go.transform);
        shop.mSellPanel = Child("Sell", go.transform);
        shop.mBuyPanel = Child("Buy", go.transform);
        shop.mRepairPanel = Child("Repair", go.transform);
        shop.mBuyNumPanel = Child("BuyNum", go.transform);
        shop.mBuyItemName = Widget<UILabel>("Name", shop.mBuyNumPanel.transform);
        shop.mBuyItemPrice = Widget<UILabel>("Price", shop.mBuyNumPanel.transform);
        shop.mBuyItemTotal = Widget<UILabel>("Total", shop.mBuyNumPanel.transform);
        shop.mBuyItemNum = Widget<UILabel>("Num", shop.mBuyNumPanel.transform);
        shop.mBuyItemTexture = Widget<UITexture>("Tex", shop.mBuyNumPanel.transform);
        // A buy entry under the buy panel; its Init later gives it item 1001, name herb and price
        // 15.
        PortableShopBuyItem entry = Widget<PortableShopBuyItem>("Entry", shop.mBuyPanel.transform);
        entry.mItemName = Widget<UILabel>("Name", entry.transform);
        entry.mItemPrice = Widget<UILabel>("Price", entry.transform);
        entry.mItemIcon = Widget<UITexture>("Icon", entry.transform);
        entry.mLoading = Child("Loading", entry.transform);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        // Before any tab click, the sell panel is shown and the buy panel is hidden.
        Assert.True(shop.mSellPanel.activeSelf);
        Assert.False(shop.mBuyPanel.activeSelf);

        shop.Tab_BuyPanel();
        Assert.True(shop.mBuyPanel.activeSelf);
        Assert.False(shop.mSellPanel.activeSelf);
        Assert.False(shop.OneKeySellButton.activeSelf);

        entry.Init(1001, "herb", 15, 1, null, shop);
        // The count starts at 1: two adds make 3 and one cut makes 2.
        shop.BuyPanel(entry);
        shop.AddBuyNum();
        shop.AddBuyNum();
        shop.CutBuyNum();
        Assert.Equal("2", shop.mBuyItemNum.text);
        // A text that is not a number falls back to 1; typing "2" afterwards gives a total of 2 ×
        // 15 = 30.
        shop.mBuyItemNum.text = "x";
        shop.BuyItemNumChange();
        Assert.Equal("1", shop.mBuyItemNum.text);
        shop.mBuyItemNum.text = "2";
        shop.BuyItemNumChange();
        Assert.True(shop.mBuyNumPanel.activeSelf);
        Assert.Equal("herb", shop.mBuyItemName.text);
        Assert.Equal("2", shop.mBuyItemNum.text);
        Assert.Equal("30", shop.mBuyItemTotal.text);

        // The slider runs over the goods' stock: 0.395 of 10 is within 0.1 of 4, so 4, and the
        // slider snaps to 0.4.
        shop.mBuySlider = Widget<UISlider>("Slider", shop.mBuyNumPanel.transform);
        // Stock 10 sets the slider's range; 4 items at price 15 give the total of 60.
        entry.mInterGoods = new InterMsg.InterGoods { number = 10 };
        shop.mBuySlider.value = 0.395f;
        shop.OnSliderChange();
        Assert.Equal("4", shop.mBuyItemNum.text);
        Assert.Equal("60", shop.mBuyItemTotal.text);
        Assert.Equal(0.4f, shop.mBuySlider.value, 3);
        Object.DestroyImmediate(go);
    }

    /// <summary>
    /// A ranking row named for its player, with its three backgrounds; init links it to the panel
    /// so that its click can select it and set the panel's name.
    /// </summary>
    static RankData RankRow(string player, Transform grid, GameObject panel)
    {
        RankData row = Widget<RankData>(player, grid);
        row.playerName = Widget<UILabel>("Name", row.transform);
        row.playerName.text = player;
        row.BG1 = Widget<UISprite>("BG1", row.transform);
        row.BG2 = Widget<UISprite>("BG2", row.transform);
        row.BG3 = Widget<UISprite>("BG3", row.transform);
        row.init(panel);
        return row;
    }

    [Fact]
    public void RankingRowClickSelectsItAloneAndOpensThePlayerMenu()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("rankingpanel");
        RankingData ranking = go.AddComponent<RankingData>();
        ranking.OperatePanel = Child("Operate", go.transform);
        ranking.DUQUZHONG = Child("Loading", go.transform);
        ranking.grid = Widget<UIGrid>("Grid", go.transform);
        RankData first = RankRow("alpha", ranking.grid.transform, go);
        RankData second = RankRow("beta", ranking.grid.transform, go);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(ranking.OperatePanel.activeSelf);

        // After two clicks in turn, only the second row's first background is shown, the panel
        // holds that row's player name and the operate menu opens.
        first.OnClick();
        second.OnClick();
        Assert.True(second.BG1.gameObject.activeSelf);
        Assert.False(first.BG1.gameObject.activeSelf);
        Assert.Equal("beta", ranking.rankingName);
        Assert.True(ranking.OperatePanel.activeSelf);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void MountClickFramesThatMountAloneWingLevelUpOpensItsPartAndHelpAndGuideCloseAreAsked()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("mountandwing");
        MountAndWingData view = go.AddComponent<MountAndWingData>();
        view.levelupWing = Child("LevelUpWing", go.transform);
        view.scrollGrid = Widget<UIGrid>("Grid", go.transform);
        List<MountAndWingItem> items = new List<MountAndWingItem>();
        for (int id = 1; id <= 2; id++)
        {
            // Each mount item knows its id, its controller view and its frame; clicking one frames
            // it and clears the others.
            MountAndWingItem item = Widget<MountAndWingItem>("Mount" + id, view.scrollGrid.transform);
            item.mMountID = id;
            item.controller = view;
            item.frame = Child("Frame", item.transform);
            items.Add(item);
        }
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(view.levelupWing.activeSelf);

        items[1].gameObject.SendMessage("OnClick");
        Assert.True(items[1].frame.activeSelf);
        Assert.False(items[0].frame.activeSelf);

        view.WingLevelUp();
        Assert.True(view.levelupWing.activeSelf);

        object help = null;
        bool guideClosed = false;
        System.Action<object> onHelp = p => help = p;
        System.Action<object> onGuide = p => guideClosed = true;
        MsgDispatch.AddListener("PubHelp_ShowHelp", onHelp);
        MsgDispatch.AddListener("GuidePanelData_CloseGuideTip", onGuide);
        // The help click sends its help id, 73; Close_Guide, sent by name, dispatches the guide
        // tip close.
        view.OnHelpClick();
        go.SendMessage("Close_Guide");
        MsgDispatch.RemoveListener("PubHelp_ShowHelp", onHelp);
        MsgDispatch.RemoveListener("GuidePanelData_CloseGuideTip", onGuide);
        Assert.Equal(73, help);
        Assert.True(guideClosed);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void UnionDonateItemClickMovesTheFrameAndCloseRemovesThePanel()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("uniondonate");
        UnionDonateData view = go.AddComponent<UnionDonateData>();
        view.Selected = Child("Selected", go.transform).transform;
        GameObject item = Child("Item", go.transform);
        // The item's world position is where the selection frame must move when it is clicked.
        item.transform.position = new Vector3(3f, 4f, 0f);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(view.Selected.gameObject.activeSelf);

        view.Item_Click(item);
        Assert.True(view.Selected.gameObject.activeSelf);
        Assert.Equal(new Vector3(3f, 4f, 0f), view.Selected.position);

        view.Close_Click();
        // Close_Click removes the panel object; the destroyed view compares equal to null only
        // after the frame has run.
        PlayerLoopStandIn.RunFrame();
        Assert.True(view == null);
    }

    [Fact]
    public void MailAttachmentClickOpensTheItemTipOverIt()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("email");
        EmailControllerData view = go.AddComponent<EmailControllerData>();
        view.mItemTip = Child("ItemTip", go.transform).transform;
        GameObject attachment = Child("Attachment", go.transform);
        // When shown, the tip is moved onto the attachment's position.
        attachment.transform.position = new Vector3(5f, 6f, 0f);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        Assert.False(view.mItemTip.gameObject.activeSelf);

        view.ShowItemTips(attachment);
        Assert.True(view.mItemTip.gameObject.activeSelf);
        Assert.Equal(new Vector3(5f, 6f, 0f), view.mItemTip.position);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void PubBgInitSizesTheBackgroundAndPinsTheTitle()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("pubbg");
        PubBGData view = go.AddComponent<PubBGData>();
        view.BG = Widget<UISprite>("BG", go.transform);
        view.TitleBG = Widget<UISprite>("TitleBG", go.transform);
        go.SetActive(true);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);

        // Width 600 and height 400 go straight to the background; for that height the title's y is
        // expected at 162.
        view.Init(new PubBgPrefabParam("title", null, null) { Width = 600, Height = 400 });
        Assert.Equal(600, view.BG.width);
        Assert.Equal(400, view.BG.height);
        Assert.Equal(162f, view.TitleBG.transform.localPosition.y);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void ChatOptionsPanelOpensWithItsLogicAndShowsTheSavedTicks()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("chatselectpanel");
        ChatSelectData view = go.AddComponent<ChatSelectData>();
        view.content3_go = Child("Content3", go.transform);
        view.mask_go = Child("Mask", go.transform);
        view.ZhuBo_go = Child("ZhuBo", go.transform);
        view.allGouObjs_1 = new List<GameObject>();
        view.allGouObjs_2 = new List<GameObject>();
        view.allGouObjs_3 = new List<GameObject>();
        // 6, 8 and 2 tick objects fill the three option groups that the panel indexes.
        for (int i = 0; i < 6; i++) view.allGouObjs_1.Add(Child("Gou1_" + i, go.transform));
        for (int i = 0; i < 8; i++) view.allGouObjs_2.Add(Child("Gou2_" + i, go.transform));
        for (int i = 0; i < 2; i++) view.allGouObjs_3.Add(Child("Gou3_" + i, go.transform));
        // Saved before activation so that the panel's Start reads them: world set to 0, guild set
        // to 1.
        PlayerPrefs.SetInt(ChatSelectData.little_chat_world, 0);
        PlayerPrefs.SetInt(ChatSelectData.little_chat_guild, 1);

        // Awake builds the logic by name; Start, in the next frame, shows the saved choices.
        go.SetActive(true);
        PlayerLoopStandIn.RunFrame();
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        // Two ticks in the second group reflect the saved choices: index 0 is off and index 3 is
        // on.
        Assert.False(view.allGouObjs_2[0].activeSelf);
        Assert.True(view.allGouObjs_2[3].activeSelf);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void TeamInviteSendsATickedPlayerWhoseRoleIdIsPastTheIntRange()
    {
        PlayerLoopStandIn.Reset();
        // The logic runs alone, without a view; its private row dictionary is filled by
        // reflection.
        LogicLibrary.TeamInvitorLogic logic = new LogicLibrary.TeamInvitorLogic();
        // A row as CreatObjs names it after the player's rollid, with its tick shown.
        Transform row = new GameObject("3000000000").transform;
        // The tick sprite under the row marks that player as chosen.
        Widget<UISprite>("duihao|spr", row);
        ((Dictionary<long, Transform>)typeof(LogicLibrary.TeamInvitorLogic).GetField("mPlayerObjs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logic)).Add(3000000000L, row);
        Global.mInterClient = new GameObject("net").AddComponent<InterClient>();
        // The static hotfix field for InterClient's InviteGroup. While it holds a delegate, the
        // call reaches that delegate, which lets the test record each rollid passed.
        FieldInfo hotfix = typeof(InterClient).GetField("__Hotfix0_InviteGroup", BindingFlags.Static | BindingFlags.NonPublic);
        List<long> invited = new List<long>();
        // 3000000000 is above int.MaxValue (2147483647), so the recorded id equals the row's id
        // only if it stays a long all the way to the invite call.
        hotfix.SetValue(null, new XLua.__XLua_Gen_Delegate377((client, rollid) => invited.Add(rollid)));
        try
        {
            // Button_Invite is private and takes the clicked object, here null.
            typeof(LogicLibrary.TeamInvitorLogic).GetMethod("Button_Invite", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logic, new object[] { null });
        }
        finally
        {
            // Cleared in finally because the field and the global client are static; a delegate
            // left behind would catch every later InviteGroup call.
            hotfix.SetValue(null, null);
            Global.mInterClient = null;
            MsgDispatch.SendMsg("TeamInvitor_OnDestroy", null, true);
        }
        Assert.Equal(new List<long> { 3000000000L }, invited);
    }

    [Fact]
    public void EquipGemBarShowsTheGlowOfTheGemInEachSocket()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mJob = 1 };
        // Job 1 and the worn slot -4 give the key 104; the second socket holds gem 880001.
        Global.mInterClient.mMainCharacter.mEquipGemInfoDic[104] = new InterMsg.EquipGemInfo { mGemItemIdList = { 0, 880001 } };
        // Gem 880001, of quality 3, is added to the item table, where the bar looks up the
        // socket's gem for its glow.
        InterClient.mItemDesp2[880001] = new InterMsg.InterItemDef(880001, new itemdefDB { _item_id = 880001, _quality = 3 });
        try
        {
            GameObject go = Inactive("gembar");
            EquipGemBar bar = go.AddComponent<EquipGemBar>();
            bar.texture1 = Widget<UITexture>("Tex1", go.transform);
            bar.texture2 = Widget<UITexture>("Tex2", go.transform);
            bar.texture3 = Widget<UITexture>("Tex3", go.transform);
            bar.texture4 = Widget<UITexture>("Tex4", go.transform);
            bar.spriteEffect1 = Widget<UISprite>("Effect1", go.transform);
            bar.spriteEffect2 = Widget<UISprite>("Effect2", go.transform);
            bar.spriteEffect3 = Widget<UISprite>("Effect3", go.transform);
            bar.spriteEffect4 = Widget<UISprite>("Effect4", go.transform);
            // The second effect starts hidden, so the test shows that Init turns it on for the
            // filled socket.
            bar.spriteEffect2.gameObject.SetActive(false);

            bar.Init(-4);
            // The expected sprite name carries the gem's quality, 3.
            Assert.Equal("Yellow3", bar.spriteEffect2.spriteName);
            Assert.True(bar.spriteEffect2.gameObject.activeSelf);
            Object.DestroyImmediate(go);
        }
        finally
        {
            InterClient.mItemDesp2.Remove(880001);
            Global.mInterClient = savedClient;
        }
    }

    [Fact]
    public void FashionAttrRowShowsTheNextValueOverItsMaxLikeTheCurrentOne()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mJob = 1 };
        // The template "{0}/{1}" puts a value over its max, and show_percent 0 keeps the values as
        // plain numbers.
        JsonDB.words_configDBDict["Fashion_AttrItem"] = new words_configDB { _content = "{0}/{1}" };
        JsonDB.character_attributeDBDict[990001] = new character_attributeDB { _show_percent = 0 };
        try
        {
            GameObject go = Inactive("fashionattr");
            Fashion_AttrItemView row = go.AddComponent<Fashion_AttrItemView>();
            row.covRateAttr_lbl = Widget<UILabel>("CovRate", go.transform);
            row.curLifeValue_lbl = Widget<UILabel>("Cur", go.transform);
            row.lifeTitle_lbl = Widget<UILabel>("Title", go.transform);
            row.lifeValue_lbl = Widget<UILabel>("Value", go.transform);
            row.nextLifeValue_lbl = Widget<UILabel>("Next", go.transform);
            row.nextLv_go = Child("NextLv", go.transform);
            go.SetActive(true);

            // Current 120 of max 200 and next 150 of max 300 give "120/200" and "150/300": the
            // next value uses its own max, formatted the same way.
            row.InitShowInfo(new DBVector2(990001, 120), new DBVector2(990001, 150), "200", "300");
            Assert.Equal("120/200", row.curLifeValue_lbl.text);
            Assert.Equal("150/300", row.nextLifeValue_lbl.text);
            Object.DestroyImmediate(go);
        }
        finally
        {
            JsonDB.words_configDBDict.Remove("Fashion_AttrItem");
            JsonDB.character_attributeDBDict.Remove(990001);
            Global.mInterClient = savedClient;
        }
    }

    [Fact]
    public void RechargePanelPassesOverAnEmptyTalkForAnotherWindow()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("rechargeactivitypanel");
        go.AddComponent<RechargeActivityData>();
        go.SetActive(true);
        // The error stream is captured around the dispatch, since a handler failure for message
        // 704 would be written there with that tag.
        StringWriter err = new StringWriter();
        TextWriter console = System.Console.Error;
        System.Console.SetError(err);
        try
        {
            // Window 1 is not the recharge window (0); its talk carries no text.
            MsgDispatch.SendMsg(704, new Dictionary<object, object> { { "windowid", 1 }, { "talkid", 1 }, { "msg", "" } }, true);
        }
        finally
        {
            System.Console.SetError(console);
        }
        // No tagged line means the panel passed over the other window's empty talk without
        // failing.
        Assert.DoesNotContain("MsgDispatch 704", err.ToString());
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void DepotItemDoubleClickInExtractModeCostsTheTakeOutPrice()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = Inactive("unionBagItem");
        UnionBagItemData slot = go.AddComponent<UnionBagItemData>();
        itemdefDB db = new itemdefDB();
        db._guild_depot_integral = 1;
        db._guild_depot_take_out_integral = 20;
        // The private bagItem and operateType are set by reflection: a stack of 5 whose take-out
        // price is 20, in extract mode.
        typeof(UnionBagItemData).GetField("bagItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(slot, new InterMsg.InterItem { _DB = db, mZipNum = 5 });
        typeof(UnionBagItemData).GetField("operateType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(slot, (int)EnumUnionOperateType.EXTRACT);
        // The union depot holds 50, below the 5 × 20 = 100 that the take-out costs.
        ModelManager.Instance.Get<LogicLibrary.UnionSystemLogic>().depotMoneyNum = 50;
        int alerts = 0;
        System.Action<object> onAlert = _ => alerts++;
        MsgDispatch.AddListener(LocalMsgType.ADDTASKTIPS, onAlert);

        // 5 items at the take-out price 20 cost 100, more than the depot's 50.
        slot.OnDoubleClick();
        MsgDispatch.RemoveListener(LocalMsgType.ADDTASKTIPS, onAlert);
        // Exactly one tip means a single alert for the shortfall.
        Assert.Equal(1, alerts);
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void ExperienceEntryClickShowsItsPanel()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        // A live client for the panels that the clicks create to read; it is restored in finally.
        Global.mInterClient = new GameObject("net").AddComponent<InterClient>();
        GameObject go = Inactive("selfexperiencepanel");
        SelfExperiencePanelData view = go.AddComponent<SelfExperiencePanelData>();
        // Inactive templates for the three panels, each with the fields its view needs; the clicks
        // create copies of them under go.
        view.PalacePanel_pref = Inactive("PalacePanel");
        view.PalacePanel_pref.AddComponent<PalacePanelData>().rankBg = Widget<UISprite>("RankBg", view.PalacePanel_pref.transform);
        view.DreamPanel_pref = Inactive("DreamPanel");
        JingYanPanelData dream = view.DreamPanel_pref.AddComponent<JingYanPanelData>();
        dream.rankBg = Widget<UISprite>("RankBg", view.DreamPanel_pref.transform);
        dream.challengeTip_lbl = Widget<UILabel>("ChallengeTip", view.DreamPanel_pref.transform);
        view.JinJiePanel_pref = Inactive("JinJiePanel");
        JinJiePanelData jinJie = view.JinJiePanel_pref.AddComponent<JinJiePanelData>();
        jinJie.mItemParent = Widget<UIGrid>("ItemParent", view.JinJiePanel_pref.transform);
        jinJie.mListList = Widget<UIScrollView>("List", view.JinJiePanel_pref.transform);
        go.SetActive(true);
        try
        {
            // Each entry's click creates its panel and shows it alone.
            MsgDispatch.SendMsg("ExperienceLeftItemData_ItemClick", (int)LogicLibrary.ExperiencePanelLogic.ExperienceSelfType.PalaceButton, true);
            Assert.True(go.GetComponentInChildren<PalacePanelData>() != null);
            MsgDispatch.SendMsg("ExperienceLeftItemData_ItemClick", (int)LogicLibrary.ExperiencePanelLogic.ExperienceSelfType.DreamButton, true);
            Assert.True(go.GetComponentInChildren<JingYanPanelData>() != null);
            // Each new entry's panel replaces the previous one, so the earlier panel type is no
            // longer found under go.
            Assert.True(go.GetComponentInChildren<PalacePanelData>() == null);
            MsgDispatch.SendMsg("ExperienceLeftItemData_ItemClick", (int)LogicLibrary.ExperiencePanelLogic.ExperienceSelfType.JinJieButton, true);
            Assert.True(go.GetComponentInChildren<JinJiePanelData>() != null);
            Assert.True(go.GetComponentInChildren<JingYanPanelData>() == null);
            // A few frames let the created panels run Start and Update and show that no exception
            // follows.
            PlayerLoopStandIn.RunFrames(3);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Global.mInterClient = savedClient;
        }
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void CounterAttackPanelListsTheAttackersTheServerSends()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        GameObject go = Inactive("counterattackpanel");
        CounterAttackPanelData view = go.AddComponent<CounterAttackPanelData>();
        view.content_go = Child("Content", go.transform);
        view.itemsParent_grid = Widget<UIGrid>("Grid", view.content_go.transform);
        view.tips_lbl = Widget<UILabel>("Tips", go.transform);
        // The row template, which the panel copies into the grid once for each attacker.
        view.CounterAttackItem_pref = Inactive("CounterAttackItem");
        CounterAttackItemData item = view.CounterAttackItem_pref.AddComponent<CounterAttackItemData>();
        item.headIcon_spr = Widget<UISprite>("HeadIcon", item.transform);
        item.headIconBg_spr = Widget<UISprite>("HeadIconBg", item.transform);
        item.name_lbl = Widget<UILabel>("Name", item.transform);
        item.hp_spr = Widget<UISprite>("Hp", item.transform);
        view.CounterAttackItem_pref.SetActive(true);
        go.SetActive(true);
        // Start, in the next frame, subscribes the panel.
        PlayerLoopStandIn.RunFrame();
        try
        {
            // One attacker (iNum 1) named "foe" is serialized as the server would send it and
            // passed to the logic, which updates the panel subscribed in Start.
            Counterattack.S_C_AttackerData data = new Counterattack.S_C_AttackerData { iNum = 1 };
            data.list.Add(new Counterattack.AttackerDataStu { iId = 7, sRoleId = "r7", sAttackerName = "foe" });
            ModelManager.Instance.Get<LogicLibrary.CounterAttackPanelLogic>().UpdateAttackerData(Global.ProtoSerialize(data));
            // With an attacker listed, the content is shown and the copied row's name label reads
            // "foe".
            Assert.True(view.content_go.activeSelf);
            Assert.Equal("foe", view.itemsParent_grid.GetComponentInChildren<CounterAttackItemData>().name_lbl.text);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Global.mInterClient = savedClient;
        }
        Object.DestroyImmediate(go);
    }
}
