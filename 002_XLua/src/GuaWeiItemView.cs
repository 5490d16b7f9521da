/*
 * Shows one selectable entry in a scrolling list. Its name, icon and open state come from config
 * looked up by key through the shared panel logic, and its level and red-point hint come from the
 * item data it is handed. Selection is coordinated by broadcast: a click sends the item's data
 * under a select message that every live entry listens for. Each entry shows or hides its
 * highlight by comparing item ids, and the matching one forwards the data under a refresh message.
 * Listeners are added in Awake and removed in OnDestroy, so destroyed entries stop receiving the
 * broadcast.
 */
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class GuaWeiItemView : MonoBehaviour
{
    //声明
    public UISprite redPoint_spr;
    public UISprite bg_spr;
    public UISprite selectBg_spr;
    public UILabel name_lbl;
    public UILabel tipLab1_lbl;
    public UISprite guaIcon_spr;

    public int key;

    private int selfKey = 0;


    private GwUpPanelItemData selfItemData;
    private WingLianLingPanelLogic panelLogic;

    private int curLv = 1;

    /// <summary>
    /// Setting the level also rewrites the level tip label, so assigning through this property
    /// keeps the text and the value in step.
    /// </summary>
    public int GetCurLv
    {
        get 
        {
            return curLv;
        }
        set
        {
            curLv = value;
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", curLv);
        }
    }

    #region AllaNor核心

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = BgSprOnClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("GuaItemBgOnSelect", SelelctEvent);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("GuaItemBgOnSelect", SelelctEvent);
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

    #endregion

    #region 界面逻辑


    public void InitShow(UIScrollView uIScrollView, int guaItemKey = 0, GwUpPanelItemData dataItem = null)
    {
        // The background forwards drags to the given scroll view, so the list still scrolls when a
        // drag starts on an entry.
        bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;

        key = guaItemKey;
        selfItemData = dataItem;
        // dataItem is dereferenced here, so InitShow needs non-null item data despite its null
        // default.
        GetCurLv = selfItemData.data.nLevel;
        selfKey = guaItemKey;
        GossipArrayDB gossipArrayDB = GetPanelLogic().GetGossipArrayDB(key);
        if (gossipArrayDB != null)
        {
            name_lbl.text = gossipArrayDB._name;
            // The icon name is the third segment of the ';'-separated state icon string, so that
            // string needs at least three segments.
            string[] spChoooseSpr = gossipArrayDB._stateIcon.Split(';');
            guaIcon_spr.spriteName = spChoooseSpr[2];
        }
        // The red point starts hidden and is shown below only for an open item that can level up
        // or gain experience. A locked item gets the locked tip and a greyed background instead.
        GameObjectExpand.AFHide(redPoint_spr.gameObject);

        if (!GetPanelLogic().GuaItemIsOpen( gossipArrayDB))
        {
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_7");
            Global.SetGrey(bg_spr,true);
        }
        else
        {
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", GetCurLv);
            Global.SetGrey(bg_spr, false);

            if (GetPanelLogic().GuaItemIsCanUpLevel(selfItemData) || GetPanelLogic().GuaItemIsCanUpExp(selfItemData))
            {
                GameObjectExpand.AFShow(redPoint_spr.gameObject);
                Global.SetGrey(redPoint_spr,false);
            }
        }
    }

    public void RefreshShowInfo(GwUpPanelItemData dataItem = null)
    {
        if(dataItem != null)
        {
            if(dataItem.guaItemId == selfItemData.guaItemId)
            {
                // The key is rebuilt from item id and level, e.g. id 3 at level 5 gives 3005, so
                // the config lookup on a later click follows the new level.
                key = dataItem.guaItemId * 1000 + dataItem.data.nLevel;
                selfItemData = dataItem;
                GetCurLv = selfItemData.data.nLevel;
                GameObjectExpand.AFHide(redPoint_spr.gameObject);
                tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", GetCurLv);
                if (GetPanelLogic().GuaItemIsCanUpLevel(selfItemData) || GetPanelLogic().GuaItemIsCanUpExp(selfItemData))
                {
                    GameObjectExpand.AFShow(redPoint_spr.gameObject);
                    Global.SetGrey(redPoint_spr, false);
                }
            }
        }
    }

    #endregion

    #region 公共方法

    private WingLianLingPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = (WingLianLingPanelLogic)ModelManager.Instance.Get<WingLianLingPanelLogic>();
        }

        return panelLogic;
    }
    #endregion


    #region UI事件

    public void BgSprOnClick(GameObject go)
    {
        GossipArrayDB gossipArrayDB = GetPanelLogic().GetGossipArrayDB(key);
        if (gossipArrayDB != null)
        {
            if(!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
            {
                Global.Alert(Global.GetTip("WingLianLing_Tip_25", gossipArrayDB._name));
            }
        }
        // The select message is sent even for a locked item, after its alert, so a locked item is
        // still highlighted.
        MsgDispatch.SendMsg("GuaItemBgOnSelect", selfItemData);
    }
    public void SelelctEvent(System.Object param = null)
    {
        if (param == null)
        {
            return;
        }

        GwUpPanelItemData mInfo = param as GwUpPanelItemData;
        if(mInfo.guaItemId == selfItemData.guaItemId)
        {
            GameObjectExpand.AFShow(selectBg_spr.gameObject);
            // Sets refresh type 1 on the shared data object before forwarding it; in ShowInfo that
            // value means the bar is set directly rather than tweened.
            mInfo.expRefreshType = 1;
            MsgDispatch.SendMsg("RefreshGuaItemShowInfo",mInfo);
        }
        else
        {
            GameObjectExpand.AFHide(selectBg_spr.gameObject);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
