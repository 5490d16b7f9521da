/*
 * Holds five tip-key constants, each string equal to its own constant name, so a caller can pass
 * the constant wherever that key is expected. The class has no fields or methods, only the XLua
 * hotfix attribute.
 */
using XLua;
using AllaNor;

namespace DataLibrary
{
    [Hotfix]
    public class BorderFightPanelViewData
    {
        public const string TIP_CORSS_SERVER_TASK_DELETE_TIP = "TIP_CORSS_SERVER_TASK_DELETE_TIP";
        public const string TIP_CORSS_SERVER_TASK_REFRESH_TIP = "TIP_CORSS_SERVER_TASK_REFRESH_TIP";
        public const string TIP_CORSS_SERVER_TASK_REFRESH5_TIP = "TIP_CORSS_SERVER_TASK_REFRESH5_TIP";
        public const string TIP_CORSS_SERVER_TASK_QUICK_FINISH_TIP = "TIP_CORSS_SERVER_TASK_QUICK_FINISH_TIP";
        public const string TIP_CORSS_SERVER_TASK_CONTINUE_TIP = "TIP_CORSS_SERVER_TASK_CONTINUE_TIP";
    }
}
