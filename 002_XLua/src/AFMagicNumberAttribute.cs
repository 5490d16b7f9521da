using System;

/// <summary>
/// Marks a field of an item view (AuctionBagItemData, AuctionBuyPanelData). A marker only: the
/// program does not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AFMagicNumberAttribute : Attribute
{
}
