/*
 * Orders head-icon entries by their AttributeHeadIcon.m_State, ascending: worn icon first, then
 * unlocked, then locked.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 自己头像排序
/// </summary>
public class AttributeHeadIconGrid : UIGrid
{
    protected override void Sort(List<Transform> list)
    {
        // Any other sorting mode leaves the list untouched here.
        if (sorting == Sorting.Custom)
        {
            list.Sort(SortByLevelID);
        }
    }

    private int SortByLevelID(Transform a, Transform b)
    {
        return a.GetComponentInChildren<AttributeHeadIcon>().m_State.CompareTo(b.GetComponentInChildren<AttributeHeadIcon>().m_State);
    }
}
