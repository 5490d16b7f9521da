using System;

/// <summary>
/// Marks a panel's data class (MainTaskPanelData, ThirdPartSkipAddrPanelData). A marker only: the
/// program does not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class AccessorAttribute : Attribute
{
}
