/*
 * Keeps a fixed pool of item cells under an NGUI panel and recycles them as the panel scrolls, so
 * a list of MaxDataCount entries needs only enough cells to cover the view plus spare lines.
 * InitCellData sets up the panel and a scroll bar on first use, builds the pool in lines of mRow
 * cells and hands each cell its data index through DataConfig. The scroll bar's change event calls
 * StartRolling, which moves whole lines of cells from one end of the pool to the other and gives
 * them new indexes. SpecifiedStopPosition rebuilds the pool and arms the auto-scroll that AutoAnim
 * advances.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix]
public class NGUIInfiniteScroll : MonoBehaviour
{
    public int FixedAddNum;

    private int canShowRow;

    /// <summary>
    /// Number of cells side by side in one line across the scroll axis; data index i goes to line i
    /// / mRow, slot i % mRow.
    /// </summary>
    public int mRow; //行列
    private float ScrollViewHitht;
    private float ScrollViewWight;
    /// <summary>
    /// Length of one line along the scroll axis (ItemHight or ItemWight), the step between the
    /// thresholds in StartRolling.
    /// </summary>
    private float off_Value;
    private float Compare_Value;
    private GameObject Item;
    public float ItemHight;
    public float ItemWight;
    private Transform mItemParent;
    private int MaxItemNum; //ScrollView引擎一次最多显示的条目数
    /// <summary>
    /// Data index the next cell recycled forward will show, one past the highest index the pool
    /// currently holds.
    /// </summary>
    private int NextIndex;
    private int lastIndex = -1;
    /// <summary>
    /// Panel local position along the scroll axis, recorded in InitData; each build moves the panel
    /// back to it.
    /// </summary>
    private float InitPanelOffect;
    private float mItemOffect;
    private float SmoothOffextY = 1; //这个是伪位置，用来控制ScrollView平滑移动，让ScrollView逐渐把所有条目显示完
    private UIPanel mUIPanel;
    private int MaxDataCount;
    private Vector3 mTarget_V3 = new Vector3(0, 0, 0);
    private GameObject nScrollBar;
    private Vector2 panelOffset;
    private float _y;

    [HideInInspector]
    public bool isCanUpdate; //初始化是否完成

    private UIScrollBar scrollBar;
    private float lastY, lastX;
    private Coroutine co;
    public bool isVertical = true;
    private float scrollBarOffsetY; //必要滚动距离百分比
    private int stopRowIndex; //停止行
    private int SmoothOffextMaxY;

    public bool GetAutoIs
    {
        get { return autoIs; }
        set { autoIs = value; }
    }

    private bool autoIs;
    /// <summary>
    /// Stop row of the last accepted SpecifiedStopPosition call; -1 lets the first call through.
    /// </summary>
    private int lastStopIndex = -1;
    private int lastNextIndex;
    private int itemIndex;


    /// <summary>
    /// Clears the pool and rewinds the counters and clip offset before a rebuild on a panel that is
    /// already set up.
    /// </summary>
    private void ResetCell()
    {
        NGUITools.DestroyChildren(mItemParent);
        NextIndex = 0;
        lastIndex = -1;
        SmoothOffextY = 1;
        mUIPanel.clipOffset = panelOffset;
        mItemParent.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    public void InitCellData(int dataCount, GameObject itemGo, Transform parent, object param = null)
    {
        this.Item = itemGo;
        this.mItemParent = parent;
        MaxDataCount = dataCount;
        // On a rebuild this is false, so StartRolling returns at once until the new pool is
        // finished.
        isCanUpdate = mUIPanel == null;
        if (mUIPanel != null)
        {
            ResetCell();
        }
        else
        {
            InitData();
        }

        if (isVertical)
        {
            // For a 500-high view, 100-high items and FixedAddNum 0 this gives 5 + 2 = 7 lines.
            MaxItemNum = (int) (ScrollViewHitht / ItemHight) + 2 + FixedAddNum; //ScrollView引擎一次最多显示的条目数//这里的2不用改
        }
        else
        {
            MaxItemNum = (int) (ScrollViewWight / ItemWight) + 2 + FixedAddNum; //ScrollView引擎一次最多显示的条目数//这里的2不用改
        }
        mItemOffect = -ItemHight; //条目偏移(负数)

        // Lines become cells: 7 lines with mRow 2 give 14 cells; fewer data entries shrink the
        // pool to dataCount.
        MaxItemNum = MaxItemNum * mRow;

        if (dataCount < MaxItemNum)
        {
            MaxItemNum = dataCount;
        }

        for (int i = 0; i < MaxItemNum; i++)
        {
            var nObject = Instantiate(Item, mItemParent); //创建新的条目Cell
            nObject.SetActive(true);

            var line = i / mRow;
            var row = i % mRow;

            if (isVertical)
            {
                mTarget_V3.y = mItemOffect * line;
                mTarget_V3.x = ItemWight * row;
            }
            else
            {
                mTarget_V3.y = mItemOffect * row;
                mTarget_V3.x = ItemWight * line;
            }


            nObject.name = i.ToString();
            nObject.transform.localPosition = mTarget_V3;
            // The item prefab needs an NGUIScrollItemBase component; param reaches OtherFun before
            // DataConfig gets the index.
            var nItem = nObject.GetComponent<NGUIScrollItemBase>();
            if (param != null)
            {
                nItem.OtherFun(param);
            }

            nItem.DataConfig(i);
        }

        //ScrollView初始化之后重置ScrollView的clip
        mItemParent.parent.GetComponent<UIScrollView>().ResetPosition();

        if (isVertical)
        {
            // Puts the panel back at its recorded position so the StartRolling thresholds count
            // from the first line again.
            mUIPanel.transform.AFSetY(InitPanelOffect);
        }
        else
        {
            mUIPanel.transform.AFSetX(InitPanelOffect);
        }

        //计数器
        NextIndex = MaxItemNum; //这里可以指定从任意条目开始向下显示，仿微信朋友圈消息时间校正细节

        scrollBar.value = 0;

        isCanUpdate = true;
    }


    /// <summary>
    /// Only moves the bound StartRolling scrolls to; cells already placed keep their indexes.
    /// </summary>
    public void UpdateDataCount(int dataCount)
    {
        MaxDataCount = dataCount;
    }

    /// <summary>
    /// Sets the bar back to zero after the cached WaitForSeconds_05 delay.
    /// </summary>
    IEnumerator ResetBar()
    {
        yield return WaitForSecondsCache.WaitForSeconds_05;
        scrollBar.value = 0;
    }


    /// <summary>
    /// Runs only while mUIPanel is still null; reads the view size and hooks a new scroll bar to
    /// the scroll view.
    /// </summary>
    private void InitData()
    {
        mUIPanel = GetComponent<UIPanel>();
        panelOffset = mUIPanel.clipOffset;
        ScrollViewHitht = mUIPanel.GetViewSize().y; //ScrollView的高度
        ScrollViewWight = mUIPanel.GetViewSize().x; //ScrollView的宽度

        var mUIGrid = mItemParent.GetComponent<UIGrid>();
        if (mUIGrid)
        {
            // The grid is turned off so it does not rearrange cells this class positions itself.
            mUIGrid.enabled = false;
        }
        //如果需要进度条就搞一个
        GameObject psGO = new GameObject("Scroll Bar");
        psGO.transform.SetParent(transform);
        scrollBar = psGO.AddComponent<UIScrollBar>();

        if (isVertical)
        {
            InitPanelOffect = mUIPanel.transform.localPosition.y;
            GetComponent<UIScrollView>().verticalScrollBar = scrollBar;
            off_Value = ItemHight;
        }
        else
        {
            InitPanelOffect = mUIPanel.transform.localPosition.x;
            GetComponent<UIScrollView>().horizontalScrollBar = scrollBar;
            off_Value = ItemWight;
        }


        // NGUI calls the method by this string name on every bar change, so renaming StartRolling
        // breaks the hook.
        EventDelegate del = new EventDelegate(this, "StartRolling");
        scrollBar.onChange.Add(del);
    }

    /// <summary>
    /// Returns at once until InitCellData has finished building the pool.
    /// </summary>
    public void StartRolling()
    {
        if (isCanUpdate == false)
            return;

        // Vertical offset is negated so scrolling forward gives a growing offY; horizontally
        // Compare_Value cancels InitPanelOffect, leaving the threshold at off_Value *
        // SmoothOffextY.
        float offY = -mUIPanel.clipOffset.y;
        Compare_Value = 0;
        if (!isVertical)
        {
            offY = mUIPanel.clipOffset.x;
            Compare_Value = -InitPanelOffect;
        }

        #region 向下滚动
        // For each line threshold passed, one whole line of mRow cells moves from the front to
        // the tail, stopping at the data end.
        while (offY >= (off_Value * SmoothOffextY + InitPanelOffect + Compare_Value) && lastIndex != NextIndex &&
            NextIndex < MaxDataCount
        )
        {
            // With off_Value 100 and panel offset 0, offY 150 passes the 100 threshold once,
            // shifts one line and lifts the next threshold to 200.
            SmoothOffextY++;

            for (int i = 0; i < mRow; i++)
            {
                // Ends a partial last line when the data runs out partway through it.
                if (NextIndex < MaxDataCount)
                {
                    //把Slot里的第一个条目顺移到最后
                    Transform firstChild = mItemParent.GetChild(0).transform;
                    Vector3 lastLocalPosition =
                        mItemParent.GetChild(MaxItemNum - 1).transform.localPosition; //拿到最后一个条目的位置
                    // Sibling order follows data order, so child 0 holds the lowest index and
                    // child MaxItemNum - 1 the highest; both loops rely on this and on the child
                    // count equalling MaxItemNum.
                    firstChild.SetAsLastSibling();

                    var line = NextIndex / mRow;
                    var row = NextIndex % mRow;

                    if (isVertical)
                    {
                        mTarget_V3.y = mItemOffect * line;
                        mTarget_V3.x = ItemWight * row;
                    }
                    else
                    {
                        mTarget_V3.y = mItemOffect * row;
                        mTarget_V3.x = ItemWight * line;
                    }

                    firstChild.localPosition = mTarget_V3; //然后依次对位置赋值

                    //根据上面那个位置重新赋值
                    var nItem = firstChild.GetComponent<NGUIScrollItemBase>();
                    nItem.DataConfig(NextIndex); //然后对条目进行赋值
                    lastIndex = NextIndex;
                    NextIndex++;
                }
            }
        }
        #endregion

        #region 向上滚动
        // Moves back one line for each threshold the offset falls below; SmoothOffextY never
        // drops below 1.
        while (offY <= (off_Value * (SmoothOffextY - 1) + InitPanelOffect + Compare_Value) && lastIndex != NextIndex &&
            SmoothOffextY >= 2
        )
        {
            // With SmoothOffextY at 2 and off_Value 100, offY falling to 100 or below moves one
            // line back.
            SmoothOffextY--;
            int tempIndex = 0;
            // The last child's coordinates mark the last line; the inner loop stops as soon as a
            // cell from another line reaches the end, so only that line moves.
            lastY = mItemParent.GetChild(MaxItemNum - 1).transform.localPosition.y; //拿到最后一个条目的位置
            lastX = mItemParent.GetChild(MaxItemNum - 1).transform.localPosition.x; //拿到最后一个条目的位置
            for (int i = 0; i < mRow * (1 + FixedAddNum); i++)
            {
                Transform lastChild = mItemParent.GetChild(MaxItemNum - 1).transform;
                if (isVertical)
                {
                    if (lastChild.localPosition.y != lastY)
                        break;
                }
                else
                {
                    if (lastChild.localPosition.x != lastX)
                        break;
                }

                // Index just before the first shown one: with MaxItemNum 14 and NextIndex 16 the
                // pool holds 2 to 15, giving 1; -1 means entry 0 is already shown.
                tempIndex = NextIndex - MaxItemNum - 1;

                //把Slot里的最后一个顺序移动到第一个
                Transform firstChild = mItemParent.GetChild(0).transform;
                Vector3 oldPosition = firstChild.localPosition;
                if (tempIndex == -1)
                {
                    break;
                }
                // Moves the last cell to the front, the reverse of SetAsLastSibling in the forward
                // loop.
                lastChild.SetSiblingIndex(0);

                var line = tempIndex / mRow;
                var row = tempIndex % mRow;

                if (isVertical)
                {
                    mTarget_V3.y = mItemOffect * line;
                    mTarget_V3.x = ItemWight * row;
                }
                else
                {
                    mTarget_V3.y = mItemOffect * row;
                    mTarget_V3.x = ItemWight * line;
                }

                if (tempIndex == -1)
                {
                    break;
                }


                lastChild.localPosition = mTarget_V3; //然后依次对位置赋值
                var nItem = lastChild.GetComponent<NGUIScrollItemBase>();
                nItem.DataConfig(tempIndex); //然后对条目进行赋值

                lastIndex = NextIndex;
                NextIndex--;

                // With spare lines set, lastX is read again from the new last child for the next
                // horizontal comparison.
                if (FixedAddNum > 0)
                {
                    lastX = mItemParent.GetChild(MaxItemNum - 1).transform.localPosition.x; //拿到最后一个条目的位置
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// 指定停下位置
    /// </summary>
    /// <param name="index"></param>
    public void SpecifiedStopPosition(int index = 0)
    {
        itemIndex = index;
        // Uses MaxItemNum from the previous build: index 20, MaxItemNum 14 and mRow 2 give 32,
        // capped at MaxDataCount; AutoAnim scrolls until NextIndex reaches it.
        lastNextIndex = index + MaxItemNum - mRow;
        if (lastNextIndex > MaxDataCount)
        {
            lastNextIndex = MaxDataCount;
        }

        // Integer division comes first: 30 entries, 14 cells and mRow 2 give 2 * 2 + 1 = 5.
        SmoothOffextMaxY = MaxItemNum == 0 ? 0 : MaxDataCount / MaxItemNum * mRow +
                           ((MaxDataCount % MaxItemNum) > 0 ? 1 : 0); //（最大行-每一页显示的最大行）
        // Rounds index / mRow up: index 5 with mRow 2 gives 3.
        stopRowIndex = index / mRow + ((index % mRow) > 0 ? 1 : 0); //当前行

        if (index >= 0 && index <= MaxDataCount) //暂时上限可以增加，但小了可能会显示不出内容
        {
            // A repeat request for the same stop row returns before rebuilding the pool.
            if (lastStopIndex == stopRowIndex)
                return;
            InitCellData(MaxDataCount, Item, mItemParent);
            GetScrollBarOffsetY(); //让动画播放
            lastStopIndex = stopRowIndex;
            autoIs = true;
        }
    }
    
    
    //获取滚动条滚动的比例
    void GetScrollBarOffsetY()
    {
        // Worked out once; a value above zero is kept for later calls.
        if (scrollBarOffsetY <= 0)
        {
            var scrollView = mItemParent.parent.GetComponent<UIScrollView>();
            var grid = mItemParent.GetComponent<UIGrid>();
            if (scrollView != null && grid != null)
            {
                // Child mRow is the first cell of the second line; with mRow or fewer children
                // nothing is computed.
                var tempTran = grid.transform.childCount > mRow ? grid.transform.GetChild(mRow) : null;
                if (tempTran != null)
                {
                    scrollBarOffsetY = Global.GetScrollBarValue(grid, scrollView, tempTran) -0.02f;
                    LoggerHelper.Debug("scrollBarOffsetY-->"+scrollBarOffsetY);
                }
            }
        }
    }

    /// <summary>
    /// 播放自动滚动动画
    /// </summary>
    void AutoAnim()
    {
        if (autoIs)
        {
            // Each call advances the bar by ten times the frame time.
            scrollBar.value += Time.deltaTime * 10;
            // Stops once forward recycling has reached lastNextIndex.
            if (NextIndex >= lastNextIndex) //上滚动
            {
                autoIs = false;
            }

            if (stopRowIndex > SmoothOffextMaxY && autoIs == false) //下滚动
            {
                autoIs = false;

                // When the stop row lies past SmoothOffextMaxY, the bar is tweened to 1 over one
                // second.
                DOTween.To(() => scrollBar.value, (x) => scrollBar.value = x, 1, 1);
            }
        }
    }
}
