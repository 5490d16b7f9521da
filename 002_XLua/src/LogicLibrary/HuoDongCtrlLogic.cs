/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using MessageLibrary;
using AllaNor;
using UnityEngine;
using static GarteRel.StaticData;


namespace LogicLibrary
{
    public class HuoDongCtrlLogic
    {
        public HuoDongCtrlLogic()
        {
        }
    }
}
