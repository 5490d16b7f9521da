using UnityEngine;
using BrinoBexServer;
using BrinoBexServer.Module;
using BrinoBexServer.Runtime;
using BrinoBexServer.ExpressionRuning;
using UnityEngine.U2D;
using GpbProtocol;
using LogicLibrary.DynamicActivityLogic;
using BrinoBexCommonLibrary;
using School;
using albION;
using AllaNor;

/// <summary>
/// Holds no fields or methods.
/// </summary>
public class DianFengTimeData : MonoBehaviour
{

}
