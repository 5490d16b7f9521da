/*
 * Implements one shop tab, which holds a personal_shop_baseDB row and shows its name. A click
 * broadcasts the tab itself through MsgDispatch instead of selecting it directly. The owning panel
 * compares that reference with its current tab and calls SetSelect to swap colours and background.
 */
using UnityEngine;
using AllaNor;

public class SuiShenShopTagView : MonoBehaviour {
    public GameObject itemClick_go;
    public UILabel name_lbl;
    public UISprite bg_spr;
    public Color selLabColor;
    public Color unSelLabColor;
    public string selBgName;
    public string unSelBgName;
    /// <summary>
    /// Null until InitData runs; the panel checks this before sending a request.
    /// </summary>
    private personal_shop_baseDB _personalShopDB;
    public personal_shop_baseDB PersonalShopDB
    {
        get
        {
            return _personalShopDB;
        }
    }
    #region ui监听
    private void AddUIListeners() {
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
    }

    #endregion

    #region 消息相关
    private void AddListeners() {
    }

    private void RemoveListeners() {
    }
    #endregion

    #region 生命周期
    void Awake() {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy() {
        RemoveListeners();
    }
    #endregion
    public void ItemClick(GameObject go) {
        MsgDispatch.SendMsg("SuiShenShopPanelViewData_ClickTagItem", this, true);
    }
    public void PlaySound() {
        Global.OpenCloseSound();
    }


    public void InitData(personal_shop_baseDB db) {
        _personalShopDB = db;
        name_lbl.text = db._shop_name;
    }

    public void SetSelect(bool sel) {
        if(sel) {
            name_lbl.color = selLabColor;
            bg_spr.spriteName = selBgName;
        } else {
            name_lbl.color = unSelLabColor;
            bg_spr.spriteName = unSelBgName;
        }
        // Resizes the background to the native size of the newly assigned sprite, since the
        // selected and unselected sprites can differ in size.
        bg_spr.MakePixelPerfect();
    }
}
