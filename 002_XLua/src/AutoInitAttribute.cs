using System;

/// <summary>
/// Marks a widget field of a panel (TaskSelectRewardPanel) whose reference comes with the panel's
/// prefab. A marker only: the program does not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AutoInitAttribute : Attribute
{
}
