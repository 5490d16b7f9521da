/*
 * Shows one god-power shop entry. InitData fills the name, item view, currency icon and price from
 * a static shop row and its item definitions. InitServerData then overlays the server's buy record
 * as a remaining-count label or a sold-out mark. A click builds a purchase request whose maximum
 * quantity is the smaller of the server's remaining count and what the held currency can pay for,
 * and sends it as a local buy message. InitData must run first, because both InitServerData and
 * the click return early while no shop row is set.
 */
using System;
using DataLibrary;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using XLua;

public class GodPowerShopItemData : MonoBehaviour
{

    // 售罄标记
    public GameObject buyAllTips_go;

    // 点击
    public UIButton clickItem_btn;

    // 道具名称
    public UILabel itemName_lbl;

    // 数量
    public UILabel limit_lbl;

    // 道具父物体
    public Transform itemParent_tf;

    // 需要数量
    public UILabel needNum_lbl;

    // 货币图标
    public UITexture needIcon_tex;

    /// <summary>
    /// Static shop row set by InitData. While it is null, clicks and server updates do nothing.
    /// </summary>
    private GodPowerShopDB shopItemDB;

    private PubItemView pubItemData;

    /// <summary>
    /// Latest server buy record for this entry. InitData clears it so that a reused entry does not
    /// keep the counts of the row it showed before.
    /// </summary>
    private GodPowerEquip.ShopBuyRecordNode serverNode;

    [DoNotToLua]
    public GodPowerShopDB ShopItemDB
    {
        get
        {
            return this.shopItemDB;
        }
    }

    public void ClickItemClick()
    {
        if (this.shopItemDB == null)
        {
            return;
        }
        BuySellItemData buySellItemData = new BuySellItemData();
        buySellItemData.typeID = this.shopItemDB._itemId;
        // -1 means no server cap. Example: 3 remaining, 250 currency held and a price of 100 gives
        // affordNum 2 through integer division, so limit becomes 2. Without a record, limit simply
        // takes affordNum.
        int limit = -1;
        // A total buy count of zero means the item has no purchase cap, so the remaining count is
        // ignored.
        if (this.serverNode != null && this.serverNode.nTotalBuyCount > 0)
        {
            limit = this.serverNode.nRemainBuyCount;
        }
        int itemNumInBag = InterItemDef.GetItemNumInBag(this.shopItemDB._consumeItemId);
        int affordNum = itemNumInBag / this.shopItemDB._consumeNum;
        if (limit < 0 || limit > affordNum)
        {
            limit = affordNum;
        }
        buySellItemData.limitNum = limit;
        buySellItemData.price = this.shopItemDB._consumeNum;
        buySellItemData.consumeItemId = this.shopItemDB._consumeItemId;
        // buyTimes is -1 for limit type 1, and the configured limit count for any other type.
        buySellItemData.buyTimes = ((this.shopItemDB._limitBuyType != 1) ? this.shopItemDB._limitNum : -1);
        buySellItemData.initNum = 1;
        buySellItemData.param = new object[]
        {
            this.shopItemDB._goodsId
        };
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, buySellItemData, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(GodPowerShopDB db)
    {
        this.shopItemDB = db;
        // The count label stays empty until server data arrives through InitServerData.
        this.limit_lbl.text = "";
        this.serverNode = null;
        itemdefDB itemdefDB = JsonDB.Get_itemdefDB(db._itemId);
        if (itemdefDB != null)
        {
            this.itemName_lbl.text = StringHelper.BuildString(new object[]
            {
                ColorFormatHelper.GetHexColorByQuality(itemdefDB._quality, false, false),
                itemdefDB._name
            });
            UtilItemParam utilItemParam = new UtilItemParam();
            utilItemParam.mParent = this.itemParent_tf;
            utilItemParam.mTypeID = itemdefDB._item_id;
            utilItemParam.mZipNum = db._count;
            utilItemParam.CanClick = false;
            utilItemParam.mLocalScale = Vector3.one * 1.2f;
            // The item view is created once, then rebuilt in place each time the entry is reused
            // for another row.
            if (this.pubItemData == null)
            {
                this.pubItemData = Global.uiMsgReceive.CreatPubItem(utilItemParam);
            }
            else
            {
                this.pubItemData.Create(utilItemParam);
            }
        }
        itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(db._consumeItemId);
        // The texture's object name is set to the loaded icon id and checked here before a new
        // load is requested.
        if (itemdefDB2 != null && !this.needIcon_tex.name.Equals(itemdefDB2._icon_id))
        {
            this.needIcon_tex.name = itemdefDB2._icon_id.ToString();
            UITextureParam uiblurParam = new UITextureParam(this.needIcon_tex.gameObject);
            uiblurParam.texture = this.needIcon_tex;
            uiblurParam.texturePath = AssetsManager.data_GoodIconPath + itemdefDB2._icon_id.ToString();
            uiblurParam.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(uiblurParam, true);
        }
        this.needNum_lbl.text = db._consumeNum.ToString();
    }

    public void InitServerData(GodPowerEquip.ShopBuyRecordNode node)
    {
        if (this.shopItemDB == null)
        {
            return;
        }
        this.serverNode = node;
        // There are three display states. With no purchase cap, a plain tip is shown and the
        // sold-out mark is hidden. A capped item with nothing left shows only the sold-out mark.
        // Otherwise the label shows the remaining and total counts.
        if (node.nTotalBuyCount == 0)
        {
            this.limit_lbl.text = Global.GetTip("G_P_S_I_D_4", new object[0]);
            GameObjectExpand.AFHide(this.buyAllTips_go);
        }
        else if (node.nRemainBuyCount <= 0)
        {
            this.limit_lbl.text = "";
            GameObjectExpand.AFShow(this.buyAllTips_go);
        }
        else
        {
            GameObjectExpand.AFHide(this.buyAllTips_go);
            string id = "";
            // The tip id is chosen by limit types 2, 3 and 4. Any other type leaves the id empty.
            int limitBuyType = this.shopItemDB._limitBuyType;
            if (limitBuyType != 2)
            {
                if (limitBuyType != 3)
                {
                    if (limitBuyType == 4)
                    {
                        id = "G_P_S_I_D_3";
                    }
                }
                else
                {
                    id = "G_P_S_I_D_2";
                }
            }
            else
            {
                id = "G_P_S_I_D_1";
            }
            this.limit_lbl.text = Global.GetTip(id, new object[]
            {
                node.nRemainBuyCount,
                node.nTotalBuyCount
            });
        }
    }
}
