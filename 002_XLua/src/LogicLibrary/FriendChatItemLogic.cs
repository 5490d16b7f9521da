using comm_proto;
using fogs.proto.msg;
using LogicLibrary;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using YouYiServer;
using mission;
using DataTable;
using AllaNor;
using UnityEngine.UI;
using System.Net.NetworkInformation;

namespace LogicLibrary
{
    /// <summary>
    /// Empty logic class; it holds no state or handlers of its own beyond what ModelBase provides.
    /// </summary>
    public class FriendChatItemLogic : ModelBase
    {

    }
}
