/*
 * Displays one purchasable shop entry and forwards its clicks to the owning PortableShopData. Init
 * stores the item id, price, quality, goods record and owning shop, and fills the name and price
 * labels. Update spins a loading indicator until the icon has a texture, and steps the shine
 * animation while that object is active. SetItemIcon applies the icon material and then the
 * quality frame, so Init must run before it. Buy and IconClick pass this entry, or its goods type
 * and shine object, to the shop.
 */
using System;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class PortableShopBuyItem : MonoBehaviour
{
    public int mItemID;
    public int mPrice;
    PortableShopData mPortableShop;
    public InterMsg.InterGoods mInterGoods;
    public UILabel mItemName;
    public UILabel mItemPrice;
    public UISprite mTitle;  

    public UITexture mItemIcon;
    public GameObject mLoading;
    /// <summary>
    /// Unscaled seconds gathered since the spinner last turned.
    /// </summary>
    float mLoadingTime = 0f;

    public UISprite itemeffect;
    int quality;

    public void Init(int itemID, string itemName, int price, int mquality, InterMsg.InterGoods interGoods, PortableShopData portableShop)
    {
        mItemID = itemID;
        mItemName.text = itemName;    
        mInterGoods = interGoods;
        mPrice = price;
        mItemPrice.text = price.ToString();
        mPortableShop = portableShop;
        quality = mquality;
    }

    //影效
    public GameObject shining;

    void Update()
    {
        if (mItemIcon.mainTexture == null)
        {
            // Unscaled time keeps spinner and shine speed independent of game slowdown.
            mLoadingTime += Time.unscaledDeltaTime;

            // This is a threshold, not a fixed rate. At 60 fps a frame lasts about 0.0167s, so
            // every frame passes it and the spinner turns 8 degrees per frame.
            if (mLoadingTime >= 0.01f)
            {
                mLoading.AFShow();
                mLoadingTime = 0;
                mLoading.transform.Rotate(new Vector3(0, 0, -8));
            }
        }
        else
        {
            mLoading.AFHide();
        }

        if (shining != null)
        { 
            if (shining.activeSelf)
            {
                shineTime += Time.unscaledDeltaTime;
                // Frames advance every 0.2s. shineIndex starts at 0, so the first sprite is
                // "0001", then "0002" to "0004", and after that it wraps back to "0001".
                if (shineTime >= 0.2f)
                {
                    shineTime = 0;
                    shineIndex++;

                    if (shineIndex > 4)
                    {
                        shineIndex = 1;
                    }
                    shining.GetComponent<UISprite>().spriteName = "000" + shineIndex;
                }
            }
        }
    }
    
    //设置物品图标
    public void SetItemIcon(Material mat)
    {
        mItemIcon.material = mat;
        // This uses the quality stored by Init. If Init has not run, quality is 0 and the frame is
        // hidden.
        SetQuality(quality);
    }

    //设置物品的品阶
    public void SetQuality(int quality)
    {
        itemeffect.gameObject.AFShow();
        itemeffect.spriteName = EquipUtil.GetEffectColor(quality);
        // When EquipUtil returns an empty sprite name, the frame is hidden even for qualities 1 to
        // 5.
        if (itemeffect.spriteName.Equals(""))
        {
            itemeffect.gameObject.AFHide();
        }

        // Qualities 1 to 5 keep whatever the sprite check above decided. Any other value, such as
        // 0 or 6, hides the frame.
        switch (quality)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            default:
                itemeffect.gameObject.AFHide();
                break;
        }
    }

    float shineTime = 0;
    int shineIndex = 0;

    //购买
    public void Buy()
    {
        mPortableShop.BuyPanel(this);
    }

    //物品提示
    public void IconClick()
    {
        // This sends the goods record's type_id, not mItemID. The shine object may be null.
        mPortableShop.ItemTip(mInterGoods.type_id, shining);
    }
    
}
