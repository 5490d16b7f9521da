/*
 * Turns raw server streams for the wedding panel into typed messages. Each Update method
 * deserializes one message type from the stream and rebroadcasts it through MsgDispatch under a
 * string key, so listeners subscribe to these keys rather than reading the stream. No state is
 * carried between calls.
 */
namespace LogicLibrary
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using WeddingParty;
    using XLua;
    using AllaNor;

    public class WeddingPanelLogic : ModelBase
    {
        /// <summary>
        /// The literal keys passed to SendMsg below equal these values; UpdateWeddingData sends
        /// this value, which ends in UPDATE_WAR_DATA, so subscribers should use the constant rather
        /// than a key built from the method name.
        /// </summary>
        public const string UPDATE_WEDDING_DATA = "WeddingPanelLogic_UPDATE_WAR_DATA";
        public const string UPDATE_PROGRESS_DATA = "WeddingPanelLogic_UPDATE_PROGRESS_DATA";
        public const string UPDATE_PATROL_LEFT_DATA = "WeddingPanelLogic_UPDATE_PATROL_LEFT_DATA";
        public const string UPDATE_PATROL_DATA = "WeddingPanelLogic_UPDATE_PATROL_DATA";
        public const string END_PATROL_TIME = "WeddingPanelLogic_END_PATROL_TIME";
        public const string UPDATE_FOLLOW_DATA = "WeddingPanelLogic_UPDATE_FOLLOW_DATA";
        /// <summary>
        /// Starts true in the constructor; nothing in this class changes it.
        /// </summary>
        public bool isPopWindow;

        public WeddingPanelLogic()
        {
            this.isPopWindow = true;
        }

        public void UpdateFollowStateData(Stream cmd)
        {
            S_C_Wedding_Send_Cruise_Info info = Global.ProtoDeserialize<S_C_Wedding_Send_Cruise_Info>(cmd);
            MsgDispatch.SendMsg("WeddingPanelLogic_UPDATE_FOLLOW_DATA", info, false);
        }

        public void UpdatePatrolData(Stream cmd)
        {
            S_C_WalkPanel vParam = Global.ProtoDeserialize<S_C_WalkPanel>(cmd);
            MsgDispatch.SendMsg("WeddingPanelLogic_UPDATE_PATROL_DATA", vParam, false);
        }

        public void UpdatePatrolLeftData(Stream cmd)
        {
            S_C_WalkLeftPanel vParam = Global.ProtoDeserialize<S_C_WalkLeftPanel>(cmd);
            MsgDispatch.SendMsg("WeddingPanelLogic_UPDATE_PATROL_LEFT_DATA", vParam, false);
        }

        public void UpdateProgressData(Stream cmd)
        {
            S_C_TopInfo vParam = Global.ProtoDeserialize<S_C_TopInfo>(cmd);
            MsgDispatch.SendMsg("WeddingPanelLogic_UPDATE_PROGRESS_DATA", vParam, false);
        }

        public void UpdateWeddingData(Stream cmd)
        {
            S_C_LeftRankPanel vParam = Global.ProtoDeserialize<S_C_LeftRankPanel>(cmd);
            MsgDispatch.SendMsg("WeddingPanelLogic_UPDATE_WAR_DATA", vParam, false);
        }
    }
}
