using MessageLibrary;
using AllaNor;
using GOEngine;
using MessagePacker;
using LoginPacket;
using PvpGlory;
using Sharedmemory;
using CodeStage.AntiCheat.ObscuredTypes;
using UILogicLibrary;
using UnityEngine;
using GarteRel.StaticData;

using ActivityPacket;

namespace LogicLibrary
{
    /// <summary>
    /// Holds no state or behaviour; the constructor is empty.
    /// </summary>
    public class HuoDongCtrlLogic
    {
        public HuoDongCtrlLogic()
        {
        }
    }
}
