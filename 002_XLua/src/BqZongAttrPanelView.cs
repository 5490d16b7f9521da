/*
 * Shows the summary popup for treasure-ware totals: the active count, the combat value and the
 * sorted attribute list. Init places the content from an optional "LocalPos" and passes "Data" to
 * RefreshPanelShow. RefreshPanelShow counts active items from the cached BaoQiPanelLogic and
 * reuses the grid rows, adding rows from the template as needed. It then grows the background for
 * each attribute up to a cap, and shows the drag area only when the cap is reached. Clicking the
 * mask closes the panel.
 */
using System.Collections.Generic;
using LogicLibrary;
using TreasureWare;
using UnityEngine;

public class BqZongAttrPanelView : CustomBehavior
{
    public GameObject content_go;
    public UIScrollView otherAttr_sv;
    public UISprite bg_spr;
    public UILabel zhanDouLi_lbl;
    public GameObject zongAtrrMask_go;
    public UILabel activeNum_lbl;
    public UIGrid otherAttr_grid;
    public UIDragScrollView attrDragSv;
    public GameObject otherAttr;

    public const string panelName = "bqzongattrpanel";

    public const int bgMaxHeight = 370;
    public const int bgInitHeight = 125;
    public const int bgAddHeight = 20;

    private BaoQiPanelLogic panelLogic;

    /// <summary>
    /// Hides the drag area first, so only a capped refresh shows it again. A param that is not a
    /// string-keyed dictionary ends in the swallowed exception.
    /// </summary>
    public override void Init(object param)
    {
        try
        {
            GameObjectExpand.AFHide(attrDragSv.gameObject);
            if (param != null)
            {
                var data = param as Dictionary<string, object>;
                if (data.ContainsKey("LocalPos"))
                {
                    content_go.transform.localPosition = (Vector3)data["LocalPos"];
                }
                else
                {
                    content_go.transform.localPosition = Vector3.zero;
                }

                if (data.ContainsKey("Data"))
                {
                    var bqInfo = data["Data"] as S_C_TreasureWareAllInfo;
                    RefreshPanelShow(bqInfo);
                }
            }
        }
        catch
        {
        }
    }

    private void RefreshPanelShow(object param = null)
    {
        if (param == null)
        {
            return;
        }

        var bqInfo = param as S_C_TreasureWareAllInfo;
        int totalBqNum = GetPanelLogic().allBqItemData.Count;
        int actNum = bqInfo.nActNum;
        int allCe = bqInfo.nAllCe;
        int currentActNum = 0;
        var tempAllDatas = new List<BqItemData>(GetPanelLogic().allBqItemData.Values);
        // The active count comes from the logic's items with activeIs above zero, not from the
        // message's nActNum.
        for (int i = 0; i < tempAllDatas.Count; i++)
        {
            var itemdata = tempAllDatas[i];
            if (itemdata.activeIs > 0)
            {
                currentActNum++;
            }
        }

        activeNum_lbl.text = Global.GetTip("BaoQiPanel_Tip_4", currentActNum, totalBqNum);
        zhanDouLi_lbl.text = Global.GetTip("BaoQiPanel_Tip_5", allCe);

        var allObjs = new List<GameObject>();
        int cAttrNum = otherAttr_grid.transform.childCount;
        // All existing rows are hidden first. Rows past the new attribute count stay hidden, and
        // missing rows are cloned from otherAttr under the grid.
        for (int i = 0; i < cAttrNum; i++)
        {
            var cAttr = otherAttr_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(cAttr);
            allObjs.Add(cAttr);
        }

        var allShowAttrList = new List<AttrSortShow>();
        for (int i = 0; i < bqInfo.allAttrList.Count; i++)
        {
            var attrD = bqInfo.allAttrList[i];
            allShowAttrList.Add(GetPanelLogic().GetAttrSortShow(attrD.key, attrD.value));
        }

        // Sorts ascending by attrSort, so rows appear in the order the logic assigns.
        allShowAttrList.Sort((data1,  data2)=>
        {
            return data1.attrSort.CompareTo(data2.attrSort);
        });

        for (int i = 0; i < allShowAttrList.Count; i++)
        {
            GameObject temp_obj;
            if (i < allObjs.Count)
            {
                temp_obj = allObjs[i];
                GameObjectExpand.AFShow(temp_obj);
            }
            else
            {
                temp_obj = Instantiate(otherAttr);
                temp_obj.name = otherAttr.name;
                temp_obj.transform.SetParent(otherAttr_grid.transform, false);
            }

            var obv = temp_obj.transform.GetComponent<BpOtherAttrView>();
            obv.InitShow(allShowAttrList[i].attrId, (long)allShowAttrList[i].attrValue);
        }

        otherAttr_grid.Reposition();
        otherAttr_sv.ResetPosition();


        // 3 attributes give 125 + 20*3 = 185. From 13 attributes on, the height would be 385 or
        // more, so it is capped at 370 and the list scrolls.
        var bgHeight = bgInitHeight + bgAddHeight * bqInfo.allAttrList.Count;
        if (bgHeight >= bgMaxHeight)
        {
            bgHeight = bgMaxHeight;
            GameObjectExpand.AFShow(attrDragSv.gameObject);
        }

        bg_spr.height = bgHeight;
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(zongAtrrMask_go).onClick = ZongAtrrMaskClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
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


    public void ZongAtrrMaskClick(GameObject go)
    {
        ClosePanel();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Fetches the logic from ModelManager on first use and reuses the cached reference afterwards.
    /// </summary>
    private BaoQiPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }

        return panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
