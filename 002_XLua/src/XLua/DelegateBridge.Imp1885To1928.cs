/*
 * Calls a Lua function from C# and returns its result as a typed C# value. Each public method
 * takes its arguments and calls the Lua function held by luaReference under a protected call. It
 * then converts the single result, if there is one, into the declared C# type. All methods use one
 * Lua state and the same sequence: take luaEnv.luaEnvLock, let pcall_prepare place the error
 * handler and the target function on the stack, push the arguments through the ObjectTranslator,
 * call PCall with the argument and result counts, read the result from err_func + 1, and reset the
 * stack top to err_func - 1 before returning. Most methods take one object argument and return a
 * class or a generic List, while one takes an extra copy.MateState argument and returns nothing.
 */
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

        /// <summary>
        /// Passes p0 to the Lua function and returns its one result converted to item.WashPrayData.
        /// These steps recur unchanged in most methods below, which differ only in the type given
        /// to GetObject and the matching cast, so the comments here describe the shared sequence
        /// once.
        /// </summary>
        public item.WashPrayData __Gen_Delegate_Imp1885(object p0)
        {
            // The lock covers everything from pcall_prepare to lua_settop because every method
            // works on the same Lua state and stack. If another thread pushed values in between,
            // err_func + 1 would no longer be the result slot, and the final reset would cut off
            // that thread's values.
            lock (luaEnv.luaEnvLock)
            {
                // L is read once, inside the lock, and passed to every stack call below, so all of
                // them act on the same state while this thread holds the lock.
                var L = luaEnv.rawL;
                // pcall_prepare pushes the error handler found through errorFuncRef, with the
                // function referenced by luaReference directly above it, and returns the handler's
                // absolute index. Example: with 3 values already on the stack, the handler lands
                // at 4, the function at 5, and err_func is 4.
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The translator converts in both directions: it pushes the C# argument here and
                // reads the Lua result back after the call.
                ObjectTranslator translator = luaEnv.translator;
                // p0 is typed object, so PushAny picks the Lua representation from the runtime
                // type of the value. It has to come after pcall_prepare, because Lua expects
                // arguments above the function. Continuing the example, p0 lands at slot 6.
                translator.PushAny(L, p0);
                
                // PCall is told 1 argument and 1 result, so the function and p0 (slots 5 and 6 in
                // the example) are consumed and exactly one value is left at slot 5. Under Lua's
                // calling rules, a function that returns nothing yields nil there and extra return
                // values are dropped. err_func tells PCall where the handler sits.
                PCall(L, 1, 1, err_func);
                
                
                // The result is read from err_func + 1, the slot the function held before the call
                // (5 in the example). GetObject converts toward the type it is given, and the cast
                // only restates that type for the compiler. This read must happen before
                // lua_settop, which discards the slot.
                item.WashPrayData __gen_ret = (item.WashPrayData)translator.GetObject(L, err_func + 1, typeof(item.WashPrayData));
                // Setting the top to err_func - 1 removes the handler and the result together,
                // leaving the stack as high as it was before pcall_prepare (3 in the example).
                // Without this reset, each call would leave two values behind on the shared stack.
                LuaAPI.lua_settop(L, err_func - 1);
                
                // The result is already a C# value held outside the Lua stack, so returning it
                // after the reset loses nothing. Leaving the lock block through return releases
                // the lock.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Performs the same single-argument call as the method above, with the result converted to
        /// item.RefineData.
        /// </summary>
        public item.RefineData __Gen_Delegate_Imp1886(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // err_func is an absolute stack index rather than an offset from the top, so it
                // stays valid while arguments are pushed and the result replaces them. Both
                // err_func + 1 and err_func - 1 below rely on that.
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // The result count is fixed at 1 rather than left open, so the position of the
                // single result is known in advance and no count of returned values has to be
                // checked.
                PCall(L, 1, 1, err_func);
                
                
                item.RefineData __gen_ret = (item.RefineData)translator.GetObject(L, err_func + 1, typeof(item.RefineData));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua function's result for p0 to item.PurifyData, with the same stack work
        /// as the first method.
        /// </summary>
        public item.PurifyData __Gen_Delegate_Imp1887(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errorFuncRef and luaReference are read from this bridge on every call. Each call
                // therefore pushes a fresh copy of the handler and the function, and nothing from
                // an earlier call stays on the stack.
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // The target type is handed to GetObject at run time. Changing what this method
                // returns therefore means changing the return type, the typeof argument and the
                // cast together.
                item.PurifyData __gen_ret = (item.PurifyData)translator.GetObject(L, err_func + 1, typeof(item.PurifyData));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to item.ExtraData.
        /// </summary>
        public item.ExtraData __Gen_Delegate_Imp1888(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                item.ExtraData __gen_ret = (item.ExtraData)translator.GetObject(L, err_func + 1, typeof(item.ExtraData));
                // Counting this method's stack changes: pcall_prepare adds two values, PushAny
                // adds one, and PCall takes away two and adds one. This reset then removes the
                // remaining two, for a net change of zero.
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to item.ExtraAttr.
        /// </summary>
        public item.ExtraAttr __Gen_Delegate_Imp1889(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                item.ExtraAttr __gen_ret = (item.ExtraAttr)translator.GetObject(L, err_func + 1, typeof(item.ExtraAttr));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// From here on, several methods return a closed generic List. The
        /// List&lt;item.SingleItemData&gt; type object passed to GetObject is what tells the
        /// translator to produce a list with that element type from the Lua value.
        /// </summary>
        public System.Collections.Generic.List<item.SingleItemData> __Gen_Delegate_Imp1890(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // The call shape does not depend on the return type: one pushed argument and one
                // expected result, whatever kind of value the Lua side returns.
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<item.SingleItemData> __gen_ret = (System.Collections.Generic.List<item.SingleItemData>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<item.SingleItemData>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of hero.AttrNode.
        /// </summary>
        public System.Collections.Generic.List<hero.AttrNode> __Gen_Delegate_Imp1891(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // The generic type name appears twice, in typeof and in the cast. Both must name
                // the same type, or the cast can throw at run time after GetObject has converted
                // to the other one.
                System.Collections.Generic.List<hero.AttrNode> __gen_ret = (System.Collections.Generic.List<hero.AttrNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<hero.AttrNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of hero.HeroDataNode.
        /// </summary>
        public System.Collections.Generic.List<hero.HeroDataNode> __Gen_Delegate_Imp1892(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<hero.HeroDataNode> __gen_ret = (System.Collections.Generic.List<hero.HeroDataNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<hero.HeroDataNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of hero.InfluenceDataNode.
        /// </summary>
        public System.Collections.Generic.List<hero.InfluenceDataNode> __Gen_Delegate_Imp1893(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<hero.InfluenceDataNode> __gen_ret = (System.Collections.Generic.List<hero.InfluenceDataNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<hero.InfluenceDataNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of hero.RecruitPanelNode.
        /// </summary>
        public System.Collections.Generic.List<hero.RecruitPanelNode> __Gen_Delegate_Imp1894(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<hero.RecruitPanelNode> __gen_ret = (System.Collections.Generic.List<hero.RecruitPanelNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<hero.RecruitPanelNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of hero.RecruitResultNode.
        /// </summary>
        public System.Collections.Generic.List<hero.RecruitResultNode> __Gen_Delegate_Imp1895(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<hero.RecruitResultNode> __gen_ret = (System.Collections.Generic.List<hero.RecruitResultNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<hero.RecruitResultNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This method and the next both target guildpack.AttributeNote, this one as a List and the
        /// next as a single object. Only the type given to GetObject and the cast tell them apart.
        /// </summary>
        public System.Collections.Generic.List<guildpack.AttributeNote> __Gen_Delegate_Imp1896(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<guildpack.AttributeNote> __gen_ret = (System.Collections.Generic.List<guildpack.AttributeNote>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<guildpack.AttributeNote>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        public guildpack.AttributeNote __Gen_Delegate_Imp1897(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                guildpack.AttributeNote __gen_ret = (guildpack.AttributeNote)translator.GetObject(L, err_func + 1, typeof(guildpack.AttributeNote));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of guildpack.ItemSet.
        /// </summary>
        public System.Collections.Generic.List<guildpack.ItemSet> __Gen_Delegate_Imp1898(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<guildpack.ItemSet> __gen_ret = (System.Collections.Generic.List<guildpack.ItemSet>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<guildpack.ItemSet>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to CommonSpace.PlayerFacadeInfo.
        /// </summary>
        public CommonSpace.PlayerFacadeInfo __Gen_Delegate_Imp1899(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                CommonSpace.PlayerFacadeInfo __gen_ret = (CommonSpace.PlayerFacadeInfo)translator.GetObject(L, err_func + 1, typeof(CommonSpace.PlayerFacadeInfo));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of guildpack.InteriorNode. The next method returns a
        /// single guildpack.InteriorNode using the same steps.
        /// </summary>
        public System.Collections.Generic.List<guildpack.InteriorNode> __Gen_Delegate_Imp1900(object p0)
        {
            // A C# lock can be re-entered by the thread that already holds it. If the Lua function
            // calls back into C# and reaches another method here on the same thread, that method
            // takes the lock again instead of blocking.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // If PCall or the conversion after it throws, control leaves the lock block before
                // lua_settop runs. The lock statement still releases the lock, but this method
                // does not reset the stack on that path.
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<guildpack.InteriorNode> __gen_ret = (System.Collections.Generic.List<guildpack.InteriorNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<guildpack.InteriorNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        public guildpack.InteriorNode __Gen_Delegate_Imp1901(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                guildpack.InteriorNode __gen_ret = (guildpack.InteriorNode)translator.GetObject(L, err_func + 1, typeof(guildpack.InteriorNode));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of guildpack.InviteJoinGuildNode.
        /// </summary>
        public System.Collections.Generic.List<guildpack.InviteJoinGuildNode> __Gen_Delegate_Imp1902(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<guildpack.InviteJoinGuildNode> __gen_ret = (System.Collections.Generic.List<guildpack.InviteJoinGuildNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<guildpack.InviteJoinGuildNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of godhoodsystem.posInfo.
        /// </summary>
        public System.Collections.Generic.List<godhoodsystem.posInfo> __Gen_Delegate_Imp1903(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<godhoodsystem.posInfo> __gen_ret = (System.Collections.Generic.List<godhoodsystem.posInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<godhoodsystem.posInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of godhoodsystem.lockInfo.
        /// </summary>
        public System.Collections.Generic.List<godhoodsystem.lockInfo> __Gen_Delegate_Imp1904(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<godhoodsystem.lockInfo> __gen_ret = (System.Collections.Generic.List<godhoodsystem.lockInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<godhoodsystem.lockInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of genius.GeniusNode. The next method converts to a
        /// single genius.GeniusNode instead.
        /// </summary>
        public System.Collections.Generic.List<genius.GeniusNode> __Gen_Delegate_Imp1905(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<genius.GeniusNode> __gen_ret = (System.Collections.Generic.List<genius.GeniusNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<genius.GeniusNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        public genius.GeniusNode __Gen_Delegate_Imp1906(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                genius.GeniusNode __gen_ret = (genius.GeniusNode)translator.GetObject(L, err_func + 1, typeof(genius.GeniusNode));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of funcsystem.singleAttribe.
        /// </summary>
        public System.Collections.Generic.List<funcsystem.singleAttribe> __Gen_Delegate_Imp1907(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<funcsystem.singleAttribe> __gen_ret = (System.Collections.Generic.List<funcsystem.singleAttribe>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<funcsystem.singleAttribe>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of funcsystem.S_C_SystemSkill.
        /// </summary>
        public System.Collections.Generic.List<funcsystem.S_C_SystemSkill> __Gen_Delegate_Imp1908(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<funcsystem.S_C_SystemSkill> __gen_ret = (System.Collections.Generic.List<funcsystem.S_C_SystemSkill>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<funcsystem.S_C_SystemSkill>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to funcsystem.SoulData.
        /// </summary>
        public funcsystem.SoulData __Gen_Delegate_Imp1909(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                funcsystem.SoulData __gen_ret = (funcsystem.SoulData)translator.GetObject(L, err_func + 1, typeof(funcsystem.SoulData));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of funcsystem.SoulDiscountNode.
        /// </summary>
        public System.Collections.Generic.List<funcsystem.SoulDiscountNode> __Gen_Delegate_Imp1910(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<funcsystem.SoulDiscountNode> __gen_ret = (System.Collections.Generic.List<funcsystem.SoulDiscountNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<funcsystem.SoulDiscountNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.FashionData. The method after it converts to
        /// a single fashion.FashionData.
        /// </summary>
        public System.Collections.Generic.List<fashion.FashionData> __Gen_Delegate_Imp1911(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.FashionData> __gen_ret = (System.Collections.Generic.List<fashion.FashionData>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.FashionData>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        public fashion.FashionData __Gen_Delegate_Imp1912(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare pushes on top of whatever the stack already holds. Values below
                // err_func are never touched here, and they are exactly what the final reset
                // leaves in place.
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                fashion.FashionData __gen_ret = (fashion.FashionData)translator.GetObject(L, err_func + 1, typeof(fashion.FashionData));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.RedPointData.
        /// </summary>
        public System.Collections.Generic.List<fashion.RedPointData> __Gen_Delegate_Imp1913(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.RedPointData> __gen_ret = (System.Collections.Generic.List<fashion.RedPointData>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.RedPointData>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.AttrData.
        /// </summary>
        public System.Collections.Generic.List<fashion.AttrData> __Gen_Delegate_Imp1914(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.AttrData> __gen_ret = (System.Collections.Generic.List<fashion.AttrData>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.AttrData>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.FashionInfo.
        /// </summary>
        public System.Collections.Generic.List<fashion.FashionInfo> __Gen_Delegate_Imp1915(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.FashionInfo> __gen_ret = (System.Collections.Generic.List<fashion.FashionInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.FashionInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.SuitActNumData.
        /// </summary>
        public System.Collections.Generic.List<fashion.SuitActNumData> __Gen_Delegate_Imp1916(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.SuitActNumData> __gen_ret = (System.Collections.Generic.List<fashion.SuitActNumData>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.SuitActNumData>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of fashion.ResFashionNode.
        /// </summary>
        public System.Collections.Generic.List<fashion.ResFashionNode> __Gen_Delegate_Imp1917(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<fashion.ResFashionNode> __gen_ret = (System.Collections.Generic.List<fashion.ResFashionNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<fashion.ResFashionNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of djlb.OneLevelStateInfo.
        /// </summary>
        public System.Collections.Generic.List<djlb.OneLevelStateInfo> __Gen_Delegate_Imp1918(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<djlb.OneLevelStateInfo> __gen_ret = (System.Collections.Generic.List<djlb.OneLevelStateInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<djlb.OneLevelStateInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of dbcz.OneRechargeStateInfo.
        /// </summary>
        public System.Collections.Generic.List<dbcz.OneRechargeStateInfo> __Gen_Delegate_Imp1919(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<dbcz.OneRechargeStateInfo> __gen_ret = (System.Collections.Generic.List<dbcz.OneRechargeStateInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<dbcz.OneRechargeStateInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of CommonSpace.ItemNode.
        /// </summary>
        public System.Collections.Generic.List<CommonSpace.ItemNode> __Gen_Delegate_Imp1920(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<CommonSpace.ItemNode> __gen_ret = (System.Collections.Generic.List<CommonSpace.ItemNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CommonSpace.ItemNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to copy_checkpoint.Params.
        /// </summary>
        public copy_checkpoint.Params __Gen_Delegate_Imp1921(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                copy_checkpoint.Params __gen_ret = (copy_checkpoint.Params)translator.GetObject(L, err_func + 1, typeof(copy_checkpoint.Params));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of copy_checkpoint.StarAward.
        /// </summary>
        public System.Collections.Generic.List<copy_checkpoint.StarAward> __Gen_Delegate_Imp1922(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<copy_checkpoint.StarAward> __gen_ret = (System.Collections.Generic.List<copy_checkpoint.StarAward>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<copy_checkpoint.StarAward>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of copy_checkpoint.CheckpointInfo.
        /// </summary>
        public System.Collections.Generic.List<copy_checkpoint.CheckpointInfo> __Gen_Delegate_Imp1923(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<copy_checkpoint.CheckpointInfo> __gen_ret = (System.Collections.Generic.List<copy_checkpoint.CheckpointInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<copy_checkpoint.CheckpointInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of copy_checkpoint.SweepNode.
        /// </summary>
        public System.Collections.Generic.List<copy_checkpoint.SweepNode> __Gen_Delegate_Imp1924(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<copy_checkpoint.SweepNode> __gen_ret = (System.Collections.Generic.List<copy_checkpoint.SweepNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<copy_checkpoint.SweepNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of copy.RankRoleInfo.
        /// </summary>
        public System.Collections.Generic.List<copy.RankRoleInfo> __Gen_Delegate_Imp1925(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<copy.RankRoleInfo> __gen_ret = (System.Collections.Generic.List<copy.RankRoleInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<copy.RankRoleInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as copy.MateState. Unlike the other single-result methods, it
        /// reads the value through a typed translator call instead of GetObject and a cast.
        /// </summary>
        public copy.MateState __Gen_Delegate_Imp1926(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // This Get overload fills an out parameter of type copy.MateState, so the compiler
                // picks the conversion from the parameter type. No typeof argument is passed and
                // no cast follows. The read still happens at err_func + 1 and before the stack
                // reset.
                copy.MateState __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two arguments and returns nothing. The Lua function receives p0 and p1, and any
        /// values it returns are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp1927(object p0, copy.MateState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed by its runtime type, as in the other methods, while p1 goes through
                // the Push overload chosen for its declared type, copy.MateState.
                translator.PushAny(L, p0);
                
                // Arguments reach the stack in call order, so p0 becomes the Lua function's first
                // parameter and p1 its second. Swapping these two lines would swap them on the Lua
                // side.
                translator.Push(L, p1);
                    
                // With 2 arguments and 0 results, PCall consumes the function and both arguments.
                // Example: with 3 values beforehand, the handler is at 4, the function at 5, p0 at
                // 6 and p1 at 7; afterwards the top is 4.
                PCall(L, 2, 0, err_func);
                
                
                // Only the error handler remains above the caller's values, so this reset removes
                // exactly one value and no result slot is read.
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a List of clfb.CopyInfo, using the same one-argument sequence
        /// as the list methods above.
        /// </summary>
        public System.Collections.Generic.List<clfb.CopyInfo> __Gen_Delegate_Imp1928(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<clfb.CopyInfo> __gen_ret = (System.Collections.Generic.List<clfb.CopyInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<clfb.CopyInfo>));
                // The stack is reset to the fixed height err_func - 1 rather than by popping a
                // counted number of values. The same final step therefore fits both the 0-result
                // and the 1-result methods, however many values a call leaves.
                LuaAPI.lua_settop(L, err_func - 1);
                
                return __gen_ret;
            }
        }
        
    }
}
