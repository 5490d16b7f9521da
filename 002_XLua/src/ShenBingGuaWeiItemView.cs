/*
 * Drives one entry in a scrolling list. InitShow binds the entry to its data, its scroll view and
 * its row key. It then shows a lock state, a level label and a red point. The red point appears
 * when the panel logic reports a level-up or experience gain is possible. An optional child item
 * view is reused or created under item_tf. Clicking broadcasts "ShenBingGuaItemBgOnSelect" with
 * this entry's data, and every live entry hears it. Only the entry whose guaItemId matches shows
 * its selection background and forwards a refresh request. Listeners are added in Awake and
 * removed in OnDestroy, so an entry stops reacting once destroyed.
 */
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using Debug = UnityEngine.Debug;

public class ShenBingGuaWeiItemView : MonoBehaviour
{
    public UISprite bg_spr;
    public UISprite selectBg_spr;
    public UILabel name_lbl;
    public UILabel tipLab1_lbl;
    public UISprite qualityBg_spr;
    public Transform item_tf;
    public UISprite redPoint_spr;
    public GameObject rItem;
    /// <summary>
    /// Row key used to look up table data; RefreshShowInfo rebuilds it from the item id and level.
    /// </summary>
    public int key;
    int selfKey;
    ShenBingGwUpPanelItemData selfItemData;
    ShenBingPracticeSpiritPanelLogic panelLogic;
    private int curLv = 1; //当前爻等级

    #region Model

    /// <summary>
    /// Resolved from ModelManager on first use, then cached.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
                panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            return panelLogic;
        }
    }

    public int GetCurLv
    {
        get { return curLv; }
        // Assigning also rewrites the level caption, so any later caption change must come after
        // this.
        set
        {
            curLv = value;
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", curLv);
        }
    }

    #endregion

    #region 初始化

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = BgSprOnClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ShenBingGuaItemBgOnSelect", SelelctEvent);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ShenBingGuaItemBgOnSelect", SelelctEvent);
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

    #region 逻辑

    public void InitShow(UIScrollView uIScrollView, int guaItemKey = 0, ShenBingGwUpPanelItemData dataItem = null)
    {
        bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        key = guaItemKey;
        selfItemData = dataItem;
        // Needs a non-null dataItem with data, because its level is read immediately.
        GetCurLv = selfItemData.data.nLevel;
        selfKey = guaItemKey;
        godWeapon_gossipArrayDB data = GetPanelLogic.GetGossipArrayDB(key);
        if (data != null)
        {
            name_lbl.text = data._name; 
        }
        //红点
        GameObjectExpand.AFHide(redPoint_spr.gameObject);
        if (!GetPanelLogic.GuaItemIsOpen(data))
        {
            // Overwrites the level caption set through GetCurLv when the entry is locked.
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_7");
            Global.SetGrey(bg_spr, true);
        }
        else
        {
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", GetCurLv);
            Global.SetGrey(bg_spr, false);
            if (GetPanelLogic.GuaItemIsCanUpLevel(selfItemData) || GetPanelLogic.GuaItemIsCanUpExp(selfItemData))
            {
                GameObjectExpand.AFShow(redPoint_spr.gameObject);
                Global.SetGrey(redPoint_spr, false);
            }
        }
        ShowItemInfo();
    }

    private void ShowItemInfo()
    {
        godWeapon_gossipArrayDB data = GetPanelLogic.GetGossipArrayDB(key);
        if (data != null)
        {
            if (GetPanelLogic.BaGuaIsHaveItem(data._id))
            {
                GameObjectExpand.AFShow(item_tf.gameObject);
                GameObject gArge;
                // Reusing the first child keeps repeated refreshes from stacking duplicate item
                // views.
                if (item_tf.childCount > 0)
                {
                    gArge = item_tf.GetChild(0).gameObject;
                    GameObjectExpand.AFShow(gArge);
                }
                else
                {
                    gArge = GameObject.Instantiate(rItem);
                    gArge.name = rItem.name;
                    gArge.transform.SetParent(item_tf, false);
                }
                ShenBingLianLingItemData BaguaItem = GetPanelLogic.GetBaGuaItemDataDic()[data._id];
                // The flag is set on the shared item data before the child view reads it in
                // InitShow.
                BaguaItem.showIsGuaNum = 1;
                gArge.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(BaguaItem);
            }
            else
            {
                GameObjectExpand.AFHide(item_tf.gameObject);
            }
        }
    }

    public void RefreshShowInfo(ShenBingGwUpPanelItemData dataItem = null)
    {
        // Ignores updates meant for other entries; InitShow must have run first so selfItemData is
        // set.
        if (dataItem != null && dataItem.guaItemId == selfItemData.guaItemId)
        {
            // For example, guaItemId 3 at level 5 gives key 3005.
            key = dataItem.guaItemId * 1000 + dataItem.data.nLevel;
            selfItemData = dataItem;
            GetCurLv = selfItemData.data.nLevel;
            // Hidden first, so the red point stays visible only if a check below passes again.
            GameObjectExpand.AFHide(redPoint_spr.gameObject);
            tipLab1_lbl.text = Global.GetTip("WingLianLing_Tip_8", GetCurLv);
            if (GetPanelLogic.GuaItemIsCanUpLevel(selfItemData) || GetPanelLogic.GuaItemIsCanUpExp(selfItemData))
            {
                GameObjectExpand.AFShow(redPoint_spr.gameObject);
                Global.SetGrey(redPoint_spr, false);
            }
            ShowItemInfo();
        }
    }

    public void BgSprOnClick(GameObject go)
    {
        godWeapon_gossipArrayDB data = GetPanelLogic.GetGossipArrayDB(key);
        // A locked entry raises an alert but still broadcasts the selection.
        if (data != null && !GetPanelLogic.GuaItemIsOpen(data))
        {
            string str = Global.GetTip("WingLianLing_Tip_25", data._name);
            Global.Alert(str);
        }
        MsgDispatch.SendMsg("ShenBingGuaItemBgOnSelect", selfItemData);
    }

    public void SelelctEvent(object param = null)
    {
        if (param == null) return;
        ShenBingGwUpPanelItemData dataItem = param as ShenBingGwUpPanelItemData;
        if (dataItem.guaItemId == selfItemData.guaItemId)
        {
            GameObjectExpand.AFShow(selectBg_spr.gameObject);
            // Mutates the shared data so the refresh request carries type 1, the instant-fill
            // branch of ShenBingGuaExpInfoItemView.ShowInfo.
            dataItem.expRefreshType = 1;
            MsgDispatch.SendMsg("ShenBingRefreshGuaItemShowInfo", dataItem);
        }
        else
        {
            // Non-matching entries clear their highlight, leaving at most the matching entry
            // selected.
            GameObjectExpand.AFHide(selectBg_spr.gameObject);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
