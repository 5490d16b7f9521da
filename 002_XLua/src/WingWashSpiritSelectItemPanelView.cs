/*
 * Shows the cost items the player can pick for one wing wash spirit slot. Init takes a
 * "slotId|selectedItemInfo" string. CreatItemList then counts the locked attributes in that slot's
 * node and uses the count to pick one entry from the orange clear list and one from the red clear
 * list of the slot's config. Each entry goes to a pooled WingWashSpiritSelectItemView together
 * with the current selection, so the row can show a select or a cancel look. Both close buttons
 * shut the panel by its registered name.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using LogicLibrary;

public class WingWashSpiritSelectItemPanelView : CustomBehavior
{
    public GameObject maskClose_go;

    public UIScrollView item_sv;
    public UIGrid item_grid;

    public GameObject rightTopClose_go;

    public GameObject selectItemPrefab;

    public const string panelName = "wingwashspiritselectitempanel";

    private WingWashSpiritPanelLogic panelLogic = null;
    public WingWashSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }
    private int curSelectId = 0;
    public int GetCurSelectId
    {
        get { return curSelectId; }
        set { curSelectId = value; }
    }
    private string curSelectItemInfo = "";
    public string GetCurSelectItemInfo
    {
        get { return curSelectItemInfo; }
        set { curSelectItemInfo = value; }
    }

    #region MonoBehaviour START &ADD LISTENER/REMOVE LISTENER
    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(rightTopClose_go).onClick = RightTopCloseClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 删除监听
    /// </summary>
    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {

    }
    #endregion

    #region OVERRIDE METHOD
    /// <summary>
    /// A null param builds nothing. Without a part after '|', the current selection keeps its
    /// earlier value.
    /// </summary>
    public override void Init(object param)
    {
        if (null != param)
        {
            string[] array = param.ToString().Split('|');
            GetCurSelectId = AFUtil.ParseInt(array[0]);
            if (array.Length > 1)
            {
                GetCurSelectItemInfo = array[1];
            }
            CreatItemList();
        }
    }
    #endregion

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region BUTTON EVENT
    /// <summary>
    /// 创建物品列表
    /// </summary>
    private void CreatItemList()
    {
        // Existing grid children are hidden and collected as a pool, so rows from an earlier open
        // are reused in order instead of being created again.
        int childCount = item_grid.transform.childCount;
        List<GameObject> itemViewList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject tempGo = item_grid.transform.GetChild(i).gameObject;
            tempGo.SetActive(false);
            itemViewList.Add(tempGo);
        }

        WingWashSpirit.singWashleSpiritNode sNode = GetPanelLogic.GetSingWashleSpiritNode(GetCurSelectId);
        // lockNum stays 0 when the node is missing.
        int lockNum = 0;
        if (null != sNode)
        {
            for (int i = 0; i < sNode.attributeList.Count; i++)
            {
                if (sNode.attributeList[i].bLock)
                {
                    lockNum++;
                }
            }
        }

        washSpiritDB wsDB = GetPanelLogic.GetWashSpiritDB(GetCurSelectId);
        if (null != wsDB)
        {
            List<string> strList = new List<string>();
            string[] ors = wsDB._orange_clear.Split('|');
            // lockNum is the entry index. With one locked attribute and "a|b|c", entry b is used.
            // When lockNum is past the end, that colour adds nothing, so the list holds at most
            // two items.
            if (lockNum < ors.Length)
            {
                strList.Add(ors[lockNum]);
            }

            string[] reds = wsDB._red_clear.Split('|');
            if (lockNum < reds.Length)
            {
                strList.Add(reds[lockNum]);
            }

            for (int i = 0; i < strList.Count; i++)
            {
                // Each entry is "itemId;count", and only the id is read here to get the quality.
                // An entry whose item definition is missing is skipped, and pool slot i then stays
                // hidden.
                itemdefDB qualityItemDB = JsonDB.Get_itemdefDB(AFUtil.ParseInt(strList[i].Split(';')[0]));
                if (null != qualityItemDB)
                {
                    int quality = qualityItemDB._quality;
                    GameObject itemGo;
                    if (i < itemViewList.Count)
                    {
                        itemGo = itemViewList[i];
                        itemGo.SetActive(true);
                    }
                    else
                    {
                        // Rows beyond the pool are created from the prefab and parented without
                        // keeping their world position, so the grid can lay them out.
                        itemGo = Instantiate(selectItemPrefab) as GameObject;
                        itemGo.name = selectItemPrefab.name;
                        itemGo.transform.SetParent(item_grid.transform, false);
                    }
                    itemGo.transform.GetComponent<WingWashSpiritSelectItemView>().InitInfoShow(item_sv, strList[i], quality, GetCurSelectItemInfo);
                }
            }
        }

        // The grid is repositioned after all rows are set so it accounts for hidden and new rows,
        // and then the scroll view position is reset.
        item_grid.Reposition();
        item_sv.ResetPosition();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// The mask closes the panel without the sound that the top-right button plays.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void RightTopCloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }
    #endregion

    #region PUBLIC METHOD
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
