/*
 * Receives title system replies, deserializes each with Global.ProtoDeserialize, and rebroadcasts
 * it through MsgDispatch under one of four static event names. Result_UseTitleData also opens the
 * title compose panel with the returned title id before broadcasting, so listeners run after the
 * panel open call.
 */
namespace LogicLibrary {
    using ProtoBuf;
    using System.IO;
    using XLua;
    
    public class TitleLogic : ModelBase {
        
        /// <summary>
        /// The event names are static fields rather than constants, so they can be reassigned at
        /// runtime.
        /// </summary>
        public static string titlePanel_Data = "TitleLogic_TitlePanel_Data";
        
        public static string upTitle_Data = "TitleLogic_upTitle_Data";
        
        public static string leftRedPoint_Data = "TitleLogic_leftRedPotin_Data";
        
        public static string UseTitle_Data = "TitleLogic_UseTitle_Data";
        
        public void UpdateTitlePanelData(System.IO.Stream cmd) {
            TitleSystem.titlestate dbInfo = Global.ProtoDeserialize<TitleSystem.titlestate>(cmd);
            AllaNor.MsgDispatch.SendMsg(TitleLogic.titlePanel_Data, dbInfo, false);
        }
        
        public void UpdateUpTitleData(System.IO.Stream cmd) {
            TitleSystem.titleInfo dbInfo = Global.ProtoDeserialize<TitleSystem.titleInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(TitleLogic.upTitle_Data, dbInfo, false);
        }
        
        public void UpdateUpLeftRedPointData(System.IO.Stream cmd) {
            TitleSystem.labelRedPoint dbInfo = Global.ProtoDeserialize<TitleSystem.labelRedPoint>(cmd);
            AllaNor.MsgDispatch.SendMsg(TitleLogic.leftRedPoint_Data, dbInfo, false);
        }
        
        public void Result_UseTitleData(System.IO.Stream cmd) {
            TitleSystem.S_C_Use_Title_Item title = Global.ProtoDeserialize<TitleSystem.S_C_Use_Title_Item>(cmd);
            UIManager.GetInstance().Open("titlecomposepanel", title.id, 0, null, null, false, UIManager.UILayerType.Default);
            AllaNor.MsgDispatch.SendMsg(TitleLogic.UseTitle_Data, title, false);
        }
        
        public TitleLogic() {
        }
    }
}
