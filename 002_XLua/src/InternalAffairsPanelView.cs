/*
 * Drives the guild internal-affairs panel. On Awake it wires click handlers and message listeners,
 * asks the server for panel data and shows current money. The Guild_Interior reply is sorted by
 * type, turned into one button per entry and scored for red points; clicking a button fills in the
 * tip list, icon, cost and fund bar for that type. An upgrade click sends the selected type, and
 * the Guild_InteriorUpLv reply patches the matching entry, shows the effect, rescores red points
 * and reselects the button. Button names skip 4 (1, 2, 3, 5, 6), so a type above 3 sits at child
 * position type minus 2, and any other type at type minus 1.
 */
using System;
using UnityEngine;
using AllaNor;
using guildpack;

/// <summary>
/// 帮派-内政
/// </summary>
public class InternalAffairsPanelView : CustomBehavior
{
    /// <summary>
    /// One-based button position to select once the buttons exist; Init maps the opening type onto
    /// it by closing the gap at 4.
    /// </summary>
    private UtilGuildInternalAffairs btnType;
    /// <summary>
    /// Set from the type-1 entry in CheckRp and used by SetRp as the level cap for every other
    /// facility.
    /// </summary>
    private int guildLv;         // 帮派等级
    /// <summary>
    /// Summed over the non-type-1 entries only, then compared with the guild-level row's
    /// _needLevelSum.
    /// </summary>
    private int lvSum;           // 所有功能的等级之和,升级帮派的要求
    /// <summary>
    /// Written by ChangeType and read by GameMoneyChange, so the fund bar follows money changes for
    /// the type on display.
    /// </summary>
    private int needGuildFund;   // 需要的帮派资金
    /// <summary>
    /// Currently highlighted button. OnClickBtn restyles it back when another is picked, and
    /// CreateBtn auto-selects only while it is null.
    /// </summary>
    private GameObject selectBtnItem;
    /// <summary>
    /// Server panel data, kept sorted by nType so that list positions match button child positions.
    /// </summary>
    private S_C_InteriorPanel info;
    private int mGuildMoney;
    /// <summary>
    /// Type number parsed from the clicked button's name and sent with the upgrade request.
    /// </summary>
    private int mType;
    private string effName = "bangpai_neizhengshengji_effect";
    /// <summary>
    /// Whether the player's guild title allows upgrades; it gates both the request and every red
    /// point.
    /// </summary>
    private bool isCanUp;
    public GameObject tipItem_go;
    public Transform tip_tf;
    public UITexture icon_tex;
    public UISprite eff_spr;
    public UISprite icon_spr;
    public Transform btnParent_tf;
    public GameObject btnItem_go;
    public GameObject up_go;
    public GameObject upRp_go;
    public GameObject askFor_go;
    public UILabel askFor_lbl;
    public GameObject skill_go;
    public GameObject skillRp_go;
    public GameObject wuguan_go;
    public UISprite priceIcon1_spr;
    public UILabel price1_lbl;
    public UISprite bar1_spr;
    public UILabel bar1_lbl;
    public UISprite price2_spr;
    public GameObject close_go;
    public UILabel name_lbl;
    public UILabel tip2_lbl;
    public UILabel tip1_lbl;
    public UISprite guildMoeny_spr;
    public UILabel guildMoney_lbl;
    public UISprite meoney_spr;
    public UILabel money_lbl;
    public GameObject mask_go;

    /// <summary>
    /// 排序函数
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    int CompareItem(InteriorNode left, InteriorNode right)
    {
        // Ascending nType puts the type-1 entry first when it is present. CheckRp relies on this
        // to know guildLv before it scores the other entries.
        return left.nType.CompareTo(right.nType);
    }

    /// <summary>
    /// Undoes the layout changes that only type 1 makes: it hides the requirement line and moves
    /// the wuguan block back to Y 0.
    /// </summary>
    private void ResetUI()
    {
        GameObjectExpand.AFHide(askFor_go);
        TransformExpand.AFSetY(wuguan_go.transform, 0);
    }

