/*
 * Holds message keys and settings for the soul ring system: system name "jade", a log prefix, and
 * read-write properties over system id 410, 9 stars at full level and panel type 7. The message
 * keys carry the FaZhenSystemLogic_ prefix rather than this class's name, so listeners must
 * subscribe with exactly these strings.
 */
using funcsystem;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 魂环系统
    /// </summary>
    public class HunHuanSystemLogic : ModelBase
    {
        public const string SYSTEM_DATE = "FaZhenSystemLogic_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = "FaZhenSystemLogic_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = "FaZhenSystemLogic_RIGHT_DATE";
        public const string AVATAR = "FaZhenSystemLogic_AVATAR";
        public const string UPDATE_TIME = "FaZhenSystemLogic_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = "FaZhenSystemLogic_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = "FaZhenSystemLogic_MEDICAL_RESULT";
        public const string UPDATE_SKILL_LIST = "FaZhenSystemLogic_UPDATE_SKILL_LIST";

        public const string systemName = "jade";
        public const string debugLogTitle = "魂环系统==";
        /// <summary>
        /// 系统id
        /// </summary>
        private int systemId = 410; //系统id
        /// <summary>
        /// 满级时的星级数量
        /// </summary>
        private int fullLevelStarNum = 9;
        /// <summary>
        /// 界面类型
        /// </summary>
        private int uiPanelType = 7;

        /// <summary>
        /// 系统id
        /// </summary>
        public int GetSystemId
        {
            // GetSystemId is a property, not a method; assigning to it replaces the default 410
            // for this instance, and the two properties below work the same way.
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


        public void SendMsg(int msgId, object[] paramData)
        {
        }

    }
}
