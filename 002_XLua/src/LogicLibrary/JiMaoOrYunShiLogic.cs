using DataLibrary;
using BigEvent;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 寄卯或是云石 扩展文件
    /// </summary>
    public class JiMaoOrYunShiLogic : ModelBase
    {
        /// <summary>
        /// 寄卯订阅
        /// </summary>
        public static string JiMaoXinAutoBuy = "JiMaoXinChangePanel_AutoBuy";

        /// <summary>
        /// 寄卯 
        /// </summary>
        /// <param name="cmd"></param>
        public void UpDateJiMaoXinAutoBuyData(Stream cmd)
        {

        }
    }
}
