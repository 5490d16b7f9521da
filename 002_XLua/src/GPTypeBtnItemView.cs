/*
 * A clickable type-tab button in a list: Awake fixes its selected and unselected looks, shows the
 * unselected one and hooks a click on the background sprite. SetInfo fills the label and ids from
 * a data record, or from a name and position. A click only broadcasts a message carrying this
 * item; the look changes only when SetSelectUI or SetUnSelectUI is called.
 */
using UnityEngine;
using AllaNor;

public class GPTypeBtnItemView : MonoBehaviour
{
    #region Property

    public UILabel name_lbl;
    public UISprite bg_spr;
    public GameObject rp_go;

    #endregion

    #region Field

    public int subSystemId;
    public int openLv;

    private GodPowerSubSystemDB db;

    /// <summary>
    /// These stay empty until Awake assigns the sprite names.
    /// </summary>
    private string selectBgSpr = "";
    private string unSelectBgSpr = "";

    /// <summary>
    /// Applied to the label's effectColor, not its text color.
    /// </summary>
    private Color selectCol;
    private Color unSelectCol;

    #endregion

    #region NGUI UI event

    void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = OnClickItem;
    }

    #endregion

    #region AddListeners

    void AddListeners()
    {
    }

    #endregion

    #region RemoveListeners

    void RemoveListeners()
    {
    }

    #endregion

    public void SetSelectUI()
    {
        bg_spr.spriteName = selectBgSpr;
        name_lbl.effectColor = selectCol;
    }

    public void SetUnSelectUI()
    {
        bg_spr.spriteName = unSelectBgSpr;
        name_lbl.effectColor = unSelectCol;
    }

    /// <summary>
    /// db must be non-null because its fields are read at once; type 0 shows _btn_name and any
    /// other value shows _btn_name_1.
    /// </summary>
    public void SetInfo(GodPowerSubSystemDB _db, int type = 0)
    {
        this.db = _db;
        subSystemId = db._subSystemId;
        openLv = db._openNeedPlyLevel;

        SetUI(type);
    }

    public void SetRp(bool showRp)
    {
        rp_go.SetActive(showRp);
    }

    /// <summary>
    /// This overload leaves db and openLv as they were.
    /// </summary>
    public void SetInfo(string name, int posId)
    {
        name_lbl.text = name;
        subSystemId = posId;
    }

    void SetUI(int type)
    {
        if (type == 0)
        {
            name_lbl.text = db._btn_name;
            return;
        }
        name_lbl.text = db._btn_name_1;
    }

    // =========================================================
    // Events
    // =========================================================

    #region OnClickItem

    public void OnClickItem(GameObject go)
    {
        // Passing this lets the receiver tell which button was clicked.
        MsgDispatch.SendMsg("GodPower_SelectTypeBtn", this, true);
    }

    #endregion

    // =========================================================
    // Overrides
    // =========================================================

    #region Awake

    private void Awake()
    {
        selectCol = AFUtil.BuildColor(119, 47, 47, 255);
        unSelectCol = AFUtil.BuildColor(67, 65, 65, 255);

        selectBgSpr = "btn_zbyc_daj1";
        unSelectBgSpr = "btn_zbyc_daj2";

        // This must follow the assignments above, or the empty sprite name and default color would
        // be applied.
        SetUnSelectUI();

        AddUIListeners();
        AddListeners();
    }

    #endregion

    #region OnDestory

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
