/*
 * Declares a chat item logic type that derives from ModelBase and adds no members.
 */
using LogicLibrary;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using AllaNor;
using UnityEngine.UI;
using System.Net.NetworkInformation;

namespace LogicLibrary
{
    public class FriendChatItemLogic : ModelBase
    {

    }
}
