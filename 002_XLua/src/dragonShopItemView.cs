/*
 * Shows one shop entry and starts a purchase from it. SetInfo looks up the shop_itemDB row for the
 * node and takes the price, item id and currency id from it. It then builds or refreshes the item
 * icon, stores the node's two purchase counters and sets a quality-coloured name. A click on the
 * background plays a sound and runs ShowBuyPanel. That method blocks limited items that have run
 * out, and otherwise sends an underscore-joined buy string.
 */
using UnityEngine;
using ObnoRio;
using XLua;
using DataLibrary;

[Hotfix]
public class dragonShopItemView : MonoBehaviour
{
    [HideInInspector]
    public shopsystem.itemInfo Node;

    shop_itemDB DB;
    /// <summary>
    /// Replaced by DB._moneyid whenever SetInfo finds a row. This initial value stays only if no
    /// row is found.
    /// </summary>
    int mMoneyid = 19039;//默认钻石
    public int mItemId;
    public int mShopId;
    /// <summary>
    /// Copied from node.countright. ShowBuyPanel treats 0 as unlimited purchases.
    /// </summary>
    public int mbuyTimes;
    /// <summary>
    /// Copied from node.countleft and sent as the remaining count in the buy string.
    /// </summary>
    public int mHaveTime;
    public UITexture icon_tex;
    public UISprite icon_spr;
    public UILabel price_lbl;
    public UILabel name_lbl;
    public Transform item_tf;
    public GameObject bg_go;

    public void SetInfo(shopsystem.itemInfo node)
    {
        this.Node = node;


        // When no row exists, the price, item id, currency and icon keep their earlier values, and
        // SetName returns without changing the name.
        DB = JsonDB.Get_shop_itemDB(node.itemkey);
        if (DB != null)
        {
            price_lbl.text = DB._price.ToString();
            mItemId = DB._itemid;
            mMoneyid = DB._moneyid;
            CreateItem(DB._itemid);
        }

        mHaveTime = node.countleft;
        mbuyTimes = node.countright;
        // A fixed shop id that becomes the middle field of the buy string.
        mShopId = 22;

        SetName();
    }

    void CreateItem(int itemId)
    {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mTypeID = itemId;
        // Clicking the item icon opens the tips panel for this item instead of starting the buy
        // flow.
        itemParam.BgClick = (PubItemView view) =>
        {
            UIManager.GetInstance().Open("dragonbeadtips", itemId);
            PlaySound();
        };
        itemParam.ShowQualityBg = true;
        itemParam.mZipNum = 1;
        itemParam.freshNum = true;

        // When an icon child already exists, its PubItemView is refreshed in place. Otherwise a
        // new item view is requested.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(itemParam);   //直接调用刷新
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(itemParam);    //走通用UImsg
        }
    }

    public void ShowBuyPanel() //购买
    {
        int num;
        if (!Global.mInterClient.CurrencyNumDic.TryGetValue(mMoneyid, out num))
        {
            num = ItemUtil.CountItemNumber(mMoneyid);
        }

        // For example, mbuyTimes 5 with mHaveTime 0 shows an alert and returns. With mbuyTimes 0
        // the purchase goes ahead whatever mHaveTime holds.
        if (mbuyTimes != 0 && mHaveTime == 0) //不是无限购买
        {
            Global.Alert(Global.GetTip("M_D_H_I_L_10796"));
            return;
        }

        //传递 物品id,shopid,剩余购买次数
        string _data = mItemId.ToString() + "_" + mShopId + "_" + mHaveTime.ToString();
        // For item 100 with 3 purchases left, the message data is "100_22_3".
        MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, _data);
    }

    void SetName()
    {
        if (DB == null)
        {
            return;
        }

        itemdefDB itemBD = JsonDB.Get_itemdefDB(DB._itemid);

        if (itemBD != null)
        {
            // Colours the name with the label colour that matches the item's quality.
            name_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(itemBD._quality), itemBD._name);


        }
        else
        {
            LoggerHelper.Info("物品表不存在key  " + DB._itemid);
        }
    }

    void SetIconName(UITexture icon, int id)
    {
        // Clears any earlier texture before loading the icon from data_GoodIconPath followed by
        // the id.
        UITextureManager.Instance.ClearTexture(icon);
        UITextureParam param = new UITextureParam(icon.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + id;
        param.texture = icon;
        UITextureManager.Instance.LoadTexture(param);
    }

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }
    void AddListeners()
    {
    }
    void RemoveListeners()
    {
    }
    void Awake()
    {

        // Loads this texture once with a fixed id. SetInfo does not change it.
        SetIconName(icon_tex, 19039);

        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    //点击
    public void BgClick(GameObject go)
    {
        PlaySound();

        ShowBuyPanel();
    }

    //<!--关闭音效 -->
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
