/*
 * Sends Wing panel requests under the "Wing" system name and handles the server's panel reply.
 * SendMsg chooses the request from msgId and parses the optional parameters through ToString and
 * int.TryParse, sending nothing when a required one is null or not an integer. The reply is
 * deserialized, its wing bonus is scaled into wingAddValue, and the whole message is forwarded to
 * listeners under the WinPanel_BackInfo event.
 */
using System.IO;
using Wing;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 翅膀-Wing
    /// </summary>
    public class WinPanelLogic : ModelBase
    {
        public const string systemName = "Wing";

        //1.请求界面数据
        public const int msgId_1 = 100;

        //2.请求升级/突破
        public const int msgId_2 = 101;

        //3.请求隐藏
        public const int msgId_3 = 102;

        //翅膀页面刷新
        public const string WinPanel_BackInfo = "WinPanel_BackInfo";

        /// <summary>
        /// Holds the click type of the most recent upgrade/breakthrough request that passed
        /// parsing, written just before that request is sent.
        /// </summary>
        public int curClickType;
        public int lastShowXxNum = -999;

        //点击类型
        //升级
        public const int clickType_1 = 1;

        //突破
        public const int clickType_2 = 2;

        public const string debugLogTitle = "翅膀页面==";

        public float GetWingAddValue
        {
            get { return wingAddValue; }
            set
            {
                wingAddValue = value;
            }
        }

        //战力加成
        private float wingAddValue;

        /// <summary>
        /// 1.请求发送协议
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        public void SendMsg(int msgId, object param1 = null, object param2 = null)
        {
            int clickType;
            int selectBuy;
            int ClickResult;
            switch (msgId)
            {
                case msgId_1:    //请求界面数据
                    MyDebugLog("请求界面数据");

                    Global.SendLuaMsg(systemName, msgId, "");
                    break;
                case msgId_2:     //请求升级/突破
                    // Both parameters must be non-null and must parse; for example SendMsg(101, 2,
                    // 0) sets curClickType to 2 and sends a breakthrough with bSelectBuy 0.
                    if (param1 != null && param2 != null)
                    {
                        if (int.TryParse(param1.ToString(), out clickType) && int.TryParse(param2.ToString(), out selectBuy))
                        {
                            curClickType = clickType;
                            MyDebugLog("请求升级/突破===" + clickType + "===" + selectBuy);
                            var creatMsg = new C_S_ClickButton();
                            creatMsg.nClickType = clickType;
                            creatMsg.bSelectBuy = selectBuy;
                            Global.SendLuaMsg(systemName, msgId, creatMsg);
                        }
                    }

                    break;

                case msgId_3:      //隐藏翅膀
                    // Only param1 is read, as the hide result, and param2 is ignored.
                    if (param1 != null)
                    {
                        if (int.TryParse(param1.ToString(), out ClickResult))
                        {
                            MyDebugLog("请求隐藏翅膀==" + ClickResult);

                            var creatMsg = new C_S_ClickHideButton();
                            creatMsg.nClickResult = ClickResult;
                            Global.SendLuaMsg(systemName, msgId, creatMsg);
                        }
                    }

                    break;

                // Any msgId other than the three constants sends nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 2.接收服务器数据，更新UI
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateWinPanelInfo(System.IO.Stream cmd)
        {
            S_C_OpenPanel msg = Global.ProtoDeserialize<S_C_OpenPanel>(cmd);
            // The server value is divided by 10000, so 2500 becomes 0.25 and 10000 becomes 1.0.
            GetWingAddValue = msg.nWingAdd / 10000f;
            MyDebugLog("翅膀属性加成==" + GetWingAddValue);

            // Listeners get the raw message, not only the scaled bonus.
            MsgDispatch.SendMsg(WinPanel_BackInfo, msg, true);
        }

        /// <summary>
        /// 用于输出Log
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content = "")
        {
            // Prefixes each line with debugLogTitle so Wing panel output stands apart in the log.
            XyDebug.DebugLog(this, debugLogTitle + content);
        }

        public void MyDebugError(string content = "")
        {
            XyDebug.DebugError(this, debugLogTitle + content);
        }
    }
}
