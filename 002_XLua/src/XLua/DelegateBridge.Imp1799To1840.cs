#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1799(object p0, object p1, YIMEngine.ChatType p2, object p3, object p4, YIMEngine.FileType p5, ref ulong p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                __gen_translator.PushAny(L, p3);
                __gen_translator.PushAny(L, p4);
                __gen_translator.Push(L, p5);
                LuaAPI.lua_pushuint64(L, p6);
                
                int __gen_op_count = PCall(L, 7, 2, __gen_error);
                p6 = LuaAPI.lua_touint64(L, __gen_error + 2);
				
				
				
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1800(object p0, object p1, YIMEngine.ChatType p2, ref ulong p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                
                int __gen_op_count = PCall(L, 4, 2, __gen_error);
                p3 = LuaAPI.lua_touint64(L, __gen_error + 2);
				
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1801(object p0, ulong p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                __gen_translator.PushAny(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1802(object p0, object p1, object p2, YIMEngine.FileType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.Push(L, p3);
                
                int __gen_op_count = PCall(L, 4, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1803(object p0, object p1, YIMEngine.ChatType p2, object p3, ref ulong p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                __gen_translator.PushAny(L, p3);
                LuaAPI.lua_pushuint64(L, p4);
                
                int __gen_op_count = PCall(L, 5, 2, __gen_error);
                p4 = LuaAPI.lua_touint64(L, __gen_error + 2);
				
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1804(object p0, object p1, YIMEngine.ChatType p2, ulong p3, int p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                
                int __gen_op_count = PCall(L, 6, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1805(object p0, YIMEngine.ChatType p1, ulong p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1806(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                
                int __gen_op_count = PCall(L, 2, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1807(object p0, object p1, YIMEngine.ChatType p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                __gen_translator.PushAny(L, p3);
                
                int __gen_op_count = PCall(L, 4, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1808(object p0, object p1, YIMEngine.ChatType p2, ulong p3, uint p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                LuaAPI.xlua_pushuint(L, p4);
                
                int __gen_op_count = PCall(L, 5, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1809(object p0, ulong p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1810(object p0, object p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                int __gen_op_count = PCall(L, 4, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1811(object p0, ref ulong p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                int __gen_op_count = PCall(L, 3, 2, __gen_error);
                p1 = LuaAPI.lua_touint64(L, __gen_error + 2);
				
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1812(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1813(object p0, object p1, object p2, int p3, int p4, object p5, ref ulong p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                __gen_translator.PushAny(L, p5);
                LuaAPI.lua_pushuint64(L, p6);
                
                int __gen_op_count = PCall(L, 7, 2, __gen_error);
                p6 = LuaAPI.lua_touint64(L, __gen_error + 2);
				
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1814(object p0, int p1, object p2, YIMEngine.DistrictLevel p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.Push(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                int __gen_op_count = PCall(L, 5, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1815(object p0, YIMEngine.SpeechLanguage p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1816(object p0, object p1, YIMEngine.ChatType p2, int p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                __gen_translator.PushAny(L, p4);
                __gen_translator.PushAny(L, p5);
                
                int __gen_op_count = PCall(L, 6, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1817(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                __gen_translator.PushAny(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1818(object p0, object p1, int p2, ulong p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                
                int __gen_op_count = PCall(L, 4, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1819(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1820(object p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                int __gen_op_count = PCall(L, 4, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1821(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1822(object p0, object p1, YIMEngine.UserStatus p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1823(object p0, bool p1, YIMEngine.IMUserBeAddPermission p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                __gen_translator.Push(L, p2);
                
                int __gen_op_count = PCall(L, 3, 1, __gen_error);
                
                
				
                YIMEngine.ErrorCode __gen_ret = default(YIMEngine.ErrorCode);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1824(object p0, YIMEngine.FileType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.UserStatus __Gen_Delegate_Imp1825(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                
                
				
                YIMEngine.UserStatus __gen_ret = default(YIMEngine.UserStatus);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1826(object p0, YIMEngine.UserStatus p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.AddFriendStatus __Gen_Delegate_Imp1827(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                
                
				
                YIMEngine.AddFriendStatus __gen_ret = default(YIMEngine.AddFriendStatus);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1828(object p0, YIMEngine.AddFriendStatus p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.IMUserSex __Gen_Delegate_Imp1829(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                
                
				
                YIMEngine.IMUserSex __gen_ret = default(YIMEngine.IMUserSex);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1830(object p0, YIMEngine.IMUserSex p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.IMUserBeAddPermission __Gen_Delegate_Imp1831(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                
                
				
                YIMEngine.IMUserBeAddPermission __gen_ret = default(YIMEngine.IMUserBeAddPermission);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1832(object p0, YIMEngine.IMUserBeAddPermission p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.IMUserFoundPermission __Gen_Delegate_Imp1833(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                
                
				
                YIMEngine.IMUserFoundPermission __gen_ret = default(YIMEngine.IMUserFoundPermission);
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public void __Gen_Delegate_Imp1834(object p0, YIMEngine.IMUserFoundPermission p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.Push(L, p1);
                
                int __gen_op_count = PCall(L, 2, 0, __gen_error);
                
                
				LuaAPI.lua_settop(L, __gen_error - 1);
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1835(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                
                int __gen_op_count = PCall(L, 2, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1836(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_op_count = PCall(L, 2, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1837(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                LuaAPI.lua_pushboolean(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1838(double p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                LuaAPI.lua_pushnumber(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1839(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
        public YIMEngine.JsonData __Gen_Delegate_Imp1840(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_op_count = PCall(L, 1, 1, __gen_error);
                YIMEngine.JsonData __gen_ret = (YIMEngine.JsonData)__gen_translator.GetObject(L, __gen_error + 1, typeof(YIMEngine.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            
        }
        
    }
}
