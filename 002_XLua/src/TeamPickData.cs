/*
 * Team pickup prompt panel that keeps one row per offered item, keyed by sItemKey. Rows come from
 * Init or from message 219 with window 54 and talk 1. Talk 2 removes rows by key. When the last
 * row is removed, the panel closes itself. It also closes on BACKLOGIN, BACKSELECTCHAR and
 * DISCONNECT. Each listener added in Awake is removed in OnDestroy.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ObnoRio;
using AllaNor;
using TeamPickUp;

/// <summary>
/// logic name:组队拾取提示界面
/// </summary>
public class TeamPickData : CustomBehavior
{
	/// <summary>
	/// Maps item key to its row. MakeItems adds entries and RemoveItem deletes them, and the panel
	/// closes once no entries remain.
	/// </summary>
	private Dictionary<int, TeamPickItemData> cacheItems = new Dictionary<int, TeamPickItemData>();

    public GameObject TeamPickPanelItem_pref;
    public UIGrid ItemParent_grid;

    void Awake()
    {
		MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, ClosePanel);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, ClosePanel);
        MsgDispatch.AddListener(LocalMsgType.DISCONNECT, ClosePanel);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, ClosePanel);
        MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, ClosePanel);
        MsgDispatch.RemoveListener(LocalMsgType.DISCONNECT, ClosePanel);
    }

    void ClosePanel(object param)
    {
        UIManager.GetInstance().Close("teampickpanel");
    }

	public override void Init(object param)
	{
        // A null param leaves the panel with no rows. Any other type makes the cast below throw.
        if (param == null)
            return;

        sPickInfos pickInfos = (sPickInfos)param;
        MakeItems(pickInfos);
	}

    void CommonLuaMsg(object param)
    {
        // The payload must be a dictionary holding "windowid", "talkid" and "msg". A missing key
        // or a wrong value type throws.
        Dictionary<object, object> args = (Dictionary<object, object>)param;
        int windowId = (int)args["windowid"];
        int talkId = (int)args["talkid"];
        Stream msgStream = (Stream)args["msg"];
        if (windowId == 54)
        {
            if (talkId == 1)
            {
                sPickInfos pickInfos = Global.ProtoDeserialize<sPickInfos>(msgStream);
                MakeItems(pickInfos);
            }
            else if (talkId == 2)
            {
                sRemoveItem removeItem = Global.ProtoDeserialize<sRemoveItem>(msgStream);
                RemoveItem(removeItem);
            }
        }
    }

    void MakeItems(sPickInfos pickInfos)
    {
        if (pickInfos != null)
        {
			var size = pickInfos.sItemList.Count;
            if (size > 0)
            {
                for (int i = 0; i < size; ++i)
                {
                    TeamPickItemData item = Global.AddWidget<TeamPickItemData>(ItemParent_grid.transform, TeamPickPanelItem_pref);
                    item.SetItem(pickInfos.sItemList[i]);
                    // Dictionary.Add throws if a key already in the cache arrives again. Rows
                    // created before that point stay on the grid.
                    cacheItems.Add(pickInfos.sItemList[i].sItemKey, item);
                }
                // The grid is repositioned only when rows were added. An empty list changes
                // nothing.
                ItemParent_grid.repositionNow = true;
            }
        }
    }

    void RemoveItem(sRemoveItem removeItem)
    {
        if (removeItem != null)
        {
            int size = removeItem.sRemoveKey.Count;
            for (int i = 0; i < size; ++i)
            {
                int itemKey = removeItem.sRemoveKey[i];

                // Keys without a row are skipped. For example, with cached keys 5 and 7, removing
                // [7, 9] destroys row 7, ignores 9, and keeps the panel open.
                if (cacheItems.ContainsKey(itemKey))
                {
                    GameObject.Destroy(cacheItems[itemKey].gameObject);
                    cacheItems.Remove(itemKey);
                }
            }
            ItemParent_grid.repositionNow = true;
        }
        // This check runs even when removeItem is null, so an empty cache closes the panel in that
        // case too.
        if (cacheItems.Count == 0)
        {
            UIManager.GetInstance().Close("teampickpanel");
        }
    }
}
