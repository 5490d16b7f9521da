/*
 * Keeps a small pool of cloned cells in an NGUI scroll view and recycles them as the panel moves,
 * so a long data list is shown without one object per entry. InitCellData either caches the panel
 * geometry (first call, through InitData) or clears the old cells (later calls), then clones and
 * places the pool and gives each cell its data index. The scroll bar made in InitData calls
 * StartRolling on each change, which compares the panel position with a threshold built from the
 * item size and SmoothOffextY and moves one line of cells from one end of the child list to the
 * other. dirVerticalIs picks the path, and mRow or mColum gives the number of cells per line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NGUIInfiniteScrollHorizontal : MonoBehaviour
{   //是否竖向无限滚动，默认为竖向滚动
    public bool dirVerticalIs = true;

    //行格式 根据需求改变
    int canShowRow;

    /// <summary>
    /// Only the count matching dirVerticalIs enters the index maths, and it must be above zero
    /// because every position is found by integer division and remainder by it.
    /// </summary>
    public int mRow = 0, mColum = 0;

    //面板的视图高
    float ScrollViewHitht;

    //面板的视图宽
    float ScrollViewWidth;

    //复制对象
    GameObject Item;

    //Item物体竖直边距长度
    public float ItemHight;

    //Item物体水平边行长度
    public float ItemWight;

    //对象父级
    private Transform mItemParent;

    //滚动列表最多显示的Item个数
    private int MaxItemNum;

    //数据上新增的索引开始点
    private int NextIndex;

    //计数索引
    private int lastIndex = -1;

    //Y轴初始偏移值
    float InitPanelOffect = 0;

    //X轴初始偏移值
    float InitPanelOffectX = 0;

    //每行的偏移量
    float mItemOffect;

    //控制滚动距离的Y轴方向值
    float SmoothOffextY = 1;

    //控制水平方向滚动的距离
    float SmoothOffextX = 1;

    //背景滚动控件对象
    UIPanel mUIPanel;

    //滚动对象的最大数据量
    int MaxDataCount;

    //实例化对象定位用的
    Vector3 mTarget_V3 = new Vector3(0, 0, 0);

    //滚动条
    GameObject nScrollBar;

    //偏移量
    Vector2 panelOffset;

    private float _y;

    [HideInInspector]
    public bool isCanUpdate = false;

    // 滚动条对象，由组建生成
    UIScrollBar scrollBar;

    /// <summary>
    /// Scroll-axis position of the last child when a backward recycle starts; the loop stops once
    /// the last child is off that line, so one call moves at most one line.
    /// </summary>
    private float lastY;
    private float lastX;
    Coroutine co;


    /// <summary>
    /// Destroys the old cells, rewinds the counters and thresholds, and restores the clip offset
    /// cached in InitData, so StartRolling's thresholds again measure from the starting position.
    /// </summary>
    void ResetCell()     //修改数据要重置cell
    {
        NGUITools.DestroyChildren(mItemParent);
        NextIndex = 0;
        lastIndex = -1;
        SmoothOffextY = 1;
        SmoothOffextX = 1;
        mUIPanel.clipOffset = panelOffset;
        mItemParent.parent.GetComponent<UIScrollView>().ResetPosition();
    }
    public void InitCellData(int dataCount, GameObject itemGo, Transform parent)
    {
        this.Item = itemGo;
        mItemParent = parent;
        MaxDataCount = dataCount;
        // StartRolling returns early while this is false, so on a re-initialisation scroll-bar
        // events raised by ResetCell and the rebuild are ignored until the end of this method.
        isCanUpdate = (mUIPanel == null);
        if (mUIPanel != null)
        {
            ResetCell();
        }
        else
        {
            // 初始化数据
            InitData();
        }

        //面板可显示的条目数
        if (dirVerticalIs)
        {
            // Two extra lines cover the partly visible lines at both edges, e.g. view 500,
            // ItemHight 100, mRow 2 gives (5 + 2) * 2 = 14 cells.
            MaxItemNum = (int)(ScrollViewHitht / ItemHight) + 2;
            MaxItemNum *= mRow;
        }
        else
        {
            MaxItemNum = (int)(ScrollViewWidth / ItemWight) + 2;
            MaxItemNum *= mColum;
        }

        if (dirVerticalIs)
        {
            // Negative so vertical lines go downward; the horizontal code negates it again so
            // columns go rightward.
            mItemOffect = -ItemHight;
        }
        else
        {
            mItemOffect = -ItemWight;
        }

        //面板需要显示的数据小于面板可显示的条目数
        if (dataCount < MaxItemNum)
        {
            // With 10 entries and room for 14 cells, only 10 are made, and MaxItemNum stays the
            // real child count used by StartRolling.
            MaxItemNum = dataCount;
        }

        //实例化
        GameObject T_tmpGo;
        int rowindex = 0;
        int childindex = 0;
        for (int i = 0; i < MaxItemNum; i++)
        {
            T_tmpGo = Instantiate(this.Item, mItemParent);
            T_tmpGo.SetActive(true);
            // Example in horizontal mode with mColum 2: i = 5 gives column 2, slot 1, so x = 2 *
            // ItemWight and y = -ItemHight.
            rowindex = dirVerticalIs ? i / mRow : i / mColum;
            childindex = dirVerticalIs ? i % mRow : i % mColum;
            if (dirVerticalIs)
            {
                mTarget_V3.y = mItemOffect * rowindex;
                mTarget_V3.x = ItemWight * childindex;
            }
            else
            {
                mTarget_V3.x = -mItemOffect * rowindex;
                mTarget_V3.y = -ItemHight * childindex;
            }

            // The name is set only here, so after recycling it no longer matches the data index a
            // cell shows.
            T_tmpGo.name = i + "";
            T_tmpGo.transform.localPosition = mTarget_V3;


            T_tmpGo.GetComponent<NGUIScrollItemBase>().DataConfig(i);
        }

        //滚动条初始化位置
        mItemParent.parent.GetComponent<UIScrollView>().ResetPosition();

        if (dirVerticalIs)
        {
            // Returns the panel to the position cached in InitData, where the recycle thresholds
            // start.
            mUIPanel.transform.AFSetY(InitPanelOffect);
        }
        else
        {
            mUIPanel.transform.AFSetX(InitPanelOffectX);
        }

        // First data index not yet given to a cell; forward recycles start here.
        NextIndex = MaxItemNum;
        scrollBar.value = 0;
        isCanUpdate = true;
    }

    /// <summary>
    /// Waits on a cached yield instruction, then puts the bar back at its start.
    /// </summary>
    IEnumerator ResetBar()
    {
        yield return WaitForSecondsCache.WaitForSeconds_05;
        scrollBar.value = 0;
    }

    /// <summary>
    /// Runs once, on the first InitCellData call; the cached panel position and clip offset are the
    /// reference for every later threshold and reset.
    /// </summary>
    private void InitData()
    {
        mUIPanel = GetComponent<UIPanel>();
        InitPanelOffect = mUIPanel.transform.localPosition.y;
        InitPanelOffectX = mUIPanel.transform.localPosition.x;
        panelOffset = mUIPanel.clipOffset;
        ScrollViewHitht = mUIPanel.GetViewSize().y;
        ScrollViewWidth = mUIPanel.GetViewSize().x;

        var grid = mItemParent.GetComponent<UIGrid>();
        if (grid)
        {
            // Turned off so the grid does not rearrange cells that this class positions by hand.
            grid.enabled = false;
        }

        // 创建滚动条
        var gb = new GameObject("Scroll Bar");
        gb.transform.SetParent(this.transform);
        scrollBar = gb.AddComponent<UIScrollBar>();


        //滚动条初始化
        if (dirVerticalIs)
        {
            GetComponent<UIScrollView>().verticalScrollBar = scrollBar;
        }
        else
        {
            GetComponent<UIScrollView>().horizontalScrollBar = scrollBar;
        }
        // NGUI finds the handler by its method name, so renaming StartRolling breaks the link.
        var eventdelege = new EventDelegate(this, "StartRolling");
        scrollBar.onChange.Add(eventdelege);

    }

    /// <summary>
    /// Sibling order is kept equal to data order: forward recycles take child 0 and append it,
    /// backward ones take the last child and make it first.
    /// </summary>
    public void StartRolling()
    {
        if (!isCanUpdate) return;

        if (dirVerticalIs)
        {
            //UIPanel赋值
            float t_y = mUIPanel.transform.localPosition.y;
            // With ItemHight 100 and InitPanelOffect 0, the first line recycles once y reaches
            // 100, the next at 200, as SmoothOffextY rises.
            if (t_y >= ItemHight * SmoothOffextY + InitPanelOffect && lastIndex != NextIndex && NextIndex < MaxDataCount)
            {
                SmoothOffextY = SmoothOffextY + 1;
                for (int i = 0; i < mRow; i++)
                {
                    if (NextIndex < MaxDataCount)
                    {
                        Transform NextObj = mItemParent.GetChild(0).transform;

                        //至滚动列表末尾
                        NextObj.SetAsLastSibling();

                        int index = NextIndex / mRow;

                        mTarget_V3.y = mItemOffect * index;
                        int indexsub = NextIndex % mRow;


                        mTarget_V3.x = ItemWight * indexsub;
                        NextObj.localPosition = mTarget_V3;
                        var data = NextObj.GetComponent<NGUIScrollItemBase>();

                        data.DataConfig(NextIndex);
                        lastIndex = NextIndex;
                        NextIndex = NextIndex + 1;
                    }
                }
            }

            // Mirror of the forward check: with SmoothOffextY 2 and ItemHight 100, dropping back
            // to y 100 or less undoes one line, and the bound of 2 keeps it from going below the
            // first threshold.
            if (t_y <= ItemHight * (SmoothOffextY - 1) + InitPanelOffect && lastIndex != NextIndex && SmoothOffextY >= 2)
            {
                SmoothOffextY = SmoothOffextY - 1;

                int Index = 0;

                 lastY = mItemParent.GetChild(MaxItemNum - 1).transform.localPosition.y;
                for (int i = 0; i < mRow; i++)
                {
                    Transform lastObj = mItemParent.GetChild(MaxItemNum - 1).transform;


                    if (lastObj.localPosition.y != lastY)
                    {
                        return;
                    }
                    // The last cell shows NextIndex - 1, so the entry just before the first cell
                    // is NextIndex - MaxItemNum - 1; e.g. MaxItemNum 14, NextIndex 16 gives 1,
                    // then 0 on the second pass.
                    Index = NextIndex - MaxItemNum - 1;
                    // Index -1 means the front of the data has been reached, so the cell keeps its
                    // place, position and data.
                    if (Index == -1)
                    {
                        return;
                    }

                    //滚动列表顺序重建
                    lastObj.SetSiblingIndex(0);
                    int index = Index / mRow;

                    mTarget_V3.y = mItemOffect * index;
                    int indexsub = Index % mRow;
                    mTarget_V3.x = ItemWight * indexsub;
                    lastObj.localPosition = mTarget_V3;
                    lastObj.GetComponent<NGUIScrollItemBase>().DataConfig(Index);

                    lastIndex = NextIndex;

                    NextIndex = NextIndex - 1;
                }
            }
        }
        else
        {

            float t_x = mUIPanel.transform.localPosition.x;
            // Same scheme along x, with ItemWight for the threshold and mColum cells per column.
            if (t_x >= ItemWight * SmoothOffextX + InitPanelOffectX && lastIndex != NextIndex && NextIndex < MaxDataCount)
            {

                SmoothOffextX = SmoothOffextX + 1;
                // This loop runs mColum times and places one column of cells along x.
                for (int i = 0; i < mColum; i++)
                {
                    if (NextIndex < MaxDataCount)
                    {
                        Transform NextObj = mItemParent.GetChild(0).transform;

                        //至滚动列表末尾
                        NextObj.SetAsLastSibling();
                        int index = NextIndex / mColum;

                        mTarget_V3.x = ItemWight * index;
                        int indexsub = NextIndex % mColum;
                        mTarget_V3.y = -ItemHight * indexsub;
                        NextObj.localPosition = mTarget_V3;
                        NextObj.GetComponent<NGUIScrollItemBase>().DataConfig(NextIndex);
                        lastIndex = NextIndex;
                        NextIndex = NextIndex + 1;
                    }
                }
            }

            // Backward along x; lastX limits the move to one column as lastY does for rows.
            if (t_x <= ItemWight * (SmoothOffextX - 1) + InitPanelOffectX && lastIndex != NextIndex && SmoothOffextX >= 2)
            {
                SmoothOffextX = SmoothOffextX - 1;

                int Index = 0;
                lastX = mItemParent.GetChild(MaxItemNum - 1).transform.localPosition.x;
                for (int i = 0; i < mColum; i++)
                {
                    Transform lastObj = mItemParent.GetChild(MaxItemNum - 1).transform;

                    if (lastObj.localPosition.x != lastX)
                    {
                        return;
                    }

                    Index = NextIndex - MaxItemNum - 1;
                    if (Index == -1)
                    {
                        return;
                    }

                    //滚动列表顺序重建
                    lastObj.SetSiblingIndex(0);
                    int index = Index / mColum;
                    mTarget_V3.x = ItemWight * index;
                    int indexsub = Index % mColum;
                    mTarget_V3.y = -ItemHight * indexsub;
                    lastObj.localPosition = mTarget_V3;
                    lastObj.GetComponent<NGUIScrollItemBase>().DataConfig(Index);
                    lastIndex = NextIndex;
                    NextIndex = NextIndex - 1;
                }
            }
        }
    }
}
