using System;

/// <summary>
/// Marks a method or property of a view (BuffItemData, CardBagItemView, ...). A marker only: the program does
/// not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public class TranscodeAttribute : Attribute
{
}
