/*
 * Deserializes the server's Msg_S2C_Hook_Send_Info message and rebroadcasts it under
 * UPDATE_REMAIN_TIME for any MsgDispatch listener.
 */
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class OfflineHookLogic : ModelBase
    {
        public const string UPDATE_REMAIN_TIME = "OfflineHookLogic_UPDATE_REMAIN_TIME";

        //--------------将更新挂机剩余时间服务器消息分发--------------//
        public void UpdateRemainTime(System.IO.Stream cmd)
        {
            var msg = Global.ProtoDeserialize<Plugin.Msg_S2C_Hook_Send_Info>(cmd);
            
            MsgDispatch.SendMsg(UPDATE_REMAIN_TIME, msg, false);
        }
    }
}
