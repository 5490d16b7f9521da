/*
 * Shows the reward list for each rank of the grab-flag war in a scrolling grid. Awake makes a
 * click on the background mask close the panel; Start fills the grid from the rank award table,
 * reusing existing grid children and instantiating rankItemPre for any extra rows. Closing always
 * goes through UIManager by panelName.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 夺旗领土奖励 面板
/// </summary> 
public class ZhanJiangRankWinPanelView : MonoBehaviour
{

    #region Public UI Param
    public GameObject close_go;
    public UIScrollView previerItem_sv;
    public UIGrid previewWinItem_grid;
    public GameObject maskClose_go;
    #endregion

    #region Const Param
    /// <summary>
    /// Registered name that UIManager uses to close this panel.
    /// </summary>
    public const string panelName = "zhanjiangrankwinpanel";

    //预设
    public GameObject rankItemPre;
    #endregion

    /// <summary>
    /// 显示面板信息
    /// </summary>
    private void ShowPanelInfo()
    {
        ShowRankItem();
    }

    /// <summary>
    /// 显示排行榜信息
    /// </summary>
    private void ShowRankItem()
    {
        // Hides every existing grid child and collects it, so rows can be reused before new ones
        // are instantiated.
        int childCount = previewWinItem_grid.transform.childCount;
        List<GameObject> gos = new List<GameObject>();

        for (int i = 0; i < childCount; i++)
        {
            GameObject item = previewWinItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(item);
            gos.Add(item);
        }
        // Rows follow the enumeration order of the table values, and the rank passed is position +
        // 1, so the third value is shown as rank 3.
        List<grab_flag_war_rank_awardDB> awardInfo = new List<grab_flag_war_rank_awardDB>(JsonDB.grab_flag_war_rank_awardDBDict.Values);
        for (int i = 0; i < awardInfo.Count; i++)
        {
            GameObject temp;
            // Example: 2 existing children and 5 awards means rows 0–1 are reused and shown and
            // rows 2–4 are instantiated; with more children than awards, the extra children stay
            // hidden.
            if (i < gos.Count)
            {
                temp = gos[i];
                GameObjectExpand.AFShow(temp);
            }
            else
            {
                temp = (GameObject)UnityEngine.Object.Instantiate(rankItemPre);
                temp.name = rankItemPre.name;
                // Passing false to SetParent keeps the prefab's local position, rotation and scale
                // under the grid.
                temp.transform.SetParent(previewWinItem_grid.transform, false);
            }
            // Each row object must carry a ZhanJiangRankWinItemView; it receives the scroll view,
            // the rank and _awards_front.
            temp.transform.GetComponent<ZhanJiangRankWinItemView>().InitInfoShow(previerItem_sv, (i + 1), awardInfo[i]._awards_front);
        }

        // Lays out the grid again, then resets the scroll view so it reflects the new row count.
        previewWinItem_grid.repositionNow = true;
        previerItem_sv.ResetPosition();
    }

    /// <summary>
    /// 添加Ui监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 移除监听
    /// </summary>
    private void RemoveListeners()
    {

    }

    /// <summary>
    /// Listeners are registered in Awake, before Start fills the rows.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    private void Start()
    {
        ShowPanelInfo();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 关闭按钮响应
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        ClosePanel();
    }

    /// <summary>
    /// 背景图
    /// </summary>
    /// <param name="go"></param>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
