/*
 * Shows one entry of a personal shop and sends its purchase request. InitData stores the server
 * node, reads the shop row by itemIndex, and fills in the name, item view, price icon, price count
 * and buy or bought state. BuyClick, bound to buy_go in Awake, uses the stored node to build a
 * c_s_pShop_buy request. Nothing is drawn until InitData has run, and BuyClick does nothing before
 * then.
 */
using static GarteRel.StaticData;
using shopsystem;
using UnityEngine;
using XLua;
using AllaNor;

[LuaCallCSharp]
public class SuiShenShopItemView : MonoBehaviour
{
    public UITexture price_tex;
    public UILabel name_lbl;
    public Transform item_tf;
    public GameObject buy_go;
    public UILabel price_lbl;
    public UISprite price_spr;
    public GameObject hasGet_go;

    private pShopItemNode shopNode;
    private PubItemView itemView;

    public pShopItemNode ShopNode
    {
        get { return shopNode; }
    }

    private void AddUIListeners()
    {
        // Replaces any earlier click handler on buy_go with BuyClick.
        UIEventListener.Get(buy_go).onClick = BuyClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #region 数据更新

    public void InitData(pShopItemNode node)
    {
        shopNode = node;
        // Without a shop row the view keeps its previous contents; only shopNode changes.
        var staticData = JsonDB.Get_personal_shop_itemDB(node.itemIndex);
        if (staticData != null)
        {
            var itemData = JsonDB.Get_itemdefDB(staticData._item_id);
            if (itemData != null)
            {
                name_lbl.text = itemData._name;
                name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemData._quality);
            }
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = item_tf;
            itemParam.mTypeID = staticData._item_id;
            itemParam.mZipNum = staticData._item_num;
            // The item view is created once and rebuilt in place on later InitData calls, so
            // reusing the row does not stack item views under item_tf.
            if (itemView == null)
            {
                itemView = Global.uiMsgReceive.CreatPubItem(itemParam);
            }
            else
            {
                itemView.Create(itemParam);
            }

            // The cost currency shows as an atlas sprite named after the cost item id when the
            // atlas has one. Otherwise a texture is loaded from the goods icon path with that id
            // as the file name.
            var costItemAtlas = price_spr.atlas.GetSprite(staticData._buy_cost_item_id.ToString());
            if (costItemAtlas != null)
            {
                price_tex.gameObject.AFHide();
                price_spr.gameObject.AFShow();
                price_spr.spriteName = staticData._buy_cost_item_id.ToString();
            }
            else
            {
                price_spr.gameObject.AFHide();
                price_tex.gameObject.AFShow();
                UITextureParam param = new UITextureParam(price_tex.gameObject);
                param.texture = price_tex;
                param.texturePath = AssetsManager.data_GoodIconPath + staticData._buy_cost_item_id.ToString();
                param.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(param);
            }
            price_lbl.text = staticData._buy_cost_item_num.ToString();

            //按钮显示
            switch (node.state)
            {
                // Only CAN_BUY and HAS_BUY change the buttons; any other state leaves them as last
                // set.
                case (int)shopsystem.ePShopState.CAN_BUY:
                    {
                        this.buy_go.AFShow();
                        this.hasGet_go.AFHide();
                    }
                    break;
                case (int)shopsystem.ePShopState.HAS_BUY:
                    {
                        this.buy_go.AFHide();
                        this.hasGet_go.AFShow();
                    }
                    break;
            }
        } 
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #region UI事件

    public void BuyClick(GameObject go)
    {
        // Clicks before InitData are ignored.
        if (shopNode == null)
        {
            return;
        }

        var staticData = JsonDB.Get_personal_shop_itemDB(shopNode.itemIndex);
        if (staticData != null)
        {
            // The request carries the shop type from the static row and the node's itemIndex; the
            // button state is not changed here.
            c_s_pShop_buy req = new c_s_pShop_buy();
            req.shopType = staticData._shop_type;
            req.itemIndex = shopNode.itemIndex;
            Global.SendLuaMsg<shopsystem.c_s_pShop_buy>("shop", (int) shopsystem.eShopBusiness.CS_BUY_ITEM, req);
        }
    }

    #endregion
}
