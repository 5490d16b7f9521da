using System;
using UnityEngine;

/// <summary>
/// Label for a view's serialized field in the inspector, shown in place of the field name
/// (TumoRankPanelView: "DPS伤害排名列表" on its rank item prefab). Only the editor reads it.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DisplayNameAttribute : PropertyAttribute
{
    public string name;

    public DisplayNameAttribute(string name)
    {
        this.name = name;
    }
}
