/*
 * Shows sweep results with one row per run, and each row's items pop in one at a time. Init takes
 * the list of sweep nodes, Awake finds the widgets and hides the row template, and Start builds a
 * row per node with its run number and item icons, then starts DoAnim. DoAnim hides every row,
 * waits one frame, then reveals the rows in order, growing each item from zero to full size with
 * short pauses and moving the scroll bar to its end from the fifth row on. Rows appear only if
 * Init supplied a list before Start runs.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using AllaNor;
public class StorylineSweepPanel : CustomBehavior
{

    private UIScrollBar awardScrollBar;
    private UIGrid rewardsGrid;
    private UIScrollView rewardScrollView;
    
    /// <summary>
    /// Set by Init. It stays null when Init gets null or is not called, and then Start builds no
    /// rows.
    /// </summary>
    private List<copy_checkpoint.SweepNode> commonAwardInfos;
  
    private Transform bg;
    private GameObject sweepItem;
    /// <summary>
    /// The icon prefab is assigned outside this class, since Awake never looks it up.
    /// </summary>
    public GameObject pubItemPref;
    /// <summary>
    /// Holds the rows created in Start, in display order, for DoAnim to reveal.
    /// </summary>
    private List<Transform> rewardItemList = new List<Transform>();

    public void Awake()
    {
        //扫荡通用奖励列表
        awardScrollBar = transform.Find("ScrollBar").GetComponent<UIScrollBar>();
        bg = transform.Find("bg");
        rewardsGrid = transform.Find("sweepScorllView/sweepParent").GetComponentInChildren<UIGrid>();
        rewardScrollView = transform.GetComponentInChildren<UIScrollView>();
        sweepItem = transform.Find("sweepItem").gameObject;
        // The template stays inactive. Each copy is made active only when its award grid is found.
        sweepItem.SetActive(false);
    }



    public override void Init(object param)
    {
        if (param != null)
        {
            // A param of any other type makes this cast throw.
            commonAwardInfos = (List<copy_checkpoint.SweepNode>)param;
        }
    }
    
    void Start()
    {
        // Requests a background frame of 840 by 650 that uses this panel's close handler. It is
        // drawn by whichever listener handles SHOW_PUBBGPREFAB.
        var bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("StorylineSweepPanel_Title"), bg, OnClickClose,
            PubBgPrefabType.BgType1, 840, 650);
        bgParam.ShowBgShield = false;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);
        //扫荡结果通用奖励
        if (commonAwardInfos != null)
        {
            var panel = transform.GetComponent<UIPanel>();
            var depth = 0;
            if (panel != null)
                depth = panel.depth;
            if (rewardsGrid.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(rewardsGrid.transform);
            }
            for (int i = 0; i < commonAwardInfos.Count; i++)
            {
                // Each sweep node gets one copy of the row template.
                var itemT = Global.AddWidget<Transform>(rewardsGrid.transform, sweepItem);
                if (itemT != null)
                {
                    //每场战斗奖励次序
                    var labelTex = itemT.GetComponentInChildren<UILabel>();
                    //每场战斗奖励
                    var awardGrid = Global.FindChild(itemT, "sweepAward_grid").GetComponent<UIGrid>();
                    if (labelTex != null)
                    {
                        // Runs are numbered from 1, so the first node reads as run 1.
                        labelTex.text = Global.GetTip("StorylineSweepPanel_SweepLabel", i + 1);
                    }
                    if (awardGrid != null)
                    {
                        itemT.gameObject.SetActive(true);
                        // 创建显示格子
                        if (awardGrid.transform.childCount > 0)
                        {
                            NGUITools.DestroyChildren(awardGrid.transform);
                        }
                        for (int j = 0; j < commonAwardInfos[i].items.Count; j++)
                        {
                            UtilItemParam param = new UtilItemParam();
                            param.mParent = awardGrid.transform;
                            param.mTypeID = commonAwardInfos[i].items[j].nItemID;
                            param.mZipNum = commonAwardInfos[i].items[j].nCount;
                            Global.AddWidget<PubItemView>(awardGrid.transform, pubItemPref).Create(param);  
                        }
                        awardGrid.repositionNow = true;
                    }
                }
                rewardItemList.Add(itemT);
            }
            // The scroll view returns to its start and the grid lays out the new rows before
            // DoAnim hides them for the reveal.
            rewardScrollView.ResetPosition();
            rewardsGrid.Reposition();
        }

        StartCoroutine(DoAnim());
    }

    private IEnumerator DoAnim()
    {
        // Rows are hidden first so they can be revealed in order. The yield lets one frame pass
        // before the reveal starts.
        for(int i = 0; i < rewardItemList.Count; i++){
            GameObjectExpand.AFHide(rewardItemList[i].gameObject);
        }

        yield return null;

        for (int k = 0; k < rewardItemList.Count; k++)
        {
            //获道具list
            Transform itemTrans = Global.FindChild(rewardItemList[k], "sweepAward_grid");
            if (itemTrans != null)
            {
                foreach (Transform itemChild in itemTrans)
                {
                    // Items start at scale zero, so the 0.1 second tween grows each one to full
                    // size.
                    itemChild.localScale = Vector3.zero;
                }
                GameObjectExpand.AFShow(rewardItemList[k].gameObject);
                // From the fifth row on (k = 4), the scroll bar is tweened to 1 over 0.3 seconds.
                // No tween starts once its value has reached 1.
                if (k >= 4 && awardScrollBar.value < 1)
                {
                    DOTween.To(() => awardScrollBar.value, x => awardScrollBar.value = x, 1, 0.3f); 
                }
                foreach (Transform child in itemTrans)
                {
                    GameObjectExpand.AFShow(child.gameObject);
                    //通过DOTween实现某个值的动态渐变
                    DOTween.To(() => child.localScale, x => child.localScale = x, Vector3.one, 0.1f);
                    // The coroutine waits a cached interval between items, and another short one
                    // after each row.
                    yield return WaitForSecondsCache.WaitForSeconds_01;
                }
            } 
            yield return WaitForSecondsCache.WaitForSeconds_005;
        }
    }
    
    public void OnClickClose()
    {
        UIManager.GetInstance().Close("sotrylinesweeppanel");
    }
}
