/*
 * Holds the shield system's fixed settings: a system name, a log prefix, and three read-write
 * values whose defaults are system id 408, 9 stars at full level and panel type 8. The logging
 * helpers put debugLogTitle in front of every message before passing it to LoggerHelper.
 */
using funcsystem;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 护盾系统
    /// </summary>
    public class HuDunSystemLogic : ModelBase
    {
        public const string systemName = "cloak";
        public const string debugLogTitle = "护盾系统==";
        /// <summary>
        /// 系统id
        /// </summary>
        private int systemId = 408; //护盾系统id
        /// <summary>
        /// 满级时的星级数量
        /// </summary>
        private int fullLevelStarNum = 9;
        /// <summary>
        /// 界面类型
        /// </summary>
        private int uiPanelType = 8;

        /// <summary>
        /// 系统id
        /// </summary>
        public int GetSystemId
        {
            get { return systemId; }
            set { systemId = value; }
        }
        /// <summary>
        /// 满级时的星级数量
        /// </summary>
        public int GetfullLevelStarNum
        {
            get { return fullLevelStarNum; }
            set { fullLevelStarNum = value; }
        }
        /// <summary>
        /// 界面类型
        /// </summary>
        public int GetUiPanelType
        {
            get { return uiPanelType; }
            set { uiPanelType = value; }
        }

        /// <summary>
        /// With the default empty content only the prefix is logged; MyDebugInfo sends the same
        /// text to LoggerHelper.Info, with extra null and true arguments.
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }
        public void MyDebugInfo(string content = "")
        {
            LoggerHelper.Info(debugLogTitle + content, null, true);
        }
    }
}
