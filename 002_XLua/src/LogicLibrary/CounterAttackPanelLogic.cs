/*
 * Handles counterattack traffic with the server. Two incoming replies are deserialized and
 * broadcast through MsgDispatch under this class's own message keys, and the player's chosen
 * attacker is sent back to the server as a C_S_ChooseAttacker request.
 */
using Counterattack;
using LogicLibrary;
using System.IO;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class CounterAttackPanelLogic : ModelBase
    {
        public const string Attacker_Data = "CounterAttackPanelLogic_Attacker_Data";
        public const string Counterattack_Result = "CounterAttackPanelLogic_Counterattack_Result";
        public const string ProtoName = "Counterattack";
        public const string TIP_COUNTATTACKTARGETMISS_TIPS = "TIP_COUNTATTACKTARGETMISS_TIPS";
        public const string TIP_COUNTERATTACKPANEL_TIPS = "TIP_COUNTERATTACKPANEL_TIPS";

        public void UpdateAttackerData(Stream cmd)
        {
            S_C_AttackerData data = Global.ProtoDeserialize<S_C_AttackerData>(cmd);

            // Listeners subscribed to Attacker_Data receive the deserialized message; this class
            // keeps no copy of it.
            AllaNor.MsgDispatch.SendMsg(Attacker_Data, data);
        }

        public void UpdateCounterattackResult(Stream cmd)
        {
            S_C_CounterattackResult data = Global.ProtoDeserialize<S_C_CounterattackResult>(cmd);

            AllaNor.MsgDispatch.SendMsg(Counterattack_Result, data);
        }

        /// <summary>
        /// Packs the chosen id and role id into a C_S_ChooseAttacker message and sends it as
        /// command 100 under the Counterattack proto name.
        /// </summary>
        public void Send_C_S_ChooseAttacker(int id, string roleId)
        {
            C_S_ChooseAttacker msg = new C_S_ChooseAttacker();
            msg.iId = id;
            msg.sRoleId = roleId;

            Global.SendLuaMsg(ProtoName, 100, msg);
        }
    }
}
