/*
 * Shows the page for one VIP level. Init stores the level, the gift count and the two gift states,
 * then reads the level's config row. It rebuilds the gift row, the arrow buttons and the privilege
 * text list, and then sets the red-dot hints. The arrows and gift changes go back to the owning
 * VIPPanelBaseView, which switches pages through ChangeVIPLevelPanel and takes award-state changes
 * through ChangeVipLvFree. The click handlers read vipLv and panelData, so Init must run before
 * the arrows are used.
 */
using UnityEngine;

public class VipLevelPanelView : MonoBehaviour
{
    public UIScrollView teQuanTxt_sv;
    public UITable teQuanGrid_grid;
    public UILabel viplv_lbl;
    public UILabel teQuanGift_lbl;
    public UIScrollView vipTeQuanItemSv_sv;
    public UIGrid itemgrid_grid;
    public GameObject lastBtn_go;
    public GameObject nextBtn_go;
    public UILabel teQuan_lbl;
    public GameObject lastRedPoint;
    public GameObject nextRedPoint;

    public UIPanel teQuanGift_panel;
    public UIPanel vipTeQuanItem_panel;

    /// <summary>
    /// The level this page shows. Only Init sets it, and it drives the config key, which arrows are
    /// visible and the red-dot comparisons.
    /// </summary>
    public int vipLv;
    public GameObject tequanItem_pre;
    public int itemNum;
    /// <summary>
    /// buyState goes to every gift slot after the first, and getfreeState goes only to slot 0.
    /// </summary>
    public int buyState;
    public int getfreeState;
    public System.Collections.Generic.List<TequanGiftItemView> tequanItems_list = new System.Collections.Generic.List<TequanGiftItemView>();

    public VIPPanelBaseView panelData;
    public vipuiDB vipLvDb;
    public GameObject tequanTxtItem_pre;
    public System.Collections.Generic.List<TeQuanItemView> tequanTxt_list = new System.Collections.Generic.List<TeQuanItemView>();

    private void Awake()
    {
        AddUIListeners();
    }

    private void Start()
    {
        // Both nested panels are drawn 10 depth above this object's own UIPanel so their clipped
        // content renders on top. This needs a UIPanel on the same GameObject.
        teQuanGift_panel.depth = GetComponent<UIPanel>().depth + 10;
        vipTeQuanItem_panel.depth = GetComponent<UIPanel>().depth + 10;
    }

