/*
 * On Awake asks HotInterface to init a named logic object, then broadcasts this component;
 * OnDestroy broadcasts a matching message so handlers can release it.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
[ReflectionUse]
public class EquipRoleData : MonoBehaviour
{
    public GameObject NeedHideObj;
    public PubPlayerShowData data;
    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.EquipRoleLogic");
        AllaNor.MsgDispatch.SendMsg("EquipRole_Awake",this);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg("EquipRole_OnDestroy",this);
    }
}
