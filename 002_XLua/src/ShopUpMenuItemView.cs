/*
 * Drives one entry button in the shop's top menu. Awake subscribes to the red-point and bag-slot
 * messages, and OnDestroy removes the same pair. Start hooks up the click handler. One of three
 * initializers fills the entry from a personal shop row, a shop row, or a god-power threshold.
 * SettingSelfState swaps the sprite and label colour depending on whether the entry is selected,
 * and a click sends "UpMenuInfo" carrying this entry.
 */
using DataLibrary;
using UnityEngine;
using AllaNor;

public class ShopUpMenuItemView : MonoBehaviour
{
    #region 是否已经解锁
    public GameObject lock_go;
    #endregion

    #region 红点TIPS提示
    public UISprite redPoint_spr;

    #endregion

    #region 神力值中间栏item名字
    public UILabel upMenuItemNameEff_lbl;
    public GameObject upMenuItemSpr_go;
    public UILabel upMenuItemName_lbl;

    #endregion

    public string middleUpSelectedSprName;
    public string middleUpUnSelectedSprName;
    public Color selectEffCor;
    public Color unSelectEffCor;

    /// <summary>
    /// Stays 0 unless InitInfo sets it, so entries filled by InitData or InitGodPowerInfo query
    /// red-point id 0.
    /// </summary>
    private int redPointId; //红点TIPS提示唯一ID
    public int shopId; //神力脉脉入口对应编号ID（1，2，3，...）

    public int GetShopId
    {
        get { return shopId; }
    }

    public personal_shop_baseDB PersonalShopDB
    {
        get { return personalShopDB; }
    }

    private personal_shop_baseDB personalShopDB;

    private void AddUIListeners()
    {
        UIEventListener.Get(upMenuItemSpr_go).onClick = UpMenuItemSprClick;
    }

    private void AddListeners()
    {
        // Both messages use the same handler, so a red-point refresh or a bag-slot change
        // re-checks this entry's tip.
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
        MsgDispatch.AddListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPointTip);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPointTip);
    }

    void Awake()
    {
        AddListeners();
    }

    void Start()
    {
        AddUIListeners();
    }

    /// <summary>
    /// Removing the listeners here stops the dispatcher from calling into a destroyed entry.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 神力之眼-初始化
    /// </summary>
    /// <param name="db"></param>
    public void InitData(personal_shop_baseDB db)
    {
        personalShopDB = db;
        shopId = db._shop_type;
        upMenuItemName_lbl.text = db._shop_name;
    }

    /// <summary>
    /// 具体神力之眼入口类属性设置
    /// </summary>
    /// <param name="shopDb"></param>
    /// <param name="uIScrollView"></param>
    public void InitInfo(shopDB shopDb, UIScrollView uIScrollView)
    {
        // A null row returns early and leaves the entry's earlier state unchanged.
        if (shopDb == null)
            return;
        shopId = shopDb._shopid;
        redPointId = shopDb._redPointID;
        upMenuItemName_lbl.text = shopDb._shopname;
        upMenuItemNameEff_lbl.text = shopDb._shopname;
        // Called at once so the red point matches the new redPointId without waiting for a
        // message.
        OnUpdateRedPointTip();
    }


    /// <summary>
    /// 开启神力之眼
    /// </summary>
    /// <param name="shop_id"></param>
    /// <param name="need_power"></param>
    public void InitGodPowerInfo(int shop_id, int need_power,string lay_name)
    {
        shopId = shop_id;
        var model = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
		if (model != null)
		{
            if (model.godPowerEquipData != null)
            {
                // The lock shows only while the player's power is below the requirement. For
                // example, need_power 500 with current power 300 shows the lock, while 500 with
                // 500 hides it.
                lock_go.SetActive(need_power > model.godPowerEquipData.nGodPowerValue);
                upMenuItemName_lbl.text = Global.GetTip("G_P_S_T_I_1", need_power);
                
                return;
            }
		}
        // This is reached only when the logic or its data is missing; the lock is hidden and the
        // label is left unchanged.
        GameObjectExpand.AFHide(lock_go);
    }

    /// <summary>
    /// 神力之眼红点设置
    /// </summary>
    /// <param name="param"></param>
    private void OnUpdateRedPointTip(object param = null)
    {
        // The message argument is ignored, and the default of null lets the method also be called
        // directly.
        redPoint_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(redPointId));
    }

    /// <summary>
    /// 选中状态
    /// </summary>
    public void SettingSelfState(int selectShopId = 0)
    {
        // With the default 0, only an entry whose shopId is 0 counts as selected.
        if (selectShopId == shopId)
        {
            upMenuItemSpr_go.transform.GetComponent<UISprite>().spriteName = middleUpSelectedSprName;
            upMenuItemName_lbl.effectColor = selectEffCor;
        }
        else
        {
            upMenuItemSpr_go.transform.GetComponent<UISprite>().spriteName = middleUpUnSelectedSprName;
            upMenuItemName_lbl.effectColor = unSelectEffCor;
        }
    }

    public void LockClick(GameObject go)
    {
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="go"></param>
    public void UpMenuItemSprClick(GameObject go)
    {
        PlaySound();
        // The entry itself is sent so the receiver can tell which menu item was clicked.
        MsgDispatch.SendMsg("UpMenuInfo", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
