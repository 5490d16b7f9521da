/*
 * Holds static references to two bonfire panel views and a shared index. It also builds sprite
 * names by appending a number to a fixed prefix, so GetQualityBg(3) returns "img_wupinlan3" and
 * GetLiquorIcon(3) returns "img_jiuhu3".
 */
using hero;
using AllaNor;

namespace LogicLibrary
{
    public class BonfireAndDuiJiuLogic : ModelBase
    {
        //销毁UI将应用置灰的面板
        public static BonfireOnePanelView panelOne;
        public static BonfireTwoPanelView panelTwo;
        public static int index;
        /// <summary>
        /// 获取酒壶背景
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public static string GetQualityBg(int _index)
        {
            return "img_wupinlan" + _index;
        }
        /// <summary>
        /// 获取酒壶图标
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public static string GetLiquorIcon(int _index)
        {
            return "img_jiuhu" + _index;
        }
    }
}
