/*
 * Drives a donation popup with two modes chosen by the Init parameter: 1 for nation donation, and
 * any other value for guild donation. Init stores the mode, fills the currency labels, then binds
 * that mode's background, send and close delegates and config row. Server replies arrive as
 * dispatched messages, which are registered in Awake and removed in OnDestroy. Each reply feeds
 * RefreshUI, which refills the donation rows from the matching JsonDB table and greys their pay
 * buttons once no donations remain. The three TypeN click handlers forward 1, 2 or 3 through
 * whichever send delegate the mode bound.
 */
using DataLibrary;
using GuildDonate;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;
/// <summary>
/// 国家/帮会捐赠界面
/// 
/// </summary>
public class donatePupupView : CustomBehavior
{
    public override void Init(object param)
    {
        mType = Convert.ToInt32(param);
        // Runs after mType is set because it branches on the mode; the null argument matches the
        // message-handler signature, so the currency labels are filled once before any
        // money-change message arrives.
        GameMoneyChange(null);
        if(mType == 1)
        {
            SetUI();
        }
        else 
        {
            SetGuildUI();
        }
    }

    /// <summary>
    /// These delegate types let each mode bind its own send and close handlers, so the click and
    /// close callbacks need no mode check.
    /// </summary>
    private delegate void SendClose();
    private delegate void SendDonation(int type);

    /// <summary>
    /// 功能
    /// </summary>
    private SendDonation SendFun;
    /// <summary>
    /// 关闭功能
    /// </summary>
    private SendClose CloseFun;
    /// <summary>
    /// 每日勤励上限
    /// </summary>
    private int totalCourage;
    /// <summary>
    /// 捐献上限
    /// </summary>
    private int totalDonate;
    /// <summary>
    /// 1 国家 2 帮会
    /// </summary>
    private int mType;
    private void SnedNation(int type)
    {
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Donate(type);
    }

    private Guild_upgradeDB guildDB;
    /// <summary>
    /// 国家DB
    /// </summary>
    private country_miscDB DB;
    private void SetUI()
    {
        SetBg("DONATE_TIP");
        SendFun = SnedNation;
        CloseFun = OnCloseNation;
        DB = JsonDB.Get_country_miscDB(1);
        guild_go.SetActive(false);
    }

    private void SetGuildUI()
    {
        SetBg("P_U_H_P_2");
        SendFun = SendGuild;
        // Requests the guild donation state; the reply comes back as the Guild_DonateOpen message,
        // whose handler sets totalDonate and refreshes the rows.
        ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildDonationOpen();
        guildDB = JsonDB.Get_Guild_upgradeDB(1);
        // Guild mode closes the popup directly, while nation mode closes through OnCloseNation,
        // which first sends a nation info-open request.
        CloseFun = () =>
        {
            UIManager.GetInstance().Close("donatepupup");
        };
        guild_go.SetActive(true);
    }

    private void SendGuild(int type)
    {
        ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildDonation(type);
    }


    private void OnCloseNation()
    {
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_OpenInfo();
        UIManager.GetInstance().Close("donatepupup");
    }

