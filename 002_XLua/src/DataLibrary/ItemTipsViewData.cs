/*
 * Holds the two event keys used to show and close item tips.
 */
using XLua;

namespace DataLibrary
{
    [Hotfix]
    public class ItemTipsViewData : ModelBase
    {

        public const string ShowTips = "ItemTipsViewData_ShowTips";
        public const string CloseTips = "ItemTipsViewData_CloseTips";
    }
}
