/*
 * Drives the god-power shop panel. Init groups every static shop row by shop id, builds one tab
 * per shop id, selects the starting tab and shows the god-power and diamond balances. A tab
 * selection arrives as a dispatched message: it refills a pooled list of entries from that shop's
 * rows and asks the server for the shop's buy records. The server's reply arrives as another
 * message and is matched to the visible entries by goods id. Listeners are added in Awake and
 * removed in OnDestroy, and a money-change message refreshes the balance labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;
using LogicLibrary;
using UnityEngine;
using XLua;

public class GodPowerShopPanelData : CustomBehavior
{
    // 点击增加神力
    public UIButton shenliIconClick_btn;

    // 点击增加砖石
    public UIButton diamondIconClick_btn;

    // 关闭按钮
    public UIButton close_btn;

    // 选中标识
    public Transform select_tf;

    // 左边道具滑动面板
    public UIScrollView leftTagItem_sv;

    /// 左边道具排版
    public UIGrid leftTagItem_grid;

    /// 右边道具滑动列表
    public UIScrollView shopItem_sv;

    // 右边道具排版
    public UIGrid shopItem_grid;

    // 神力数值
    public UILabel shenliNum_lbl;

    // 砖石数值
    public UILabel diamondNum_lbl;

    // 帮助按钮
    public UIButton help_btn;

    // 界面物体
    public GameObject GodPowerShopTagItem_pref;

    public GameObject GodPowerShopItem_pref;

    // 商城数据
    private Dictionary<int, List<GodPowerShopDB>> shopDBDic = new Dictionary<int, List<GodPowerShopDB>>();

    /// <summary>
    /// Pool of entry views shared across tabs. Entries beyond the current shop's row count are
    /// hidden, not destroyed.
    /// </summary>
    private List<GodPowerShopItemData> shopItemList = new List<GodPowerShopItemData>();

    /// <summary>
    /// Currently highlighted tab. Server replies are checked against its shop id.
    /// </summary>
    private GodPowerShopTagItemData lastSelectTagItem;

    // 初始化需要显示的界面ID
    private int initShopId;

    private void Awake()
    {
        AllaNor.MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateShopPanelData", new Action<object>(this.UpdateShopPanelData));
        AllaNor.MsgDispatch.AddListener("GodPowerEquipPanelLogic_ClickShopTagItem", new Action<object>(this.ClickTagItem));
        AllaNor.MsgDispatch.AddListener(175, new Action<object>(this.Process_GameMoneyChange));
    }

    private void Start()
    {
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateShopPanelData", new Action<object>(this.UpdateShopPanelData));
        AllaNor.MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_ClickShopTagItem", new Action<object>(this.ClickTagItem));
        AllaNor.MsgDispatch.RemoveListener(175, new Action<object>(this.Process_GameMoneyChange));
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // param must box an int. A null param leaves initShopId at zero, so CreateTagItem
            // falls back to the first configured shop.
            this.initShopId = (int)param;
        }
        // Rows must be grouped before tabs are built, because selecting the starting tab reads
        // shopDBDic straight away.
        this.LoadJsonDB();
        this.CreateTagItem();
        this.SetMoneyNum();
    }

    private void LoadJsonDB()
    {
        // Builds a map from shop id to rows. Within each shop, rows keep the source dictionary's
        // enumeration order.
        foreach (GodPowerShopDB godPowerShopDB in JsonDB.GodPowerShopDBDict.Values)
        {
            if (this.shopDBDic.ContainsKey(godPowerShopDB._shopId))
            {
                this.shopDBDic[godPowerShopDB._shopId].Add(godPowerShopDB);
            }
            else
            {
                List<GodPowerShopDB> list = new List<GodPowerShopDB>();
                list.Add(godPowerShopDB);
                this.shopDBDic.Add(godPowerShopDB._shopId, list);
            }
        }
    }

    private void CreateTagItem()
    {
        Dictionary<int, string[]> dictionary = new Dictionary<int, string[]>();
        // The open-shop config holds '|'-separated records of ';'-separated fields: shop id, then
        // the required value, then the tab name. For example, "5;30;Name" maps id 5 to that
        // three-field array.
        string[] array = JsonDB.Get_GodPowerEquipPublicDB(1)._shopOpen.Split(new char[]
        {
            '|'
        });
        foreach (string s in array)
        {
            string[] array3 = s.Split(new char[]
            {
                ';'
            });
            int shopId = StringExpand.AFToInt(array3[0], 0);
            // A shop id that appears twice in the config makes Add throw.
            dictionary.Add(shopId, array3);
            // When no starting id was given, the first config record's shop becomes the starting
            // tab.
            if (this.initShopId <= 0)
            {
                this.initShopId = shopId;
            }
        }
        // Tabs come from the shop ids that have rows, in ascending order, not from the config
        // records. A shop that has rows but no config record gets a tab that is never passed to
        // InitData.
        List<int> list = this.shopDBDic.Keys.ToList<int>();
        list.Sort();
        for (int j = 0; j < list.Count; j++)
        {
            int shopId = list[j];
            GodPowerShopTagItemData godPowerShopTagItemData = Global.AddWidget<GodPowerShopTagItemData>(this.leftTagItem_grid.transform, this.GodPowerShopTagItem_pref);
            if (dictionary.ContainsKey(shopId))
            {
                godPowerShopTagItemData.InitData(shopId, StringExpand.AFToInt(dictionary[shopId][1], 0), dictionary[shopId][2], this.leftTagItem_sv);
            }
            if (this.initShopId == shopId)
            {
                // The starting tab is clicked in code, so it goes through the same lock check and
                // message as a user click, which then fills the item list.
                godPowerShopTagItemData.ItemClick();
            }
            this.leftTagItem_grid.Reposition();
        }
        this.leftTagItem_sv.ResetPosition();
    }

    public void ShenliIconClick()
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("typeid", 19033);
        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, true);
    }

    public void DiamondIconClick()
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("typeid", 19008);
        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, true);
    }

    public void CloseClick()
    {
        UIManager.GetInstance().Close("godpowershoppanel");
    }

    public void HelpClick()
    {
        Global.ShowHelp(268);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void UpdateShopPanelData(object param)
    {
        GodPowerEquip.S_C_GodPowerShopPanel s_C_GodPowerShopPanel = (GodPowerEquip.S_C_GodPowerShopPanel)param;
        // Replies for a shop that is no longer selected are dropped.
        if (this.lastSelectTagItem != null && this.lastSelectTagItem.ShopId == s_C_GodPowerShopPanel.nShopId)
        {
            Dictionary<int, GodPowerEquip.ShopBuyRecordNode> dictionary = new Dictionary<int, GodPowerEquip.ShopBuyRecordNode>();
            for (int i = 0; i < s_C_GodPowerShopPanel.shopList.Count; i++)
            {
                // Records are indexed by goods id, so a later record with the same id replaces an
                // earlier one.
                dictionary[s_C_GodPowerShopPanel.shopList[i].nGoodsId] = s_C_GodPowerShopPanel.shopList[i];
            }
            for (int j = 0; j < this.shopItemList.Count; j++)
            {
                // Hidden pool entries still hold rows from an earlier tab, so they are skipped.
                if (this.shopItemList[j].gameObject.activeSelf)
                {
                    int goodsId = this.shopItemList[j].ShopItemDB._goodsId;
                    if (dictionary.ContainsKey(goodsId))
                    {
                        this.shopItemList[j].InitServerData(dictionary[goodsId]);
                    }
                }
            }
        }
    }

    private void ClickTagItem(object param)
    {
        if (this.lastSelectTagItem != null)
        {
            this.lastSelectTagItem.Select = false;
        }
        this.lastSelectTagItem = (GodPowerShopTagItemData)param;
        this.lastSelectTagItem.Select = true;
        this.shopItem_sv.ResetPosition();
        int shopId = this.lastSelectTagItem.ShopId;
        // The shop id must be a key of shopDBDic; this holds for tabs built by CreateTagItem,
        // since they come from its keys.
        for (int i = 0; i < this.shopDBDic[shopId].Count; i++)
        {
            if (i >= this.shopItemList.Count)
            {
                GodPowerShopItemData godPowerShopItemData = Global.AddWidget<GodPowerShopItemData>(this.shopItem_grid.transform, this.GodPowerShopItem_pref);
                this.shopItemList.Add(godPowerShopItemData);
            }
            else
            {
                GameObjectExpand.AFShow(this.shopItemList[i].gameObject);
            }
            // InitData clears each entry's server record, so the counts stay blank until the new
            // reply comes in.
            this.shopItemList[i].InitData(this.shopDBDic[shopId][i]);
            this.shopItem_grid.Reposition();
        }
        for (int j = this.shopDBDic[shopId].Count; j < this.shopItemList.Count; j++)
        {
            GameObjectExpand.AFHide(this.shopItemList[j].gameObject);
        }
        this.shopItem_sv.ResetPosition();
        // Requests this shop's buy records. The reply comes back through UpdateShopPanelData.
        GodPowerEquip.C_S_GodPowerShopPanel c_S_GodPowerShopPanel = new GodPowerEquip.C_S_GodPowerShopPanel();
        c_S_GodPowerShopPanel.nShopId = shopId;
        Global.SendLuaMsg<GodPowerEquip.C_S_GodPowerShopPanel>("GodPowerEquip", 106, c_S_GodPowerShopPanel);
    }

    private void Process_GameMoneyChange(object param)
    {
        this.SetMoneyNum();
    }

    private void SetMoneyNum()
    {
        this.shenliNum_lbl.text = Global.mInterClient.mMainCharacter.mGodPowerScore.ToString();
        this.diamondNum_lbl.text = Global.mInterClient.mMainCharacter.mDiamond.ToString();
    }

    public void ClickHGEquip()
    {
        SystemOpenUtil.OpenPanel(2213, null, false, null, 0);
    }
}
