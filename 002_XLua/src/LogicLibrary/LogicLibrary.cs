/*
 * Three game-logic models turn server messages, read from a stream into protobuf objects, into
 * either local broadcasts on MsgDispatch or requests back to the server. Broadcasts use string
 * keys that panels listen for. Requests name a proto file and a numeric message id.
 * HotSpringPanelLogic also reads an integer bitmask of owned boats. TreasureMapPanelLogic starts
 * pathfinding to a dig site and stores that site in DisplayMap.DigDic. The second namespace holds
 * attribute types that mark serialized fields for the post-processing editor.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using AllaNor;
using MessageLibrary;

namespace LogicLibrary
{
    public class HotSpringPanelLogic : ModelBase
    {
        /// <summary>
        /// The public constants below are the MsgDispatch keys under which the deserialized server
        /// message is rebroadcast, one key per update handler.
        /// </summary>
        public const string HotSpringLeftPanelData_UpdateMainInfo = "HotSpringLeftPanelData_UpdateMainInfo";

        public const string HotSpringLeftPanelData_UpdateExpInfo = "HotSpringLeftPanelData_UpdateExpInfo";

        public const string HotSpringLeftPanelData_UpdateBossTimeInfo = "HotSpringLeftPanelData_UpdateBossTimeInfo";

        public const string HotSpringCloseBoatData_UpdateBoatInfo = "HotSpringCloseBoatData_UpdateBoatInfo";

        public const string HotSpringSelectPlayerPnaelData_UpdateSelectPlayerInfo = "HotSpringSelectPlayerPnaelData_UpdateSelectPlayerInfo";

        public const string protoFileName = "sauna";

        private const string invitedDouble = "TIP_HOTSPRING_INVITED_DOUBLE";
        public void UpdateMainInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Sauna.Msg_S2C_Sauna_Update_Main_Info>(stream);
            MsgDispatch.SendMsg(HotSpringLeftPanelData_UpdateMainInfo, info);
        }

        public void UpdateExpInfo(Stream stream)
        {

            var info = Global.ProtoDeserialize<Sauna.Msg_S2C_Sauna_Update_Exp_Info>(stream);
            MsgDispatch.SendMsg(HotSpringLeftPanelData_UpdateExpInfo, info);
        }

        public void ShowInvitedWindow(Stream stream)
        {
            // The confirm window counts down from 10. Its right-button callback keeps the
            // deserialized message, so accepting sends message 104 back with the inviter's role
            // id.
            var info = Global.ProtoDeserialize<Sauna.Msg_S2C_Sauna_Be_Notify_Love>(stream);
            var tip = new TipParam();
            tip.Text = Global.GetTip(invitedDouble, StringHelper.GetShortName(info.strSrcRoleName));
            tip.nCountDown = 10;
            tip.RCallBack = () =>
            {
                Sauna.Msg_C2S_Sauna_Agree_Love data = new Sauna.Msg_C2S_Sauna_Agree_Love();
                data.strInviteRoleID = info.strSrcRoleID;
                Global.SendLuaMsg(protoFileName, 104, data);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip);
        }

        public void SetPlayerBoatMsg()
        {
            // The payload is null, so listeners on this key must not read it.
            MsgDispatch.SendMsg(HotSpringCloseBoatData_UpdateBoatInfo, null);

        }

        public void UpdateSelectPlayerInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Sauna.Msg_S2C_Sauna_Send_Can_Love_List>(stream);
            MsgDispatch.SendMsg(HotSpringSelectPlayerPnaelData_UpdateSelectPlayerInfo, info);
        }

        public void UpdateBossTimeInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<Sauna.Msg_S2C_Send_BossRefreshTime>(stream);
            MsgDispatch.SendMsg(HotSpringLeftPanelData_UpdateBossTimeInfo, info);
        }

        /// <summary>
        /// Every boat id in sauna_boatDBDict must have its bit set, and the first missing one
        /// returns false. An empty table returns true.
        /// </summary>
        public bool CheckHasAllBoat(int boatMsg)
        {
            foreach (var boatId in JsonDB.sauna_boatDBDict.Keys)
            {
                if (!CheckHasBoat(boatMsg, boatId))
                    return false;
            }
            return true;
        }

        public bool CheckHasBoat(int boatMsg, int boatId)
        {
            // Boat id n maps to bit n-1. For boatMsg 5 (binary 101), boat 3 tests 4 and gives
            // true, while boat 2 tests 2 and gives false. Boat id 0 gives 2^-1, which casts to 0,
            // so it is never owned.
            return (boatMsg & (int)Mathf.Pow(2, boatId - 1)) > 0;
        }
    }

    public class SittingLogic : ModelBase
    {
        public const string protoFileName = "onLineMeditation";

        public const string SittingData_UpdateSittingMsg = "SittingData_UpdateSittingMsg";

        public const string SittingData_ChangeSittingState = "ChangeSittingState";

        /// <summary>
        /// 打坐开启成功
        /// </summary>
        public void StartSitting(Stream stream)
        {
            // The stream is not read. Any call triggers a dismount and the sitting request.
            GoSitting();
        }

        public void GoSitting()
        {
            // The player is dismounted before message 100 is sent with an empty payload.
            DisplayMap.mTarget.DownMount3D();
            Global.mInterClient.LuaMsg(protoFileName, 100, "");
        }

        public void CanelSitting()
        {
            // Message 200, with an empty payload, is the request to stop sitting.
            Global.mInterClient.LuaMsg(protoFileName, 200, "");
        }

        public bool CheckMapCanSitting()
        {
            // Sitting is allowed only on maps whose current map id has an entry in
            // plugin_posDBDict.
            if (JsonDB.plugin_posDBDict.ContainsKey(Global.mInterClient.mMap.mMap_ID))
                return true;
            return false;

        }
    }

    public class TreasureMapPanelLogic : ModelBase
    {

        public const string TreasureMapPanelData_UpdateAwardInfo = "TreasureMapPanelData_UpdateAwardInfo";

        public const int TreasureMapId = 1456;


        public void StartGoToTreasureMap(Stream stream)
        {
            var info = Global.ProtoDeserialize<DigSystem.DigInfo>(stream);
            // A null message does nothing. Otherwise auto-fight switches to find mode, movement
            // stops, sitting is cancelled and the window manager closes before the new route
            // starts.
            if (info != null)
            {
                DisplayMap.SetmAutoFightState(AutoFightState.OnFind);
                DisplayMap.mStartAutoFight = false;
                DisplayMap.mTarget.StopMove();
                if (DisplayMap.mIsSitting)
                {
                    SittingData.Instance.CanelSitting();
                }
                if (AfWindowMgrView.Instance)
                {
                    AfWindowMgrView.Instance.Close();
                }
                DisplayMap.mLastFindMap = info.strMap;
                DisplayMap.mLastFindMapX = info.nPosX;
                DisplayMap.mLastFindMapY = info.nPosY;
                // The last-find record holds only map and coordinates, with an empty target name
                // and id 0, matching the empty target passed to CrossAutoFindRoad.
                DisplayMap.mLastFindTargetName = "";
                DisplayMap.mLastFindTargetID = 0;
                DisplayMap.ResetLastFindData();
                DisplayMap.mWalk = 1;
                DisplayMap.CrossAutoFindRoad(info.strMap, info.nPosX, info.nPosY, "", 1);
                // A fresh dictionary replaces any earlier dig target. Its keys are "map", "x", "y"
                // and "id", and they hold the site and target id from the message.
                DisplayMap.DigDic = new Dictionary<string, object>();
                DisplayMap.DigDic.Add("map", info.strMap);
                DisplayMap.DigDic.Add("x", info.nPosX);
                DisplayMap.DigDic.Add("y", info.nPosY);
                DisplayMap.DigDic.Add("id", info.nTargetid);
            }
        }

        public void UpdateAwardInfo(Stream stream)
        {
            var info = Global.ProtoDeserialize<DigSystem.Msg_S2C_DigSystem_Notify_Lottery>(stream);
            MsgDispatch.SendMsg(TreasureMapPanelData_UpdateAwardInfo, info);
        }

        public void DigNextTreasureMap(bool needTip = false)
        {
            // The bag or currency check for one of item TreasureMapId runs only when needTip is
            // true. If it fails, no request is sent.
            if (needTip && !CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(TreasureMapId, 1))
                return;
            // Message 101 on "DigSystem" is sent with an empty payload.
            Global.mInterClient.LuaMsg("DigSystem", 101, "");
        }
    }

}

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// This marker names the property that the editor links a field to. The public dirty flag
    /// starts false and is left for other code to change.
    /// </summary>
    public sealed class GetSetAttribute : PropertyAttribute
    {
        /// <summary>
        /// The name of the property to link to in the editor.
        /// </summary>
        public readonly string name;

        public bool dirty = false;

        public GetSetAttribute(string name)
        {
            this.name = name;
        }
    }

    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>
        /// The minimum value.
        /// </summary>
        public readonly float min;

        /// <summary>
        /// Builds a new <see cref="MinAttribute"/>.
        /// </summary>
        /// <param name="min">The minimum value</param>
        public MinAttribute(float min)
        {
            // The limit is stored as given, and this constructor does not check it.
            this.min = min;
        }
    }

	public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// The name of the method to call.
        /// </summary>
        public readonly string method;

        /// <summary>
        /// Link a trackball UI editor to the method.
        /// </summary>
        /// <param name="method">The name of the method to link</param>
        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    /// <summary>
    /// This attribute has no fields, so applying it is itself the whole signal.
    /// </summary>
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
    }
}
