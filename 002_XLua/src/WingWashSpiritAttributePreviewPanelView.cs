/*
 * Shows a preview of the value range of each attribute for one wash-spirit record. Init turns the
 * parameter's string form into an id, and CreatAttributeShow fills a grid from that record.
 * Existing grid rows are hidden and reused by index, and rows are instantiated from
 * attributePrefab only when there are not enough. Each row shows an attribute name and its
 * min-to-max text, and the grid and scroll view are reset afterwards. Tapping the mask closes the
 * panel by its name.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using InterMsg;

/// <summary>
/// 翅膀洗神属性预览
/// </summary>
public class WingWashSpiritAttributePreviewPanelView : CustomBehavior
{
    #region 变量

    /// <summary>
    /// 面板名
    /// </summary>
    public const string panelName = "wingwashspiritattributepreviewpanel";

    public GameObject maskClose_go;

    public UIScrollView attribute_sv;
    public UISprite bg_spr;
    public UIGrid attribute_grid;
    public GameObject attributePrefab;

    private WingWashSpiritPanelLogic panelLogic;
    /// <summary>
    /// Fetches the panel logic from ModelManager on first access and caches it for later calls.
    /// </summary>
    public WingWashSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null) panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            return panelLogic;
        }

    }



    #endregion

    #region 方法

    #region 监听

    private void AddUIListeners()
    {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #endregion

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // A string that does not parse gives id 0. A null parameter skips the refresh, so rows
            // from an earlier call stay on screen.
            int id = AFUtil.ParseInt(param.ToString(), 0);
            InitInfoShow(id);
        }
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitInfoShow(int id)
    {
        CreatAttributeShow(id);
    }

    private void CreatAttributeShow(int id)
    {
        // All current rows are hidden first, so rows from an earlier record do not stay visible.
        // They are collected in child order, so row j can be reused for entry j.
        int childCount = attribute_grid.transform.childCount;
        var recycledGoList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            var go = attribute_grid.transform.GetChild(i).gameObject;
            go.SetActive(false);
            recycledGoList.Add(go);
        }
        var vcDb = GetPanelLogic.GetWashSpiritDB(id);
        // With no record, every row stays hidden and the grid is not repositioned.
        if (vcDb != null)
        {
            string[] splits = vcDb._attrMaxValue.Split('|');
            // Entries are split by '|' and each entry by ';' into id, min and max. For example,
            // "5;10;20|7;3;9" gives attribute 5 from 10 to 20 and attribute 7 from 3 to 9. An
            // empty entry is skipped, but j still advances, so its row stays hidden.
            for (int j = 0; j < splits.Length; j++)
            {
                var attData = splits[j];
                if (!string.IsNullOrEmpty(attData))
                {
                    // Each entry needs at least three ';' parts. A part that does not parse reads
                    // as 0.
                    string[] att = attData.Split(';');
                    int att_id = AFUtil.ParseInt(att[0], 0);
                    int att_min = AFUtil.ParseInt(att[1], 0);
                    int att_max = AFUtil.ParseInt(att[2], 0);
                    //属性
                    GameObject attGo = null;
                    if (j < recycledGoList.Count)
                    {
                        attGo = recycledGoList[j];
                        attGo.SetActive(true);
                    }
                    else
                    {
                        attGo = GameObject.Instantiate(attributePrefab) as GameObject;
                        // The copy gets the prefab's name, so an instantiated row is named like a
                        // reused one.
                        attGo.name = attributePrefab.name;
                        // Passing false keeps the prefab's local layout under the grid instead of
                        // its world position.
                        attGo.transform.SetParent(attribute_grid.transform, false);
                    }
                    attGo.transform.GetComponent<UILabel>().text = Global.GetTip("WingWashSpiritPanel_Tip_16", Global.GetAttributeNameWithSpace(att_id), "");
                    // The child label joins the min value, wrapped by GetAttributeUpValueStr, with
                    // the max value, formatted through tip 17.
                    attGo.transform.GetChild(0).GetComponent<UILabel>().text =
                        GetAttributeUpValueStr(Global.GetAttributeNum(att_id, att_min, false, 2))
                        + Global.GetTip("WingWashSpiritPanel_Tip_17", Global.GetAttributeNum(att_id, att_max, false, 2));
                }
            }
            // This runs only after every row is filled, so the layout counts all active rows.
            // ResetPosition then scrolls back to the start.
            attribute_grid.Reposition();
            attribute_sv.ResetPosition();
        }

    }

    private string GetAttributeUpValueStr(string content = "")
    {
        return Global.GetTip("WingWashSpiritPanel_Tip_26", content);
    }
    #region 点击事件处理

    //点击空白关闭面板
    public void MaskCloseClick(GameObject go)
    {
        UIManager.GetInstance().Close(WingWashSpiritAttributePreviewPanelView.panelName);
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
