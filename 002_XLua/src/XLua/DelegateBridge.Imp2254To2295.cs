/*
 * Lets CLR code call a Lua function through a delegate and get back a typed value. Each method
 * takes one object argument, calls the Lua function this bridge refers to with it, and converts
 * the single value returned into a fixed CLR type: either a list or a single record from Country,
 * Counterattack, Cornucopia, ConsignmentAuction, CommonSpace, ChangeStronger, CareerFirstRecharge
 * or CardSystem, or a list of double. Every method runs the same steps inside a lock on
 * luaEnv.luaEnvLock: take the raw state from luaEnv, prepare the protected call with errorFuncRef
 * and luaReference, push the argument through luaEnv.translator, call with one argument and one
 * result, read the result at err_func + 1, and reset the stack top to err_func - 1. The methods
 * differ only in the type passed to GetObject and in the matching cast. The lock and the final
 * reset keep the shared Lua stack at the same height before and after each call.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with p0 and returns its one result as a
        /// List&lt;Country.ApplyNode&gt;. The explicit cast after GetObject throws
        /// InvalidCastException if the converted object is some other type. The other methods in
        /// this class repeat these steps with a different target type, so a change to the sequence
        /// here normally has to be made in all of them.
        /// </summary>
        public System.Collections.Generic.List<Country.ApplyNode> __Gen_Delegate_Imp2254(object p0)
        {
            // The lock covers everything from stack setup to the reset. Every bridge on this
            // luaEnv shares one Lua stack, so pushes from another thread in between would move the
            // slots that err_func and err_func + 1 are meant to point at.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // err_func is the absolute stack index of the error handler, and the Lua function
                // sits in the slot just above it. For example, if the stack top is 3 before this
                // call, err_func is 4 and the function is at 5. After the call, that same slot 5
                // holds the result.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed above the function as its only argument, which is why the call
                // below passes 1 as the argument count.
                translator.PushAny(L, p0);
                // Asks for one argument and one result and passes err_func as the handler slot.
                // Lua's protected call replaces the function and its arguments with the results,
                // which puts the single result exactly at err_func + 1.
                PCall(L, 1, 1, err_func);
                // The value is read and converted while it is still on the stack. This has to come
                // before lua_settop, because that call discards the slot the result occupies.
                System.Collections.Generic.List<Country.ApplyNode> __gen_ret = (System.Collections.Generic.List<Country.ApplyNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.ApplyNode>));
                // Setting the top to err_func - 1 removes the handler, the result and anything
                // above them. In the example, the top returns to 3, its height before
                // pcall_prepare. Without this step, every call would leave two slots behind on the
                // stack.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same steps as the ApplyNode method, but the Lua result is converted to
        /// List&lt;Country.SodierInfo&gt;. Only the type given to GetObject and the cast are
        /// different.
        /// </summary>
        public System.Collections.Generic.List<Country.SodierInfo> __Gen_Delegate_Imp2255(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // The type passed to GetObject and the cast name the same list type. If one is
                // changed without the other, the cast can fail at runtime even when the conversion
                // succeeds.
                System.Collections.Generic.List<Country.SodierInfo> __gen_ret = (System.Collections.Generic.List<Country.SodierInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.SodierInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a single Country.CommanderInfo rather than a list. The Lua function's one result
        /// is converted directly to this type.
        /// </summary>
        public Country.CommanderInfo __Gen_Delegate_Imp2256(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                Country.CommanderInfo __gen_ret = (Country.CommanderInfo)translator.GetObject(L, err_func + 1, typeof(Country.CommanderInfo));
                // This runs only after the converted value is held in __gen_ret, so the returned
                // object no longer depends on the Lua stack slot being cleared here.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.TechSkillInfo&gt;. The single-record
        /// counterpart of this type is returned by __Gen_Delegate_Imp2258.
        /// </summary>
        public System.Collections.Generic.List<Country.TechSkillInfo> __Gen_Delegate_Imp2257(object p0)
        {
            // Same lock as every other method here: one luaEnv means one stack, and one caller at
            // a time may use it.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.TechSkillInfo> __gen_ret = (System.Collections.Generic.List<Country.TechSkillInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.TechSkillInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one Country.TechSkillInfo, taken from the single result slot at err_func + 1.
        /// </summary>
        public Country.TechSkillInfo __Gen_Delegate_Imp2258(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                Country.TechSkillInfo __gen_ret = (Country.TechSkillInfo)translator.GetObject(L, err_func + 1, typeof(Country.TechSkillInfo));
                // Returns the stack to the height it had on entry, so the next bridge call starts
                // from the same position.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.PlayerLikeInfo&gt;, using the same
        /// one-argument, one-result protected call.
        /// </summary>
        public System.Collections.Generic.List<Country.PlayerLikeInfo> __Gen_Delegate_Imp2259(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.PlayerLikeInfo> __gen_ret = (System.Collections.Generic.List<Country.PlayerLikeInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.PlayerLikeInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.CountryInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.CountryInfo> __Gen_Delegate_Imp2260(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // err_func is recomputed on every call from the current stack. Because of this,
                // the result and reset indices stay correct even if the stack height differs from
                // one call to the next.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.CountryInfo> __gen_ret = (System.Collections.Generic.List<Country.CountryInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.CountryInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.WarAnnounce&gt;. __Gen_Delegate_Imp2264
        /// returns a single WarAnnounce instead.
        /// </summary>
        public System.Collections.Generic.List<Country.WarAnnounce> __Gen_Delegate_Imp2261(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.WarAnnounce> __gen_ret = (System.Collections.Generic.List<Country.WarAnnounce>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.WarAnnounce>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.WarRecord&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.WarRecord> __Gen_Delegate_Imp2262(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The second 1 is the result count. Reading only err_func + 1 afterwards depends
                // on exactly one value being left there.
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.WarRecord> __gen_ret = (System.Collections.Generic.List<Country.WarRecord>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.WarRecord>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.GuildDataNode&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.GuildDataNode> __Gen_Delegate_Imp2263(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.GuildDataNode> __gen_ret = (System.Collections.Generic.List<Country.GuildDataNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.GuildDataNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one Country.WarAnnounce, the single-record form of the list returned by
        /// __Gen_Delegate_Imp2261.
        /// </summary>
        public Country.WarAnnounce __Gen_Delegate_Imp2264(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // GetObject is given the CLR type so it can convert the Lua value, and the cast
                // then narrows the returned object to that same type.
                Country.WarAnnounce __gen_ret = (Country.WarAnnounce)translator.GetObject(L, err_func + 1, typeof(Country.WarAnnounce));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.GuildDomainWarAdvance&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.GuildDomainWarAdvance> __Gen_Delegate_Imp2265(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.GuildDomainWarAdvance> __gen_ret = (System.Collections.Generic.List<Country.GuildDomainWarAdvance>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.GuildDomainWarAdvance>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one Country.EscortPrincessStu, converted from the Lua function's single result.
        /// </summary>
        public Country.EscortPrincessStu __Gen_Delegate_Imp2266(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // As in the other methods, this read must come before the lua_settop call that
                // follows.
                Country.EscortPrincessStu __gen_ret = (Country.EscortPrincessStu)translator.GetObject(L, err_func + 1, typeof(Country.EscortPrincessStu));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one Country.CampWarStu, converted from the single result slot.
        /// </summary>
        public Country.CampWarStu __Gen_Delegate_Imp2267(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                Country.CampWarStu __gen_ret = (Country.CampWarStu)translator.GetObject(L, err_func + 1, typeof(Country.CampWarStu));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.countryRankInfo&gt;. The type name is used
        /// exactly as declared, in lower case.
        /// </summary>
        public System.Collections.Generic.List<Country.countryRankInfo> __Gen_Delegate_Imp2268(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.countryRankInfo> __gen_ret = (System.Collections.Generic.List<Country.countryRankInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.countryRankInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.CellInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.CellInfo> __Gen_Delegate_Imp2269(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // The result slot is err_func + 1 because the protected call puts the result where
                // the function was, directly above the handler.
                System.Collections.Generic.List<Country.CellInfo> __gen_ret = (System.Collections.Generic.List<Country.CellInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.CellInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.RoleInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.RoleInfo> __Gen_Delegate_Imp2270(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.RoleInfo> __gen_ret = (System.Collections.Generic.List<Country.RoleInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.RoleInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.advance_like_ratio_node&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.advance_like_ratio_node> __Gen_Delegate_Imp2271(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.advance_like_ratio_node> __gen_ret = (System.Collections.Generic.List<Country.advance_like_ratio_node>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.advance_like_ratio_node>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.king_data_node&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.king_data_node> __Gen_Delegate_Imp2272(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // Both the typeof argument and the cast have to match this method's return type.
                System.Collections.Generic.List<Country.king_data_node> __gen_ret = (System.Collections.Generic.List<Country.king_data_node>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.king_data_node>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.ChangeCountryNode&gt;.
        /// </summary>
        public System.Collections.Generic.List<Country.ChangeCountryNode> __Gen_Delegate_Imp2273(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.ChangeCountryNode> __gen_ret = (System.Collections.Generic.List<Country.ChangeCountryNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.ChangeCountryNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Country.CountryStengthDataNode&gt;. The type name is
        /// used as declared.
        /// </summary>
        public System.Collections.Generic.List<Country.CountryStengthDataNode> __Gen_Delegate_Imp2274(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Country.CountryStengthDataNode> __gen_ret = (System.Collections.Generic.List<Country.CountryStengthDataNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Country.CountryStengthDataNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Counterattack.AttackerDataStu&gt;. From here on, the
        /// element types come from namespaces other than Country, but the call steps are unchanged.
        /// </summary>
        public System.Collections.Generic.List<Counterattack.AttackerDataStu> __Gen_Delegate_Imp2275(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Reading the result at err_func + 1 depends on the reset not having run yet. The
                // order of these last three statements matters.
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Counterattack.AttackerDataStu> __gen_ret = (System.Collections.Generic.List<Counterattack.AttackerDataStu>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Counterattack.AttackerDataStu>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Cornucopia.disTimes&gt;.
        /// </summary>
        public System.Collections.Generic.List<Cornucopia.disTimes> __Gen_Delegate_Imp2276(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Cornucopia.disTimes> __gen_ret = (System.Collections.Generic.List<Cornucopia.disTimes>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Cornucopia.disTimes>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;Cornucopia.disRecode&gt;.
        /// </summary>
        public System.Collections.Generic.List<Cornucopia.disRecode> __Gen_Delegate_Imp2277(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<Cornucopia.disRecode> __gen_ret = (System.Collections.Generic.List<Cornucopia.disRecode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<Cornucopia.disRecode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;double&gt;. This is the only method here whose
        /// element type is a built-in value type rather than a named record.
        /// </summary>
        public System.Collections.Generic.List<double> __Gen_Delegate_Imp2278(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // The same List<double> type is passed to GetObject and used in the cast, so the
                // conversion target matches the declared return type.
                System.Collections.Generic.List<double> __gen_ret = (System.Collections.Generic.List<double>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<double>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;ConsignmentAuction.CSMsg_Retrieve_Node&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConsignmentAuction.CSMsg_Retrieve_Node> __Gen_Delegate_Imp2279(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<ConsignmentAuction.CSMsg_Retrieve_Node> __gen_ret = (System.Collections.Generic.List<ConsignmentAuction.CSMsg_Retrieve_Node>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<ConsignmentAuction.CSMsg_Retrieve_Node>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;ConsignmentAuction.SCMsg_Good&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConsignmentAuction.SCMsg_Good> __Gen_Delegate_Imp2280(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // The cast narrows the object from GetObject to the list type. A mismatch here
                // throws InvalidCastException.
                System.Collections.Generic.List<ConsignmentAuction.SCMsg_Good> __gen_ret = (System.Collections.Generic.List<ConsignmentAuction.SCMsg_Good>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<ConsignmentAuction.SCMsg_Good>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;ConsignmentAuction.SCMsg_Event&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConsignmentAuction.SCMsg_Event> __Gen_Delegate_Imp2281(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<ConsignmentAuction.SCMsg_Event> __gen_ret = (System.Collections.Generic.List<ConsignmentAuction.SCMsg_Event>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<ConsignmentAuction.SCMsg_Event>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;ConsignmentAuction.GoodsPutawayNumInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConsignmentAuction.GoodsPutawayNumInfo> __Gen_Delegate_Imp2282(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<ConsignmentAuction.GoodsPutawayNumInfo> __gen_ret = (System.Collections.Generic.List<ConsignmentAuction.GoodsPutawayNumInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<ConsignmentAuction.GoodsPutawayNumInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one CommonSpace.ItemDespInfo, converted from the Lua function's single result.
        /// </summary>
        public CommonSpace.ItemDespInfo __Gen_Delegate_Imp2283(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                CommonSpace.ItemDespInfo __gen_ret = (CommonSpace.ItemDespInfo)translator.GetObject(L, err_func + 1, typeof(CommonSpace.ItemDespInfo));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one CommonSpace.sSlaveInfo. The list form of the related skill entries is
        /// returned by __Gen_Delegate_Imp2285.
        /// </summary>
        public CommonSpace.sSlaveInfo __Gen_Delegate_Imp2284(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                // The conversion happens before the stack reset, so __gen_ret holds a CLR object
                // that the reset does not affect.
                CommonSpace.sSlaveInfo __gen_ret = (CommonSpace.sSlaveInfo)translator.GetObject(L, err_func + 1, typeof(CommonSpace.sSlaveInfo));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CommonSpace.sSlaveSkillInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<CommonSpace.sSlaveSkillInfo> __Gen_Delegate_Imp2285(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CommonSpace.sSlaveSkillInfo> __gen_ret = (System.Collections.Generic.List<CommonSpace.sSlaveSkillInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CommonSpace.sSlaveSkillInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;ChangeStronger.ChangeStrongerInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<ChangeStronger.ChangeStrongerInfo> __Gen_Delegate_Imp2286(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<ChangeStronger.ChangeStrongerInfo> __gen_ret = (System.Collections.Generic.List<ChangeStronger.ChangeStrongerInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<ChangeStronger.ChangeStrongerInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CareerFirstRecharge.itemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<CareerFirstRecharge.itemInfo> __Gen_Delegate_Imp2287(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CareerFirstRecharge.itemInfo> __gen_ret = (System.Collections.Generic.List<CareerFirstRecharge.itemInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CareerFirstRecharge.itemInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CareerFirstRecharge.highRechargeDayAward&gt;.
        /// </summary>
        public System.Collections.Generic.List<CareerFirstRecharge.highRechargeDayAward> __Gen_Delegate_Imp2288(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CareerFirstRecharge.highRechargeDayAward> __gen_ret = (System.Collections.Generic.List<CareerFirstRecharge.highRechargeDayAward>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CareerFirstRecharge.highRechargeDayAward>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CareerFirstRecharge.dayAward&gt;.
        /// </summary>
        public System.Collections.Generic.List<CareerFirstRecharge.dayAward> __Gen_Delegate_Imp2289(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CareerFirstRecharge.dayAward> __gen_ret = (System.Collections.Generic.List<CareerFirstRecharge.dayAward>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CareerFirstRecharge.dayAward>));
                // Pops the handler and result together, so the stack is back to the height it had
                // when this method entered the lock.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one CareerFirstRecharge.highRechargeData, converted from the single result slot.
        /// </summary>
        public CareerFirstRecharge.highRechargeData __Gen_Delegate_Imp2290(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                CareerFirstRecharge.highRechargeData __gen_ret = (CareerFirstRecharge.highRechargeData)translator.GetObject(L, err_func + 1, typeof(CareerFirstRecharge.highRechargeData));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CardSystem.ChapterInfo&gt;. __Gen_Delegate_Imp2293
        /// returns a single ChapterInfo instead.
        /// </summary>
        public System.Collections.Generic.List<CardSystem.ChapterInfo> __Gen_Delegate_Imp2291(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CardSystem.ChapterInfo> __gen_ret = (System.Collections.Generic.List<CardSystem.ChapterInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CardSystem.ChapterInfo>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CardSystem.AttrNode&gt;.
        /// </summary>
        public System.Collections.Generic.List<CardSystem.AttrNode> __Gen_Delegate_Imp2292(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CardSystem.AttrNode> __gen_ret = (System.Collections.Generic.List<CardSystem.AttrNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CardSystem.AttrNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one CardSystem.ChapterInfo, the single-record form of the list returned by
        /// __Gen_Delegate_Imp2291.
        /// </summary>
        public CardSystem.ChapterInfo __Gen_Delegate_Imp2293(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // p0 is the only value pushed above the function, which matches the argument count
                // of 1 passed in the next call.
                PCall(L, 1, 1, err_func);
                CardSystem.ChapterInfo __gen_ret = (CardSystem.ChapterInfo)translator.GetObject(L, err_func + 1, typeof(CardSystem.ChapterInfo));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to List&lt;CardSystem.FateNode&gt;. __Gen_Delegate_Imp2295
        /// returns a single FateNode.
        /// </summary>
        public System.Collections.Generic.List<CardSystem.FateNode> __Gen_Delegate_Imp2294(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.List<CardSystem.FateNode> __gen_ret = (System.Collections.Generic.List<CardSystem.FateNode>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<CardSystem.FateNode>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one CardSystem.FateNode, using the same lock, prepare, push, call, read and
        /// reset steps as every other method in this class.
        /// </summary>
        public CardSystem.FateNode __Gen_Delegate_Imp2295(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                CardSystem.FateNode __gen_ret = (CardSystem.FateNode)translator.GetObject(L, err_func + 1, typeof(CardSystem.FateNode));
                // Runs last and inside the lock, so no other caller can push onto the stack
                // between reading the result and restoring the height.
                LuaAPI.lua_settop(L, err_func - 1);
                // The return happens inside the lock block, and the lock is released as control
                // leaves that block.
                return __gen_ret;
            }
        }
        
    }
}
