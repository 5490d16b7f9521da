/*
 * Keeps the JYL panel's pending entries in a static list shared by every instance, and forwards
 * the panel's lifecycle and clicks as named messages that carry this panel. The static list
 * outlives the panel until ClearParam empties it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class JYLPanelData : MonoBehaviour
{
    public class LoadJYLPanelParam
    {
        public string content;
        public int seed;
    }
    public static JYLPanelData Instance;

    /// <summary>
    /// Capped at 10 entries, with the oldest first.
    /// </summary>
    public static List<LoadJYLPanelParam> paramList = new List<LoadJYLPanelParam>();

    public JYLItem itemPrefab;
    public Transform itemTransform;
    public UILabel labelNumber;
    public UIScrollBar slider;

    private List<JYLItem> itemList = new List<JYLItem>();
    private object typeObj;
    

    //---------------系统接口及事件-----------

    public static LoadJYLPanelParam MakeJYLPanelParam(Dictionary<object, object> MSG, string data)
    {
        // The seed must be a boxed int under the key seed, or the cast throws.
        int seed = (int)MSG["seed"];
        LoadJYLPanelParam param = new LoadJYLPanelParam()
        {
            content = data,
            seed = seed,
        };
        return param;
    }

    /// <summary>
    /// Entries are keyed by their second '#' field. A new entry replaces an older one with the same
    /// key, and when the list is full the oldest entry is dropped. For example, with 10 entries and
    /// no match, index 0 goes and the new entry is appended, so the count stays 10. With a match,
    /// only the matching entry is removed before the append.
    /// </summary>
    public static void AddParam(LoadJYLPanelParam param)
    {
        for (int i = 0; i < paramList.Count; i++)
        {
            LoadJYLPanelParam temp = paramList[i];
            string[] ss = temp.content.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            string[] ss1 = param.content.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            if (ss[1].Equals(ss1[1]))
            {
                paramList.Remove(temp);
                break;
            }
        }
        //限制JYL条数
        if (paramList.Count == 10)
            paramList.RemoveAt(0);
        paramList.Add(param);
    }

    public static void ClearParam()
    {
        paramList.Clear();
    }

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
	typeObj = HotInterface.InitObject("LogicLibrary.JYLPanelLogic");
        MsgDispatch.SendMsg("jYLPanel_Awake", this);
    }

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        MsgDispatch.SendMsg("jYLPanel_Start", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("jYLPanel_OnDestroy", this);
    }

    //---------------逻辑Lua方法---
    public void AddMsg(LoadJYLPanelParam param)
    {
        // Listeners get the panel under this and the entry under param.
        Dictionary<string, object> dataMap = new Dictionary<string, object>();
        dataMap.Add("this", this);
        dataMap.Add("param", param);
        MsgDispatch.SendMsg("jYLPanel_AddMsg", dataMap);
    }

    public void ClickItem()
    {
        MsgDispatch.SendMsg("jYLPanel_ClickItem", this);
    }

    //---------------Unity接口及事件-----------
    /// <summary>
    /// 关闭
    /// </summary>
    public void OnCloseClick()
    {
        MsgDispatch.SendMsg("jYLPanel_OnCloseClick", this);
    }
}