    private void AddUIListeners()
    {
        // Handlers are bound in Awake, before Init, and they depend on Init having set vipLv and
        // panelData.
        UIEventListener.Get(lastBtn_go).onClick = LastBtnClick;
        UIEventListener.Get(nextBtn_go).onClick = NextBtnClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void Init(int _lv , int _num , int _buystate , int _getstate, VIPPanelBaseView panelData)
    {
        vipLv = _lv;
        itemNum = _num;
        buyState = _buystate;
        getfreeState = _getstate;
        this.panelData = panelData;
        // Config rows are keyed by level times 100, so level 3 reads row 300.
        vipLvDb = JsonDB.Get_vipuiDB(vipLv*100);
        CreatGiftItem();
        IsShowRedPont();
    }

    public void CreatGiftItem()
    {

        // Old gift widgets are destroyed before rebuilding, so calling Init again does not stack
        // new widgets on old ones.
        foreach (Transform child in itemgrid_grid.transform)
        {
            Destroy(child.gameObject);
        }
        itemgrid_grid.Reposition();
        // Slot 0 is initialised with type 0 and getfreeState. Every later slot gets type 1 and
        // buyState. An itemNum of 0 creates no slots.
        for (int i = 0; i < itemNum; i++)
        {
            if (i == 0)
            {
                TequanGiftItemView Tquanitem = Global.AddWidget<TequanGiftItemView>(itemgrid_grid.transform, tequanItem_pre);
                Tquanitem.Init(0, getfreeState, vipLv, this);
                tequanItems_list.Add(Tquanitem);
            }
            else
            {
                TequanGiftItemView Tquanitem = Global.AddWidget<TequanGiftItemView>(itemgrid_grid.transform, tequanItem_pre);
                Tquanitem.Init(1, buyState, vipLv, this);
                tequanItems_list.Add(Tquanitem);
            }
        }
        itemgrid_grid.repositionNow = true;
        itemgrid_grid.Reposition();

        // The previous arrow is hidden at level 1 or below, so the page never asks for level 0.
        if (vipLv <= 1)
        {
            lastBtn_go.gameObject.AFHide();
        }
        else
        {
            lastBtn_go.gameObject.AFShow();
        }

        // The top level defaults to 21 unless the VIP_MAXLEVEL config exists. If it does,
        // int.Parse must succeed on it. The next arrow is hidden at or above that level, for
        // example when the maximum is 21 and vipLv is 21.
        int viplvnum = 21;
        if (Global.GetGlobalConfig("VIP_MAXLEVEL") != null)
        {
            viplvnum = int.Parse(Global.GetGlobalConfig("VIP_MAXLEVEL"));
        }
        if (vipLv >= viplvnum)
        {
            nextBtn_go.gameObject.AFHide();
        }
        else
        {
            nextBtn_go.gameObject.AFShow();
        }
        viplv_lbl.text = Global.GetTip("VIP_VipLeveTeQuan", vipLv);
        // Each '#'-separated segment of the description becomes one text row. For example, "a#b"
        // gives two rows.
        string[] txt = TeQuanStrSplit(vipLvDb._vip_des);
        foreach (Transform child in teQuanGrid_grid.transform)
        {
            Destroy(child.gameObject);
        }
        tequanTxt_list.Clear();
        for (int i = 0; i < txt.Length; i++)
        {
            TeQuanItemView temp = Global.AddWidget<TeQuanItemView>(teQuanGrid_grid.transform, tequanTxtItem_pre);
            temp.Init(txt[i]);
            tequanTxt_list.Add(temp);
        }
        teQuanGrid_grid.repositionNow = true;
        teQuanGrid_grid.Reposition();
        // Scrolling is turned on only when the table holds more than 7 rows. With 7 or fewer the
        // scroll view is disabled so the list stays fixed.
        if (teQuanGrid_grid.GetChildList().Count <= 7)
        {
            teQuanTxt_sv.enabled = false;
        }
        else
        {
            teQuanTxt_sv.enabled = true;
        }
    }

    public string[] TeQuanStrSplit(string _str)
    {
        // string.Split keeps empty entries, so "a##b" gives three rows and an empty string gives
        // one empty row.
        string[] txt = _str.Split('#');
        return txt;
    }


    /// <summary>
    /// Passes a level award state up to the owning panel without changing it.
    /// </summary>
    public void ChangeVipLvFree(Vipwindow.LevelAwardState _levInfo)
    {
        panelData.VipLvChangeInfo(_levInfo);
    }

    /// <summary>
    /// The left dot shows when any listed level below vipLv has freeState 1, and the right dot when
    /// any level above it does. Entries for vipLv itself are ignored. For example, when viewing
    /// level 5, level 2 with freeState 1 shows the left dot, and level 7 with freeState 0 leaves
    /// the right dot hidden. A dot is hidden only when no match is found.
    /// </summary>
    public void IsShowRedPont()
    {
        bool _left = false, _right = false;
        for (int i = 0; i < panelData.viplvInfo_list.Count; i++)
        {
            
            if(panelData.viplvInfo_list[i].level < vipLv)
            {
                if(panelData.viplvInfo_list[i].freeState == 1)
                {
                    GameObjectExpand.AFShow(lastRedPoint);
                    _left = true;
                }
            }
            else if(panelData.viplvInfo_list[i].level > vipLv)
            {
                if(panelData.viplvInfo_list[i].freeState == 1)
                {
                    GameObjectExpand.AFShow(nextRedPoint);
                    _right = true;
                }
            }
        }
        if (!_right)
        {
            GameObjectExpand.AFHide(nextRedPoint);
        }
        if (!_left)
        {
            GameObjectExpand.AFHide(lastRedPoint);
        }
    }

    /// <summary>
    /// The owner rebuilds the page for the neighbouring level.
    /// </summary>
    public void LastBtnClick(GameObject go)
    {
        panelData.ChangeVIPLevelPanel(vipLv - 1);
    }

    public void NextBtnClick(GameObject go)
    {
        panelData.ChangeVIPLevelPanel(vipLv + 1);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
