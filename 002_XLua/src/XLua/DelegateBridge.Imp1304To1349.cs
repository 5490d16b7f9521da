#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
#endif

using System;
using LitJson;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public System.String __Gen_Delegate_Imp1304(Country.CountryState p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UIEffectNode __Gen_Delegate_Imp1305(object p0, System.Single p1, System.Single p2, System.Single p3, System.Boolean p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                translator.PushAny(L, p5);
                int __gen_error = PCall(L, 6, 1, errFunc);
                UIEffectNode __gen_ret = (UIEffectNode)translator.GetObject(L, errFunc + 1, typeof(UIEffectNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Single __Gen_Delegate_Imp1306(object p0, System.Boolean p1, System.Int32 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Single __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1307(System.Int32 p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public System.Int32 __Gen_Delegate_Imp1308(System.Int64 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1309(System.Int32 p0, object p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = PCall(L, 3, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public slave_awakeDB __Gen_Delegate_Imp1310(System.Int32 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                slave_awakeDB __gen_ret = (slave_awakeDB)translator.GetObject(L, errFunc + 1, typeof(slave_awakeDB));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1311(System.Int32 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = PCall(L, 2, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public void __Gen_Delegate_Imp1312(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                int __gen_error = PCall(L, 1, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public ItemDBDictSerializableDictionary __Gen_Delegate_Imp1313(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                ItemDBDictSerializableDictionary __gen_ret = (ItemDBDictSerializableDictionary)translator.GetObject(L, errFunc + 1, typeof(ItemDBDictSerializableDictionary));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public DetailDBDictSerializableDictionary __Gen_Delegate_Imp1314(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                DetailDBDictSerializableDictionary __gen_ret = (DetailDBDictSerializableDictionary)translator.GetObject(L, errFunc + 1, typeof(DetailDBDictSerializableDictionary));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1315(object p0, System.Single p1, System.Int32 p2, System.Single p3, System.Boolean p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                translator.PushAny(L, p5);
                int __gen_error = PCall(L, 6, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public System.Int32 __Gen_Delegate_Imp1316(NewChatType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Int32 __Gen_Delegate_Imp1317(UtilMainUISoundType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public NewChatType __Gen_Delegate_Imp1318()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                int __gen_error = PCall(L, 0, 1, errFunc);
                NewChatType __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Boolean __Gen_Delegate_Imp1319(System.Int32 p0, System.Int32 p1, System.Boolean p2, System.Boolean p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Int32 __Gen_Delegate_Imp1320(System.Int32 p0, System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Boolean __Gen_Delegate_Imp1321(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Boolean __Gen_Delegate_Imp1322(ref System.Single p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                int __gen_error = PCall(L, 1, 2, errFunc);
                p0 = (float)LuaAPI.lua_tonumber(L, errFunc + 2);
System.Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1323(UtilUIColor p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1324(UtilUIColor p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1325(object p0, UtilUIColor p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1326(NewPanelColor p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1327(NewPanelColor p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1328(System.Int32 p0, System.Boolean p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = PCall(L, 3, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1329(System.Int32 p0, System.Boolean p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1330()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                int __gen_error = PCall(L, 0, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1331(PanelColor p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1332(PanelColor p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1333(System.Int32 p0, System.Int32 p1, System.Int32 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1334(System.Boolean p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1335(System.Boolean p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1336(System.Int32 p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int __gen_error = PCall(L, 3, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public InterMsg.EquipGemInfo __Gen_Delegate_Imp1337(System.Int32 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                InterMsg.EquipGemInfo __gen_ret = (InterMsg.EquipGemInfo)translator.GetObject(L, errFunc + 1, typeof(InterMsg.EquipGemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public InterMsg.EquipGemInfo __Gen_Delegate_Imp1338(System.Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                InterMsg.EquipGemInfo __gen_ret = (InterMsg.EquipGemInfo)translator.GetObject(L, errFunc + 1, typeof(InterMsg.EquipGemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public InterMsg.EquipGemInfo __Gen_Delegate_Imp1339(System.Int32 p0, System.Int32 p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = PCall(L, 3, 1, errFunc);
                InterMsg.EquipGemInfo __gen_ret = (InterMsg.EquipGemInfo)translator.GetObject(L, errFunc + 1, typeof(InterMsg.EquipGemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp1340(System.Int32 p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.Color __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public InterMsg.InterItemDef __Gen_Delegate_Imp1341(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                InterMsg.InterItemDef __gen_ret = (InterMsg.InterItemDef)translator.GetObject(L, errFunc + 1, typeof(InterMsg.InterItemDef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Int32[] __Gen_Delegate_Imp1342(System.Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.Int32[] __gen_ret = (System.Int32[])translator.GetObject(L, errFunc + 1, typeof(System.Int32[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public JsonData __Gen_Delegate_Imp1343(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                JsonData __gen_ret = (JsonData)translator.GetObject(L, errFunc + 1, typeof(JsonData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Single __Gen_Delegate_Imp1344(UnityEngine.Quaternion p0, UnityEngine.Quaternion p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushUnityEngineQuaternion(L, p0);
                translator.PushUnityEngineQuaternion(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Single __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1345(UnityEngine.Vector3 p0, System.Boolean p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1346(UnityEngine.Vector3 p0, object p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = PCall(L, 3, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1347(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1348(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Single __Gen_Delegate_Imp1349(System.Int32 p0, System.Int32 p1, System.Int32 p2, System.Int32 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Single __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        

    }
}