    private void SetBg(string str)
    {
        // OnClickClose is passed as the background's close callback, so closing goes through
        // whichever CloseFun the mode bound.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip(str), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 802, 540);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void OnClickClose()
    {
        // CloseFun is null until SetUI or SetGuildUI runs, so a close before Init does nothing.
        if (CloseFun != null)
        {
            CloseFun();
        }
    }
    public GameObject donateItem_pref;
    /// <summary>
    /// Row views are pooled across refreshes: the Create methods reuse them by position and
    /// instantiate more only when the table has more entries than the list.
    /// </summary>
    private List<donateItemView> itemList = new List<donateItemView>();
    public GameObject guild_go;
    public Transform item_tf;
    public UILabel donateNum_lbl;
    public UILabel price_2_lbl;
    public UISprite price_2_spr;
    public UILabel price_1_lbl;
    public UISprite price_1_spr;
    /// <summary>
    /// 当日获得功勋
    /// </summary>
    public UILabel todayFeat_lbl;
    /// <summary>
    /// 功勋数量
    /// </summary>
    public UILabel feat_lbl;
    /// <summary>
    /// 国库
    /// </summary>
    public UILabel treasuty_lbl;
    /// <summary>
    /// 背景父物体
    /// </summary>
    public Transform bg_tf;


    /// <summary>
    /// Fills one row's cost icon (sprite named after the item id), its cost amount and two lines of
    /// reward text; the guild overload below does the same from the guild table's fields.
    /// </summary>
    private void SetPrice(country_donateDB db,UISprite icon,UILabel price, UILabel des)
    {
        icon.spriteName = db._cost_item.ToString();
        price.text = db._cost_num.ToString();
        des.text = StringHelper.BuildString(Global.GetTip("FEAT_N",new object[] {"     +"+ db._award_num_1 }), "\n", Global.GetTip("TREASURY_N", new object[] { "+" + db._award_num_2 }));
    }

    private void SetPrice(Guild_upgradeDB db, UISprite icon, UILabel price, UILabel des)
    {
        icon.spriteName = db._item_id.ToString();
        price.text = db._item_count.ToString();
        des.text = StringHelper.BuildString(Global.GetTip("GUILD_D_T", new object[] { "+" + db._get_donation }), "\n", Global.GetTip("GUILD_M_T", new object[] { "+" + db._get_money }));
    }

    public void SetInfo(Country.s_c_country_base_data info)
    {
        // The totals are stored before refreshing because RefreshUI formats the remaining counts
        // against them, e.g. remainDonate 3 with totalDonate 5 shows 3/5.
        totalCourage = info.totalCourage;
        totalDonate = info.totalDonate;
        RefreshUI(info.remainDonate,info.funds, info.dailyCourage);
    }

    /// <summary>
    /// funds and dailyCourage are read only in nation mode; the guild path passes just the
    /// remaining count, leaving both at 0.
    /// </summary>
    private void RefreshUI(int remainDonate,int funds = 0, int dailyCourage = 0)
    {
        if (mType == 1)
        {
            // The bracketed hex codes are NGUI colour markup: the tip text is tinted, the [-]
            // passed as the tip argument closes that colour, and the value follows in a second
            // colour.
            treasuty_lbl.text = StringHelper.BuildString("[84675D]", Global.GetTip("TREASURY_N", new object[] { "[-]" }), "[A34D2F]", funds);
            todayFeat_lbl.text = StringHelper.BuildString("[84675D]", Global.GetTip("T_FEAT_N", new object[] { "[-]" }), StringHelper.BuildString("[A34D2F]", dailyCourage, "/", totalCourage));
            donateNum_lbl.text = Global.GetTip("T_D_N", new object[] { StringHelper.BuildString(remainDonate, "/", totalDonate) });
            CreateItem();
        }
        else
        {
            // Guild mode clears the daily label and leaves the treasury text to GameMoneyChange.
            todayFeat_lbl.text = "";
            donateNum_lbl.text = Global.GetTip("T_D_N", new object[] { StringHelper.BuildString(remainDonate, "/", totalDonate) });
            CreateGuildItem();
        }
        // The grid is repositioned after the rows are filled so that newly added rows are laid
        // out.
        item_tf.GetComponent<UIGrid>().Reposition();
        // Pay buttons turn grey when the remaining count is 0 or less; e.g. remainDonate 0 greys
        // every row, while 1 leaves them active.
        SetBtnState(remainDonate <= 0);
    }

    private void SetBtnState(bool isGrey)
    {
        for(int i = 0; i < itemList.Count;i++)
        {
            Global.SetGreyRecursively(itemList[i].pay_go, isGrey);
        }
    }

    private void CreateItem()
    {
        int index = 0;
        // Walks the dictionary in its own enumeration order, so the i-th entry goes to the i-th
        // pooled view.
        foreach (KeyValuePair<int, country_donateDB> kvp in JsonDB.country_donateDBDict)
        {
            donateItemView view = null;
            if(index < itemList.Count)
            {
                view = itemList[index];
            }
            else
            {
                view = Global.AddWidget<donateItemView>(item_tf, donateItem_pref);
                itemList.Add(view);
            }
            view.SetInfo(kvp.Key, kvp.Value,true);
            index++;
        }
    }

    private void CreateGuildItem()
    {
        int index = 0;
        foreach (var kvp in JsonDB.Guild_upgradeDBDict)
        {
            donateItemView view = null;
            if (index < itemList.Count)
            {
                view = itemList[index];
            }
            else
            {
                view = Global.AddWidget<donateItemView>(item_tf, donateItem_pref);
                itemList.Add(view);
            }
            view.SetInfo(kvp.Key, kvp.Value, false);
            index++;
        }
    }

    private void UpdateInfo(System.Object param)
    {
        // Only the remaining count, funds and daily courage come from this reply; the totals keep
        // the values from the last SetInfo.
        Country.s_c_country_donate data = param as Country.s_c_country_donate;
        RefreshUI(data.remainDonate, data.funds, data.dailyCourage);
    }

    private void Update_GuildOpen(System.Object param)
    {
        Msg_S2C_GuildDonateInfo data = param as Msg_S2C_GuildDonateInfo;
        // The guild reply supplies both the cap and the count shown against it, so guild mode
        // needs no separate SetInfo call.
        totalDonate = data.nGoldDonationTotalTimes;
        RefreshUI(data.nGoldDonationTimes);
    }

    private void GameMoneyChange(System.Object param = null)
    {
        price_1_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
        price_2_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
        if (mType == 1)
        {
            feat_lbl.text = StringHelper.BuildString("[84675D]", Global.GetTip("FEAT_N", new object[] { "[-]" }), "[A34D2F]", StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mCourage));
            // Nation mode returns here, so the pivot and position changes below apply only in
            // guild mode.
            return;
        }
        else 
        {
            feat_lbl.text = StringHelper.BuildString("[84675D]", Global.GetTip("GUILD_D_T", new object[] { "[-]" }) , "[A34D2F]", StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mBangGong));
            treasuty_lbl.text = StringHelper.BuildString("[84675D]", Global.GetTip("GUILD_M_T", new object[] { "[-]" }), "[A34D2F]", StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGangMoney));
        }
        // With a right pivot, each label grows leftward from the x position set next.
        feat_lbl.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Right;
        TransformExpand.AFSetX(feat_lbl.transform,338);
        treasuty_lbl.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Right;
        TransformExpand.AFSetX(treasuty_lbl.transform,82);
    }

    #region Mono
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region Function
    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {
        // Message 175 triggers a currency refresh; the string messages carry the nation and guild
        // server replies.
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener("Nation_Donate", UpdateInfo);
        MsgDispatch.AddListener("Guild_DonateOpen", Update_GuildOpen);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener("Nation_Donate", UpdateInfo);
        MsgDispatch.RemoveListener("Guild_DonateOpen", Update_GuildOpen);
    }

    public void Type_1Click(GameObject go)
    {
        PlaySound();
        // SendFun is bound in Init, so these handlers depend on Init having run first.
        SendFun(1);
    }

    public void Type_2Click(GameObject go)
    {
        PlaySound();
        SendFun(2);
    }

    public void Type_3Click(GameObject go)
    {
        PlaySound();
        SendFun(3);
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
