/*
 * Builds the marriage ring selection panel and keeps each row current. Start either builds the
 * rows at once or waits for a ring id to reach GetRingID through the message dispatcher. Rows come
 * from the ring list of marriage table row 1 and are indexed by item id in ringItemDict. Item
 * change messages then refresh only the matching row.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

public class MarrySelectRingPanelDataView : CustomBehavior
{
    public UIButton close_btn;
    public UIGrid item_grid;
    public GameObject marrySelectRingItem_pref;

    private int ringId;
    private Dictionary<int, MarrySelectRingItemDataView> ringItemDict = new Dictionary<int,MarrySelectRingItemDataView>();
    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    //系统退出机制
    private void OnDestroy()
    {
        RemoveListeners();
    }

    void Start()
    {
        // In marry states 0 and 4, rows are built at once with ringId still 0, so no ring is
        // treated as current; other states send the Lua request and build nothing here.
        if(Global.mInterClient.mMainCharacter.mMarryState == 0 
            || Global.mInterClient.mMainCharacter.mMarryState == 4)
        {
            CreatItem();
        }
        else
        {
            Global.SendLuaMsg("marrySystem", 100, "");
        }
    }

    /// <summary>
    /// 界面UI的消息监听
    /// </summary>
    private void AddUIListeners()
    {
    }

    /// <summary>
    /// 逻辑消息监听的添加
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("MarrySelectRingPanelData_GetRing", new Action<object>(GetRingID));
        // Both listeners are registered in Awake and removed in OnDestroy with the same keys.
        MsgDispatch.AddListener(1000003, new Action<object>(Process_Item_Change));
    }

    /// <summary>
    /// 逻辑信息监听的移除
    /// </summary>
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("MarrySelectRingPanelData_GetRing", new Action<object>(GetRingID));
        MsgDispatch.RemoveListener(1000003, new Action<object>(Process_Item_Change));
    }

    private void GetRingID(object param)
    {
        // Convert.ToInt32 accepts any convertible payload and throws on values it cannot convert;
        // each call builds a further set of rows.
        ringId = Convert.ToInt32(param);
        CreatItem();
    }

    private void CreatItem()
    {
        marriageDB db = JsonDB.Get_marriageDB(1);
        if (db !=null)
        {
            for(int i = 0;i<db._ring.Length;i++)
            {
                // Each ring entry packs item id (x), currency type (y) and price (z), in SetData's
                // parameter order.
                DBVector3 info = db._ring[i];
                MarrySelectRingItemDataView item = Global.AddWidget<MarrySelectRingItemDataView>(
                    item_grid.transform, marrySelectRingItem_pref);
                item.SetData(info._value_x, info._value_y, info._value_z,ringId);
                // Keyed by item id, so a repeated id keeps only the last row in the lookup.
                ringItemDict[info._value_x] = item;
            }
        }
        // Set even when the table row is missing, so the grid lays out whatever children it has.
        item_grid.repositionNow = true;
    }

    void Process_Item_Change(object param)
    {
        // Payloads that are not a Dictionary<string, int> are ignored; a matching dictionary must
        // contain both "clientmsg" and "typeID", or the indexer throws.
        Dictionary<string, int> param_dic = param as Dictionary<string, int>;
        if (param_dic != null)
        {
            //param_dic["clientmsg"],1.表示背包消息，
            if (param_dic["clientmsg"] != 1)
            {
                int typeID = param_dic["typeID"];
                if(ringItemDict.ContainsKey(typeID))
                {
                    ringItemDict[typeID].UpdateStatus();
                }
            }
        }
    }

    #region 按钮点击
    
    /// <summary>
    /// 关闭选择戒指面板
    /// </summary>
    void Close()
    {
        UIManager.GetInstance().Close("marryselectringpanel");
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    public void CloseClick()
    {
        Close();
    }

    /// <summary>
    /// 按钮点击播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
