/*
 * Declares a panel logic type that derives from ModelBase and adds no members.
 */
using fashion;
using LogicLibrary;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using AllaNor;
using UnityEngine.UI;

namespace LogicLibrary
{
    public class FashionLiaoTianPanelLogic : ModelBase
    {

    }
}
