/*
 * Drives the nation switch panel. Awake reads row 1 of the country_misc table into a price table,
 * subscribes its handlers and asks for the panel data. The "Nation_ChangeOpen" reply fills
 * nationList and stores the player's own nation node in mNode. Selecting an item sets selectData,
 * the tip labels and the price, and SwitchClick checks that selection before sending a change
 * request, either directly or through a confirmation window. SetUI therefore relies on the reply
 * having arrived, and SwitchClick relies on an item being selected.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class SwitchNationPanelData : CustomBehavior
{
    public GameObject close_go;      //关闭按钮
    public GameObject money_go;      //金币按钮
    public GameObject help_go;      //帮助按钮
    public UILabel quitNum_lbl;       //离开次数
    public GameObject switch_go;     //切换按钮

    public UIButton close_btn;      //关闭按钮
    public UILabel haveMoney_lbl;    //拥有的金币
    public UIButton money_btn;      //金币按钮
    public UISprite topMoneyIcon_spr;    //金币图标
    public UIButton help_btn;
    public UILabel price_lbl;    //切换价格
    public UISprite priceIcon_spr;    //切换钱的图标
    public UIButton switch_btn;
    public UILabel downTip_lbl;   //底部提示
    private NationItemData selectData;
    public List<NationItemData> nationList;
    private country_miscDB DB;
    private Country.ChangeCountryNode mNode;
    /// <summary>
    /// Replaced by SetUI with the cost type of the selected nation's state; SwitchClick passes it
    /// to the confirmation window as the icon name.
    /// </summary>
    private string moneyType = "19017";
    private int price;
    /// <summary>
    /// Maps the first field of each cost entry to the whole entry, e.g. "2;a;500" is stored under
    /// key 2; SetUI later reads field 1 as the sprite name and field 2 as the price.
    /// </summary>
    private Dictionary<int, string> priceDic = new Dictionary<int, string>();
    void Awake()
    {
        DB = JsonDB.Get_country_miscDB(1);
        SetPrice();
        MsgDispatch.AddListener("NationClickBg", OnSelectNationItem);
        ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_OpenChangeNation();
        MsgDispatch.AddListener("Nation_ChangeOpen", Update_Change);
        MsgDispatch.AddListener(175, GameMoneyChange);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("NationClickBg", OnSelectNationItem);
        MsgDispatch.RemoveListener("Nation_ChangeOpen", Update_Change);
        MsgDispatch.RemoveListener(175, GameMoneyChange);
    }
    void OnSelectNationItem(object param)
    {
        if (param == null)
        {
            return;
        }
        NationItemData temp = param as NationItemData;
        // Clicking the current selection again does nothing; a locked item raises an alert and
        // leaves the old selection in place.
        if (temp == this.selectData)
        {
            return;
        }
        if (temp.GetLock())
        {
            Global.Alert(Global.GetTip("LOCK_Nation_Tip"), false);
            return;
        }
        if (this.selectData != null)
        {
            this.selectData.UnSelectBg();
        }
        this.selectData = temp;
        this.selectData.SelectBg();
        bool b = this.selectData.GetInfo().cid == Global.mInterClient.mMainCharacter.mNation;
        Global.SetGreyRecursively(switch_go, b);
        SetUI();
    }

    void SetPrice()
    {
        if (DB != null)
        {
            string[] str = DB._change_country_cost.Split('|');
            for (int i = 0; i < str.Length; i++)
            {

                string[] str1 = str[i].Split(';');
                // Only the first entry, read while the dictionary is still empty, sets the top
                // money icon; a repeated key later overwrites the earlier entry.
                if (priceDic.Count <= 0)
                {
                    topMoneyIcon_spr.spriteName = str1[1];
                    topMoneyIcon_spr.MakePixelPerfect();
                }
                priceDic[int.Parse(str1[0])] = str[i];
            }
        }
        GameMoneyChange();
    }

    void SetUI()
    {
        downTip_lbl.text = Global.GetTip("C_N_I", JsonDB.Get_country_baseDB(selectData.GetInfo().cid)._name, Global.GetTip("TIP_CONVERTACTIVITY_PERSIONTIPS", selectData.GetInfo().dailyInNum, DB._daily_in_num));
        // Reads mNode, so the open reply must have arrived and contained the player's nation
        // before any item is selected.
        quitNum_lbl.text = Global.GetTip("C_N_O", Global.GetTip("TIP_CONVERTACTIVITY_PERSIONTIPS", mNode.dailyInNum, DB._daily_out_num));
        // For the player's own nation the price is cleared and the icon hidden, and the return
        // skips the price lookup.
        if (selectData.GetInfo().cid == Global.mInterClient.mMainCharacter.mNation)
        {
            price_lbl.text = "";
            priceIcon_spr.gameObject.AFHide();
            return;
        }
        priceIcon_spr.gameObject.AFShow();
        // The lookup key is the nation's state cast to int, so priceDic needs an entry for every
        // state that can be selected.
        string[] s = priceDic[(int)selectData.GetInfo().state].Split(';');
        moneyType = s[1];
        price = int.Parse(s[2]);
        priceIcon_spr.spriteName = moneyType;
        price_lbl.text = s[2];
    }

    private int CompareItem(Country.ChangeCountryNode left, Country.ChangeCountryNode right)
    {
        return left.cid.CompareTo(right.cid);
    }

    void GameMoneyChange(object param = null)
    {
        haveMoney_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond).ToString();
    }
    void Update_Change(object param)
    {
        Country.s_c_country_change_ui_data temp = param as Country.s_c_country_change_ui_data;
        // Sorted by cid ascending, and each node is stored at nationList[cid - 1], so cid 1 goes
        // to the first item; every cid must lie between 1 and nationList.Count.
        temp.countryList.Sort(CompareItem);
        for (int i = 0; i < temp.countryList.Count; i++)
        {
            nationList[temp.countryList[i].cid - 1].SetInfo(temp.countryList[i]);
            if (temp.countryList[i].cid == Global.mInterClient.mMainCharacter.mNation)
            {
                mNode = temp.countryList[i];
            }
        }
    }
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseClick()
    {
        UIManager.GetInstance().Close("switchnationpanel");
    }
    /// <summary>
    /// 金币按钮
    /// </summary>
    public void MoneyClick()
    {
    }
    public void HelpClick()
    {
        Global.ShowHelp(217);
        PlaySound();
    }
    public void SwitchClick()
    {
        PlaySound();
        // Checks run in order: own nation, then lock, then the super state, which sends the change
        // at once with no confirmation or price.
        if (selectData.GetInfo().cid == Global.mInterClient.mMainCharacter.mNation)
        {
            Global.Alert(Global.GetTip("C_N_M_TIP"), false);
            return;
        }
        if (selectData.GetLock())
        {
            Global.Alert(Global.GetTip("LOCK_Nation_Tip"), false);
            return;
        }
        if (selectData.GetInfo().state == Country.CountryState.enStateSuper)
        {
            ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_Change(selectData.GetInfo().cid);
            return;
        }
        TipParam param = new TipParam();
        param.Text = Global.GetTip("C_NA_TIP", JsonDB.Get_country_baseDB(Global.mInterClient.mMainCharacter.mNation)._name, JsonDB.Get_country_baseDB(selectData.GetInfo().cid)._name);
        param.otherTip = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("CHANGESEX_OTHER_TIP"), UtilUIColor.Orange);
        param.otherIconName = moneyType;
        param.otherNum = price;
        param.RCallBack = () =>
        {
            ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_Change(selectData.GetInfo().cid);
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
