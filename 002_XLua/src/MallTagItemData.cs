/*
 * Drives one shop tab: shows its shop name, swaps its background sprite for the selected state,
 * reports clicks through MsgDispatch, and keeps its red-dot marker in step with RedPointTipsData
 * while the object lives.
 */
using UnityEngine;
using AllaNor;

public class MallTagItemData : MonoBehaviour {
    public UnityEngine.GameObject redPoint_go;
    public UIButton itemClick_btn;
    public UILabel name_lbl;
    public UISprite bg_spr;

    private shopDB shopDBData;

    /// <summary>
    /// Write-only: selection is not stored, only shown through the sprite name.
    /// </summary>
    public bool Select
    {
        set
        {
            if (value)
            {
                bg_spr.spriteName = "btn_dalanse11";
            }
            else
            {
                bg_spr.spriteName = "btn_dalanse12";
            }
        }
    }
    void Awake()
    {
        // Paired with the removal in OnDestroy so a destroyed tab is not called on a later
        // CheckShopNotice.
        MsgDispatch.AddListener(Global.GameEventType.CheckShopNotice, SetRedPoint);
    }
    void OnDestroy()
    {
        MsgDispatch.RemoveListener(Global.GameEventType.CheckShopNotice, SetRedPoint);
    }

    public void ItemClick()
    {
        MsgDispatch.SendMsg("MallPanelData_ClickTagItem", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(shopDB db)
    {
        this.shopDBData = db;
        name_lbl.text = db._shopname;
        // Refreshes the dot at once instead of waiting for the next CheckShopNotice event.
        SetRedPoint(null);
    }
    public shopDB GetShopDB()
    {
        return shopDBData;
    }

    void SetRedPoint(object param)
    {
        // With no shop data or a red-point ID of 0 the dot stays hidden.
        if (shopDBData==null|| shopDBData._redPointID == 0)
        {
            redPoint_go.AFHide();
            return;
        }
        if (RedPointTipsData.HasRedPoint(shopDBData._redPointID))
        {
            redPoint_go.AFShow();
        }
        else
        {
            redPoint_go.AFHide();
        }
    }
}
