/*
 * Declares an empty hotfix-marked class that holds a left-click message name.
 */
using AllaNor;
using UnityEngine;

namespace LogicLibrary
{
    [XLua.Hotfix]
    public class FuLiPanelLogic : ModelBase
    {
        public const string FULIPANELDATA_LEFT_CLICK = "FuLiPanelData_Left_Click";
        public FuLiPanelLogic() { }
    }

}
