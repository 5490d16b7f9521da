/*
 * Calls a Lua function held by this bridge with one int argument and turns its single return value
 * into a C# object of a fixed type, with one method per return type. Each method takes the
 * environment lock and uses the shared raw Lua state. It pushes an error handler and the target
 * function through pcall_prepare, pushes the int and runs PCall. It then converts the value just
 * above the handler with the translator and cuts the stack back. The order matters: the result
 * must be read before lua_settop drops it, and every stack index is derived from the handler slot
 * that pcall_prepare returns.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Returns the Lua function's result for p0 as a collect_fairyismDB; every later method in
        /// this file repeats this body with only the target type changed.
        /// </summary>
        public collect_fairyismDB __Gen_Delegate_Imp839(int p0)
        {
            // The lock stops other threads from using the same Lua state between the first push
            // and the final pop; interleaved pushes from a second caller would shift every stack
            // index this method computes.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errorFunc is the stack slot of the error handler, and the function referenced by
                // luaReference sits just above it, which is why the result later lands at
                // errorFunc + 1.
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // p0 goes on as a Lua integer and is the one argument counted by the first 1
                // passed to PCall.
                LuaAPI.xlua_pushinteger(L, p0);
                
                // One argument goes in and one result comes out, so the call replaces the function
                // and its argument with a single value at errorFunc + 1. For example, with a top
                // of 3 beforehand, the handler is at 4, the function at 5 and p0 at 6; afterwards
                // slot 5 holds the result.
                PCall(L, 1, 1, errorFunc);
                // Conversion has to happen before the stack is trimmed, because once lua_settop
                // runs, the slot at errorFunc + 1 no longer holds the returned value.
                collect_fairyismDB __gen_ret = (collect_fairyismDB)translator.GetObject(L, errorFunc + 1, typeof(collect_fairyismDB));
                // Setting the top to errorFunc - 1 drops both the handler and the result, which
                // restores the height the stack had before pcall_prepare; in the example above,
                // the top goes back to 3.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Runs the same sequence as the method above, but the Lua return value is converted to
        /// common_front_award_showDB; the int argument is forwarded unchanged.
        /// </summary>
        public common_front_award_showDB __Gen_Delegate_Imp840(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                common_front_award_showDB __gen_ret = (common_front_award_showDB)translator.GetObject(L, errorFunc + 1, typeof(common_front_award_showDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only the return type differs here: the cast relies on GetObject producing a value
        /// assignable to copy_common_configDB.
        /// </summary>
        public copy_common_configDB __Gen_Delegate_Imp841(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                copy_common_configDB __gen_ret = (copy_common_configDB)translator.GetObject(L, errorFunc + 1, typeof(copy_common_configDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public CountryMapDB __Gen_Delegate_Imp842(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare must run inside the lock and before the argument push, because the
                // argument has to sit above the function it is passed to.
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                CountryMapDB __gen_ret = (CountryMapDB)translator.GetObject(L, errorFunc + 1, typeof(CountryMapDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public CountryNPCDB __Gen_Delegate_Imp843(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // The counts passed here match this method's shape: one pushed value and one
                // expected result, which is read back at errorFunc + 1 below.
                PCall(L, 1, 1, errorFunc);
                CountryNPCDB __gen_ret = (CountryNPCDB)translator.GetObject(L, errorFunc + 1, typeof(CountryNPCDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public country_baseDB __Gen_Delegate_Imp844(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                country_baseDB __gen_ret = (country_baseDB)translator.GetObject(L, errorFunc + 1, typeof(country_baseDB));
                // Without this reset, every call would leave the handler and the result behind, so
                // the shared stack would grow by two slots per invocation.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public country_donateDB __Gen_Delegate_Imp845(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                // L is the raw state shared by every method here, and it is used only while the
                // lock taken above is held.
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                country_donateDB __gen_ret = (country_donateDB)translator.GetObject(L, errorFunc + 1, typeof(country_donateDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public country_miscDB __Gen_Delegate_Imp846(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // errorFunc + 1 is where the function was placed before the call, and it is where
                // the one result sits after it.
                country_miscDB __gen_ret = (country_miscDB)translator.GetObject(L, errorFunc + 1, typeof(country_miscDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public country_officeDB __Gen_Delegate_Imp847(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // For example, on an empty stack the handler goes to 1, the function to 2 and p0
                // to 3; the call leaves the result at 2.
                PCall(L, 1, 1, errorFunc);
                country_officeDB __gen_ret = (country_officeDB)translator.GetObject(L, errorFunc + 1, typeof(country_officeDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as a country_techLevelDB, using the same lock, push, call,
        /// convert and trim order.
        /// </summary>
        public country_techLevelDB __Gen_Delegate_Imp848(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                country_techLevelDB __gen_ret = (country_techLevelDB)translator.GetObject(L, errorFunc + 1, typeof(country_techLevelDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public country_techSkillDB __Gen_Delegate_Imp849(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The type passed to GetObject and the cast must name the same type,
                // country_techSkillDB, or the cast on the converted value can fail.
                country_techSkillDB __gen_ret = (country_techSkillDB)translator.GetObject(L, errorFunc + 1, typeof(country_techSkillDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Forwards p0 to the Lua function and returns its single result as a
        /// cross_fightwar_awardDB.
        /// </summary>
        public cross_fightwar_awardDB __Gen_Delegate_Imp850(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                cross_fightwar_awardDB __gen_ret = (cross_fightwar_awardDB)translator.GetObject(L, errorFunc + 1, typeof(cross_fightwar_awardDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        public cross_fightwar_king_panelDB __Gen_Delegate_Imp851(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                cross_fightwar_king_panelDB __gen_ret = (cross_fightwar_king_panelDB)translator.GetObject(L, errorFunc + 1, typeof(cross_fightwar_king_panelDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                // The return happens inside the lock block, so the lock is released only after the
                // stack has been restored.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call shape as the other methods in this file, with the result converted to
        /// cross_play_guardDB.
        /// </summary>
        public cross_play_guardDB __Gen_Delegate_Imp852(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                cross_play_guardDB __gen_ret = (cross_play_guardDB)translator.GetObject(L, errorFunc + 1, typeof(cross_play_guardDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
    }
}
