/*
 * Handles the found-item award message. UpdatePanelInfo decodes it and opens the "selectitempanel"
 * UI with the decoded data, at normal order on the default layer.
 */
using UnityEngine;
using XLua;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 发现物品逻辑层
    /// </summary>
    [XLua.Hotfix]
    public partial class SelectItemPanelLogic : ModelBase
    {
        public const string TIP_SELECTITEMPANEL_TIP = "TIP_SELECTITEMPANEL_TIP";
        public const string TIP_SELECTITEMPANELBTNTIP = "TIP_SELECTITEMPANELBTNTIP";
        public const string ProtoName = "DisItem";

        public void UpdatePanelInfo(Stream cmd)
        {
            // A stream that does not hold this message type makes the call below receive whatever
            // the deserializer returns.
            var panel_data = Global.ProtoDeserialize<DisItem.Msg_S2C_DisItem_Optional_Award>(cmd);

            UIManager.GetInstance().Open("selectitempanel", panel_data, (int)UIManager.Order.Normal, null, null, false, UIManager.UILayerType.Default);
        }
    }
}
