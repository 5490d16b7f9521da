/*
 * Lets C# code call a Lua function through typed delegate signatures, one method per signature,
 * all running the same sequence on the shared Lua state. Each method takes the environment's lock
 * and prepares the call with pcall_prepare. It then pushes the arguments left to right, runs PCall
 * with the argument and result counts, and converts the first result back to the C# return type.
 * Finally it resets the stack top to just below the index pcall_prepare returned. The methods
 * differ only in how each C# type is pushed or read: raw Lua API calls handle numbers, booleans
 * and pointers, and the ObjectTranslator handles objects, enums and structs. The count passed to
 * PCall must match the number of pushes, and results are always read one slot above the returned
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes no arguments and returns one result, so PCall gets 0 and 1, and GetObject reads
        /// the value from one slot above __gen_error. A null passes through the explicit cast as
        /// null. An object of any type other than Mesh makes the cast throw InvalidCastException.
        /// </summary>
        public  UnityEngine.Mesh __Gen_Delegate_Imp2599()
        {
            // Every method here locks the same luaEnvLock before touching rawL. Calls from
            // different threads therefore never interleave pushes and pops on the one shared Lua
            // stack. The lock is released when control leaves the block, including by return.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The returned index anchors all later stack work: the result is read at
                // __gen_error + 1, and the top is cut to __gen_error - 1. For example, with
                // __gen_error at 3, the result comes from slot 4 and the top is set to 2, dropping
                // slot 3 and everything above it.
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                // Requests exactly one result, which the next line converts. PCall must run before
                // the read, since the value only exists on the stack once the call has returned.
                PCall(L, 0, 1, __gen_error);
                UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)__gen_translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Mesh));
                // Setting the top to one below __gen_error removes the result and the prepared
                // slot at __gen_error in a single step. Without it, every call would leave values
                // behind on the shared stack.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Six arguments and no result. The three objects go through PushAny, the int through
        /// xlua_pushinteger and the two bools as Lua booleans. They are pushed in declaration
        /// order, so the Lua function receives them as its first through sixth parameters.
        /// </summary>
        public  void __Gen_Delegate_Imp2600(object p0, object p1, object p2, int p3, bool p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                // The result count is 0 because the delegate returns void. The settop below still
                // runs to drop the slot at __gen_error.
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Two object arguments and a Material result. The push and read steps match the other
        /// two-object signatures; only the cast target changes.
        /// </summary>
        public  UnityEngine.Material __Gen_Delegate_Imp2601(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                UnityEngine.Material __gen_ret = (UnityEngine.Material)__gen_translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Material));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns a RenderTexture read through GetObject. The explicit cast throws
        /// InvalidCastException if GetObject yields an object of another type.
        /// </summary>
        public  UnityEngine.RenderTexture __Gen_Delegate_Imp2602(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                UnityEngine.RenderTexture __gen_ret = (UnityEngine.RenderTexture)__gen_translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.RenderTexture));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Nine arguments in order: one object, three ints, four enum values and a trailing object,
        /// so PCall is told 9. Adding or removing a parameter means changing both the pushes and
        /// this count together.
        /// </summary>
        public  UnityEngine.RenderTexture __Gen_Delegate_Imp2603(object p0, int p1, int p2, int p3, UnityEngine.RenderTextureFormat p4, UnityEngine.RenderTextureReadWrite p5, UnityEngine.FilterMode p6, UnityEngine.TextureWrapMode p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                // Enum values go through the translator's Push overloads rather than being pushed
                // as plain integers. How they appear in Lua is whatever the translator defines for
                // each enum type.
                __gen_translator.Push(L, p4);
                __gen_translator.Push(L, p5);
                __gen_translator.Push(L, p6);
                __gen_translator.Push(L, p7);
                __gen_translator.PushAny(L, p8);
                
                PCall(L, 9, 1, __gen_error);
                UnityEngine.RenderTexture __gen_ret = (UnityEngine.RenderTexture)__gen_translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.RenderTexture));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Seven arguments mixing objects, ints and bools, with one result. The first Lua result is
        /// turned into an IEnumerator through GetObject and the cast, so a Lua value can back a C#
        /// iterator.
        /// </summary>
        public  IEnumerator __Gen_Delegate_Imp2604(object p0, int p1, int p2, object p3, object p4, bool p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                __gen_translator.PushAny(L, p3);
                __gen_translator.PushAny(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                LuaAPI.lua_pushboolean(L, p6);
                
                PCall(L, 7, 1, __gen_error);
                IEnumerator __gen_ret = (IEnumerator)__gen_translator.GetObject(L, __gen_error + 1, typeof(IEnumerator));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Three arguments: an object, an int, and an enum pushed through the translator. No result
        /// is read, so only the settop follows PCall.
        /// </summary>
        public  void __Gen_Delegate_Imp2605(object p0, int p1, MessageLibrary.KeyboardEventType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                __gen_translator.Push(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Three objects followed by one enum, four arguments in all. The enum is pushed through
        /// the translator's Push and no result is read.
        /// </summary>
        public  void __Gen_Delegate_Imp2606(object p0, object p1, object p2, MessageLibrary.DialogEventType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.Push(L, p3);
                
                PCall(L, 4, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Five arguments: an object, two ints and two enums, each enum pushed through the
        /// translator. PCall asks for no result.
        /// </summary>
        public  void __Gen_Delegate_Imp2607(object p0, int p1, int p2, MessageLibrary.MouseButton p3, MessageLibrary.MouseEventType p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                __gen_translator.Push(L, p3);
                __gen_translator.Push(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Eight objects in, one bool out. lua_toboolean follows Lua truthiness, where only nil and
        /// false read as false. A Lua result of 0 or an empty string therefore still returns true
        /// here.
        /// </summary>
        public  bool __Gen_Delegate_Imp2608(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.PushAny(L, p3);
                __gen_translator.PushAny(L, p4);
                __gen_translator.PushAny(L, p5);
                __gen_translator.PushAny(L, p6);
                __gen_translator.PushAny(L, p7);
                
                PCall(L, 8, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments. GetObject converts the Lua result, and the cast narrows it to
        /// GamePC9151SDkHttpReportedManager.
        /// </summary>
        public  GamePCSDK.GamePC9151SDkHttpReportedManager __Gen_Delegate_Imp2609()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                GamePCSDK.GamePC9151SDkHttpReportedManager __gen_ret = (GamePCSDK.GamePC9151SDkHttpReportedManager)__gen_translator.GetObject(L, __gen_error + 1, typeof(GamePCSDK.GamePC9151SDkHttpReportedManager));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No ObjectTranslator is fetched because only raw Lua API calls are used. The IntPtr is
        /// pushed as light userdata, which carries only the address. The uint goes through
        /// xlua_pushuint.
        /// </summary>
        public  bool __Gen_Delegate_Imp2610(IntPtr p0, uint p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaAPI.lua_pushlightuserdata(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                // A nil or false result gives false; any other Lua value gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments and no translator. The result is read with lua_touserdata, which returns
        /// the block address of a full userdata or the pointer of a light userdata. Any other Lua
        /// value, including nil, yields IntPtr.Zero.
        /// </summary>
        public  IntPtr __Gen_Delegate_Imp2611()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, __gen_error);
                IntPtr __gen_ret = LuaAPI.lua_touserdata(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same eight-object argument list as Imp2608. PCall is told 0 results and
        /// nothing is read back.
        /// </summary>
        public  void __Gen_Delegate_Imp2612(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.PushAny(L, p3);
                __gen_translator.PushAny(L, p4);
                __gen_translator.PushAny(L, p5);
                __gen_translator.PushAny(L, p6);
                __gen_translator.PushAny(L, p7);
                
                PCall(L, 8, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// The RoutePoint goes through the translator's Push. Both Vector3 values use the dedicated
        /// PushUnityEngineVector3 call instead of PushAny, in the order they are declared.
        /// </summary>
        public  void __Gen_Delegate_Imp2613(WaypointCircuit.RoutePoint p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.Push(L, p0);
                __gen_translator.PushUnityEngineVector3(L, p1);
                __gen_translator.PushUnityEngineVector3(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Seven arguments: an object followed by six floats. Each float is passed to
        /// lua_pushnumber and arrives in Lua as a number.
        /// </summary>
        public  void __Gen_Delegate_Imp2614(object p0, float p1, float p2, float p3, float p4, float p5, float p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                
                PCall(L, 7, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Two objects in, one result out. GetObject is asked for task_directDB, and the cast fixes
        /// the return type.
        /// </summary>
        public  task_directDB __Gen_Delegate_Imp2615(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                task_directDB __gen_ret = (task_directDB)__gen_translator.GetObject(L, __gen_error + 1, typeof(task_directDB));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Seven arguments. The IntPtr in fifth position goes in as light userdata between integer
        /// pushes, and the final enum goes through the translator. The PCall count of 7 matches
        /// these pushes.
        /// </summary>
        public  void __Gen_Delegate_Imp2616(object p0, int p1, int p2, int p3, IntPtr p4, int p5, LanlaBex.LanlaBexPcmCallBackFlag p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.lua_pushlightuserdata(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                __gen_translator.Push(L, p6);
                
                PCall(L, 7, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Six arguments: an object, three ints, an object in the slot where Imp2616 has a pointer,
        /// and the enum. The extra int that Imp2616 has is absent, so PCall is told 6.
        /// </summary>
        public  void __Gen_Delegate_Imp2617(object p0, int p1, int p2, int p3, object p4, LanlaBex.LanlaBexPcmCallBackFlag p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                __gen_translator.PushAny(L, p4);
                __gen_translator.Push(L, p5);
                
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// One object in and one Mesh out, so PCall gets 1 and 1. The result is read at __gen_error
        /// + 1 as in the other methods.
        /// </summary>
        public  UnityEngine.Mesh __Gen_Delegate_Imp2618(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)__gen_translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Mesh));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The ref parameter p3 is both input and output: its current value is pushed as the fourth
        /// argument. PCall asks for one result even though the method is void, because that result
        /// is written back into p3.
        /// </summary>
        public  void __Gen_Delegate_Imp2619(object p0, object p1, object p2, ref UnityEngine.PostProcessing.MotionBlurModel.Settings p3, UnityEngine.Rendering.RenderTargetIdentifier p4, UnityEngine.Rendering.RenderTargetIdentifier p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.PushAny(L, p2);
                __gen_translator.Push(L, p3);
                __gen_translator.Push(L, p4);
                __gen_translator.Push(L, p5);
                __gen_translator.PushAny(L, p6);
                
                PCall(L, 7, 1, __gen_error);
                // Overwrites the caller's p3 with the first Lua result converted by Get. This must
                // happen before settop, which discards that slot.
                __gen_translator.Get(L, __gen_error + 1, out p3);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Six arguments: two objects, a RenderTargetIdentifier pushed through the translator, two
        /// ints and a final object. No result is read.
        /// </summary>
        public  void __Gen_Delegate_Imp2620(object p0, object p1, UnityEngine.Rendering.RenderTargetIdentifier p2, int p3, int p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                __gen_translator.Push(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                __gen_translator.PushAny(L, p5);
                
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Same argument shape as Imp2620 except that a float comes third and two
        /// RenderTargetIdentifier values follow it. Six pushes, no result.
        /// </summary>
        public  void __Gen_Delegate_Imp2621(object p0, object p1, float p2, UnityEngine.Rendering.RenderTargetIdentifier p3, UnityEngine.Rendering.RenderTargetIdentifier p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.PushAny(L, p0);
                __gen_translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                __gen_translator.Push(L, p3);
                __gen_translator.Push(L, p4);
                __gen_translator.PushAny(L, p5);
                
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Enum and struct results are filled through the translator's typed Get into an out local,
        /// rather than read with GetObject and a cast. The local is declared first because Get
        /// assigns it.
        /// </summary>
        public  UnityEngine.RenderTextureFormat __Gen_Delegate_Imp2622()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.RenderTextureFormat __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same zero-argument pattern as Imp2622, with an AmbientOcclusionModel.Settings struct
        /// filled by Get from the slot above __gen_error.
        /// </summary>
        public  UnityEngine.PostProcessing.AmbientOcclusionModel.Settings __Gen_Delegate_Imp2623()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.AmbientOcclusionModel.Settings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads an FxaaSettings struct. Get runs before settop, since the reset removes the slot
        /// it reads.
        /// </summary>
        public  UnityEngine.PostProcessing.AntialiasingModel.FxaaSettings __Gen_Delegate_Imp2624()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.AntialiasingModel.FxaaSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a TaaSettings struct through Get. Only the out variable's type differs from the
        /// neighbouring methods.
        /// </summary>
        public  UnityEngine.PostProcessing.AntialiasingModel.TaaSettings __Gen_Delegate_Imp2625()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.AntialiasingModel.TaaSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads an AntialiasingModel.Settings value. The return sits inside the lock, so the lock
        /// stays held until the value is ready to hand back.
        /// </summary>
        public  UnityEngine.PostProcessing.AntialiasingModel.Settings __Gen_Delegate_Imp2626()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.AntialiasingModel.Settings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// A BloomSettings struct and a float in, nothing out. The struct goes through the
        /// translator's Push and the float through lua_pushnumber.
        /// </summary>
        public  void __Gen_Delegate_Imp2627(UnityEngine.PostProcessing.BloomModel.BloomSettings p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.Push(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        /// <summary>
        /// Pushes one BloomSettings struct and reads a float. lua_tonumber yields 0 when the result
        /// is neither a number nor a string convertible to one. The double it returns is then
        /// narrowed to float by the cast.
        /// </summary>
        public  float __Gen_Delegate_Imp2628(UnityEngine.PostProcessing.BloomModel.BloomSettings p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                
                __gen_translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns a BloomSettings struct read through Get. It is the counterpart of the two
        /// methods above, which take that struct as input.
        /// </summary>
        public  UnityEngine.PostProcessing.BloomModel.BloomSettings __Gen_Delegate_Imp2629()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BloomModel.BloomSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a LensDirtSettings struct. With zero arguments, the result slot at __gen_error + 1
        /// is where the function itself sat before the call.
        /// </summary>
        public  UnityEngine.PostProcessing.BloomModel.LensDirtSettings __Gen_Delegate_Imp2630()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BloomModel.LensDirtSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a BloomModel.Settings value through the typed Get overload for that struct.
        /// </summary>
        public  UnityEngine.PostProcessing.BloomModel.Settings __Gen_Delegate_Imp2631()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BloomModel.Settings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a DepthSettings struct. As in every zero-argument method here, PCall is told 0
        /// arguments and 1 result.
        /// </summary>
        public  UnityEngine.PostProcessing.BuiltinDebugViewsModel.DepthSettings __Gen_Delegate_Imp2632()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BuiltinDebugViewsModel.DepthSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a MotionVectorsSettings struct using the same prepare, call, Get and reset order
        /// as the other zero-argument methods.
        /// </summary>
        public  UnityEngine.PostProcessing.BuiltinDebugViewsModel.MotionVectorsSettings __Gen_Delegate_Imp2633()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BuiltinDebugViewsModel.MotionVectorsSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a BuiltinDebugViewsModel.Settings value. Changing the return type only requires
        /// changing the out local, since Get picks its overload from that type.
        /// </summary>
        public  UnityEngine.PostProcessing.BuiltinDebugViewsModel.Settings __Gen_Delegate_Imp2634()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.BuiltinDebugViewsModel.Settings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a ChromaticAberrationModel.Settings struct from the first Lua result.
        /// </summary>
        public  UnityEngine.PostProcessing.ChromaticAberrationModel.Settings __Gen_Delegate_Imp2635()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ChromaticAberrationModel.Settings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a TonemappingSettings struct through Get, then trims the stack to __gen_error - 1.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.TonemappingSettings __Gen_Delegate_Imp2636()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.TonemappingSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a BasicSettings struct. No arguments are pushed between pcall_prepare and PCall.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.BasicSettings __Gen_Delegate_Imp2637()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.BasicSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a ChannelMixerSettings struct, following the same steps as the other color grading
        /// readers.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.ChannelMixerSettings __Gen_Delegate_Imp2638()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.ChannelMixerSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a LogWheelsSettings struct from the slot one above __gen_error.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.LogWheelsSettings __Gen_Delegate_Imp2639()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.LogWheelsSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a LinearWheelsSettings struct through the translator's typed Get.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.LinearWheelsSettings __Gen_Delegate_Imp2640()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.LinearWheelsSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reads a ColorWheelsSettings struct. The stack reset before the return leaves the shared
        /// stack as it was below __gen_error.
        /// </summary>
        public  UnityEngine.PostProcessing.ColorGradingModel.ColorWheelsSettings __Gen_Delegate_Imp2641()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error  = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(L, 0, 1, __gen_error);
                UnityEngine.PostProcessing.ColorGradingModel.ColorWheelsSettings __gen_ret;
                __gen_translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
    }
}
