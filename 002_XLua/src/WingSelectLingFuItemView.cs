/*
 * Renders one selectable symbol entry in a list and reports the player's pick. InitShowInfo stores
 * the list's scroll view, the symbol record, the panel data and the entry data, then calls
 * ShowItem. ShowItem builds the icon through a BUILDPUBLICITEM message, colours the name by
 * quality and draws the stars. Clicking the select object either asks the panel logic to confirm a
 * wear position and sends the worn and new positions, or broadcasts a refresh with the entry's
 * position; the selection panel is then closed. Clicking the icon background opens a tip panel
 * with the entry data.
 */
using LogicLibrary;
using UnityEngine;
using AllaNor;
using InterMsg;

/// <summary>
/// 翅膀炼灵选择元神符面板item
/// </summary>
public class WingSelectLingFuItemView : MonoBehaviour
{

    #region 变量

    /// <summary>
    /// The children of this grid are star sprites, and ShowXingXingInfo shows or hides them by
    /// index.
    /// </summary>
    public UIGrid xingX_grid;
    public Transform item_tf;
    public UILabel name_lbl;
    public UILabel zhanLi_lbl;
    public GameObject select_go;
    /// <summary>
    /// Gets the list's scroll view in InitShowInfo, so dragging on this entry scrolls the whole
    /// list.
    /// </summary>
    public UIDragScrollView bgDragSv;
    //新选中的符位置
    public int selectGuaItemPos = 0;
    //已穿戴卦的位置
    public int selelctWearItemPos = 0;

    /// <summary>
    /// Empty until GetPanelLogic first fetches it from ModelManager, then reused.
    /// </summary>
    private WingLianLingPanelLogic panelLogic;
    private SpiritSymbolDB selfDb;
    private LianLingItemData selfData;
    //面板传过来的数据
    private WingLianLingSelectPanelData selectPanelData;

    #endregion

    #region 方法
    #region 监听

    private void AddUIListeners()
    {
        UIEventListener.Get(select_go).onClick = SelectClick;

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #endregion

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// panelData must not be null, because selectPos is read from it without a check, and fuDb must
    /// not be null, because ShowItem reads its _id. When data is null, selfData and
    /// selelctWearItemPos keep their earlier values and the power label is left as it was, but the
    /// star display still reads selfData.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView, SpiritSymbolDB fuDb = null, WingLianLingSelectPanelData panelData = null, LianLingItemData data = null)
    {
        bgDragSv.scrollView = uIScrollView;
        selfDb = fuDb;
        selectPanelData = panelData;
        selectGuaItemPos = panelData.selectPos;
        LoggerHelper.Debug("翅膀炼灵==selectGuaItemPos-->" + selectGuaItemPos);
        if (data != null)
        {
            selfData = data;
            selelctWearItemPos = data.mPosition; 

            zhanLi_lbl.text = Global.GetTip("WingLianLing_Tip_11", selfData.nCe);
        }
        ShowItem();
    }

    private void ShowItem()
    {
        int id = selfDb._id;

        InterMsg.InterItemDef.GetItemNum(id);

        // The shared item view gets item_tf as parent and the record's id as type, and clicks on
        // its background are routed to ItemBgOnClick.
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mTypeID = id;
        param.mZipNum = 0;
        param.BgClick = ItemBgOnClick;
        // Spirit equipment also gets a bare item instance with purify level 0, so the shared view
        // has an item to show and not only a type id.
        if (InterMsg.InterItemDef.IsSpiritEquip(id))
        {
            InterMsg.InterItem item = new InterMsg.InterItem();
            item.mTypeID = id;
            item.mPurifyLevel = 0;
            param.mItem = item;
        }
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);

        itemdefDB itemdb = JsonDB.Get_itemdefDB(id);
        string color = ColorFormatHelper.GetHexColorByQuality(itemdb._quality, false, true);
        // The quality colour tag opens the name, and "[-]" ends it, so the colour covers only the
        // name.
        name_lbl.text = color + itemdb._name + "[-]" ;

        ShowXingXingInfo();
    }


    /// <summary>
    /// Every grid child is visited, and a child is shown only when its index is below nStar1. For
    /// example, with nStar1 = 3 and five children, children 0–2 are shown and 3–4 are hidden.
    /// </summary>
    private void ShowXingXingInfo()
    {
        var count = xingX_grid.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            var sp = xingX_grid.transform.GetChild(i).GetComponent<UISprite>();
            if (i < selfData.nStar1)
            {
                sp.atlas = Global.AtlasDic["YMFYL_Atlas1"];
                sp.spriteName = "img_lianling_xing1";

                // A shown star switches to the second sprite when the entry's position is a bagua
                // item and matches haveGuaIds at the same index. The Count check keeps the index
                // inside the list.
                if (InterMsg.InterItemDef.IsBaGuaItem(selfData.dataItem.mPosition)
                    && i < selfData.haveGuaIds.Count && selfData.dataItem.mPosition == selfData.haveGuaIds[i])
                {
                    sp.atlas = Global.AtlasDic["YMFYL_Atlas1"];
                    sp.spriteName = "img_xing1";
                }

                GameObjectExpand.AFShow(sp.gameObject);
            }
            else
                GameObjectExpand.AFHide(sp.gameObject);
        }
    }

    private void ItemBgOnClick(PubItemView view)
    {
        LlingItemTipPanelData data = new LlingItemTipPanelData();
        data.showIsRightBtn = false;
        data.itemData = selfData;
        UIManager.GetInstance().Open("llingitemtippanel", data, 1000, null, null, false, UIManager.UILayerType.Default);
    }

    WingLianLingPanelLogic GetPanelLogic()
    {
        if (panelLogic == null) panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
        return panelLogic;
    }


    void SendMsg(params object[] param)
    {
        GetPanelLogic().SendMsg(param);
    }


    /// <summary>
    /// The sound plays first. The selection panel is closed on every path, including when the
    /// confirmation returns false or neither message id matches.
    /// </summary>
    public void SelectClick(GameObject go)
    {
        PlaySound();

        if (selectPanelData.msgId == 202 && selectPanelData.msgId_Type == 1)
        {
            if (GetPanelLogic().ConfirmWearPosition(selectGuaItemPos, true))
            {//确定弹框
                // Arguments go in a fixed order: message id, type, worn position, then new
                // position.
                SendMsg(202, 1, selelctWearItemPos, selectGuaItemPos);
            }
        }
        else if (selectPanelData.msgId == 203 && selectPanelData.msgId_Type == 1)
        {//注人
            // Broadcasts the chosen entry's item position to whatever listens for the refresh.
            MsgDispatch.SendMsg("WingLianLingRuHeSelectRefresh", selfData.dataItem.mPosition);
        }
        UIManager.GetInstance().Close("winglingfuselectpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion



}