    /// <summary>
    /// 点击内政按钮，改变显示内容
    /// </summary>
    /// <param name="type"></param>
    void ChangeType(int type)           // 类型
    {
        LoggerHelper.Debug("帮派内政=="+info.list.Count+"==type-->"+type);
        ResetUI();

        // Converts the type to its list position. Type 5 gives i 4 and index 3, and type 2 gives
        // index 1.
        int i = type;
        if (type > 3)
        {
            i = type - 1;
        }

        // Tip lines come from one tip string split on '|'. Existing rows are reused and shown,
        // missing rows are instantiated from tipItem_go, and surplus rows are hidden below so no
        // text from a longer type remains.
        string[] tipArr = Global.GetTip("INTERIOR_T_" + type).Split('|');

        for (int k = 0; k < tipArr.Length; k++)
        {
            Transform trans = null;
            if (k < tip_tf.childCount)
            {
                trans = tip_tf.GetChild(k);
                GameObjectExpand.AFShow(trans.gameObject);
            }
            else
            {
                trans = Global.AddWidget<Transform>(tip_tf, tipItem_go);
            }

            UILabel lab = trans.GetComponentInChildren<UILabel>();
            if (lab != null)
            {
                lab.text = tipArr[k];
            }
        }

        for (int j = tipArr.Length; j < tip_tf.childCount; j++)
        {
            GameObjectExpand.AFHide(tip_tf.GetChild(j).gameObject);
        }

        // Repositioning after the show/hide pass lays out the tip rows that are now active.
        tip_tf.GetComponent<UIGrid>().Reposition();

        int index = i - 1;

        if (info == null) return;

        InteriorNode node = info.list[index];

        string icon = "";
        int needGold = 0;
        // Reset before the switch so that a type with no data row keeps no fund cost from the
        // previous selection.
        needGuildFund = 0;

        // The talent button is shown only for type 5.
        skill_go.SetActive(type == 5);

        switch (type)
            {
                // Only the guild level itself has a level-sum requirement, so only this case shows
                // askFor and shifts wuguan down by 61.
                case 1:
                    Guild_levelDB lvData = JsonDB.Get_Guild_levelDB(node.nLevel);
                    if (lvData != null)
                    {
                        askFor_lbl.text = Global.GetTip("INTERIOR_T", lvData._needLevelSum);
                        needGold = lvData._need_copper_money;
                        needGuildFund = lvData._upgrade_money;
                        icon = lvData._icon;
                    }
                    GameObjectExpand.AFShow(askFor_go);
                    TransformExpand.AFSetY(wuguan_go.transform, -61);
                    GameObjectExpand.AFShow(wuguan_go);
                    break;

                case 2:
                    GuildVaultDB vaultData = JsonDB.Get_GuildVaultDB(node.nLevel);
                    if (vaultData != null)
                    {
                        needGold = vaultData._need_copper_money;
                        needGuildFund = vaultData._upgrade_money;
                        icon = vaultData._icon;
                    }
                    break;

                case 3:
                    GuildWingRoomDB wingRoomData = JsonDB.Get_GuildWingRoomDB(node.nLevel);
                    if (wingRoomData != null)
                    {
                        needGold = wingRoomData._need_copper_money;
                        needGuildFund = wingRoomData._upgrade_money;
                        icon = wingRoomData._icon;
                    }
                    break;

                case 5:
                    GuildMartialClubDB martialClubData = JsonDB.Get_GuildMartialClubDB(node.nLevel);
                    if (martialClubData != null)
                    {
                        needGold = martialClubData._need_copper_money;
                        needGuildFund = martialClubData._upgrade_money;
                        icon = martialClubData._icon;
                    }
                    break;

                case 6:
                    GuildWineShopDB wineShopData = JsonDB.Get_GuildWineShopDB(node.nLevel);
                    if (wineShopData != null)
                    {
                        needGold = wineShopData._need_copper_money;
                        needGuildFund = wineShopData._upgrade_money;
                        icon = wineShopData._icon;
                    }
                    break;
        }

        SetIcon(icon);

        price1_lbl.text = needGold.ToString();

        // For example, 300 fund against 1200 needed shows 300/1200 and a fill of 0.25. When no
        // fund is needed, the bar text and fill keep their earlier values.
        if (needGuildFund > 0)
        {
            bar1_lbl.text = mGuildMoney + "/" + needGuildFund;
            float fill = mGuildMoney / (float)needGuildFund;
            bar1_spr.fillAmount = fill;
        }
    }

