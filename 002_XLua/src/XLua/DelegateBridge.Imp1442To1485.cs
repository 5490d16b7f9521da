/*
 * Lets C# code call a Lua function through typed method signatures. Each method locks the shared
 * Lua environment, then calls pcall_prepare to push an error handler and the referenced Lua
 * function. It pushes its C# arguments in parameter order, runs a protected call through PCall,
 * converts the result slots back to C# types, and resets the stack top to where it stood before
 * the call. All methods share the raw Lua state, the environment lock, the translator, and the
 * errorFuncRef and luaReference fields of the partial class. Results must be read before the stack
 * is cut back, because the values live in the slots that lua_settop discards.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using HpBar;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the bound Lua function with four floats and narrows its first result to an int
        /// through xlua_tointeger. The same lock, prepare, push, call, read and reset sequence is
        /// repeated by every method below.
        /// </summary>
        public int __Gen_Delegate_Imp1442(System.Single p0, System.Single p1, System.Single p2, System.Single p3)
        {
            // The lock serialises use of the single Lua state across threads. The stack indices
            // computed below are valid only while no other caller pushes or pops on that state, so
            // everything up to lua_settop stays inside it.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index of the error handler, and the function to call sits
                // just above it. Every later offset is relative to errFunc. For example, starting
                // from an empty stack, errFunc is 1, the function is at 2 and the four arguments
                // occupy 3 to 6.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A Single widens exactly to Lua's double-precision number. The push order fixes
                // which Lua parameter each value becomes, so p0 is the first.
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                // The argument count 4 must equal the number of values pushed above the function.
                // Requesting 1 result means exactly one slot, errFunc + 1, is read afterwards.
                int __gen_error = PCall(L, 4, 1, errFunc);
                // A protected call replaces the function and its arguments with its results. The
                // first result therefore lands at errFunc + 1, the slot the function occupied
                // before the call.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                // Setting the top to errFunc - 1 removes the error handler and the result slot,
                // returning the stack to its height before pcall_prepare. It runs only after the
                // result has been copied into a C# local.
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two Vector3 values and converts the numeric result to float. lua_tonumber returns
        /// a double, so the cast may round: 0.1 as a double becomes the nearest float, 0.100000001.
        /// </summary>
        public System.Single __Gen_Delegate_Imp1443(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The translator handles conversion between C# values and Lua values. It is
                // fetched once and used for both the argument pushes and the result read.
                ObjectTranslator translator = luaEnv.translator;
                // Vector3 arguments use a dedicated push method rather than the general object
                // path used for untyped parameters.
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a Vector2 and two floats and returns a Vector2 that translator.Get builds from the
        /// first result. Get writes the struct into an out local.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1444(UnityEngine.Vector2 p0, System.Single p1, System.Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                // Get reads the struct while the result is still on the stack. Moving this below
                // lua_settop would read a discarded slot.
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with six mixed arguments: an object, a 64-bit integer, an unsigned integer, a
        /// boolean and two ints. Zero results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp1445(object p0, System.Int64 p1, System.UInt32 p2, System.Boolean p3, System.Int32 p4, System.Int32 p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // PushAny chooses the Lua representation from the runtime type of p0, because its
                // static type is only object.
                luaEnv.translator.PushAny(L, p0);
                // The Int64 and UInt32 values each have their own push call instead of going
                // through the xlua_pushinteger call used for the two Int32 parameters.
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.xlua_pushuint(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                // With zero results requested nothing is read back. The stack still has to be
                // reset afterwards to drop the error handler that pcall_prepare left below the
                // call.
                int __gen_error = PCall(L, 6, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Void call whose Lua function receives an object, an Int64, an int and a second object,
        /// in that order. Both objects are pushed through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1446(object p0, System.Int64 p1, System.Int32 p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = PCall(L, 4, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Void call passing an object and a SkillBuffFlyPicture. The typed p1 goes through
        /// translator.Push and the untyped p0 through PushAny, and both land on the stack in
        /// parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1447(object p0, SkillBuffFlyPicture p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = PCall(L, 2, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and converts its first result to HpBar.HPBarColor
        /// through translator.Get. How a mismatched Lua value is handled depends on the translator.
        /// </summary>
        public HpBar.HPBarColor __Gen_Delegate_Imp1448(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HpBar.HPBarColor __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-object variant of the HPBarColor call. Both arguments go through PushAny, so the Lua
        /// side sees them as its first and second parameters.
        /// </summary>
        public HpBar.HPBarColor __Gen_Delegate_Imp1449(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                HpBar.HPBarColor __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an int and an unsigned int, then reads a Vector3 from the single result slot with
        /// translator.Get before the stack is reset.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1450(System.Int32 p0, System.UInt32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushuint(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single unsigned-integer argument with a Vector3 result. The argument count passed to
        /// PCall is 1 because only p0 sits above the function.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1451(System.UInt32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends one unsigned integer and reads the first result back as an int through
        /// xlua_tointeger. No translator is needed because both conversions are primitive.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp1452(System.UInt32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments, so nothing is pushed above the function and
        /// PCall gets 0 for the argument count. The single result is read as a StoryManager.
        /// </summary>
        public StoryManager __Gen_Delegate_Imp1453()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                int __gen_error = PCall(L, 0, 1, errFunc);
                // GetObject returns object, so the cast does the typing. A null passes through as
                // null, while an object of an unrelated type would make the cast throw
                // InvalidCastException before lua_settop runs.
                StoryManager __gen_ret = (StoryManager)translator.GetObject(L, errFunc + 1, typeof(StoryManager));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and a boolean and returns the first result cast to
        /// System.Collections.IEnumerator. The Lua side must return a value the translator can
        /// present as that interface.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1454(object p0, object p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and a KeyCode and reads a KeyCode back with translator.Get. The enum
        /// goes through translator.Push and the result through the out-parameter Get.
        /// </summary>
        public UnityEngine.KeyCode __Gen_Delegate_Imp1455(object p0, UnityEngine.KeyCode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.KeyCode __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats in, one boolean out. lua_toboolean follows Lua truthiness, so only nil and
        /// false give false. A Lua function returning 0 therefore yields true here.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1456(System.Single p0, System.Single p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-float variant of the boolean call. PCall's count of 4 matches the four
        /// lua_pushnumber calls, and the result is read with Lua truthiness.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1457(System.Single p0, System.Single p1, System.Single p2, System.Single p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                int __gen_error = PCall(L, 4, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and casts the first result to List&lt;MapHealDB&gt;. The list arrives
        /// as whatever object GetObject yields for that slot.
        /// </summary>
        public System.Collections.Generic.List<MapHealDB> __Gen_Delegate_Imp1458(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<MapHealDB> __gen_ret = (System.Collections.Generic.List<MapHealDB>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MapHealDB>));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and two ints and returns the first result cast to TaskXDef. A null from
        /// GetObject becomes a null return.
        /// </summary>
        public TaskXDef __Gen_Delegate_Imp1459(object p0, System.Int32 p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                TaskXDef __gen_ret = (TaskXDef)translator.GetObject(L, errFunc + 1, typeof(TaskXDef));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints in, with the result cast to bufftriggerDB. The ints use xlua_pushinteger, so
        /// the Lua side receives integer values rather than floats.
        /// </summary>
        public bufftriggerDB __Gen_Delegate_Imp1460(System.Int32 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                bufftriggerDB __gen_ret = (bufftriggerDB)translator.GetObject(L, errFunc + 1, typeof(bufftriggerDB));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns the first result cast to plant_posDB. The lock is held
        /// until the stack has been reset.
        /// </summary>
        public plant_posDB __Gen_Delegate_Imp1461(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                plant_posDB __gen_ret = (plant_posDB)translator.GetObject(L, errFunc + 1, typeof(plant_posDB));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a List&lt;Vector2&gt; from two object arguments. The element type plays no part
        /// in the call itself, because GetObject is asked for the whole list type at once.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector2> __Gen_Delegate_Imp1462(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.Vector2> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector2>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with two objects followed by an unsigned integer. No result is read, but the
        /// stack is still reset to errFunc - 1.
        /// </summary>
        public void __Gen_Delegate_Imp1463(object p0, object p1, System.UInt32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushuint(L, p2);
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Sends an object and an unsigned integer and returns the first result cast to
        /// DisplayPixesObject.
        /// </summary>
        public DisplayPixesObject __Gen_Delegate_Imp1464(object p0, System.UInt32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushuint(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                DisplayPixesObject __gen_ret = (DisplayPixesObject)translator.GetObject(L, errFunc + 1, typeof(DisplayPixesObject));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats in, with the first result narrowed to an int through xlua_tointeger. The
        /// result is read from errFunc + 1 before the reset.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp1465(System.Single p0, System.Single p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats and an int in, one boolean out. The int is pushed with xlua_pushinteger after
        /// the floats, so it becomes the third Lua parameter.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1466(System.Single p0, System.Single p1, System.Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with eight arguments. PCall's count of 8 must match the eight pushes exactly,
        /// or the function and argument positions on the stack would no longer line up.
        /// </summary>
        public void __Gen_Delegate_Imp1467(object p0, System.Single p1, System.Single p2, object p3, System.Int32 p4, FindCountryType p5, System.Boolean p6, System.Boolean p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The FindCountryType enum goes through translator.Push, between the integer p4
                // and the two booleans.
                translator.Push(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                LuaDLL.Lua.lua_pushboolean(L, p7);
                
                int __gen_error = PCall(L, 8, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Void call with two objects followed by two floats, giving the Lua function four
        /// parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1468(object p0, object p1, System.Single p2, System.Single p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                int __gen_error = PCall(L, 4, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Returns a List&lt;float&gt; and also updates the ref list p2. The caller's p2 is pushed
        /// in as the third argument, and its new value comes back as an extra Lua result.
        /// </summary>
        public System.Collections.Generic.List<System.Single> __Gen_Delegate_Imp1469(object p0, object p1, ref System.Collections.Generic.List<System.String> p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                
                // Two results are requested: the return value at errFunc + 1 and the new ref value
                // at errFunc + 2. The Lua function must return them in that order.
                int __gen_error = PCall(L, 3, 2, errFunc);
                // p2 is overwritten with whatever the second result converts to. The caller's list
                // reference can therefore be replaced, or become null when GetObject yields null.
                p2 = (System.Collections.Generic.List<System.String>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<System.String>));
                System.Collections.Generic.List<System.Single> __gen_ret = (System.Collections.Generic.List<System.Single>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Single>));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call passing an object, two floats and a second object. The objects go through
        /// PushAny and the floats through lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp1470(object p0, System.Single p1, System.Single p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = PCall(L, 4, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// One unsigned integer in, one boolean out, read with lua_toboolean, so any result other
        /// than nil or false becomes true.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1471(System.UInt32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats in, with the first result read as a 64-bit integer through lua_toint64 rather
        /// than the 32-bit xlua_tointeger.
        /// </summary>
        public System.Int64 __Gen_Delegate_Imp1472(System.Single p0, System.Single p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats and an Int64 in, with an Int64 result. lua_pushint64 and lua_toint64 pair up
        /// for the 64-bit values on both sides of the call.
        /// </summary>
        public System.Int64 __Gen_Delegate_Imp1473(System.Single p0, System.Single p1, System.Int64 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats in, with a Vector3 read from the first result by translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1474(System.Single p0, System.Single p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call whose first result is cast to GameRecastManager. As with the
        /// StoryManager call, PCall is given 0 arguments.
        /// </summary>
        public GameRecastManager __Gen_Delegate_Imp1475()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                int __gen_error = PCall(L, 0, 1, errFunc);
                GameRecastManager __gen_ret = (GameRecastManager)translator.GetObject(L, errFunc + 1, typeof(GameRecastManager));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object, a Vector3 and a boolean and returns a Vector3 read from the single
        /// result slot.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1476(object p0, UnityEngine.Vector3 p1, System.Boolean p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float array and updates the ref boolean p2. The current p2 is pushed as the
        /// third argument, and its new value is the second Lua result.
        /// </summary>
        public System.Single[] __Gen_Delegate_Imp1477(object p0, UnityEngine.Vector3 p1, ref System.Boolean p2, System.Boolean p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // Requesting 2 results puts the array at errFunc + 1 and the updated flag at
                // errFunc + 2.
                int __gen_error = PCall(L, 4, 2, errFunc);
                // The new flag follows Lua truthiness: any second result other than nil or false
                // sets p2 to true.
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
                System.Single[] __gen_ret = (System.Single[])translator.GetObject(L, errFunc + 1, typeof(System.Single[]));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and two floats and reads a Vector3 from the first result.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1478(object p0, System.Single p1, System.Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and two Vector3 values and casts the first result to
        /// List&lt;Vector3&gt;.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector3> __Gen_Delegate_Imp1479(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.Vector3> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the previous call, but the first result is read as a boolean with Lua
        /// truthiness.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1480(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, with the first result cast to a float array. A null from GetObject gives
        /// a null array, not an empty one.
        /// </summary>
        public System.Single[] __Gen_Delegate_Imp1481(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.Single[] __gen_ret = (System.Single[])translator.GetObject(L, errFunc + 1, typeof(System.Single[]));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and a Vector3 in, with a float array out. The Vector3 uses the dedicated
        /// push method after the two PushAny calls.
        /// </summary>
        public System.Single[] __Gen_Delegate_Imp1482(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.Single[] __gen_ret = (System.Single[])translator.GetObject(L, errFunc + 1, typeof(System.Single[]));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object, an int and two Vector3 values and casts the first result to
        /// List&lt;Vector3&gt;. PCall's count of 4 matches those four pushes.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector3> __Gen_Delegate_Imp1483(object p0, System.Int32 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.Vector3> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with two objects followed by three floats, giving PCall an argument count of 5
        /// and zero results.
        /// </summary>
        public void __Gen_Delegate_Imp1484(object p0, object p1, System.Single p2, System.Single p3, System.Single p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                
                int __gen_error = PCall(L, 5, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
            }
        }
        
        /// <summary>
        /// Passes an object, an unsigned integer and two floats and returns the first result cast
        /// to System.Collections.IEnumerator. The cast happens before the stack is reset and the
        /// lock is released.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1485(object p0, System.UInt32 p1, System.Single p2, System.Single p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushuint(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                int __gen_error = PCall(L, 4, 1, errFunc);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
    }
}
