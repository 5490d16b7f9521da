using UnityEngine;
using AllaNor;
using XLua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace GamePCSDK
{
    /// <summary>
    /// 360渠道SDK接入管理类.
    /// </summary>
    [Hotfix]
    public class Interface360sdk
    {
    }
}