    /// <summary>
    /// 设置图标
    /// </summary>
    /// <param name="iconName"></param>
    private void SetIcon(string iconName)
    {
        // Clears the current texture, then loads iconName from the common texture path and sizes
        // the widget to its pixels.
        UITextureManager.Instance.ClearTexture(icon_tex);
        UITextureParam param = new UITextureParam(icon_tex.gameObject);
        param.texturePath = AssetsManager.data_CommonTexPath + iconName;
        param.texture = icon_tex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param);
    }

    void CreateBtn()
    {
        // Buttons are built only once. Later Guild_Interior replies skip this method and leave the
        // existing labels unchanged.
        if (btnParent_tf.childCount > 0) return;

        for (int i = 1; i <= info.list.Count; i++)
        {
            Transform t = Global.AddWidget<Transform>(btnParent_tf, btnItem_go);
            UIEventListener.Get(t.gameObject).onClick = OnClickBtn;
            UILabel lab = t.transform.Find("name").GetComponent<UILabel>();

            // Names skip 4, so positions 1, 2, 3, 4, 5 become buttons 1, 2, 3, 5, 6. The name
            // doubles as the type that OnClickBtn parses and as the suffix of the INTERIOR_B_ key.
            int index = i;
            if (i > 3)
            {
                index = i + 1;
            }

            t.name = index.ToString();
            string tipStr = "INTERIOR_B_" + index;
            // info.list[i - 1] belongs to this button's type only because the list was sorted
            // first.
            lab.text = Global.GetTip(tipStr, info.list[i - 1].nLevel);
            GameObjectExpand.AFShow(t.gameObject);
        }

        btnParent_tf.GetComponent<UIGrid>().Reposition();

        if (selectBtnItem == null)
        {
            // The first build selects the button Init chose. For example, btnType 4 opens the
            // fourth child, which is named 5.
            OnClickBtn(btnParent_tf.GetChild((int)btnType - 1).gameObject);
        }
    }

    void CheckRp()
    {
        // Loop order matters here: the type-1 entry sorts first, so guildLv is set before the
        // others are scored against it.
        lvSum = 0;
        for (int i = 0; i < info.list.Count; i++)
        {
            InteriorNode node = info.list[i];
            if (node.nType == 1)
            {
                guildLv = node.nLevel;
            }
            else
            {
                lvSum += node.nLevel;
                SetRp(node);
            }
        }

        // The guild-level entry is scored last, once lvSum holds the level of every other
        // facility.
        SetRp(info.list[0]);
    }

    void SetRp(InteriorNode node)
    {
        bool isFull = false;
        int needGold = 0;
        int needGFund = 0;

        // isFull here means upgradeable by level: the level is below the row count of
        // Guild_levelDBDict, and for the guild lvSum is at least _needLevelSum, while for a
        // facility its level is below the guild level. With no data row it stays false.
        switch (node.nType)
            {
                case 1:
                    Guild_levelDB lvData = JsonDB.Get_Guild_levelDB(node.nLevel);
                    if (lvData != null)
                    {
                        needGold = lvData._need_copper_money;
                        needGFund = lvData._upgrade_money;
                        isFull = node.nLevel < JsonDB.Guild_levelDBDict.Count && !(lvSum < lvData._needLevelSum);
                    }
                    break;

                case 2:
                    GuildVaultDB wareData = JsonDB.Get_GuildVaultDB(node.nLevel);
                    if (wareData != null)
                    {
                        needGold = wareData._need_copper_money;
                        needGFund = wareData._upgrade_money;
                        isFull = node.nLevel < JsonDB.Guild_levelDBDict.Count && node.nLevel < guildLv;
                    }
                    break;

                case 3:
                    GuildWingRoomDB wingData = JsonDB.Get_GuildWingRoomDB(node.nLevel);
                    if (wingData != null)
                    {
                        needGold = wingData._need_copper_money;
                        needGFund = wingData._upgrade_money;
                        isFull = node.nLevel < JsonDB.Guild_levelDBDict.Count && node.nLevel < guildLv;
                    }
                    break;

                case 5:
                    GuildMartialClubDB martialData = JsonDB.Get_GuildMartialClubDB(node.nLevel);
                    if (martialData != null)
                    {
                        needGold = martialData._need_copper_money;
                        needGFund = martialData._upgrade_money;
                        isFull = node.nLevel < JsonDB.Guild_levelDBDict.Count && node.nLevel < guildLv;
                    }
                    break;

                case 6:
                    GuildWineShopDB wineData = JsonDB.Get_GuildWineShopDB(node.nLevel);
                    if (wineData != null)
                    {
                        needGold = wineData._need_copper_money;
                        needGFund = wineData._upgrade_money;
                        isFull = node.nLevel < JsonDB.Guild_levelDBDict.Count && node.nLevel < guildLv;
                    }
                    break;
            }

        // Maps type to button child: types 1 to 3 go to children 0 to 2, type 5 to 3, and type 6
        // to 4.
        int index = 0;
        if (node.nType <= 3)
        {
            index = node.nType - 1;
        }
        else
        {
            index = node.nType - 2;
        }

        // The red point also needs enough gang money and gold for both costs, plus the title
        // permission.
        btnParent_tf.GetChild(index).transform.Find("redPoint").gameObject.SetActive(isFull &&
                Global.mInterClient.mMainCharacter.mGangMoney >= needGFund &&
                Global.mInterClient.mMainCharacter.mGold >= needGold &&
                isCanUp);
    }

    public override void Init(object param)
    {
        // Permission defaults to false, and only a title row whose _canInteriorUp equals 1 grants
        // it.
        isCanUp = false;
        GuildTitleDB dbGuildTitle = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);

        if (dbGuildTitle != null)
        {
            isCanUp = dbGuildTitle._canInteriorUp == 1;
        }

        if (param != null)
        {
            // param is unboxed as an int. A value above 6 falls back to the first button;
            // otherwise a type above 3 drops by one to become a button position, so 6 becomes 5.
            int paramType = (int)param;
            if (paramType > 6)
            {
                btnType = UtilGuildInternalAffairs.Type_1;
            }
            else
            {
                Int32 GuildInternalAffairsType = paramType;

                if (GuildInternalAffairsType > 3)
                {
                    GuildInternalAffairsType--;
                }

                btnType = (UtilGuildInternalAffairs)(GuildInternalAffairsType);
            }
        }
        else
        {
            btnType = UtilGuildInternalAffairs.Type_1;
        }
    }

    void OnClickBtn(GameObject go)
    {
        PlaySound();

        // The button's name is its type number, set in CreateBtn.
        mType = int.Parse(go.name);        // 内政类型

        UISprite sp = go.transform.Find("btnBg").GetComponent<UISprite>();
        UILabel lab = go.transform.Find("name").GetComponent<UILabel>();

        // The previous selection gets the unselected sprite and a plain brownish label before the
        // new one is highlighted.
        if (selectBtnItem != null)
        {
            UISprite sp1 = selectBtnItem.transform.Find("btnBg").GetComponent<UISprite>();
            UILabel lab1 = selectBtnItem.transform.Find("name").GetComponent<UILabel>();

            sp1.spriteName = "btn_xm_anniu2";
            lab1.effectStyle = UILabel.Effect.None;
            lab1.color = AFUtil.BuildColor(146f, 122f, 113f, 255f);
            sp1.MakePixelPerfect();
        }

        name_lbl.text = lab.text;

        sp.spriteName = "btn_xm_anniu1";
        sp.MakePixelPerfect();

        lab.effectStyle = UILabel.Effect.Outline;
        lab.color = Color.white;

        selectBtnItem = go;

        // The upgrade button's red point mirrors the selected button's red point, so it depends on
        // SetRp having run for that button.
        upRp_go.SetActive(selectBtnItem.transform.Find("redPoint").gameObject.activeInHierarchy && isCanUp);

        ChangeType(mType);
    }

    /// <summary>
    /// 点击升级按钮
    /// </summary>
    void OnClickUpBtn()
    {
        if (isCanUp)
        {
            // The server's answer arrives as Guild_InteriorUpLv and is handled by Result_UpLv.
            // Without permission, an alert is shown instead.
            ModelManager.Instance.Get<DataLibrary.GuildSystemViewData>().Send_InteriorUpLv(mType);
        }
        else
        {
            Global.Alert(Global.GetTip("OFFICE_E"));
        }
    }
    
    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnClickClose()
    {
        UIManager.GetInstance().Close("internalaffairspanel");
    }

    /// <summary>
    /// 返回数据
    /// </summary>
    /// <param name="param"></param>
    void Result_OpenInfo(object param)
    {
        info = param as S_C_InteriorPanel;
        // Sorting must come before CreateBtn and CheckRp, because both index the list by button
        // position.
        info.list.Sort(CompareItem);

        CreateBtn();
        CheckRp();
    }

    void Result_UpLv(object param)
    {
        S_C_InteriorUpLevelResult result = param as S_C_InteriorUpLevelResult;

        for (int i = 0; i < info.list.Count; i++)
        {
            // Matches by type rather than by position. A type-1 upgrade is also broadcast as
            // Guild_LvUp with the new level.
            if (info.list[i].nType == result.data.nType)
            {
                if (result.data.nType == 1)
                {
                    MsgDispatch.SendMsg("Guild_LvUp", result.data.nLevel);
                }

                UILabel lab = btnParent_tf.GetChild(i).transform.Find("name").GetComponent<UILabel>();
                string str = "INTERIOR_B_" + result.data.nType;
                lab.text = Global.GetTip(str, result.data.nLevel);
                // Replacing the entry keeps the new level for later ChangeType and SetRp lookups.
                info.list[i] = result.data;
                name_lbl.text = lab.text;
                break;
            }
        }

        // 特效
        if (eff_spr.transform.childCount > 0)
        {
            // An effect already loaded under eff_spr is reused through AFHideShow; otherwise it is
            // loaded.
            GameObjectExpand.AFHideShow(eff_spr.gameObject);
        }
        else
        {
            LoadEff();
        }

        Global.Alert(Global.GetTip("G_SuccTip"));
        // Red points are rescored before reselecting, so OnClickBtn reads fresh red points and
        // ChangeType redraws costs for the new level.
        CheckRp();

        int i2 = 0;
        if (result.data.nType <= 3)
        {
            i2 = result.data.nType - 1;
        }
        else
        {
            i2 = result.data.nType - 2;
        }
        OnClickBtn(btnParent_tf.GetChild(i2).gameObject);
    }

    private void LoadEff()
    {
        Global.LoadEffect(effName, eff_spr);
    }

    void GameMoneyChange(object param = null)
    {
        // Caches gang money for the fund bar in ChangeType. The default parameter lets Awake call
        // this method directly.
        mGuildMoney = Global.mInterClient.mMainCharacter.mGangMoney;
        money_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGold);
        guildMoney_lbl.text = StringHelper.GetMoneyShortNum(mGuildMoney);

        if (needGuildFund > 0)
        {
            bar1_lbl.text = mGuildMoney + "/" + needGuildFund;
            float fill = mGuildMoney / (float)needGuildFund;
            bar1_spr.fillAmount = fill;
        }
    }

    /// <summary>
    /// 添加界面响应
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(up_go).onClick = UpClick;
        UIEventListener.Get(skill_go).onClick = SkillClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    /// <summary>
    /// 开启界面监听
    /// </summary>
    private void AddListeners()
    {
        // Each listener added here is removed in RemoveListeners, which OnDestroy calls.
        MsgDispatch.AddListener("Guild_Interior", Result_OpenInfo);         // 请求打开面板返回
        MsgDispatch.AddListener("Guild_InteriorUpLv", Result_UpLv);  // 请求升级返回
        MsgDispatch.AddListener(DataLibrary.MsgEnum.OnGameMoneyChange, GameMoneyChange);
    }

    /// <summary>
    /// 删除界面监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_Interior", Result_OpenInfo);
        MsgDispatch.RemoveListener("Guild_InteriorUpLv", Result_UpLv);     // 请求升级返回
        MsgDispatch.RemoveListener(DataLibrary.MsgEnum.OnGameMoneyChange, GameMoneyChange);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // The request is sent after the listeners are registered, so the Guild_Interior reply can
        // reach Result_OpenInfo.
        ModelManager.Instance.Get<DataLibrary.GuildSystemViewData>().Send_OpenInterior();
        GameMoneyChange();
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region 界面响应
    // 升级按钮点击事件
    public void UpClick(GameObject go)
    {
        PlaySound();

        OnClickUpBtn();
    }

    public void SkillClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel((int)OperationPanelEnum.M_Guild_TianFu);
    }

    // 关闭按键点击事件
    public void CloseClick(GameObject go)
    {
        OnClickClose();
        PlaySound();
    }

    public void MaskClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
