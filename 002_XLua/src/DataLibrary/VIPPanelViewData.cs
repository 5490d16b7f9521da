/*
 * Decodes six VIP-related server messages and rebroadcasts each one under its own event name,
 * passing false as the third argument. Each handler decodes a different message type, drawn from
 * the MonthCard, RechargePanelNamespace and Vipwindow namespaces. The event names are mutable
 * static strings, and two of them share the VIPPanelLogic_TeQuanPanel_ prefix. Apart from the
 * debug log in the lifelong-card handler, no handler keeps state or checks the decoded data.
 */
using System.IO;
using MonthCard;
using RechargePanelNamespace;
using UnityEngine;
using Vipwindow;
using XLua;
using AllaNor;

namespace DataLibrary
{
    /// <summary>
    /// 新VIP界面数据
    /// </summary>
    [Hotfix]
    public class VIPPanelViewData : ModelBase
    {
        /// <summary>
        /// Unlike const, these static strings can be reassigned at run time. Doing so changes the
        /// event name that later sends use.
        /// </summary>
        public static string VIPPanelLogic_VipLv = "VIPPanelLogic_TeQuanPanel_VipLv";
        public static string VIPPanelLogic_GetAward = "VIPPanelLogic_TeQuanPanel_GetAward";

        public static string VIPPanelLogic_PayMoney = "VIPPanelLogic_PayPanel_PayMoney";

        public static string VIPPanelLogic_MonthAndWeekCard = "VIPPanelLogic_YueKaPanel_MonthAndWeekCard";
        public static string VIPPanelLogic_ForeverCard = "VIPPanelLogic_ForeverVipPanel_ForeverCard";
        public static string VIPPanelLogic_PanelInfo = "VIPPanelLogic_PanelInfo";
        public void UpDateVipLevelMsg(Stream cmd)
        {
            var top = Global.ProtoDeserialize<s_c_vip_info_res>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_VipLv, top, false);
        }
        
        public void UpDateVipLevelAward(Stream cmd)
        {
            var top = Global.ProtoDeserialize<s_c_vip_get_level_award>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_GetAward, top, false);
        }

        public void UpDateVipPayMoney(Stream cmd)
        {
            var top = Global.ProtoDeserialize<RechargePanel>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_PayMoney, top, false);
        }
        
        public void UpDateMonthAndWeekCard(Stream cmd)
        {
            // Qualified with MonthCard, which fixes this S_C_OpenPanel to that namespace whatever
            // else the usings bring in.
            var top = Global.ProtoDeserialize<MonthCard.S_C_OpenPanel>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_MonthAndWeekCard, top, false);
        }

        public void UpDateTeQuanPanelInfo(Stream cmd)
        {
            var top = Global.ProtoDeserialize<S_C_VIP_Panel_Info>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_PanelInfo, top, false);
        }

        public void UpdateForeverCardPanelInfo(Stream cmd)
        {
            // Logged before decoding, so the line shows even if the stream then fails to decode.
            LoggerHelper.Debug("终身卡页面==数据返回");
            var top = Global.ProtoDeserialize<S_C_lifeLongCard>(cmd);
            MsgDispatch.SendMsg(VIPPanelLogic_ForeverCard, top, false);
        }
    }
}
