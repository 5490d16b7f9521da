/*
 * Hosts a tabbed view in which each child of the tag grid is a tab whose name parses to an integer
 * id. At Awake, tabs failing either system-open check are hidden, and the first visible one
 * becomes the default. Init may override that tab and a position from a dictionary parameter, then
 * selects the tab. Selecting highlights the tab's label, moves the selection marker onto it, and
 * opens the matching sub-panel under panel_tf through a coroutine after closing the previous one.
 * Red points per tab are refreshed on Init and on every FRESH_RED_POINT message.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AllaNor;

/// <summary>
/// 战甲升阶界面
/// </summary>
public class EquipCapeUpgradePanelView : CustomBehavior
{
    public Transform tagSelect_tf;
    public UIGrid tag_grid;
    public Transform panel_tf;

    public Color tagSelectColor;
    public Color tagUnselectColor;

    public int curTagType;           //当前选中的Tag类型
    string lastOpenPanelName;
    UILabel curTagLabel;            //当前选中的Tag文本

    bool isOpeningPanel;            //正在打开界面

    int curTag;
    /// <summary>
    /// int.MaxValue means no position was requested; it is passed to UIManager.Open and reset after
    /// each open, so a position given to Init applies only to the first panel opened.
    /// </summary>
    int defaultPos = int.MaxValue;
    /// <summary>
    /// Maps a tab id to its "redPoint" child; filled only for visible tabs that have such a child.
    /// </summary>
    Dictionary<int, GameObject> rpDic = new Dictionary<int, GameObject>();

    void AddUIListeners()
    {

    }

    void AddListeners()
    {

        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }

    void RemoveListeners()
    {

        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }


    void Awake()
    {
        AddUIListeners();
        AddListeners();
	    InitTagEvent();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void InitTagEvent()
    {
        foreach (var item in tag_grid.transform)
        {
            var item_tf = item as Transform;

            // The tab id is the object name parsed with fallback 0; hidden tabs get no click
            // handler and no red-point entry.
            if (!SystemOpenUtil.CheckSystemOpen(StringExpand.AFToInt(item_tf.name, 0)) || !SystemOpenUtil.CheckUIDOpen(item_tf.name))
            {
                GameObjectExpand.AFHide(item_tf.gameObject);
                continue;
            }

	        // curTag stays 0 until the first visible tab, so grid order picks the default: if tabs
	        // 104811 and 104812 are both open, curTag becomes 104811.
	        if (curTag == 0)
            {
	            curTag = StringExpand.AFToInt(item_tf.name, 0);
	        }

            UIEventListener.Get(item_tf.gameObject).onClick = ClickTag;

            var rp_tf = item_tf.Find("redPoint");
            if (rp_tf != null)
            {
                rpDic[StringExpand.AFToInt(item_tf.name, 0)] = rp_tf.gameObject;
            }

        }

        // Repositions after hiding so the visible tabs close the gaps.
        tag_grid.Reposition();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            var tParam = (Dictionary<string, int>)param;

            if (tParam.ContainsKey("UIPanelID"))
            {
                curTag = tParam["UIPanelID"];
            }

            if (tParam.ContainsKey("position"))
            {
                defaultPos = tParam["position"];
            }
        }

        // Looks the tab up by the text form of curTag; if no child has that name, no tab is
        // selected.
        var item_tf = tag_grid.transform.Find("" + curTag);
        if (item_tf != null)
        {
            ClickTag(item_tf.gameObject);
        }

        CheckRedPoint();
    }

    void CheckRedPoint()
    {
        foreach (var item in rpDic)
        {
            item.Value.SetActive(RedPointTipsData.HasRedPoint(item.Key));
        }
    }

    void ClickTag(GameObject go)
    {
        // isOpeningPanel blocks clicks while OpenTagPanel waits a frame between closing and
        // opening.
        if (go == null || curTagType.Equals(go.name) || isOpeningPanel)
        {
            return;
        }

        if (curTagLabel != null)
        {
            curTagLabel.effectColor = tagUnselectColor;
        }

        curTagLabel = go.GetComponentInChildren<UILabel>();
        curTagLabel.effectColor = tagSelectColor;
        curTagType = StringExpand.AFToInt(go.name, 0);

        // Reparents the marker to the clicked tab and resets its transform so it sits on the new
        // selection.
        tagSelect_tf.SetParent(go.transform);
        tagSelect_tf.AFReset();

        var open_panel = "";

        // Only these two ids open a sub-panel; any other id closes the current one and opens
        // nothing.
        switch (curTagType)
        {
            case 104811:
                open_panel = "equipcapetrainpanel";
                break;

            case 104812:
                open_panel = "equipcapewashpanel";
                break;
        }

        if (!string.IsNullOrEmpty(open_panel))
        {
            StartCoroutine(OpenTagPanel(open_panel));
        }
        else
        {
            CloseTagPanel();
        }
    }

    IEnumerator OpenTagPanel(string panel_name)
    {
        if (!string.IsNullOrEmpty(panel_name))
        {
            isOpeningPanel = true;
            CloseTagPanel();
            // Waits one frame after closing before opening the new panel.
            yield return null;

            lastOpenPanelName = panel_name;

            UIManager.GetInstance().Open(panel_name, defaultPos, 1000, panel_tf, null, false, UIManager.UILayerType.Default);
            isOpeningPanel = false;
            defaultPos = int.MaxValue;
        }

        yield return null;
    }


    void CloseTagPanel()
    {
        if (!string.IsNullOrEmpty(lastOpenPanelName))
        {
            UIManager.GetInstance().Close(lastOpenPanelName);
            lastOpenPanelName = "";
        }
    }

    void OnUpdateRedPointTip(object param)
    {
        CheckRedPoint();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
