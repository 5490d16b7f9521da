/*
 * Builds the guild welfare panel: on Start it sends a guild LuaMsg, wires the close button, then
 * fills a grid with one BpWelfareItemView per GuildWelfareDB row from BangPaiWelfarePanelLogic.
 * Existing grid children are reused before new ones are instantiated from the prefab, and the grid
 * is then told to lay itself out again. Closing goes through UIManager with panelName.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LogicLibrary;
using AllaNor;

//帮派福利面板
public class BangPaiWelfarePanelView : MonoBehaviour 
{
    public GameObject close_go;

    public UIScrollView listItem_sv;
    public UIGrid listItem_grid;
    public GameObject listItemPrefab;


    /// <summary>
    /// The key ClosePanel passes to UIManager.Close.
    /// </summary>
    public const string panelName = "bangpaiwelfarepanel";
    public const int panelUID = 1078;


    /// <summary>
    /// Filled lazily by GetPanelLogic and stays null until the first call.
    /// </summary>
    BangPaiWelfarePanelLogic panelLogic;
	// Use this for initialization
	void Start () 
    {
        Global.mInterClient.LuaMsg("guild", 134, "");
        AddUIListeners();
        InitShowInfo();
	}

    void RefreshPanelInfoShow()
    {
        RefreshListItemShow();
    }

    void RefreshListItemShow()
    {
        List<GameObject> _list = new List<GameObject>();

        // Every existing child is collected and passed to AFHide first, and only as many as there
        // are rows get AFShow again. With 5 children and 3 rows, children 0-2 are reused and 3-4
        // stay hidden. With 2 children and 4 rows, both are reused and two more are instantiated.
        for (int i = 0; i < listItem_grid.transform.childCount; i++)
        {
            GameObject p_go = listItem_grid.transform.GetChild(i).gameObject;
            p_go.AFHide();
            _list.Add(p_go);
        }

        List<GuildWelfareDB> datas = GetPanelLogic().GetGuildWelfareDBs();
        for (int i = 0; i < datas.Count; i++)
        {
            GameObject p_go;
            if (i < _list.Count)
            {
                p_go = _list[i];
                p_go.AFShow();
            }
            else
            {
                p_go = GameObject.Instantiate(listItemPrefab) as GameObject;
                // Unity names instantiated copies with a "(Clone)" suffix, so the prefab's name is
                // restored here.
                p_go.name = listItemPrefab.name;
                // Passing false keeps the prefab's local position, rotation and scale under the
                // grid.
                p_go.transform.SetParent(listItem_grid.transform, false);
            }

            p_go.transform.GetComponent<BpWelfareItemView>().InitInfoShow(listItem_sv, datas[i]);
        }
        // Rows were shown, hidden or added above, so UIGrid must lay out its children again.
        listItem_grid.repositionNow = true ;
    }

    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    /// <summary>
    /// 数据初始化编辑区域
    /// </summary>
    public void InitShowInfo()
    {
        RefreshPanelInfoShow();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }


    BangPaiWelfarePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            // Fetched once from ModelManager and reused by later calls.
            panelLogic = ModelManager.Instance.Get<BangPaiWelfarePanelLogic>();
        }

        return panelLogic;
    }

// 关闭界面按钮点击回调
    public void CloseClick(GameObject go)
    {
        ClosePanel();
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
