/*
 * Each method turns a C# delegate call into a protected call of the Lua value referenced by
 * luaReference, then converts the Lua result back to the declared C# return type. Every method
 * follows the same order. It takes the environment lock, calls pcall_prepare with errorFuncRef and
 * luaReference to get errFunc, pushes the arguments left to right, and runs PCall with the
 * argument and result counts. When a result is expected, it reads it from errFunc + 1, and it
 * always finishes by truncating the stack to errFunc - 1. The shared state is the environment's
 * raw Lua state, its translator and its lock. The methods differ only in parameter types, in the
 * push call chosen for each parameter, and in how the result is read.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls Lua with an object and a 64-bit integer and converts the single result to
        /// InterMsg.InterItem. The steps here are repeated by every later method, so the inner
        /// comments explain them once.
        /// </summary>
        public InterMsg.InterItem __Gen_Delegate_Imp2424(object p0, System.Int64 p1)
        {
            // All stack work happens inside this lock because every bridge of the environment
            // drives the same raw Lua state, and one Lua state cannot be used by two threads at
            // once. The lock statement also releases the lock if any step throws.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is read inside the lock so that the pushes, the call and the cleanup all
                // act on the same state.
                var L = luaEnv.rawL;
                // Every later index in the method is relative to errFunc, so it has to be obtained
                // before any argument is pushed. Pushing first would place the arguments below the
                // function being called.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // Arguments become the Lua function's parameters in push order. Object parameters
                // go through the translator, which chooses the Lua form from the runtime value
                // rather than the static type.
                translator.PushAny(L, p0);
                // The Int64 uses lua_pushint64, while the Int32 parameters elsewhere in this file
                // use xlua_pushinteger.
                LuaDLL.Lua.lua_pushint64(L, p1);
                // The 2 must equal the number of values pushed since pcall_prepare, and the 1 asks
                // for exactly one result. Under standard Lua call rules, a function returning
                // nothing has its result padded with nil, and extra returns are dropped.
                PCall(L, 2, 1, errFunc);
                // The one result lands at errFunc + 1. GetObject converts it, and the explicit
                // cast throws InvalidCastException if the converted object is of some other type.
                InterMsg.InterItem __gen_ret = (InterMsg.InterItem)translator.GetObject(L, errFunc + 1, typeof(InterMsg.InterItem));
                // Truncating to errFunc - 1 removes the slot at errFunc and everything above it.
                // For example, with errFunc at 6 the top becomes 5. The result is already held in
                // a C# local, so it survives this cleanup.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua has no by-reference parameters. So p1's current value is passed as an ordinary
        /// integer, and the function's single result is written back into p1 as the new value.
        /// </summary>
        public void __Gen_Delegate_Imp2425(object p0, ref System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // p1 is pushed by value, just like p2. The Lua function sees two plain integers
                // and has no way to tell which one is the ref parameter.
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // Three arguments are passed in and one result is requested. That result is not a
                // return value of this void method; it is the replacement for p1.
                PCall(L, 3, 1, errFunc);
                // The write-back must happen before the truncation below, because the slot at
                // errFunc + 1 is removed by it.
                p1 = LuaAPI.xlua_tointeger(L, errFunc + 1);
                // Cleanup is identical to the returning methods even though nothing is returned.
                // Only the ref variable carries data out.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes only an Int32, so no argument goes through the translator. The translator is still
        /// fetched because it converts the result to setInfo.
        /// </summary>
        public setInfo __Gen_Delegate_Imp2426(System.Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                // One pushed integer and one requested result, so the counts are 1 and 1.
                PCall(L, 1, 1, errFunc);
                setInfo __gen_ret = (setInfo)translator.GetObject(L, errFunc + 1, typeof(setInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-object variant. One argument goes through PushAny and one result is converted to
        /// RaisePigs.S_C_UpdatePigPos.
        /// </summary>
        public RaisePigs.S_C_UpdatePigPos __Gen_Delegate_Imp2427(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                RaisePigs.S_C_UpdatePigPos __gen_ret = (RaisePigs.S_C_UpdatePigPos)translator.GetObject(L, errFunc + 1, typeof(RaisePigs.S_C_UpdatePigPos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the method above. It differs only in the type
        /// RaisePigs.S_C_TalkWithPigPanle passed to GetObject and used in the cast.
        /// </summary>
        public RaisePigs.S_C_TalkWithPigPanle __Gen_Delegate_Imp2428(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                RaisePigs.S_C_TalkWithPigPanle __gen_ret = (RaisePigs.S_C_TalkWithPigPanle)translator.GetObject(L, errFunc + 1, typeof(RaisePigs.S_C_TalkWithPigPanle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes six values of mixed kinds and expects no result, so nothing is read back from the
        /// stack.
        /// </summary>
        public void __Gen_Delegate_Imp2429(object p0, object p1, System.Single p2, System.Single p3, System.Int32 p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Single values are pushed as Lua numbers, which are doubles in standard Lua, so
                // they are widened. For example, 0.1f arrives in Lua as 0.100000001490116…, not
                // exactly 0.1.
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                // The Int32 sits between the two Singles and the last object. Reordering these
                // pushes would silently shift every later Lua parameter.
                LuaAPI.xlua_pushinteger(L, p4);
                translator.PushAny(L, p5);
                // With 0 results nothing is left above errFunc after the call, but the truncation
                // below is still needed to clear the errFunc slot.
                PCall(L, 6, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Object plus Int32 in, GuildActCfgDB out. This object-and-integer shape recurs through
        /// most of the remaining methods.
        /// </summary>
        public GuildActCfgDB __Gen_Delegate_Imp2430(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                // The cast accepts null, so a nil or unconvertible result only fails here if
                // GetObject returns an object of a different type.
                GuildActCfgDB __gen_ret = (GuildActCfgDB)translator.GetObject(L, errFunc + 1, typeof(GuildActCfgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are objects, so each goes through PushAny, and their Lua forms depend
        /// only on the runtime values passed.
        /// </summary>
        public GuildDomainWarCfgDB __Gen_Delegate_Imp2431(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildDomainWarCfgDB __gen_ret = (GuildDomainWarCfgDB)translator.GetObject(L, errFunc + 1, typeof(GuildDomainWarCfgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, GuildDomainWarPublicCfgDB out, using the same push, call, read and
        /// truncate order.
        /// </summary>
        public GuildDomainWarPublicCfgDB __Gen_Delegate_Imp2432(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildDomainWarPublicCfgDB __gen_ret = (GuildDomainWarPublicCfgDB)translator.GetObject(L, errFunc + 1, typeof(GuildDomainWarPublicCfgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Identical argument layout to the method above; only the result type
        /// GuildSecretPlaceCfgDB differs.
        /// </summary>
        public GuildSecretPlaceCfgDB __Gen_Delegate_Imp2433(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildSecretPlaceCfgDB __gen_ret = (GuildSecretPlaceCfgDB)translator.GetObject(L, errFunc + 1, typeof(GuildSecretPlaceCfgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in; the single result is converted to GuildRaisePigCopyDB.
        /// </summary>
        public GuildRaisePigCopyDB __Gen_Delegate_Imp2434(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildRaisePigCopyDB __gen_ret = (GuildRaisePigCopyDB)translator.GetObject(L, errFunc + 1, typeof(GuildRaisePigCopyDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same layout again, converting to GuildRaisePigsPublicDB.
        /// </summary>
        public GuildRaisePigsPublicDB __Gen_Delegate_Imp2435(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildRaisePigsPublicDB __gen_ret = (GuildRaisePigsPublicDB)translator.GetObject(L, errFunc + 1, typeof(GuildRaisePigsPublicDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same layout, converting to GuildRaisePigsLevelAwardDB.
        /// </summary>
        public GuildRaisePigsLevelAwardDB __Gen_Delegate_Imp2436(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildRaisePigsLevelAwardDB __gen_ret = (GuildRaisePigsLevelAwardDB)translator.GetObject(L, errFunc + 1, typeof(GuildRaisePigsLevelAwardDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a list. GetObject receives the closed generic type, and the cast then requires
        /// the object it returns to be a List&lt;RaisePigs.AttackInfoNode&gt;, a subclass of it, or
        /// null.
        /// </summary>
        public System.Collections.Generic.List<RaisePigs.AttackInfoNode> __Gen_Delegate_Imp2437(object p0, object p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // Three pushes, two objects and then the Int32, so the argument count is 3.
                PCall(L, 3, 1, errFunc);
                System.Collections.Generic.List<RaisePigs.AttackInfoNode> __gen_ret = (System.Collections.Generic.List<RaisePigs.AttackInfoNode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RaisePigs.AttackInfoNode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a string read directly from the stack with lua_tostring instead of through the
        /// translator's GetObject.
        /// </summary>
        public string __Gen_Delegate_Imp2438(object p0, System.Int32 p1, System.Int32 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                // The 4 counts the object plus the three integers pushed above.
                PCall(L, 4, 1, errFunc);
                // In standard Lua, lua_tostring also turns a number result into text. A Lua return
                // of 42 would therefore come back as "42".
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, guild_wine_shop_refreshDB out.
        /// </summary>
        public guild_wine_shop_refreshDB __Gen_Delegate_Imp2439(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                guild_wine_shop_refreshDB __gen_ret = (guild_wine_shop_refreshDB)translator.GetObject(L, errFunc + 1, typeof(guild_wine_shop_refreshDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, GuildMiscDB out; the result is read before the truncation.
        /// </summary>
        public GuildMiscDB __Gen_Delegate_Imp2440(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildMiscDB __gen_ret = (GuildMiscDB)translator.GetObject(L, errFunc + 1, typeof(GuildMiscDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, GuildWineShopDB out.
        /// </summary>
        public GuildWineShopDB __Gen_Delegate_Imp2441(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildWineShopDB __gen_ret = (GuildWineShopDB)translator.GetObject(L, errFunc + 1, typeof(GuildWineShopDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two integers follow the object, matching the 3 given to PCall. Swapping the two
        /// xlua_pushinteger lines would swap the Lua parameters without any error being raised.
        /// </summary>
        public guild_skillDB __Gen_Delegate_Imp2442(object p0, System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                PCall(L, 3, 1, errFunc);
                guild_skillDB __gen_ret = (guild_skillDB)translator.GetObject(L, errFunc + 1, typeof(guild_skillDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, buffdef_descDB out.
        /// </summary>
        public buffdef_descDB __Gen_Delegate_Imp2443(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                buffdef_descDB __gen_ret = (buffdef_descDB)translator.GetObject(L, errFunc + 1, typeof(buffdef_descDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument layout as the guild_skillDB method; the result is converted to
        /// bufftriggerDB instead.
        /// </summary>
        public bufftriggerDB __Gen_Delegate_Imp2444(object p0, System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                PCall(L, 3, 1, errFunc);
                bufftriggerDB __gen_ret = (bufftriggerDB)translator.GetObject(L, errFunc + 1, typeof(bufftriggerDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the three-integer string method above, except that the last argument is a Boolean.
        /// It is pushed with lua_pushboolean, so Lua receives true or false rather than a number.
        /// </summary>
        public string __Gen_Delegate_Imp2445(object p0, System.Int32 p1, System.Int32 p2, System.Boolean p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                // Four arguments counted: object, two integers and the Boolean.
                PCall(L, 4, 1, errFunc);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in and a List&lt;GuildWelfareDB&gt; out. The cast checks the list type
        /// exactly as in the AttackInfoNode method.
        /// </summary>
        public System.Collections.Generic.List<GuildWelfareDB> __Gen_Delegate_Imp2446(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<GuildWelfareDB> __gen_ret = (System.Collections.Generic.List<GuildWelfareDB>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GuildWelfareDB>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, a single GuildWelfareDB out.
        /// </summary>
        public GuildWelfareDB __Gen_Delegate_Imp2447(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                GuildWelfareDB __gen_ret = (GuildWelfareDB)translator.GetObject(L, errFunc + 1, typeof(GuildWelfareDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, BqItemData out.
        /// </summary>
        public BqItemData __Gen_Delegate_Imp2448(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                BqItemData __gen_ret = (BqItemData)translator.GetObject(L, errFunc + 1, typeof(BqItemData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, a List&lt;BqItemData&gt; out.
        /// </summary>
        public System.Collections.Generic.List<BqItemData> __Gen_Delegate_Imp2449(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<BqItemData> __gen_ret = (System.Collections.Generic.List<BqItemData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BqItemData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns bool via lua_toboolean, which follows Lua truthiness. Only nil and false read as
        /// false, so a numeric 0 result yields true.
        /// </summary>
        public bool __Gen_Delegate_Imp2450(object p0, object p1, System.Int32 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                PCall(L, 4, 1, errFunc);
                // If the Lua function returns nothing, the padded nil is read here and the method
                // returns false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two integers in, BqBeadData out, with counts 3 and 1.
        /// </summary>
        public BqBeadData __Gen_Delegate_Imp2451(object p0, System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                PCall(L, 3, 1, errFunc);
                BqBeadData __gen_ret = (BqBeadData)translator.GetObject(L, errFunc + 1, typeof(BqBeadData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, a List&lt;TreasureWare.tspiritMosaic&gt; out.
        /// </summary>
        public System.Collections.Generic.List<TreasureWare.tspiritMosaic> __Gen_Delegate_Imp2452(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<TreasureWare.tspiritMosaic> __gen_ret = (System.Collections.Generic.List<TreasureWare.tspiritMosaic>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TreasureWare.tspiritMosaic>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six mixed arguments pushed strictly in parameter order: object, Int32, three objects,
        /// then Boolean. The 6 given to PCall counts all of them.
        /// </summary>
        public string __Gen_Delegate_Imp2453(object p0, System.Int32 p1, object p2, object p3, object p4, System.Boolean p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                PCall(L, 6, 1, errFunc);
                // The string is taken from errFunc + 1 before the truncation on the next line
                // removes that slot.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An Int32 and a Single follow the object. The Single is widened to a Lua number, as in
        /// the six-argument void method.
        /// </summary>
        public AttrSortShow __Gen_Delegate_Imp2454(object p0, System.Int32 p1, System.Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                PCall(L, 3, 1, errFunc);
                AttrSortShow __gen_ret = (AttrSortShow)translator.GetObject(L, errFunc + 1, typeof(AttrSortShow));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareCfgDB out.
        /// </summary>
        public TreasureWareCfgDB __Gen_Delegate_Imp2455(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareCfgDB __gen_ret = (TreasureWareCfgDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareCfgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareLevelDB out.
        /// </summary>
        public TreasureWareLevelDB __Gen_Delegate_Imp2456(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareLevelDB __gen_ret = (TreasureWareLevelDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareLevelDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareStarDB out.
        /// </summary>
        public TreasureWareStarDB __Gen_Delegate_Imp2457(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareStarDB __gen_ret = (TreasureWareStarDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareStarDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareSpiritDB out.
        /// </summary>
        public TreasureWareSpiritDB __Gen_Delegate_Imp2458(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareSpiritDB __gen_ret = (TreasureWareSpiritDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareSpiritDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareFusionDB out.
        /// </summary>
        public TreasureWareFusionDB __Gen_Delegate_Imp2459(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareFusionDB __gen_ret = (TreasureWareFusionDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareFusionDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, TreasureWareSuitDB out.
        /// </summary>
        public TreasureWareSuitDB __Gen_Delegate_Imp2460(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                TreasureWareSuitDB __gen_ret = (TreasureWareSuitDB)translator.GetObject(L, errFunc + 1, typeof(TreasureWareSuitDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, character_attributeDB out.
        /// </summary>
        public character_attributeDB __Gen_Delegate_Imp2461(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                character_attributeDB __gen_ret = (character_attributeDB)translator.GetObject(L, errFunc + 1, typeof(character_attributeDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, BorderBossDB out.
        /// </summary>
        public BorderBossDB __Gen_Delegate_Imp2462(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                BorderBossDB __gen_ret = (BorderBossDB)translator.GetObject(L, errFunc + 1, typeof(BorderBossDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, mapinfoDB out, with counts 2 and 1.
        /// </summary>
        public mapinfoDB __Gen_Delegate_Imp2463(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                mapinfoDB __gen_ret = (mapinfoDB)translator.GetObject(L, errFunc + 1, typeof(mapinfoDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Int32 in, buff_msgDB out.
        /// </summary>
        public buff_msgDB __Gen_Delegate_Imp2464(object p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                buff_msgDB __gen_ret = (buff_msgDB)translator.GetObject(L, errFunc + 1, typeof(buff_msgDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a UnityEngine.GameObject. It is converted by the translator from whatever value
        /// the Lua function returns and then checked by the cast.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp2465(object p0, object p1, System.Int32 p2, System.Boolean p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                // The 4 counts two objects, an Int32 and a Boolean, in that order.
                PCall(L, 4, 1, errFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Seven values in and none out, so the method only pushes, calls and truncates.
        /// </summary>
        public void __Gen_Delegate_Imp2466(object p0, object p1, System.Int32 p2, object p3, object p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                // The 7 must match the seven pushes above. Adding a parameter means adding a push
                // and raising this count at the same time.
                PCall(L, 7, 0, errFunc);
                // Still needed with zero results, because otherwise the errFunc slot would stay on
                // the stack that every bridge shares.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
