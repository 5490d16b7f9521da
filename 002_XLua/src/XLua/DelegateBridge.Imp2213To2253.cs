/*
 * Bridges C# delegate calls into the Lua function held by this DelegateBridge. Each method takes
 * the Lua environment lock, lets pcall_prepare set up an error handler and the target function on
 * the stack, pushes the C# arguments and runs a protected call through PCall. All but one of the
 * methods then convert the single result into their declared C# return type; the exception pushes
 * two arguments and reads nothing back. The stack protocol is the same in every method:
 * pcall_prepare yields a base index errFunc, the result is read at errFunc + 1, and lua_settop(L,
 * errFunc - 1) restores the stack. All methods share luaEnv (its raw state, lock and translator)
 * and the errorFuncRef and luaReference fields, and each must read its result before trimming the
 * stack.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Runs the Lua function this bridge wraps with one argument and returns its first result
        /// converted to List&lt;FuBenDisplayInfo.KillDevilEndPanelNode&gt;. The later methods
        /// follow these steps with other types, so the stack arithmetic is traced here once.
        /// </summary>
        public System.Collections.Generic.List<FuBenDisplayInfo.KillDevilEndPanelNode> __Gen_Delegate_Imp2213(object p0)
        {
            // All Lua stack work for this call sits inside luaEnvLock, so the pushes, the
            // protected call and the final read form one unit. Another thread pushing onto the
            // same state in between would shift every index computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                // Every stack operation below, including the translator's, targets this one state,
                // so the index arithmetic based on errFunc only has meaning for L.
                var L = luaEnv.rawL;
                // pcall_prepare places the handler from errorFuncRef and, directly above it, the
                // function from luaReference, and returns the handler's index. Example: with 3
                // slots already in use, the handler goes to 4 and the function to 5, so errFunc is
                // 4. p0 is then pushed at 6.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // The same translator converts p0 from C# to Lua and the result from Lua to C#,
                // and it comes from the same luaEnv as L.
                ObjectTranslator _translator = luaEnv.translator;
                // p0 is typed object, so PushAny has to choose the Lua representation from the
                // value it receives rather than from a static type.
                _translator.PushAny(L, p0);
                
                // Arguments: one; results: one; handler index: errFunc. In the example, the
                // function at 5 and p0 at 6 are consumed and the single result occupies slot 5,
                // which is errFunc + 1.
                PCall(L, 1, 1, errFunc);
                
                
// The typeof argument tells GetObject which C# type is wanted, and the explicit cast gives the
// returned object its static type. If the object is of an unrelated reference type, the cast
// throws InvalidCastException.
System.Collections.Generic.List<FuBenDisplayInfo.KillDevilEndPanelNode> __gen_ret = (System.Collections.Generic.List<FuBenDisplayInfo.KillDevilEndPanelNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FuBenDisplayInfo.KillDevilEndPanelNode>));
                // Trims back to errFunc - 1, the height before pcall_prepare ran. In the example
                // that is 3, which drops both the handler at 4 and the result at 5. The result has
                // to be read first, because after this call the slot no longer holds it.
                LuaAPI.lua_settop(L, errFunc - 1);
                // The converted value is returned, and the lock is released as control leaves the
                // lock block, after the stack has already been restored.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence as the KillDevilEndPanelNode method; only the requested result type
        /// changes. A change to the stack handling therefore has to be made in every method here
        /// alike.
        /// </summary>
        public System.Collections.Generic.List<FuBenDisplayInfo.GuildRobbersDisplayNode> __Gen_Delegate_Imp2214(object p0)
        {
            // rawL is read only after the lock is taken, so no other caller holding the lock can
            // drive the state while this call is pushing.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // The argument count tells PCall how many values above the function are arguments.
                // It has to match the single PushAny above, or the function slot is mislocated.
                PCall(L, 1, 1, errFunc);
                
                
// typeof(List<GuildRobbersDisplayNode>) and the cast name the same type. If the two differ,
// GetObject can produce a value the cast rejects.
System.Collections.Generic.List<FuBenDisplayInfo.GuildRobbersDisplayNode> __gen_ret = (System.Collections.Generic.List<FuBenDisplayInfo.GuildRobbersDisplayNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FuBenDisplayInfo.GuildRobbersDisplayNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<FuBenDisplayInfo.InjuryRankingNode> __Gen_Delegate_Imp2215(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is a stack index, not a registry reference. It is only meaningful until
                // the lua_settop below, and every other position in this method is computed from
                // it.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<FuBenDisplayInfo.InjuryRankingNode> __gen_ret = (System.Collections.Generic.List<FuBenDisplayInfo.InjuryRankingNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FuBenDisplayInfo.InjuryRankingNode>));
                // Restoring to errFunc - 1 rather than to a count of pushed values ties the trim
                // to where pcall_prepare started, so it is right even though PCall changed the
                // stack height.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the wrapped Lua function and reads its answer at errFunc + 1 as
        /// List&lt;FriendProto.sRequestInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<FriendProto.sRequestInfo> __Gen_Delegate_Imp2216(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // With one argument and one result, only the handler and the result sit above
                // errFunc - 1 after the call. The result is therefore the top of the stack when it
                // is read.
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<FriendProto.sRequestInfo> __gen_ret = (System.Collections.Generic.List<FriendProto.sRequestInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FriendProto.sRequestInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<FriendProto.StrangerDataStu> __Gen_Delegate_Imp2217(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The cast target and the typeof argument both name List<FriendProto.StrangerDataStu>. Changing
// one without the other lets GetObject produce a value the cast rejects.
System.Collections.Generic.List<FriendProto.StrangerDataStu> __gen_ret = (System.Collections.Generic.List<FriendProto.StrangerDataStu>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FriendProto.StrangerDataStu>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<FlowerSystem.RecodeInfo> __Gen_Delegate_Imp2218(object p0)
        {
            // The lock statement releases luaEnvLock through an implicit finally, so the lock is
            // freed even when the protected call or the conversion throws.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<FlowerSystem.RecodeInfo> __gen_ret = (System.Collections.Generic.List<FlowerSystem.RecodeInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FlowerSystem.RecodeInfo>));
                // After the trim the stack height equals its height on entry, so no values from
                // this call are left behind for whatever uses L next.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridges a one-argument Lua call whose result is read back as a List of
        /// FlowerSystem.SendAndRecevieRecordNode.
        /// </summary>
        public System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode> __Gen_Delegate_Imp2219(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // PCall receives errFunc, so the handler installed by pcall_prepare for this call
                // is the one tied to this protected call.
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode> __gen_ret = (System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo> __Gen_Delegate_Imp2220(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // The argument is pushed only after pcall_prepare has placed the handler and the
                // function, because the function must sit directly below its arguments for the
                // call.
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Worked with an empty stack on entry: errFunc is 1, the function is at 2 and p0 at 3. After PCall
// the result is at 2, and lua_settop(L, 0) empties the stack again.
System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo> __gen_ret = (System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<FirstRecharge.AwardInfo> __Gen_Delegate_Imp2221(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // Requesting exactly one result is what makes the fixed offset errFunc + 1 the
                // place to read. Results start there whatever count is requested, and the trim
                // below removes them all.
                PCall(L, 1, 1, errFunc);
                
                
// The list of FirstRecharge.AwardInfo becomes the delegate's return value.
System.Collections.Generic.List<FirstRecharge.AwardInfo> __gen_ret = (System.Collections.Generic.List<FirstRecharge.AwardInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FirstRecharge.AwardInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<EscortPrincess.CountryInfo> __Gen_Delegate_Imp2222(object p0)
        {
            // Nothing touches L before the lock is held. Moving the rawL read or pcall_prepare
            // above this line would put those stack changes outside the exclusive section.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<EscortPrincess.CountryInfo> __gen_ret = (System.Collections.Generic.List<EscortPrincess.CountryInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EscortPrincess.CountryInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<EscortPrincess.RankStu> __Gen_Delegate_Imp2223(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Once GetObject returns, the result is a .NET reference held in __gen_ret, so trimming the Lua
// stack afterwards leaves the returned List<EscortPrincess.RankStu> in place.
System.Collections.Generic.List<EscortPrincess.RankStu> __gen_ret = (System.Collections.Generic.List<EscortPrincess.RankStu>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EscortPrincess.RankStu>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the first method here that returns a single value rather than a List. The stack
        /// steps are identical, and only the conversion target, EscortPrincess.KillEnemyRankStu,
        /// differs.
        /// </summary>
        public EscortPrincess.KillEnemyRankStu __Gen_Delegate_Imp2224(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The cast is applied to the object GetObject returns. Whether it is a reference conversion or an
// unboxing follows from how EscortPrincess.KillEnemyRankStu is declared.
EscortPrincess.KillEnemyRankStu __gen_ret = (EscortPrincess.KillEnemyRankStu)_translator.GetObject(L, errFunc + 1, typeof(EscortPrincess.KillEnemyRankStu));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EscortItem.TaskInfo __Gen_Delegate_Imp2225(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Each call gets a fresh errFunc from pcall_prepare. The value is not kept between
                // calls, because the stack height on entry can differ each time.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
EscortItem.TaskInfo __gen_ret = (EscortItem.TaskInfo)_translator.GetObject(L, errFunc + 1, typeof(EscortItem.TaskInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EscortItem.EscortCarPos __Gen_Delegate_Imp2226(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// EscortItem.EscortCarPos is converted once, from the single slot above the handler.
EscortItem.EscortCarPos __gen_ret = (EscortItem.EscortCarPos)_translator.GetObject(L, errFunc + 1, typeof(EscortItem.EscortCarPos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EscortItem.EscortCarInfo __Gen_Delegate_Imp2227(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // The call consumes the function and p0. Only the handler and one result remain,
                // the two slots directly above errFunc - 1.
                PCall(L, 1, 1, errFunc);
                
                
EscortItem.EscortCarInfo __gen_ret = (EscortItem.EscortCarInfo)_translator.GetObject(L, errFunc + 1, typeof(EscortItem.EscortCarInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns List&lt;EquipSystem.HardenDataNode&gt;. The next method returns a single
        /// HardenDataNode from the same kind of call, and the two differ only in the type given to
        /// GetObject and the cast.
        /// </summary>
        public System.Collections.Generic.List<EquipSystem.HardenDataNode> __Gen_Delegate_Imp2228(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<EquipSystem.HardenDataNode> __gen_ret = (System.Collections.Generic.List<EquipSystem.HardenDataNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipSystem.HardenDataNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EquipSystem.HardenDataNode __Gen_Delegate_Imp2229(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Asks GetObject for a single EquipSystem.HardenDataNode rather than the list type used in the
// method above.
EquipSystem.HardenDataNode __gen_ret = (EquipSystem.HardenDataNode)_translator.GetObject(L, errFunc + 1, typeof(EquipSystem.HardenDataNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<EquipSystem.EquipSignatureNode> __Gen_Delegate_Imp2230(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // The literal counts, one argument and one result, follow from the signature: one
                // object parameter and one return value.
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<EquipSystem.EquipSignatureNode> __gen_ret = (System.Collections.Generic.List<EquipSystem.EquipSignatureNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipSystem.EquipSignatureNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EquipSystem.EquipSignatureNode __Gen_Delegate_Imp2231(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Mirrors the HardenDataNode pair: this is the single EquipSignatureNode read, and the method
// above performs the list read.
EquipSystem.EquipSignatureNode __gen_ret = (EquipSystem.EquipSignatureNode)_translator.GetObject(L, errFunc + 1, typeof(EquipSystem.EquipSignatureNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DragonPulse.ItemData> __Gen_Delegate_Imp2232(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare is given luaReference on each invocation, so repeated calls
                // through this bridge run the same referenced Lua function.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<DragonPulse.ItemData> __gen_ret = (System.Collections.Generic.List<DragonPulse.ItemData>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DragonPulse.ItemData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DisItem.ItemInfo> __Gen_Delegate_Imp2233(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The DisItem.ItemInfo list type is passed with typeof on each call, purely to name the conversion
// target for GetObject.
System.Collections.Generic.List<DisItem.ItemInfo> __gen_ret = (System.Collections.Generic.List<DisItem.ItemInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DisItem.ItemInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DigSystem.sAwardInfo> __Gen_Delegate_Imp2234(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                // nargs 1 counts only p0. The function and the handler below it are not counted as
                // arguments.
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<DigSystem.sAwardInfo> __gen_ret = (System.Collections.Generic.List<DigSystem.sAwardInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DigSystem.sAwardInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public DiGongGuaJi.MultExpNode __Gen_Delegate_Imp2235(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// DiGongGuaJi.MultExpNode is read directly from errFunc + 1, the only slot above the handler after
// the call.
DiGongGuaJi.MultExpNode __gen_ret = (DiGongGuaJi.MultExpNode)_translator.GetObject(L, errFunc + 1, typeof(DiGongGuaJi.MultExpNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DeathRelive.DeathLifeInfo> __Gen_Delegate_Imp2236(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                // PushAny is used for p0 here as in the other methods, matching the object
                // parameter type they all declare.
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<DeathRelive.DeathLifeInfo> __gen_ret = (System.Collections.Generic.List<DeathRelive.DeathLifeInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DeathRelive.DeathLifeInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This method and the next two return single DayGoalsSpace values through GetObject plus a
        /// cast. The two after them return DayGoalsSpace lists.
        /// </summary>
        public DayGoalsSpace.DayGoalsScore __Gen_Delegate_Imp2237(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
DayGoalsSpace.DayGoalsScore __gen_ret = (DayGoalsSpace.DayGoalsScore)_translator.GetObject(L, errFunc + 1, typeof(DayGoalsSpace.DayGoalsScore));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public DayGoalsSpace.DayGoalsState __Gen_Delegate_Imp2238(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// DayGoalsSpace.DayGoalsState is obtained through GetObject and a cast, unlike
// Country.CountryState further down, which uses the translator's typed Get overload.
DayGoalsSpace.DayGoalsState __gen_ret = (DayGoalsSpace.DayGoalsState)_translator.GetObject(L, errFunc + 1, typeof(DayGoalsSpace.DayGoalsState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public DayGoalsSpace.DayGoalsPageInfo __Gen_Delegate_Imp2239(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Conversion target DayGoalsSpace.DayGoalsPageInfo; the read still happens before the trim.
DayGoalsSpace.DayGoalsPageInfo __gen_ret = (DayGoalsSpace.DayGoalsPageInfo)_translator.GetObject(L, errFunc + 1, typeof(DayGoalsSpace.DayGoalsPageInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DayGoalsSpace.DayGoalsLock> __Gen_Delegate_Imp2240(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// List<DayGoalsSpace.DayGoalsLock> is read from errFunc + 1 and returned after the stack is
// restored.
System.Collections.Generic.List<DayGoalsSpace.DayGoalsLock> __gen_ret = (System.Collections.Generic.List<DayGoalsSpace.DayGoalsLock>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DayGoalsSpace.DayGoalsLock>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<DayGoalsSpace.DayGoalsSingleInfo> __Gen_Delegate_Imp2241(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Converted as List<DayGoalsSpace.DayGoalsSingleInfo>; the cast and the typeof argument agree.
System.Collections.Generic.List<DayGoalsSpace.DayGoalsSingleInfo> __gen_ret = (System.Collections.Generic.List<DayGoalsSpace.DayGoalsSingleInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DayGoalsSpace.DayGoalsSingleInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public DanMu.BlockDanMu __Gen_Delegate_Imp2242(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The single DanMu.BlockDanMu result is taken from the slot directly above the handler.
DanMu.BlockDanMu __gen_ret = (DanMu.BlockDanMu)_translator.GetObject(L, errFunc + 1, typeof(DanMu.BlockDanMu));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This method and the following seven all return ServerInfoProto lists. Only the element
        /// type changes across them.
        /// </summary>
        public System.Collections.Generic.List<ServerInfoProto.ServerInfoNode> __Gen_Delegate_Imp2243(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<ServerInfoProto.ServerInfoNode> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.ServerInfoNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.ServerInfoNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.PlayInfoNode> __Gen_Delegate_Imp2244(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.PlayInfoNode.
System.Collections.Generic.List<ServerInfoProto.PlayInfoNode> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.PlayInfoNode>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.PlayInfoNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.SC_GuardInfo> __Gen_Delegate_Imp2245(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.SC_GuardInfo, read at errFunc + 1 like its neighbours.
System.Collections.Generic.List<ServerInfoProto.SC_GuardInfo> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.SC_GuardInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.SC_GuardInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.SC_ServerInfoNodeSimple> __Gen_Delegate_Imp2246(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// List<ServerInfoProto.SC_ServerInfoNodeSimple> is produced before the stack trim below.
System.Collections.Generic.List<ServerInfoProto.SC_ServerInfoNodeSimple> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.SC_ServerInfoNodeSimple>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.SC_ServerInfoNodeSimple>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.SC_OfficerInfo> __Gen_Delegate_Imp2247(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.SC_OfficerInfo.
System.Collections.Generic.List<ServerInfoProto.SC_OfficerInfo> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.SC_OfficerInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.SC_OfficerInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.SC_PanelBossInfo> __Gen_Delegate_Imp2248(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.SC_PanelBossInfo.
System.Collections.Generic.List<ServerInfoProto.SC_PanelBossInfo> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.SC_PanelBossInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.SC_PanelBossInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.SC_BossInfo> __Gen_Delegate_Imp2249(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.SC_BossInfo.
System.Collections.Generic.List<ServerInfoProto.SC_BossInfo> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.SC_BossInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.SC_BossInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<ServerInfoProto.LeftBossInfo> __Gen_Delegate_Imp2250(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// The element type here is ServerInfoProto.LeftBossInfo, the last of the ServerInfoProto lists.
System.Collections.Generic.List<ServerInfoProto.LeftBossInfo> __gen_ret = (System.Collections.Generic.List<ServerInfoProto.LeftBossInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ServerInfoProto.LeftBossInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the result as Country.CountryState through the translator's Get overload with an
        /// out parameter instead of GetObject and a cast. The stack positions used are the same.
        /// </summary>
        public Country.CountryState __Gen_Delegate_Imp2251(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
// Get fills __gen_ret from slot errFunc + 1. The out parameter definitely assigns the variable, so
// it needs no initializer before the return.
Country.CountryState __gen_ret;                _translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only method here with two parameters and no return value. It pushes p0 and a
        /// Country.CountryState, calls the Lua function and asks for no results.
        /// </summary>
        public void __Gen_Delegate_Imp2252(object p0, Country.CountryState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                // p1 goes through the Push overload chosen by its static type
                // Country.CountryState. Pushing it after p0 makes p0 the Lua function's first
                // parameter and p1 its second.
                _translator.Push(L, p1);
                
                // Two arguments, zero results. Example: handler at 4, function at 5, p0 at 6, p1
                // at 7; after the call only the handler at 4 remains.
                PCall(L, 2, 0, errFunc);
                
                
                // There is no result to read, but the trim is still needed to remove the handler.
                // Here errFunc - 1 is 3, the height before pcall_prepare.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns to one object argument and a List&lt;Country.OfficeRoleData&gt; result, read and
        /// trimmed as in the first method.
        /// </summary>
        public System.Collections.Generic.List<Country.OfficeRoleData> __Gen_Delegate_Imp2253(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
System.Collections.Generic.List<Country.OfficeRoleData> __gen_ret = (System.Collections.Generic.List<Country.OfficeRoleData>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Country.OfficeRoleData>));
                // The trim follows the read, so the list has already been converted when slot
                // errFunc + 1 is dropped.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        
        
        
    }
    
    
}
