using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InterMsg;
using GarteRel.StaticData;
using Team;
using AllaNor;
using YouYiServerDataCache;
using DataLinker.DataAckLib;
using EquipLib;
using NetLib;

namespace LogicLibrary
{
    /// <summary>
    /// Holds no state or behaviour of its own; everything it offers comes from ModelBase.
    /// </summary>
    public class JingJiFailPanelLogic : ModelBase
    {
        public JingJiFailPanelLogic()
        {
        }

    }
}
