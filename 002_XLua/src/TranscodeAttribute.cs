using System;

/// <summary>
/// Marks a method of a view (BuffItemData, CardBagItemView, ...). A marker only: the program does
/// not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class TranscodeAttribute : Attribute
{
}
