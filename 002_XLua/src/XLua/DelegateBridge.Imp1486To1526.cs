/*
 * Each public method here adapts one C# delegate signature to the Lua function this bridge refers
 * to. It takes the Lua environment's lock, prepares the error handler and target function on the
 * raw Lua stack, and pushes the C# arguments in declaration order. It then runs the call through
 * PCall, converts the single result to the declared C# type when there is one, and resets the
 * stack. All methods share luaEnv, its raw state and translator, and this instance's errorFuncRef
 * and luaReference fields, so all of them rely on the same lock to keep the stack consistent. The
 * argument count given to PCall must equal the number of pushes, and the result count is 1 for
 * methods with a return value and 0 for void ones. Where a parameter is named L, the raw state is
 * held in L_ and the parameter is only the first Lua argument.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua 
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and asks for one result, which is converted to
        /// HookController. The CountDownManager and MainPanel methods further down have the same
        /// zero-argument shape.
        /// </summary>
        public HookController __Gen_Delegate_Imp1486()
        {
            // Holding luaEnvLock for the whole body stops the pushes, the call, the read of the
            // result and the stack reset from interleaving with another thread that uses this Lua
            // state under the same lock.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index of the error handler set up for this call. Every
                // later index in the method is computed from it, so it must be taken before
                // anything else is pushed.
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Zero arguments and one result are requested, and the result is expected at
                // errFunc + 1 once the call returns.
                this.PCall(L, 0, 1, errFunc);
                // The result slot sits directly above the error handler: with errFunc at 3 the
                // value is read from index 4. GetObject converts it for the requested Type, and
                // the cast narrows the returned object to HookController.
                HookController __gen_ret = (HookController)translator.GetObject(L, errFunc + 1, typeof(HookController));
                // Setting the top to errFunc - 1 drops the error handler, the result and anything
                // above them, so with errFunc at 3 the stack is left with 2 entries. Without this
                // reset, stale values would stay on the shared stack for the next call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object argument and converts the single result to a list of
        /// InterMsg.InterItemDef.
        /// </summary>
        public System.Collections.Generic.List<InterMsg.InterItemDef> __Gen_Delegate_Imp1487(object _data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny decides how to push from the runtime type of _data, so the declared
                // object type does not limit what Lua receives.
                translator.PushAny(L, _data);
                // One argument and one result. The argument count must match the single push
                // above, because it tells the call how many stack values above the function are
                // its arguments.
                this.PCall(L, 1, 1, errFunc);
                // The result is converted by Type and then cast to the list type, read from the
                // same errFunc + 1 slot as in every result-returning method here.
                System.Collections.Generic.List<InterMsg.InterItemDef> __gen_ret = (System.Collections.Generic.List<InterMsg.InterItemDef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterMsg.InterItemDef>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes _entity as an object and _materialID as a Lua integer, so Lua sees two arguments
        /// in that order, and returns the list converted from the first result.
        /// </summary>
        public System.Collections.Generic.List<InterMsg.InterItemDef> __Gen_Delegate_Imp1488(object _entity,int _materialID)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _entity);
                // The int goes straight onto the Lua stack as an integer; only object-typed
                // parameters go through the translator.
                LuaAPI.xlua_pushinteger(L, _materialID);
                this.PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<InterMsg.InterItemDef> __gen_ret = (System.Collections.Generic.List<InterMsg.InterItemDef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterMsg.InterItemDef>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument shape as the InterItemDef list method, but the result is converted to
        /// Eff.
        /// </summary>
        public Eff __Gen_Delegate_Imp1489(object _data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _data);
                this.PCall(L, 1, 1, errFunc);
                Eff __gen_ret = (Eff)translator.GetObject(L, errFunc + 1, typeof(Eff));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The two object arguments _eL and _cl become Lua arguments 1 and 2, and the one result is
        /// converted to SkillEffect3D.
        /// </summary>
        public SkillEffect3D __Gen_Delegate_Imp1490(object _eL, object _cl)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _eL);
                translator.PushAny(L, _cl);
                this.PCall(L, 2, 1, errFunc);
                SkillEffect3D __gen_ret = (SkillEffect3D)translator.GetObject(L, errFunc + 1, typeof(SkillEffect3D));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void bridge: three arguments and no result requested, so nothing is read back before
        /// the stack reset.
        /// </summary>
        public void __Gen_Delegate_Imp1491(object _source,object _entity, AniStateMachineEnum.AniStateSkillIndex _state)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _source);
                translator.PushAny(L, _entity);
                // The enum parameter goes through translator.Push with its static type instead of
                // PushAny, so the translator's Push for AniStateMachineEnum.AniStateSkillIndex
                // decides its Lua form.
                translator.Push(L, _state);
                
                // Zero results are requested, so after the call nothing above errFunc is needed by
                // this method.
                this.PCall(L, 3, 0, errFunc);
                
                
                // Even with no result, the reset to errFunc - 1 is still needed to remove the
                // error handler slot that errFunc points at.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same layout as the AniStateSkillIndex method, with
        /// AniStateMachineEnum.AniStateJumpFlyingIndex as the third argument.
        /// </summary>
        public void __Gen_Delegate_Imp1492(object _source,object _self, AniStateMachineEnum.AniStateJumpFlyingIndex _state)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _source);
                translator.PushAny(L, _self);
                translator.Push(L, _state);
                
                this.PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments: two objects, then the UnityEngine.AnimatorStateInfo struct pushed
        /// through the translator's typed Push, then _State as a Lua integer. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1493(object _source,object _self, UnityEngine.AnimatorStateInfo _info, int _State)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _source);
                translator.PushAny(L, _self);
                translator.Push(L, _info);
                LuaAPI.xlua_pushinteger(L, _State);
                
                this.PCall(L, 4, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments, _info then _menu, and one result converted to AfMenuItem.
        /// </summary>
        public AfMenuItem __Gen_Delegate_Imp1494(object _info,object _menu)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _info);
                translator.PushAny(L, _menu);
                this.PCall(L, 2, 1, errFunc);
                AfMenuItem __gen_ret = (AfMenuItem)translator.GetObject(L, errFunc + 1, typeof(AfMenuItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to a list of UnityEngine.Texture2D. The Material list method
        /// below has the same body apart from the element type.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Texture2D> __Gen_Delegate_Imp1495(object _handleObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // _handleObj is the only argument, so PCall is told 1.
                translator.PushAny(L, _handleObj);
                this.PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.Texture2D> __gen_ret = (System.Collections.Generic.List<UnityEngine.Texture2D>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Texture2D>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same steps as the Texture2D list method, with the result converted to a list of
        /// UnityEngine.Material.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Material> __Gen_Delegate_Imp1496(object _handleObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _handleObj);
                this.PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.Material> __gen_ret = (System.Collections.Generic.List<UnityEngine.Material>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Material>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The parameter is named L, so the raw Lua state is held in L_. Every stack call in this
        /// method uses L_, while L itself is only pushed as the single Lua argument.
        /// </summary>
        public BecomeStrong_infoDB __Gen_Delegate_Imp1497(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny takes the state first and the value second, so here L_ is the state and
                // L the value.
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                // The result is read at errFunc + 1 on L_ and converted to BecomeStrong_infoDB.
                BecomeStrong_infoDB __gen_ret = (BecomeStrong_infoDB)translator.GetObject(L_, errFunc + 1, typeof(BecomeStrong_infoDB));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the BecomeStrong_infoDB method: L is the pushed value, L_ is the state,
        /// and the result is converted to ChangeStronger.ChangeStrongerInfo.
        /// </summary>
        public ChangeStronger.ChangeStrongerInfo __Gen_Delegate_Imp1498(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                ChangeStronger.ChangeStrongerInfo __gen_ret = (ChangeStronger.ChangeStrongerInfo)translator.GetObject(L_, errFunc + 1, typeof(ChangeStronger.ChangeStrongerInfo));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameter L is pushed as the only argument on state L_, and the result is converted to
        /// BecomeStrongInfoSubclassDB.
        /// </summary>
        public BecomeStrongInfoSubclassDB __Gen_Delegate_Imp1499(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                BecomeStrongInfoSubclassDB __gen_ret = (BecomeStrongInfoSubclassDB)translator.GetObject(L_, errFunc + 1, typeof(BecomeStrongInfoSubclassDB));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument pattern on L_, with the result converted to BecomeStrongTotalDB.
        /// </summary>
        public BecomeStrongTotalDB __Gen_Delegate_Imp1500(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                BecomeStrongTotalDB __gen_ret = (BecomeStrongTotalDB)translator.GetObject(L_, errFunc + 1, typeof(BecomeStrongTotalDB));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool from the Lua result using Lua truthiness rather than the translator. This
        /// method uses luaEnv.translator directly instead of a local variable.
        /// </summary>
        public bool __Gen_Delegate_Imp1501(object _eLeft,float interval)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                            luaEnv.translator.PushAny(L, _eLeft);
                        // interval is a float pushed with lua_pushnumber, so Lua receives it as a
                        // number widened to double; for example, 0.5f arrives as 0.5.
                        LuaAPI.lua_pushnumber(L, interval);
                        
                
                this.PCall(L, 2, 1, errFunc);
                
				// lua_toboolean yields false only for nil and false. Any other value, including 0,
				// yields true, so a Lua function returning 0 makes this method return true.
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                
                // The bool is already copied into a C# local, so dropping its stack slot here does
                // not affect the returned value.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Eight arguments in declaration order, mixing translator pushes for objects with direct
        /// pushes for bool, long and int. The count of 8 in PCall matches these eight pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1502(object _entity,object _effect,bool _bonesNeedDestroy,long _bindID, int _materialCount,bool _isNotUserIllusion, object _attachPoint, object _AttachVector3ToEffect)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _entity);
                translator.PushAny(L, _effect);
                LuaAPI.lua_pushboolean(L, _bonesNeedDestroy);
                // _bindID is a long and is pushed as a 64-bit integer, not through
                // xlua_pushinteger, which takes an int.
                LuaAPI.lua_pushint64(L, _bindID);
                LuaAPI.xlua_pushinteger(L, _materialCount);
                LuaAPI.lua_pushboolean(L, _isNotUserIllusion);
                translator.PushAny(L, _attachPoint);
                translator.PushAny(L, _AttachVector3ToEffect);
                
                // No result is requested, so nothing comes back from Lua.
                this.PCall(L, 8, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Nine object arguments, _go, _m and p0 through p6, all pushed with PushAny in that order;
        /// PCall's count of 9 matches them.
        /// </summary>
        public void __Gen_Delegate_Imp1503(object _go,object _m, object p0, object p1, object p2, object p3, object p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _go);
                translator.PushAny(L, _m);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                
                this.PCall(L, 9, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Zero-argument call whose single result is converted to CountDownManager.
        /// </summary>
        public CountDownManager __Gen_Delegate_Imp1504()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                this.PCall(L, 0, 1, errFunc);
                // With no arguments pushed, errFunc + 1 is still the result slot, because the
                // arguments and function are replaced by the result.
                CountDownManager __gen_ret = (CountDownManager)translator.GetObject(L, errFunc + 1, typeof(CountDownManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameter L again takes the usual state name, so L_ holds the raw state. The result is
        /// converted to Counterattack.AttackerDataStu.
        /// </summary>
        public Counterattack.AttackerDataStu __Gen_Delegate_Imp1505(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                Counterattack.AttackerDataStu __gen_ret = (Counterattack.AttackerDataStu)translator.GetObject(L_, errFunc + 1, typeof(Counterattack.AttackerDataStu));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, L, pushed on state L_, with the result converted to DeadHelpItem.
        /// </summary>
        public DeadHelpItem __Gen_Delegate_Imp1506(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                DeadHelpItem __gen_ret = (DeadHelpItem)translator.GetObject(L_, errFunc + 1, typeof(DeadHelpItem));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six arguments: three objects, _width and _height as Lua integers, then _callback as an
        /// object. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1507(object _goNode,object _objRelief,object _reliefUrl,int _width,int _height, object _callback)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _goNode);
                translator.PushAny(L, _objRelief);
                translator.PushAny(L, _reliefUrl);
                LuaAPI.xlua_pushinteger(L, _width);
                LuaAPI.xlua_pushinteger(L, _height);
                // _callback is pushed last, so it is Lua argument 6.
                translator.PushAny(L, _callback);
                
                this.PCall(L, 6, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Nine arguments: two leading objects, four integers, _objRelief and _aniFile, then _index
        /// last as argument 9.
        /// </summary>
        public void __Gen_Delegate_Imp1508(object _goNode,object _huaJiaSlotData, int _partsID, int _partsColor, int _width, int _height, object _objRelief, object _aniFile,int _index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _goNode);
                translator.PushAny(L, _huaJiaSlotData);
                LuaAPI.xlua_pushinteger(L, _partsID);
                LuaAPI.xlua_pushinteger(L, _partsColor);
                LuaAPI.xlua_pushinteger(L, _width);
                LuaAPI.xlua_pushinteger(L, _height);
                translator.PushAny(L, _objRelief);
                translator.PushAny(L, _aniFile);
                LuaAPI.xlua_pushinteger(L, _index);
                
                this.PCall(L, 9, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Twelve arguments. Compared with the previous method, it adds _petStone after
        /// _huaJiaSlotData and the _petStoneWidth and _petStoneHeight integers after _height, so
        /// every later argument shifts position in Lua.
        /// </summary>
        public void __Gen_Delegate_Imp1509(object _goNode,object _huaJiaSlotData, object _petStone, int _partsID, int _partsColor, int _width, int _height, int _petStoneWidth, int _petStoneHeight, object _objRelief, object _aniFile,int _index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _goNode);
                translator.PushAny(L, _huaJiaSlotData);
                translator.PushAny(L, _petStone);
                LuaAPI.xlua_pushinteger(L, _partsID);
                LuaAPI.xlua_pushinteger(L, _partsColor);
                LuaAPI.xlua_pushinteger(L, _width);
                LuaAPI.xlua_pushinteger(L, _height);
                LuaAPI.xlua_pushinteger(L, _petStoneWidth);
                LuaAPI.xlua_pushinteger(L, _petStoneHeight);
                translator.PushAny(L, _objRelief);
                translator.PushAny(L, _aniFile);
                LuaAPI.xlua_pushinteger(L, _index);
                
                // The count of 12 matches three objects, six integers, two objects and a final
                // integer pushed above.
                this.PCall(L, 12, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments, with DialogButtonDetail pushed by the translator's typed Push between
        /// the Content and Needyie objects. Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1510(object msg,object Content,DialogButtonDetail detail, object Needyie)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, msg);
                translator.PushAny(L, Content);
                translator.Push(L, detail);
                translator.PushAny(L, Needyie);
                
                this.PCall(L, 4, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Reads the result through translator.Get with an out parameter of type DialogButtonDetail
        /// instead of GetObject plus a cast, matching the typed Push used for this type in the
        /// other dialog methods.
        /// </summary>
        public DialogButtonDetail __Gen_Delegate_Imp1511(object msg)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator= luaEnv.translator;
                translator.PushAny(L, msg);
                
                this.PCall(L, 1, 1, errFunc);
                
                DialogButtonDetail  __gen_ret;
// The out value is filled from errFunc + 1 before the stack is reset on the next line; after the
// reset, that slot would no longer hold the result.
translator.Get(L, errFunc + 1, out  __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return  __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a System.Collections.IEnumerator converted from the Lua result. msg is followed
        /// by four integers and the float time.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1512(object msg,int x,int y,int scaleX,int scaleY,float time)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, msg);
                LuaAPI.xlua_pushinteger(L, x);
                LuaAPI.xlua_pushinteger(L, y);
                LuaAPI.xlua_pushinteger(L, scaleX);
                LuaAPI.xlua_pushinteger(L, scaleY);
                // time is the only float here and is pushed with lua_pushnumber; the four int
                // values before it use xlua_pushinteger.
                LuaAPI.lua_pushnumber(L, time);
                
                this.PCall(L, 6, 1, errFunc);
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameter L is the first Lua argument and L_ the state. Four integers follow, five
        /// arguments in all, and the result is converted to UITexture.
        /// </summary>
        public UITexture __Gen_Delegate_Imp1513(object L,int x,int y,int width,int height)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, x);
                LuaAPI.xlua_pushinteger(L_, y);
                LuaAPI.xlua_pushinteger(L_, width);
                LuaAPI.xlua_pushinteger(L_, height);
                this.PCall(L_, 5, 1, errFunc);
                UITexture __gen_ret = (UITexture)translator.GetObject(L_, errFunc + 1, typeof(UITexture));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Seven arguments: L and texture as objects, four integers, then rotato as an object. No
        /// result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1514(object L,object texture,int x,int y,int width,int height,object rotato)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                translator.PushAny(L_, texture);
                LuaAPI.xlua_pushinteger(L_, x);
                LuaAPI.xlua_pushinteger(L_, y);
                LuaAPI.xlua_pushinteger(L_, width);
                LuaAPI.xlua_pushinteger(L_, height);
                
                translator.PushAny(L_, rotato);
                
                this.PCall(L_, 7, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Thirteen arguments with objects and integers interleaved: L, then _tmpindex, x and y,
        /// the objects _mod and _tx, then z, four size integers, Capital, and tag last. Lua
        /// receives them by position only, so this order must be kept.
        /// </summary>
        public void __Gen_Delegate_Imp1515(object L,int _tmpindex,int x,int y,object _mod,object _tx,int z,int _topW,int _topH,int _bottomW,int _bottomH,int Capital,object tag)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, _tmpindex);
                LuaAPI.xlua_pushinteger(L_, x);
                LuaAPI.xlua_pushinteger(L_, y);
                translator.PushAny(L_, _mod);
                translator.PushAny(L_, _tx);
                LuaAPI.xlua_pushinteger(L_, z);
                LuaAPI.xlua_pushinteger(L_, _topW);
                LuaAPI.xlua_pushinteger(L_, _topH);
                LuaAPI.xlua_pushinteger(L_, _bottomW);
                LuaAPI.xlua_pushinteger(L_, _bottomH);
                LuaAPI.xlua_pushinteger(L_, Capital);
                
                translator.PushAny(L_, tag);
                
                // 13 is four object pushes plus nine integer pushes. Adding or removing a
                // parameter means changing this count too.
                this.PCall(L_, 13, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Ten arguments: L, four integers, _mod, two integers, _excursion and _zscale last. Here z
        /// comes before _mod, unlike the thirteen-argument method, where it follows _tx.
        /// </summary>
        public void __Gen_Delegate_Imp1516(object L,int _tmpindex,int x,int y,int z,object _mod,int _width,int _height,object _excursion,int _zscale)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, _tmpindex);
                LuaAPI.xlua_pushinteger(L_, x);
                LuaAPI.xlua_pushinteger(L_, y);
                LuaAPI.xlua_pushinteger(L_, z);
                
                translator.PushAny(L_, _mod);
                
                LuaAPI.xlua_pushinteger(L_, _width);
                LuaAPI.xlua_pushinteger(L_, _height);
                
                translator.PushAny(L_, _excursion);
                
                LuaAPI.xlua_pushinteger(L_, _zscale);
                
                // 10 counts three object pushes and seven integer pushes.
                this.PCall(L_, 10, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three-argument form of the dialog call without Content: msg, the typed
        /// DialogButtonDetail, then Needyie.
        /// </summary>
        public void __Gen_Delegate_Imp1517(object msg,DialogButtonDetail detail, object Needyie)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, msg);
                translator.Push(L, detail);
                translator.PushAny(L, Needyie);
                
                this.PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Eight arguments: L, three integers, then four objects. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1518(object L,int _left,int _top,int _gridOffset,object _gridBack,object _comp,object _font,object param)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, _left);
                LuaAPI.xlua_pushinteger(L_, _top);
                LuaAPI.xlua_pushinteger(L_, _gridOffset);
                
                translator.PushAny(L_, _gridBack);
                
                translator.PushAny(L_, _comp);
                
                translator.PushAny(L_, _font);
                
                translator.PushAny(L_, param);
                
                this.PCall(L_, 8, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// angle is a float pushed as a Lua number, index and dis are integers, and isJus is a Lua
        /// boolean at position 8.
        /// </summary>
        public void __Gen_Delegate_Imp1519(object L,int index,float angle,int dis,object mod, object _tx, object param, bool isJus)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, index);
                LuaAPI.lua_pushnumber(L_, angle);
                LuaAPI.xlua_pushinteger(L_, dis);
                translator.PushAny(L_,mod);
                translator.PushAny(L_,_tx);
                translator.PushAny(L_,param);
                LuaAPI.lua_pushboolean(L_, isJus);
                
                this.PCall(L_, 8, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Parameter L is the only argument on state L_, and the result is converted to
        /// TaskInfo.msg_s_c_task_systemOpen_info.
        /// </summary>
        public TaskInfo.msg_s_c_task_systemOpen_info __Gen_Delegate_Imp1520(object L)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                this.PCall(L_, 1, 1, errFunc);
                TaskInfo.msg_s_c_task_systemOpen_info __gen_ret = (TaskInfo.msg_s_c_task_systemOpen_info)translator.GetObject(L_, errFunc + 1, typeof(TaskInfo.msg_s_c_task_systemOpen_info));
                LuaAPI.lua_settop(L_, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments; the last int parameter is named sacle and is pushed as Lua argument 5.
        /// </summary>
        public void __Gen_Delegate_Imp1521(object L,int index,object gObj,object param,int sacle)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L_ = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L_, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L_, L);
                LuaAPI.xlua_pushinteger(L_, index);
                translator.PushAny(L_, gObj);
                translator.PushAny(L_, param);
                LuaAPI.xlua_pushinteger(L_, sacle);
                
                this.PCall(L_, 5, 0, errFunc);
                
                
                LuaAPI.lua_settop(L_, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The only argument is index, pushed as a Lua integer. The translator is used only to
        /// convert the result to InterMsg.InterItem.
        /// </summary>
        public InterMsg.InterItem __Gen_Delegate_Imp1522(int index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, index);
                
                this.PCall(L, 1, 1, errFunc);
                
                InterMsg.InterItem __gen_ret = (InterMsg.InterItem)translator.GetObject(L, errFunc + 1, typeof(InterMsg.InterItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Nine arguments mixing objects and integers, with one result converted to
        /// SelectNumberPanel; _actor and _itemShowType are the last two.
        /// </summary>
        public SelectNumberPanel __Gen_Delegate_Imp1523(object _pack, object _containInfo,object _material,int _packType, int _indexPack, object _leftText, int _pkgType,object _actor,object _itemShowType)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, _pack);
                translator.PushAny(L, _containInfo);
                translator.PushAny(L, _material);
                LuaAPI.xlua_pushinteger(L, _packType);
                LuaAPI.xlua_pushinteger(L, _indexPack);
                translator.PushAny(L, _leftText);
                LuaAPI.xlua_pushinteger(L, _pkgType);
                 translator.PushAny(L, _actor);
                translator.PushAny(L, _itemShowType);
                
                // 9 is six object pushes plus three integer pushes.
                this.PCall(L, 9, 1, errFunc);
                
                SelectNumberPanel __gen_ret = (SelectNumberPanel)translator.GetObject(L, errFunc + 1, typeof(SelectNumberPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes spawn, then the FightLabelManager.LabelType enum through the typed Push, and
        /// converts the result to UnityEngine.GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1524(object spawn,FightLabelManager.LabelType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, spawn);
                translator.Push(L, type);
                
                this.PCall(L, 2, 1, errFunc);
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the GameObject method, but the result is read with lua_toboolean, so
        /// nil or false gives false and any other Lua value gives true.
        /// </summary>
        public bool __Gen_Delegate_Imp1525(object entity,FightLabelManager.LabelType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, entity);
                translator.Push(L, type);
                
                this.PCall(L, 2, 1, errFunc);
                
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call whose single result is converted to MainPanel.
        /// </summary>
        public MainPanel __Gen_Delegate_Imp1526()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                this.PCall(L, 0, 1, errFunc);
                // As in the other zero-argument methods, the result is the first value above
                // errFunc.
                MainPanel __gen_ret = (MainPanel)translator.GetObject(L, errFunc + 1, typeof(MainPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
