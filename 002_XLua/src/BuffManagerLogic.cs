/*
 * Displays the buffs of one target in a grid of icons and in an item panel. The constructor
 * subscribes to "BuffManagerData_Awake", and Awake then binds the data object's callback delegates
 * to this instance's methods. LogicInit stores the target id, rebuilds the icons from that ghost's
 * status dictionary and rebuilds the items if the panel is visible. Icons are pooled in a stack.
 * Items are destroyed and re-instantiated on every refresh. isMainBuff selects the layout: the
 * compact bar shows at most 4 icons, and its panel is toggled on screen or parked at x -9999.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Buff状态管理
/// </summary>
public class BuffManagerLogic
{
    /// <summary>
    /// Set only by the first Awake message. Later messages keep this object and just rebind the
    /// delegates on it.
    /// </summary>
    public BuffManagerData data;
    List<BuffIconLogic> iconLogicList = new List<BuffIconLogic>();

    /// <summary>
    /// Target id set by LogicInit, used as a string key into mGhosts.
    /// </summary>
    uint paramID;
    /// <summary>
    /// Counts icons built by the last RefreshIconImpl, capped at 4 for the main bar.
    /// LogicOnClickBuff reads it to decide whether the panel may show.
    /// </summary>
    int buffNum;//图标Buff数量
    /// <summary>
    /// Pool filled by RecycleIcon and drained by GetIconFromCache.
    /// </summary>
    private Stack<BuffIconData> cacheBuffIcon = new Stack<BuffIconData>();
   
    public BuffManagerLogic()
    {
        // Removed again in LogicOnDestroy. Until then, every Awake message reaches this instance.
        AllaNor.MsgDispatch.AddListener("BuffManagerData_Awake", Awake);
    }

    void Awake(object param)
    {
        if (data == null)
        {
            data = (BuffManagerData)param;
        }

        data.LogicOnDestroy = LogicOnDestroy;
        data.LogicStart = LogicStart;
        data.LogicOnDisable = LogicOnDisable;

        data.LogicInit = LogicInit;
        data.LogicClear = LogicClear;
        data.LogicGetTargetParam = LogicGetTargetParam;
        data.LogicOnHideItemPanel = LogicOnHideItemPanel;
        data.LogicOnClickBuff = LogicOnClickBuff;
    }

    // 当销毁对象时
    void LogicOnDestroy(object param)
    {
        AllaNor.MsgDispatch.RemoveListener("BuffManagerData_Awake", Awake);
    }

    void LogicStart(object param)
    {
    }

    // 当面板隐藏
    void LogicOnDisable(object param)
    {
        // Goes through LogicOnHideItemPanel, which passes true, so a main-bar panel is parked off
        // screen rather than left visible.
        LogicOnHideItemPanel(null);
    }

    void LogicInit(object param)
    {
        // The param must be a boxed uint, because unboxing any other type throws
        // InvalidCastException.
        paramID = (uint)param;
        RefreshIconImpl();
        // The item list is rebuilt only while its panel is active.
        if (data.itemPanel_go.activeSelf)
        {
            RefreshItem();
        }
    }

    // 清除数据
    void LogicClear(object param)
    {
        // Icons return to the pool, while item_grid children are destroyed because items are not
        // pooled.
        foreach (var logic in iconLogicList)
        {
            RecycleIcon(logic.data);
        }
        iconLogicList.Clear();
        NGUITools.DestroyChildren(data.item_grid.transform);
    }

    uint LogicGetTargetParam()
    {
        return paramID;
    }
    // 刷新图标
    void RefreshIconImpl()
    {
        //检查状态
        foreach (var logic in iconLogicList)
        {
            // Recycle first so that MakeIcon can reuse these icons for the new list.
            RecycleIcon(logic.data);
        }
        iconLogicList.Clear();

        InterMsg.InterGhost objBuffintergost = null;
        buffNum = 0;
        // The key is paramID in decimal, e.g. 1001 becomes "1001". If no ghost matches, no icons
        // are built and buffNum stays 0.
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(paramID.ToString(), out objBuffintergost))
        {
            foreach (KeyValuePair<object, object> objBuff in objBuffintergost.mStatus)
            {
                int nKey = (int)objBuff.Key;
                InterMsg.InterStatus objStatus = (InterMsg.InterStatus)objBuff.Value;

                // Expired statuses are skipped.
                if (objStatus.dura <= 0)
                    continue;

                // Statuses without a buff table entry are skipped and not counted.
                buff_msgDB objWdbBuff = Global.Get_buff_msgDB(objStatus.id);
                if (objWdbBuff == null)
                {
                    continue;
                }
                buffNum++;   
                BuffIconLogic logic = MakeIcon().logic;
                logic.Init(this,objStatus ,objWdbBuff);

                iconLogicList.Add(logic);
                // With 6 live buffs, the main bar stops after the 4th icon, matching maxPerLine 4
                // below.
                if (data.isMainBuff && buffNum >= 4)
                {
                    break;
                }

            }
        }

        // Non-main layout uses 44 px cells, 6 per row. The main bar uses 32 px cells, 4 per row.
        if (data.isMainBuff == false)
        {
            data.icon_grid.arrangement = UIGrid.Arrangement.Horizontal;
            data.icon_grid.cellHeight = 44;
            data.icon_grid.cellWidth = 44;
            data.icon_grid.maxPerLine = 6;
            data.icon_grid.pivot = UIWidget.Pivot.TopLeft;
        }
        else 
        {
            data.icon_grid.arrangement = UIGrid.Arrangement.Horizontal;
            data.icon_grid.cellHeight = 32;
            data.icon_grid.cellWidth = 32;
            data.icon_grid.maxPerLine = 4;
            data.icon_grid.pivot = UIWidget.Pivot.TopLeft;
        }
        
        data.icon_grid.repositionNow = true;

        // An empty main bar hides itself and parks the panel at x -9999, the position that the x <
        // 0 toggle treats as hidden.
        if (data.isMainBuff && buffNum <= 0)
        {
            data.itemPanel_go.transform.localPosition = new Vector3(-9999, 0);
            data.buff_go.AFHide();
            return;
        }
        if (data.isMainBuff)
        {
            data.buff_go.AFShow();
        }
    }
    // 创造单个图标
    BuffIconData MakeIcon()
    {
        // Reuse a pooled icon if there is one, otherwise instantiate the prefab.
        BuffIconData item = GetIconFromCache();
        if (item == null)
        {
            item = Global.AddWidget<BuffIconData>(data.icon_grid.transform, data.BuffIcon_pref);
        }
        // Pooled icons sit under the cache transform, so they must be moved back into the grid.
        item.transform.SetParent(data.icon_grid.transform);
        // Undo the zero scale set by RecycleIcon.
        item.transform.AFSetScaleAll(1f);
        data.icon_grid.Reposition();
        if (data.isMainBuff)
        {
            item.spriteIcon.SetDimensions(30, 30);
        }
        return item;
    }
    //从缓存池取出图标
    private BuffIconData GetIconFromCache()
    {
        // An empty pool returns null, which makes MakeIcon create a new icon.
        if (cacheBuffIcon.Count > 0)
        {
            return cacheBuffIcon.Pop();
        }
        
        return null;
    }
    //回收图标到容器   
    private void RecycleIcon(BuffIconData icon)
    {
        // Icons are hidden by reparenting and scaling to 0, not by deactivation. Their
        // StopCorCutTime is called if logic is set.
        cacheBuffIcon.Push(icon);
        icon.transform.parent = data.cacheIconTranform_tf;
        icon.transform.AFSetScaleAll(0f);
        if (icon.logic != null)
        {
            icon.logic.StopCorCutTime();
        }
    }

    void RefreshItem()
    {
        // Children are collected first and then destroyed in a second loop.
        List<GameObject> listSkillItem = new List<GameObject>();
        for (int i = 0; i < data.item_grid.transform.childCount; i++)
        {
            GameObject skItem = data.item_grid.transform.GetChild(i).gameObject;
            listSkillItem.Add(skItem);
        }

        for (int i = 0; i < listSkillItem.Count; i++)
        {
            Object.Destroy(listSkillItem[i]);
        }
        InterMsg.InterGhost objBuffintergost = null;
        // Each link of the client chain is null-checked here, unlike in RefreshIconImpl.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts != null &&
            Global.mInterClient.mMap.mGhosts.TryGetValue(paramID.ToString(), out objBuffintergost))
        {
            foreach (KeyValuePair<object, object> objBuff in objBuffintergost.mStatus)
            {
                int nKey = (int)objBuff.Key;
                InterMsg.InterStatus objStatus = (InterMsg.InterStatus)objBuff.Value;

                if (objStatus.dura <= 0)
                    continue;

                buff_msgDB objWdbBuff = Global.Get_buff_msgDB(objStatus.id);
                if (objWdbBuff == null)
                {
                    continue;
                }
                // Unlike the icons, items have no cap of 4, so every live buff with a table entry
                // is listed.
                MakeItem().logic.Init(this, objStatus, objWdbBuff);
            }
        }

        data.item_grid.repositionNow = true;

        // A non-main panel hides when its grid has no children.
        if(data.isMainBuff == false && data.item_grid.transform.childCount == 0)
        {
            data.itemPanel_go.AFHide();
        }
    }

    BuffItemData MakeItem()
    {
        // Items are always new instances from the prefab.
        BuffItemData item = Global.AddWidget<BuffItemData>(data.item_grid.transform, data.BuffItem_pref);
        data.item_grid.Reposition();
        return item;
    }

    /// <summary>
    /// 点击显示所有buff 快捷栏buff点击的时候调用
    /// </summary>
    public void ShowBuff()
    {
        data.itemPanel_go.AFShow();
        // Toggle: from x -9999 (x < 0) the panel moves to (430, -378, 0), and a second call parks
        // it back at -9999.
        data.itemPanel_go.transform.localPosition = data.itemPanel_go.transform.localPosition.x < 0 ? new Vector3(430, -378, 0) : new Vector3(-9999, 0);
        RefreshItem();
    }

    /// <summary>
    /// 隐藏左侧buff背包
    /// </summary>
    public void LogicOnHideItemPanel(object param)
    {
        // true forces the off-screen path in LogicOnClickBuff.
        var temp = true;
        LogicOnClickBuff(temp);
    }

    public void LogicOnClickBuff(object param)
    {
        // A non-main panel is simply cleared and hidden, then returns at the next check.
        if (data.isMainBuff==false)
        {
            //左侧buff 清除之前创建的列表
            List<GameObject> listSkillItem = new List<GameObject>();
            for (int i = 0; i < data.item_grid.transform.childCount; i++)
            {
                GameObject skItem = data.item_grid.transform.GetChild(i).gameObject;
                listSkillItem.Add(skItem);
            }

            for (int i = 0; i < listSkillItem.Count; i++)
            {
                Object.Destroy(listSkillItem[i]);
            }

            data.itemPanel_go.AFHide();
        }

        // Only a main bar with allBuff_go set goes on.
        if (data.allBuff_go == null || data.isMainBuff == false)return;

        data.itemPanel_go.AFShow();
        RefreshItem();

        // With true, the items are still refreshed but the panel is parked off screen.
        if(param!=null && (bool)param)
        {
            data.itemPanel_go.transform.localPosition = new Vector3(-9999, 0);
            return;
        }

        // With no counted buffs, the panel stays parked.
        if (buffNum <= 0)
        {
            data.itemPanel_go.transform.localPosition = new Vector3(-9999, 0);
            return;
        }
        // Otherwise it toggles the same way as ShowBuff.
        data.itemPanel_go.transform.localPosition = data.itemPanel_go.transform.localPosition.x < 0 ? new Vector3(430, -378, 0) : new Vector3(-9999, 0);
    }
}
