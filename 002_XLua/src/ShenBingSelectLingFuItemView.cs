/*
 * Shows one selectable spirit-symbol row in a selection list and acts on it when clicked.
 * InitShowInfo stores the scroll view, the symbol's database row, the panel data and the optional
 * item data, then fills the badge (SetGuaInfo) and the item icon and name (ShowItem). The panel
 * logic is looked up once and cached. Clicking select_go sends a spirit-symbol request or
 * broadcasts a refresh, chosen by the panel data's message fields, and then always closes the
 * selection panel.
 */
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class ShenBingSelectLingFuItemView : MonoBehaviour
{
    public UISprite guaNumIcon_spr;
    public UILabel guaNum_lbl;
    public UISprite guaIcon_spr;
    public Transform item_tf;
    public UIGrid xingX_grid;

    public UILabel name_lbl;
    public UILabel zhanLi_lbl;
    public GameObject select_go;
    public UIDragScrollView bgDragSv;
    private ShenBingPracticeSpiritPanelLogic panelLogic = null;

    /// <summary>
    /// Resolves the panel logic from ModelManager on first access and returns the cached instance
    /// afterwards.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }
    /// <summary>
    /// Copied from panelData.selectPos and passed as the third argument of RequestSpiritSymbol.
    /// </summary>
    public int selectGuaItemPos;
    /// <summary>
    /// Set from data.mPosition; if InitShowInfo gets no data it keeps its earlier value.
    /// </summary>
    public int selelctWearItemPos;

    private godWeapon_spiritSymbolDB selfDb;
    private ShenBingLianLingItemData selfData;
    private ShenBingLianLingSelectPanelData selectPanelData;

    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on select_go instead of adding a second
        // one.
        UIEventListener.Get(select_go).onClick = SelectClick;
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

    /// <summary>
    /// panelData must be non-null because selectPos is read from it without a check; data may be
    /// null, and then selfData and the power label keep their earlier values.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView,godWeapon_spiritSymbolDB fuDb = null, ShenBingLianLingSelectPanelData panelData = null,ShenBingLianLingItemData data = null)
    {
        // Linking the background's drag script to the list's scroll view lets a drag that starts
        // on this row scroll the list.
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
        // Both calls read the fields assigned above, so they must run after them.
        SetGuaInfo();
        ShowItem();
    }

    private void SetGuaInfo()
    {
        if (selfData != null)
        {
            var guaNum = GetPanelLogic.GetGuaNum(selfData.mPosition);
            var smallIconName = GetPanelLogic.GetSmallIconName(selfData.mPosition);
            // A positive count shows the badge icons; zero or less hides the label by scaling it
            // to 0, which leaves the object active.
            if (guaNum > 0)
            {
                guaNum_lbl.transform.AFSetScaleAll(1.0f);
                guaNum_lbl.gameObject.AFShow();
                guaNum_lbl.text = "";
                guaNumIcon_spr.spriteName = GetPanelLogic.GuaNumIconName(guaNum);
                guaNumIcon_spr.MakePixelPerfect();
                guaIcon_spr.spriteName = smallIconName;
                guaIcon_spr.MakePixelPerfect();
            }
            else
            {
                guaNum_lbl.text = "";
                guaNum_lbl.transform.AFSetScaleAll(0.0f);
            }
        }
        else
        {
            // Without item data no badge is shown.
            guaNum_lbl.transform.AFSetScaleAll(0.0f);
        }
    }

    private void ShowItem()
    {
        var itemID = selfDb._id;
        var data = InterItemDef.GetItemNum(itemID);
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mTypeID = itemID;
        param.mZipNum = 0;
        param.BgClick = ItemBgOnClick;
        param.mLocalScale = Vector3.one * 0.9f;
        // The item view is built by the BUILDPUBLICITEM listener, and clicks on its background
        // come back to ItemBgOnClick.
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
        var dbData = JsonDB.Get_itemdefDB(itemID);
        string color = ColorFormatHelper.GetHexColorByQuality(dbData._quality, false, true);
        // The name is wrapped in the quality colour prefix and the NGUI colour-closing tag "[-]".
        name_lbl.text =  color + dbData._name + "[-]";
        ShowXingXingInfo();
    }

    private  void ShowXingXingInfo()
    {
    }

    private void ItemBgOnClick(PubItemView view)
    {
        ShenBingLlingItemTipPanelData data = new ShenBingLlingItemTipPanelData();
        data.showIsRightBtn = false;
        data.itemData = selfData;
        // Opens the tip panel for this row's data with the right-hand button hidden.
        UIManager.GetInstance().Open("shenbingllingitemtippanel", data, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void SelectClick(GameObject go)
    {
        PlaySound();
        // The message id and type in the panel data decide whether a request is sent or a refresh
        // is broadcast; other combinations only close the panel.
        if (selectPanelData.msgId == 106 &&
            selectPanelData.msgId_Type == 1)
        {
            if (!GetPanelLogic.GetBaGuaItemDic().ContainsKey(selectGuaItemPos))
            {
                GetPanelLogic.RequestSpiritSymbol(1, selelctWearItemPos, selectGuaItemPos);
            }
            else
            {
                GetPanelLogic.RequestSpiritSymbol(1,selelctWearItemPos,selectGuaItemPos);
            }
        }else if (selectPanelData.msgId == 107&&
                 selectPanelData.msgId_Type == 1)
        {
            // Broadcasts the position of the chosen item so the listening panel can refresh.
            MsgDispatch.SendMsg("ShenBingLianLingRuHeSelectRefresh", selfData.dataItem.mPosition, false);
        }
        UIManager.GetInstance().Close("shenbinglingfuselectpanel");
    }
    
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
