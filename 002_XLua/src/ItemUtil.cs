/*
 * Static helpers over the main character's items. They count an item type in the bag, find one bag
 * item by its type, and clear the new-item flag over a position range while holding a lock on the
 * item collection.
 */
using AllaNor;
using InterMsg;


public class ItemUtil {

    public static int CountItemNumber(int typeId)
    {
        return InterItemDef.GetItemNumInBag(typeId);
    }


    public static InterItem GetItemInBag(int typeID)
    {
        // Returns the first match the enumeration yields, or null when no item in the bag has that
        // type.
        foreach (InterItem equip in Global.mInterClient.mMainCharacter.mItems.Values)
        {
            if (equip.mTypeID == typeID && InterItemDef.IsPosInBag(equip.mPosition))
            {
                return equip;
            }
        }
        return null;
    }

    /// <summary>清除背包物品的新获取标记</summary>
    public static void ClearAllNewTipBag()
    {
        ClearAllNewTip(0, 100);
    }

    /// <summary>清除仓库物品的新获取标记</summary>
    public static void ClearAllNewTipStorage()
    {
        ClearAllNewTip(1000, 2000);
    }

    /// <summary>清除物品的新获取标记，不包含rightValue</summary>
    private static void ClearAllNewTip(int leftValue, int rightValue)
    {
        lock (Global.mInterClient.mMainCharacter.mItems)
        {
            foreach (InterItem value in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                // The range is half-open: for the bag, positions 0 to 99 are cleared and 100 is
                // not, while storage covers 1000 to 1999.
                if (value.mPosition >= leftValue && value.mPosition < rightValue)
                {
                    value.mIsNewGet = false;
                }
            }
        }
    }
}
