namespace DataLibrary
{
    using System.IO;
    using CampWar;
    using AllaNor;

    public class CampSystemPanelViewData : ModelBase
    {
        public const string ProtoName = "CampWar";
        public const string CampSystem_UpdatePanelInfo = "CampSystem_UpdatePanelInfo";
        public const string CampSystem_Histroy = "CampSystem_Histroy";
        public const string CampSystem_WarInfo = "CampSystem_WarInfo";
        public const string CampSystem_DeclareWar = "CampSystem_DeclareWar";
        public const string CampSystem_UpdateLeftPanel = "CampSystem_UpdateLeftPanel";
        public const string CampSystem_UpdateCampWarAwardPanel = "CampSystem_UpdateCampWarAwardPanel";
        public const string CampSyatem_UpdateAwardBtnRpState = "CampSyatem_UpdateAwardBtnRpState";
        private CampWarPublicCfgDB campWarPubDB;

        public CampWarPublicCfgDB GetPubDB()
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            if (campWarPubDB == null)
            {
                campWarPubDB = JsonDB.Get_CampWarPublicCfgDB(1);
            }
            return campWarPubDB;
#else
			return null;
#endif
        }

        public void Send_CampWarOpneInfo()
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            Global.mInterClient.LuaMsg(ProtoName, (ushort)CampWarSystemDefine.GetInfo, "");
#endif
        }

        public void CampWarUpdateOpenInfo(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_SendCampWarPanel>(stream);
            MsgDispatch.SendMsg(CampSystem_UpdatePanelInfo, msg);
        }

        public void Send_HistroyInfo()
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            Global.mInterClient.LuaMsg(ProtoName, (ushort)CampWarSystemDefine.GetHistroy, "");
#endif
        }

        public void Result_HistroyInfo(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_CampWarHistory>(stream);
            MsgDispatch.SendMsg(CampSystem_Histroy, msg);
        }

        public void Send_DeclareWar(int targetCountryId)
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            var msg = new C_S_CountryDeclareWar();
            msg.nTargetCountryId = targetCountryId;
            Global.SendLuaMsg(ProtoName, (ushort)CampWarSystemDefine.DeclareWar, msg);
#endif
        }

        public void Result_DeclareWar(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_CountryDeclareWar>(stream);
            MsgDispatch.SendMsg(CampSystem_DeclareWar, msg);
        }

        public void Send_CampWarEnterMap()
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            Global.mInterClient.LuaMsg(ProtoName, (ushort)CampWarSystemDefine.EnterMap, "");
#endif
        }

        public void UpdateLeftPanel(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_LeftPanel>(stream);
            MsgDispatch.SendMsg(CampSystem_UpdateLeftPanel, msg);
        }

        public void EndCampWar(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_EndDisplay>(stream);
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            UIManager.GetInstance().Open("warendpanel", msg);
#endif
        }

        public void Send_CampWarFightStartPanel()
        {
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            Global.mInterClient.LuaMsg(ProtoName, (ushort)CampWarSystemDefine.GetFightStartPanel, "");
#endif
        }

        public void Result_CampWarFightStartPanel(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_FightStartPanel>(stream);
#if UNITY_5_3_OR_NEWER && !PROTO_TEST_CMD
            UIManager.GetInstance().Open("warstartpanel", msg, 2000);
#endif
        }

        public void GetAwardReceive_CampWarAwardPanel(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_ReceiveDailyAward>(stream);
            MsgDispatch.SendMsg(CampSystem_UpdateCampWarAwardPanel, msg);
        }
    }
}
