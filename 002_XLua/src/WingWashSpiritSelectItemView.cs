/*
 * Displays one selectable cost item in the wing wash spirit selection list. InitInfoShow links the
 * row background to the list's scroll view and builds or refreshes the item icon from an
 * "itemId;count" string. It also colours the name by item quality, sets a tip for quality 4 or 5,
 * and picks the select or the cancel button look by comparing the row's string with the current
 * selection. A click sends the row's string, or null, to the main panel by message and then closes
 * the selection panel.
 */
using UnityEngine;
using AllaNor;
using LogicLibrary;

public class WingWashSpiritSelectItemView : MonoBehaviour
{
    public UISprite bg_spr;

    public Transform item_tf;
    public UILabel itemName_lbl;
    public UILabel tip_lbl;
    public GameObject select_go;
    public UILabel selectBtn_lbl;

    public Color btnLabelColor1;
    public Color btnLabelEffectColor1;
    public Color btnLabelColor2;
    public Color btnLabelEffectColor2;

    public const string btnSpriteName1 = "btn_anniu1";
    public const string btnSpriteName2 = "btn_anniu2";

    private WingWashSpiritPanelLogic panelLogic = null;
    public WingWashSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }
    private int selectBtnState = 1;//1是继续选择，2是取消选择
    public int GetSelectBtnState
    {
        get { return selectBtnState; }
        set { selectBtnState = value; }
    }

    private int selfItemId = 0;
    public int GetSelfItemId
    {
        get { return selfItemId; }
        set { selfItemId = value; }
    }
    private string selfItemInfo = "";
    public string GetSelfItemInfo
    {
        get { return selfItemInfo; }
        set { selfItemInfo = value; }
    }

    #region MonoBehaviour START &ADD LISTENER/REMOVE LISTENER
    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(select_go).onClick = SelectClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 删除监听
    /// </summary>
    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    #endregion

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region BUTTON EVENT
    public void InitInfoShow(UIScrollView uIScroll, string itemInfo, int qualityType, string curSelectItemInfo = "")
    {
        // Hooking UIDragScrollView to the list's scroll view lets drags that start on this row
        // scroll the list.
        bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        GetSelfItemInfo = itemInfo;
        CreatItem(itemInfo, curSelectItemInfo);
        SetTipLabel(qualityType);
    }

    private void CreatItem(string itemInfo, string curSelectItemInfo = "")
    {
        // array[0] is the item id and array[1] is the count. For example, "2001;3" makes a pub
        // item for item 2001 with count 3 that also shows the amount in the bag.
        string[] array = itemInfo.Split(';');
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = AFUtil.ParseInt(array[0]);
        param.mZipNum = AFUtil.ParseInt(array[1]);
        param.mParent = item_tf;
        param.ShowNumInBag = true;
        param.freshNum = true;
        // An existing first child is refreshed in place, so reusing the row does not add a second
        // icon under item_tf.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).gameObject.GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }

        SetItemNameShow(AFUtil.ParseInt(array[0]), itemInfo, curSelectItemInfo);
    }

    private void SetItemNameShow(int itemId, string itemInfo, string curSelectItemInfo = "")
    {
        GetSelfItemId = itemId;
        itemdefDB iDB = JsonDB.Get_itemdefDB(itemId);
        if (null != iDB)
        {
            itemName_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(iDB._quality), iDB._name);
        }

        SetSelectBtnState(itemInfo, curSelectItemInfo);
    }

    private void SetTipLabel(int qualityType)
    {
        // Any other quality value leaves tip_lbl with the text it already had.
        if (qualityType == 4)
        {
            tip_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_6");
        }
        else if (qualityType == 5)
        {
            tip_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_7");
        }
    }

    /// <summary>
    /// 设置选择或取消按钮状态
    /// </summary>
    /// <param name="itemInfo"></param>
    /// <param name="curSelectItemInfo"></param>
    private void SetSelectBtnState(string itemInfo, string curSelectItemInfo = "")
    {
        // Only an exact match with a non-empty current selection counts, so the same item id with
        // a different count is treated as a separate choice. Matched rows get state 2 and the
        // second button style.
        if (!string.IsNullOrEmpty(curSelectItemInfo) && itemInfo == curSelectItemInfo)
        {
            GetSelectBtnState = 2;
            select_go.transform.GetComponent<UISprite>().spriteName = btnSpriteName2;
            selectBtn_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_8");
            selectBtn_lbl.color = btnLabelColor2;
            selectBtn_lbl.effectColor = btnLabelEffectColor2;
        }
        else
        {
            GetSelectBtnState = 1;
            select_go.transform.GetComponent<UISprite>().spriteName = btnSpriteName1;
            selectBtn_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_9");
            selectBtn_lbl.color = btnLabelColor1;
            selectBtn_lbl.effectColor = btnLabelEffectColor1;
        }
    }

    public void SelectClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic.MyDebug("GetSelfItemInfo-->" + GetSelfItemInfo);
        // State 1 sends this row's info to select it, and state 2 sends null in its place. The
        // selection panel is closed after either message.
        if (GetSelectBtnState == 1)
        {
            MsgDispatch.SendMsg("WingWashSpiritPanel_UpdateCostItemShowR", GetSelfItemInfo);
        }
        else
        {
            MsgDispatch.SendMsg("WingWashSpiritPanel_UpdateCostItemShowR", null);
        }
        UIManager.GetInstance().Close(WingWashSpiritSelectItemPanelView.panelName);
    }
    #endregion

    #region PUBLIC METHOD
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
