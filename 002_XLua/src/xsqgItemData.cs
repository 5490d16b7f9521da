/*
 * Shows one limited-purchase goods entry. InitData looks the item up in InterClient.mItemDesp2,
 * sets the title and, for a found definition, fills the prices and counts through FreshNum and
 * adds a non-clickable item icon. FreshNum can be called again later to update the counts, and
 * ClickItem broadcasts the last received info.
 */
using UnityEngine;

public class xsqgItemData : MonoBehaviour {
    public UILabel title_lbl;
    public UILabel discount_lbl;
    public UILabel xiangou_lbl;
    public UISprite oldPrice_spr;
    public UILabel oldPrice_lbl;
    public UISprite nowPrice_spr;
    public UILabel nowPric_lbl;
    public GameObject itemParent_go;
    
    private GameActivity.NotifyGoodCount goodCount;
    public GameObject xsqgbuysellpanel_pref;
    public void PlaySound() {
        Global.OpenCloseSound();
    }
    

    public void InitData(GameActivity.NotifyGoodCount info) {
        // A null info leaves the entry unchanged.
        if (info==null) {
            return;
        }
        int itemId = info.nItemID;
        InterMsg.InterItemDef itemdef = null;
        // An unknown id shows a tip text followed by the id, with no prices or icon; a null
        // definition shows a different tip and stops there.
        if (InterClient.mItemDesp2.TryGetValue(itemId, out itemdef)) {
            if (itemdef != null) {
                title_lbl.text = itemdef._DB._name;
            }
            else {
                title_lbl.text = Global.GetTip("x_I_D_11396");
                return;
            }
            FreshNum(info);
            CreateItem(itemId,itemParent_go.transform);
            
        }
        else {
            title_lbl.text = Global.GetTip("x_I_D_11397") + itemId.ToString();
        }
    }

    void CreateItem(int itemId,Transform parent) {
        UtilItemParam itemPrama = new UtilItemParam();
        itemPrama.mTypeID = itemId;
        itemPrama.mParent = parent;
        itemPrama.CanClick = false;
         Global.uiMsgReceive.CreatPubItem(itemPrama);
    }

    public void FreshNum(GameActivity.NotifyGoodCount info) {
        // Stored for ClickItem, which sends null until this has run.
        goodCount = info;
        int left = info.nLeftCount;
        int nBuyTimes = info.nBuyTimes;
        int price = info.nPrice;
        int oriPrice = info.nOriPrice;
        float yushu = 0;
        // Float division gives a discount in tenths, rounded by "#0"; for example, price 60 and
        // oriPrice 100 give "6".
        yushu = ((float)price / (float)oriPrice) * 10;
        discount_lbl.text = yushu.ToString("#0")+Global.GetTip("x_I_D_11398");
        oldPrice_lbl.text = oriPrice.ToString();
        nowPric_lbl.text = price.ToString();
        // NGUI colour tags wrap the text, with one colour while stock remains and another at zero;
        // "[-]" closes the colour. A result might read, for example, 3/5.
        string color = left > 0 ? "[F9B283]" : "[dc4a62]";
        string str = Global.GetTip("x_I_D_11399");
        xiangou_lbl.text =  color+ str + left + "/" + nBuyTimes + "[-]";
    }

    public void ClickItem() {
        MsgDispatch.SendMsg((int)enumMsgID.XSQG_BUY_SELL_CLICK, goodCount);
    }



}
