/*
 * Empty ModelBase subclass; it adds nothing beyond a parameterless constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using AllaNor;

namespace LogicLibrary
{
    public class JingJiFailPanelLogic : ModelBase
    {
        public JingJiFailPanelLogic()
        {
        }

    }
}
