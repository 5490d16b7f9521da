using System;
using UnityEngine;
#if !USE_UNI_LUA
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#else
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#endif

using XLua;


public class StateMachineMountRun : GameAniStateMachine
{
    static XLua.__XLua_Gen_Delegate1452 __Hotfix0_OnStateEnter;
    static XLua.__XLua_Gen_Delegate1452 __Hotfix0_OnStateExit;

    private void evk(UnityEngine.Animator P0, UnityEngine.AnimatorStateInfo P1, int P2)
    {
            base.OnStateEnter(P0, P1, P2);
    }

    private void evl(UnityEngine.Animator P0, UnityEngine.AnimatorStateInfo P1, int P2)
    {
            base.OnStateExit(P0, P1, P2);
    }

     public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        XLua.__XLua_Gen_Delegate1452 __gen_delegate = __Hotfix0_OnStateEnter;
        
        if (__gen_delegate != null) {
            __gen_delegate(this,animator,stateInfo,layerIndex);
        } else 
    {
            MountRunStateEnter(animator);
        }
    }
    
     public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        XLua.__XLua_Gen_Delegate1452 __gen_delegate = __Hotfix0_OnStateExit;
        
        if (__gen_delegate != null) {
            __gen_delegate(this,animator,stateInfo,layerIndex);
        } else 
    {
            MountRunStateExit(animator);
        }
    }
    
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public StateMachineMountRun()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
}
