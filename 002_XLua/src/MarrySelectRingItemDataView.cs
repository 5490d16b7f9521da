/*
 * Shows one ring offer in the marriage ring selection list. SetData looks up the item's shop
 * entry, name, price and currency, then decides the buy button's state by comparing the item with
 * the player's current ring. UpdateStatus then shows the buy or select button from the bag count.
 * Buying goes to the shop through a Lua message, either directly or after a confirm dialog,
 * depending on MarrySystemLogic.isPopWindow. Selecting sends the item id to the marriage logic and
 * closes the selection panel.
 */
using AllaNor;
using UnityEngine;
using LogicLibrary;

public class MarrySelectRingItemDataView : MonoBehaviour
{
    public GameObject isUsed_go;
    public UILabel ownNum_lbl;

    public Transform item_tf;
    public UILabel name_lbl;
    public UISprite moneyIcon_spr;
    public UILabel moneyNum_lbl;
    public UIButton select_btn;
    public UIButton buy_btn;

    private shop_itemDB shopItemDB;

    private PubItemView itemData;
    private int itemID;
    private string itemName = "";
    private int moneyID;
    private int moneyNum;
    private int curRingId;
    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        Reset();
    }

    //系统退出机制
    private void OnDestroy()
    {
        RemoveListeners();
    }

    void Start()
    {
        // Start runs after Awake and before the object's first frame update, so the icon uses
        // whatever itemID SetData stored by then, or 0 if it was not called.
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mTypeID = itemID;
        itemParam.mLocalScale = 1.2f * Vector3.one;
        UIMsgReceive.instance.CreatPubItem(itemParam);
    }

    /// <summary>
    /// 数据的初始化
    /// </summary>
    private void Reset()
    {
        //清空初始数据
        moneyIcon_spr.spriteName = "null";
        moneyNum_lbl.text = "";
        name_lbl.text = "";
        ownNum_lbl.text = "";
        GameObjectExpand.AFHide(select_btn.gameObject);
        GameObjectExpand.AFHide(buy_btn.gameObject);
    }

    /// <summary>
    /// 界面UI的消息监听
    /// </summary>
    private void AddUIListeners()
    {
    }

    /// <summary>
    /// 逻辑消息监听的添加
    /// </summary>
    private void AddListeners()
    {
    }

    /// <summary>
    /// 逻辑信息监听的移除
    /// </summary>
    void RemoveListeners()
    {  
    }

    #region 动作实现
    
    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="itemID">道具id</param>
    /// <param name="moneyID">货币类型</param>
    /// <param name="moneyNum">扣除货币</param>
    /// <param name="ringId">当前戒指id</param>
    public void SetData(int itemID,int moneyID,int moneyNum,int ringId = 0)
    {
        // Reset clears the labels and hides both buttons but does not touch shopItemDB, itemName
        // or the buy button's collider and grey state.
        Reset();
        this.itemID = itemID;
        this.moneyID = moneyID;
        this.moneyNum = moneyNum;
        this.curRingId = ringId;
        // Linear search for the first shop row selling this item; if none matches, shopItemDB
        // keeps its earlier value, which is null on a new row and makes BuyClick stop early.
        foreach (shop_itemDB item in JsonDB.shop_itemDBDict.Values)
        {
            if (item._itemid == itemID)
            {
                shopItemDB = item;
                break;
            }
        }

        InterMsg.InterItemDef info;
        // Name and quality colour come from the client item table; an unknown id leaves name_lbl
        // empty and itemName unchanged.
        if (InterClient.mItemDesp2.TryGetValue(itemID, out info))
        {
            itemName = info._DB._name;
            name_lbl.text = info._DB._name;
            name_lbl.color = EquipUtil.GetLabelColor(info._DB._quality, false);
        }
        moneyIcon_spr.spriteName = Global.GetMoneyTypeSpriteName(moneyID);
        moneyNum_lbl.text = moneyNum.ToString();

        // Start each call as buyable and not in use; the ring comparison below may then override
        // this.
        buy_btn.GetComponent<BoxCollider>().enabled = true;
        GameObjectExpand.AFHide(this.isUsed_go);
        GameObjectExpand.AFShow(buy_btn.gameObject);
        // A ringId of 0 means no current ring, so nothing is disabled; for example, with ringId 5,
        // item 3 is greyed and unclickable, item 5 shows as in use, and item 7 stays buyable.
        if (ringId > 0)
        {
            if (ringId > itemID)
            {
                UISprite sprite = Global.FindChild(buy_btn.transform, "Sprite").GetComponent<UISprite>();
                UILabel label = Global.FindChild(buy_btn.transform, "Label").GetComponent<UILabel>();
                buy_btn.GetComponent<BoxCollider>().enabled = false;
                Global.SetGrey(sprite, label, true, false, UILabel.Effect.None);
            }
            else if (ringId == itemID)
            {
                GameObjectExpand.AFShow(this.isUsed_go);
                GameObjectExpand.AFHide(buy_btn.gameObject);
            }
        }
        // Runs last so bag contents decide which button is visible; it can re-show a greyed buy
        // button whose collider stays disabled.
        UpdateStatus();
        
    }

    /// <summary>
    /// 处理状态
    /// </summary>
    public void UpdateStatus()
    {
        // With at least one owned, a non-current ring offers select instead of buy. With none
        // owned, it offers buy. The current ring shows neither button.
        int num = InterMsg.InterItemDef.GetItemNumInBag(itemID);
        if(num>=1)
        {
            if (itemID != curRingId)
            {
                GameObjectExpand.AFHide(buy_btn.gameObject);
                GameObjectExpand.AFShow(select_btn.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(buy_btn.gameObject);
                GameObjectExpand.AFHide(select_btn.gameObject);
            }
            // The owned count is only written when at least one is held; otherwise the label keeps
            // its earlier text.
            ownNum_lbl.text = StringHelper.BuildString(Global.GetTip("A_P_D_11480"), num);
        }
        else
        {
            if (itemID != curRingId)
            {
                GameObjectExpand.AFShow(buy_btn.gameObject);
                GameObjectExpand.AFHide(select_btn.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(buy_btn.gameObject);
                GameObjectExpand.AFHide(select_btn.gameObject);
            }
        }
    }

    #region 按钮点击
    /// <summary>
    /// 左右选择物品
    /// </summary>
    public void SelectClick()
    {
        // The chosen item id goes to the marriage logic, then the panel is closed by the same name
        // the panel view uses.
        MsgDispatch.SendMsg("MarrySystemLogic_CLICK_RING_ITEM", itemID, false);
        UIManager.GetInstance().Close("marryselectringpanel");
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    public void BuyClick()
    {
        if (shopItemDB == null)
        {
            LoggerHelper.Debug("MarrySelectRingItemData.BuyClick，shopItemDB为空", null, false);
            return;
        }
        // Always asks to buy exactly one of the shop row's item.
        shopsystem.C2S_ReqBuyItem buy = new shopsystem.C2S_ReqBuyItem();
        buy.nid = shopItemDB._id;
        buy.nshopid = shopItemDB._shopid;
        buy.nitemid = shopItemDB._itemid;
        buy.nbuynum = 1;//购买数量

        MarrySystemLogic marryModel = ModelManager.Instance.Get<MarrySystemLogic>();
        // isPopWindow decides whether a confirm dialog comes first; the dialog's callbacks send
        // the same request object later.
        if(!marryModel.isPopWindow)
        {
            Global.SendLuaMsg("shop", 101, buy);
        }
        else
        {
            string text = "";
            InterMsg.InterItemDef info;
            // The price text pairs the amount with the name of the currency's item entry; an
            // unknown currency id leaves it empty.
            if (InterClient.mItemDesp2.TryGetValue(moneyID, out info))
            {
                text = StringHelper.BuildString(moneyNum, info._DB._name);
            }
            TipParam tip = new TipParam();
            tip.Text = Global.GetTip("TIP_MARRY_BUY_RING_ITEM", text, itemName);
            tip.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
            tip.Height = 360;
            tip.RCallBack = () =>
            {
                Global.SendLuaMsg("shop", 101, buy);
            };

            tip.GCallBack = (isShow) =>
            {
                // When the dialog reports true, isPopWindow becomes false, so later clicks send
                // the request straight away.
                marryModel.isPopWindow = !isShow;
            };

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, false);
        }
    }
    
    /// <summary>
    /// 按钮点击播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
    #endregion

}
