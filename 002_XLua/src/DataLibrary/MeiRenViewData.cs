/*
 * Turns server replies for the beauty feature into events. Each Update method deserializes one
 * protobuf message from the given stream with Global.ProtoDeserialize and broadcasts it through
 * MsgDispatch under one of the static event keys. Any panel subscribed to that key receives the
 * parsed message. The handlers themselves store nothing between calls.
 */
using BeautySystem;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

namespace DataLibrary
{
    public class MeiRenViewData : ModelBase
    {
        /// <summary>
        /// Event keys for MsgDispatch.SendMsg. A subscriber must listen on exactly the same string.
        /// The keys are static but not readonly, so any code can reassign them.
        /// </summary>
        public static string MeiRenPanel_Data = "MeiRenLogic_MeiRenPanel_Data";
        public static string AddIntiMacy = "MeiRenLogic_AddInitMacy_Data";
        public static string ActivationCY = "MeiRenLogic_ActivationCy_Data";
        public static string ActivationMeiRenItem = "MeiRenLogic_ActivationMeiRenItem_Data";
        public static string ZongLanOpen_Data = "MeiRenLogic_ZongLanOpen_Data";

        public static List<beauty_info> meiren_list = new List<beauty_info>();
        public void UpdateMeiRenPanelData(Stream cmd)
        {
            S_C_OpenBeautyPanel msg = Global.ProtoDeserialize<S_C_OpenBeautyPanel>(cmd);
            MsgDispatch.SendMsg(MeiRenPanel_Data, msg);
        }
        /// <summary>
        /// Three handlers share S_C_reqBeautyMsg and differ only in the event key, so listeners
        /// tell them apart by key, not by message type.
        /// </summary>
        public void UpdateAddIntiMacyData(Stream cmd)
        {
            S_C_reqBeautyMsg msg = Global.ProtoDeserialize<S_C_reqBeautyMsg>(cmd);
            MsgDispatch.SendMsg(AddIntiMacy, msg);
        }
        public void UpdateActivationCyData(Stream cmd)
        {
            S_C_reqBeautyMsg msg = Global.ProtoDeserialize<S_C_reqBeautyMsg>(cmd);
            MsgDispatch.SendMsg(ActivationCY, msg);
        }
        public void UpdateActivationMeiRenItemData(Stream cmd)
        {
            S_C_reqBeautyMsg msg = Global.ProtoDeserialize<S_C_reqBeautyMsg>(cmd);
            MsgDispatch.SendMsg(ActivationMeiRenItem, msg);
        }
        public void UpdateZongLanData(Stream cmd)
        {
            S_C_OpenAllData msg = Global.ProtoDeserialize<S_C_OpenAllData>(cmd);
            MsgDispatch.SendMsg(ZongLanOpen_Data, msg);
        }
    }
}
