/*
 * Shows a Unity panel listing guild activities from the GuildActCfgDB config table, reusing the
 * grid's existing children as a pool and creating more from a prefab when needed. Awake subscribes
 * to the "BpAct_RefreshPanel" message, whose payload feeds the list refresh, and OnDestroy
 * unsubscribes. Start wires the close button and sends message 100 through the lazily cached panel
 * logic. The left and right buttons move the scroll bar in steps of 0.1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class BangPaiActivityPanelView : MonoBehaviour
{
    public GameObject close_go;
    public UIScrollView listItem_sv;
    public UIGrid listItem_grid;
    public UIScrollBar scrollBar;
    public GameObject listItemPrefab;
    public const string panelName="bangpaiactivitypanel";
    public const string guildMainPanelName="unionhallpanel";
    public const int panelUID = 1079;
    public const string BpAct_RefreshPanel = "BpAct_RefreshPanel";
    public const int msgId_1 = 100;
    public const int msgId_2 = 200;
    public const int msgId_3 = 201;
    private LogicLibrary.BangPaiActivityPanelLogic panelLogic;

    private void RefreshPanelInfoShow(object param = null)
    {
        RefreshListItemShow(param);
    }

    private void RefreshListItemShow(object param = null)
    {
        GuildActivity.S_C_PanelInfo s_C_PanelInfo = null;
        bool hasParam = param != null;
        if (hasParam)
        {
            try
            {
                // The as cast never throws, so a payload of another type leaves s_C_PanelInfo null
                // and no item gets panel info.
                s_C_PanelInfo = (param as GuildActivity.S_C_PanelInfo);
            }
            catch
            {
            }
        }
        List<GameObject> list = new List<GameObject>();
        // Every existing child is hidden first, so pooled children beyond the number of config
        // entries stay hidden after the refresh.
        for (int i = 0; i < listItem_grid.transform.childCount; i++)
        {
            GameObject gameObject = listItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(gameObject);
            list.Add(gameObject);
        }
        // Items follow the dictionary's enumeration order.
        List<GuildActCfgDB> list2 = new List<GuildActCfgDB>(JsonDB.GuildActCfgDBDict.Values);
        for (int j = 0; j < list2.Count; j++)
        {
            GameObject gameObject2;
            // With 3 children and 5 config entries, entries 0 to 2 reuse and reshow children and
            // entries 3 and 4 get new instances.
            bool hasPooled = j < list.Count;
            if (hasPooled)
            {
                gameObject2 = list[j];
                GameObjectExpand.AFShow(gameObject2);
            }
            else
            {
                gameObject2 = UnityEngine.Object.Instantiate<GameObject>(listItemPrefab);
                gameObject2.name = listItemPrefab.name;
                gameObject2.transform.SetParent(listItem_grid.transform, false);
            }
            // Only the entry whose _id is 1 receives the panel info; all others get null.
            bool isFirstActivity = list2[j]._id == 1;
            if (isFirstActivity)
            {
                gameObject2.transform.GetComponent<BpActivetyItemView>().InitInfoShow(listItem_sv, list2[j], s_C_PanelInfo);
            }
            else
            {
                gameObject2.transform.GetComponent<BpActivetyItemView>().InitInfoShow(listItem_sv, list2[j], null);
            }
        }
        // Items were shown, hidden or added above, so the grid is flagged to lay them out again.
        listItem_grid.repositionNow = true;
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = new UIEventListener.VoidDelegate(CloseClick);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("BpAct_RefreshPanel", new Action<object>(RefreshPanelInfoShow));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("BpAct_RefreshPanel", new Action<object>(RefreshPanelInfoShow));
    }

    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
        GetPanelLogic().SendMsg(100, null, null);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private global::LogicLibrary.BangPaiActivityPanelLogic GetPanelLogic()
    {
        // The logic is looked up once and then reused.
        bool notCached = this.panelLogic == null;
        if (notCached)
        {
            this.panelLogic = ModelManager.Instance.Get<global::LogicLibrary.BangPaiActivityPanelLogic>();
        }
        return this.panelLogic;
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close("bangpaiactivitypanel");
    }

    public void CloseClick(GameObject go)
    {
        this.PlaySound();
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickLeftBtn()
    {
        // The guard keeps the value from going below zero: 0.15 becomes 0.05, while 0.05 is left
        // unchanged.
        bool canScroll = scrollBar.value >= 0.1f;
        if (canScroll)
        {
            scrollBar.value -= 0.1f;
        }
    }

    public void ClickRightBtn()
    {
        // Mirrors the left button so the value never passes 1: 0.85 becomes 0.95, while 0.95 is
        // left unchanged.
        bool canScroll = scrollBar.value <= 0.9f;
        if (canScroll)
        {
            scrollBar.value += 0.1f;
        }
    }
}
