/*
 * Each method calls one Lua function, the one referenced by luaReference, on the Lua state of
 * luaEnv, and gives back its result as a typed C# value. Every method follows the same order: take
 * luaEnv.luaEnvLock, push the error handler and the target function with pcall_prepare, push the
 * arguments left to right, run PCall with the argument and result counts, read at most one result
 * from the slot just above the error handler, then cut the stack back with lua_settop. Only the
 * argument types, the push and read calls and the two counts differ between methods. All of them
 * share the Lua state, its translator and the errorFuncRef and luaReference values. On a normal
 * return each call leaves the stack at the height it had before.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes one arbitrary object to the Lua function and turns its one result into a list.
        /// GetObject converts the value at errFunc + 1 toward the requested type. The cast then
        /// throws InvalidCastException if GetObject hands back an object of any other type.
        /// </summary>
        public System.Collections.Generic.List<Activitywindow.FindBackData> __Gen_Delegate_Imp2338(object p0)
        {
            // The lock keeps calls on this Lua state from different threads apart. The stack
            // indices worked out below are only right while no other thread pushes or pops on the
            // same state in between.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // pcall_prepare pushes the error handler and then the target function, and returns
                // the handler's index. Example: with 3 values already on the stack, errFunc is 4
                // and the function sits at 5.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny picks the Lua representation from the runtime type of p0, so the
                // parameter can stay typed as object. Arguments must follow the function on the
                // stack, so the push comes after pcall_prepare.
                translator.PushAny(L, p0);
                
                // The two numbers are 1 argument and 1 result. Lua replaces the function and its
                // arguments with the result, so the result lands at errFunc + 1, which is 5 in the
                // example above.
                PCall(L, 1, 1, errFunc);

                    // The result is converted into a C# value here, before lua_settop below
                    // removes the Lua value it came from.
                    System.Collections.Generic.List<Activitywindow.FindBackData> __gen_ret = (System.Collections.Generic.List<Activitywindow.FindBackData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Activitywindow.FindBackData>));

                // Setting the top to errFunc - 1 (3 in the example) drops both the result and the
                // error handler. The caller's stack is back to its old height, and repeated calls
                // do not make it grow.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The pattern is the same as the method above, but the single result is requested as
        /// FuBenId. The typeof argument and the cast must name the same type, or a converted value
        /// can fail the cast.
        /// </summary>
        public Activitywindow.FuBenId __Gen_Delegate_Imp2339(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // The counts must match what was pushed: one argument, and one result that is read
                // back at errFunc + 1.
                PCall(L, 1, 1, errFunc);

                    Activitywindow.FuBenId __gen_ret = (Activitywindow.FuBenId)translator.GetObject(L, errFunc + 1, typeof(Activitywindow.FuBenId));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives p0 as its only parameter, and the returned Lua value is converted by
        /// GetObject into the requested list type.
        /// </summary>
        public System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo> __Gen_Delegate_Imp2340(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    // If this method's return type changes, the typeof argument, the cast and the
                    // declared type all have to change together.
                    System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo> __gen_ret = (System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only the element type of the returned list differs from the list-returning methods
        /// around it; the stack handling is identical.
        /// </summary>
        public System.Collections.Generic.List<AchieveSystem.achievePageInfo> __Gen_Delegate_Imp2341(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    // The conversion reads slot errFunc + 1. That is only right because exactly
                    // one result was requested from PCall.
                    System.Collections.Generic.List<AchieveSystem.achievePageInfo> __gen_ret = (System.Collections.Generic.List<AchieveSystem.achievePageInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<AchieveSystem.achievePageInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The signature is the same as the neighbouring list methods: one object in, one list out.
        /// </summary>
        public System.Collections.Generic.List<AchieveSystem.S_C_AchieveInfo> __Gen_Delegate_Imp2342(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    System.Collections.Generic.List<AchieveSystem.S_C_AchieveInfo> __gen_ret = (System.Collections.Generic.List<AchieveSystem.S_C_AchieveInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<AchieveSystem.S_C_AchieveInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is another one-argument call whose result is converted through GetObject and a cast
        /// to a list of a different element type.
        /// </summary>
        public System.Collections.Generic.List<AchieveSystem.RedPointInfo> __Gen_Delegate_Imp2343(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    System.Collections.Generic.List<AchieveSystem.RedPointInfo> __gen_ret = (System.Collections.Generic.List<AchieveSystem.RedPointInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<AchieveSystem.RedPointInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The stack handling matches the methods above; only the element type of the returned list
        /// differs.
        /// </summary>
        public System.Collections.Generic.List<AchieveSystem.TaskDisplayAchInfo> __Gen_Delegate_Imp2344(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    System.Collections.Generic.List<AchieveSystem.TaskDisplayAchInfo> __gen_ret = (System.Collections.Generic.List<AchieveSystem.TaskDisplayAchInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<AchieveSystem.TaskDisplayAchInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Vector2i argument is boxed and handed to translator.Push, which picks its Lua form,
        /// while p1 goes on as a plain Lua integer. PCall is told 2 arguments to match these two
        /// pushes.
        /// </summary>
        public int __Gen_Delegate_Imp2345(Codes.Elnevan.IntVectors.Vector2i p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.Push(L, (object)p0);
				
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);

                    // xlua_tointeger reads the result as an int. Following lua_tointeger, a nil or
                    // other non-number result reads as 0 rather than raising an error.
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No result is requested (the count passed to PCall is 0), so nothing is read back.
        /// lua_settop is still needed to remove the error handler that pcall_prepare left below the
        /// call.
        /// </summary>
        public void __Gen_Delegate_Imp2346(Codes.Elnevan.IntVectors.Vector2i p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.Push(L, (object)p0);
				
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                
                // Three arguments go in: the vector and the two integers, in parameter order.
                PCall(L, 3, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Sends one Vector2i and reads the result as a number.
        /// </summary>
        public float __Gen_Delegate_Imp2347(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.Push(L, (object)p0);
				
                
                PCall(L, 1, 1, errFunc);

                    // lua_tonumber returns a double, and the cast to float rounds it: a Lua 0.1
                    // comes back as the float nearest 0.1. A non-numeric result reads as 0.
                    float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends three Vector2i values, each boxed through Push, and reads one boolean.
        /// </summary>
        public bool __Gen_Delegate_Imp2348(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1, Codes.Elnevan.IntVectors.Vector2i p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                translator.Push(L, (object)p2);
                
                PCall(L, 3, 1, errFunc);

                    // lua_toboolean is false only for nil and false. A Lua result of 0 counts as
                    // true, so the Lua side must return false or nil to get false here.
                    bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two vectors and expects nothing back, so the call is made only for what the Lua
        /// function does.
        /// </summary>
        public void __Gen_Delegate_Imp2349(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                
                PCall(L, 2, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Both arguments and the result are Vector2i. The result is read through an out parameter
        /// instead of a cast.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2350(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                
                PCall(L, 2, 1, errFunc);

                    // translator.Get with an out Vector2i converts the result at errFunc + 1 into
                    // the struct. Which Get is called follows from the out variable's type.
                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the one-argument form of the method above: one Vector2i in, one Vector2i out.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2351(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                
                // Example: with an empty stack, errFunc is 1, the function is at 2 and p0 at 3.
                // After PCall the result is at 2, and settop(0) empties the stack again.
                PCall(L, 1, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// p2 is typed object, so it goes through PushAny, while the two vectors go through Push.
        /// The Lua function sees the parameters in the order they are pushed.
        /// </summary>
        public void __Gen_Delegate_Imp2352(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                translator.PushAny(L, p2);
                
                
                PCall(L, 3, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Sends one Vector2i and reads the result as a C# string.
        /// </summary>
        public string __Gen_Delegate_Imp2353(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.Push(L, (object)p0);
				
                
                PCall(L, 1, 1, errFunc);

                    // lua_tostring converts a number result to its text form as well. The string
                    // is taken before the stack is cut back below.
                    string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The integer is pushed first and the vector second. Lua receives them in that order, so
        /// the push order has to follow the parameter list.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2354(int p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                translator.Push(L, (object)p1);
                
                PCall(L, 2, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The argument order is the reverse of the method above. Swapping the two pushes would
        /// hand the Lua function its arguments in the wrong parameters.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2355(Codes.Elnevan.IntVectors.Vector2i p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two vectors in, one boolean out, read with the same nil-or-false rule as the
        /// three-vector method above.
        /// </summary>
        public bool __Gen_Delegate_Imp2356(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                PCall(L, 2, 1, errFunc);

                    bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes a struct pushed through Push with an object pushed through PushAny. The result is
        /// read as a boolean.
        /// </summary>
        public bool __Gen_Delegate_Imp2357(Codes.Elnevan.IntVectors.Vector2i p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.PushAny(L, p1);
                
                // Two pushes, so PCall gets 2 arguments and 1 result.
                PCall(L, 2, 1, errFunc);

                    bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One vector in, one int out. The result is read with xlua_tointeger, as in the
        /// two-argument integer method above.
        /// </summary>
        public int __Gen_Delegate_Imp2358(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.Push(L, (object)p0);
				
                
                PCall(L, 1, 1, errFunc);

                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two vectors in, one float out. The result is a Lua number narrowed from double to float.
        /// </summary>
        public float __Gen_Delegate_Imp2359(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                PCall(L, 2, 1, errFunc);

                    float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two vectors in, one int out. A result that is not a number gives 0.
        /// </summary>
        public int __Gen_Delegate_Imp2360(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                translator.Push(L, (object)p1);
                
                PCall(L, 2, 1, errFunc);

                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Lua function takes no arguments, so PCall gets 0 arguments. The translator is
        /// fetched only to convert the result.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2361()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                // With nothing pushed after pcall_prepare, the function itself sits at errFunc +
                // 1, and its result replaces it in that same slot.
                PCall(L, 0, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The UnityEngine.Vector2 argument goes through the translator's dedicated
        /// PushUnityEngineVector2 method instead of the boxing Push used for Vector2i. The result
        /// comes back as a Vector2i.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2362(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the reverse of the method above: a Vector2i goes in, and a UnityEngine.Vector2
        /// is read back through the out overload of Get.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2363(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                
                PCall(L, 1, 1, errFunc);

                    UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A Vector3 goes in through its own push method, and the result is converted to Vector2i.
        /// </summary>
        public Codes.Elnevan.IntVectors.Vector2i __Gen_Delegate_Imp2364(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    Codes.Elnevan.IntVectors.Vector2i __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A Vector2i goes in, and a UnityEngine.Vector3 comes back through Get with an out
        /// parameter.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2365(Codes.Elnevan.IntVectors.Vector2i p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, (object)p0);
                
                
                PCall(L, 1, 1, errFunc);

                    UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one list out, with the same GetObject-and-cast conversion as the list
        /// methods at the top.
        /// </summary>
        public System.Collections.Generic.List<BossStateDis.BossReliveInfo> __Gen_Delegate_Imp2366(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);

                    System.Collections.Generic.List<BossStateDis.BossReliveInfo> __gen_ret = (System.Collections.Generic.List<BossStateDis.BossReliveInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BossStateDis.BossReliveInfo>));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four objects go in through PushAny, and the bool goes in as a Lua boolean, which makes 5
        /// pushes for PCall. The result is requested as plain object, so no cast can fail.
        /// </summary>
        public object __Gen_Delegate_Imp2367(object p0, object p1, object p2, object p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                
                // The argument count 5 must equal the pushes above. If it were smaller, Lua would
                // treat the extra pushed values as the function.
                PCall(L, 5, 1, errFunc);

                    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the same as the method above plus a second bool, so PCall gets 6 arguments.
        /// </summary>
        public object __Gen_Delegate_Imp2368(object p0, object p1, object p2, object p3, bool p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                
                PCall(L, 6, 1, errFunc);

                    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five objects and two booleans make 7 arguments. The result is returned as whatever
        /// object GetObject produces.
        /// </summary>
        public object __Gen_Delegate_Imp2369(object p0, object p1, object p2, object p3, object p4, bool p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                
                PCall(L, 7, 1, errFunc);

                    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The enum p7 is boxed and passed to Push, after the two booleans. That makes 8 arguments
        /// in all: five objects, two booleans and one enum value.
        /// </summary>
        public object __Gen_Delegate_Imp2370(object p0, object p1, object p2, object p3, object p4, bool p5, bool p6, GarteRel.StaticData.SourceLoderType p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                translator.Push(L, (object)p7);
                
                // The count 8 matches the pushes: p0 to p4, p5, p6 and p7.
                PCall(L, 8, 1, errFunc);

                    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five objects and one bool make 6 arguments. This is the same count as the two-bool
        /// method above, but with a different mix of types.
        /// </summary>
        public object __Gen_Delegate_Imp2371(object p0, object p1, object p2, object p3, object p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                
                PCall(L, 6, 1, errFunc);

                    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Playable and FrameData structs are boxed and pushed through Push, and the first
        /// argument through PushAny. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp2372(object p0, UnityEngine.Playables.Playable p1, UnityEngine.Playables.FrameData p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, (object)p1);
                
                translator.Push(L, (object)p2);
                
                
                PCall(L, 3, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// This is the same as the method above with a fourth object argument, so PCall gets 4
        /// arguments and still expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2373(object p0, UnityEngine.Playables.Playable p1, UnityEngine.Playables.FrameData p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, (object)p1);
                
                translator.Push(L, (object)p2);
                
                translator.PushAny(L, p3);
                
                
                PCall(L, 4, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// The PlayableGraph is boxed and pushed between two objects. The Playable result is read
        /// back through the out overload of Get.
        /// </summary>
        public UnityEngine.Playables.Playable __Gen_Delegate_Imp2374(object p0, UnityEngine.Playables.PlayableGraph p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, (object)p1);
                
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);

                    UnityEngine.Playables.Playable __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the same as the method above with a trailing int, which makes 4 arguments and
        /// one Playable result.
        /// </summary>
        public UnityEngine.Playables.Playable __Gen_Delegate_Imp2375(object p0, UnityEngine.Playables.PlayableGraph p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, (object)p1);
                
                translator.PushAny(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);

                    UnityEngine.Playables.Playable __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The long argument and result use lua_pushint64 and lua_toint64, which keep the full
        /// range of a 64-bit value. The int parameters use xlua_pushinteger.
        /// </summary>
        public long __Gen_Delegate_Imp2376(object p0, long p1, object p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
				
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                luaEnv.translator.PushAny(L, p2);
				
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                
                PCall(L, 5, 1, errFunc);

                    // Reading with lua_toint64 keeps values above the int range, such as 2^40,
                    // that xlua_tointeger could not return as an int.
                    long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The byte p1 is widened to int by C# before xlua_pushinteger, so Lua sees an integer from
        /// 0 to 255. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp2377(object p0, byte p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
				
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                
                PCall(L, 2, 0, errFunc);
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Two objects are followed by two integers. The four pushes match the argument count given
        /// to PCall, and the int result is read with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp2378(object p0, object p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);

                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and five integers make 7 arguments in all. The integers are pushed in
        /// parameter order.
        /// </summary>
        public int __Gen_Delegate_Imp2379(object p0, object p1, int p2, int p3, int p4, int p5, int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                LuaDLL.Lua.xlua_pushinteger(L, p6);
                
                // If a push is added or removed above, this count has to change with it. The
                // single result is read just above the error handler.
                PCall(L, 7, 1, errFunc);

                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The types of the nine parameters alternate. Each one is pushed with the call that fits
        /// its type, so objects use PushAny and ints use xlua_pushinteger.
        /// </summary>
        public int __Gen_Delegate_Imp2380(object p0, int p1, int p2, object p3, int p4, object p5, int p6, object p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                translator.PushAny(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                translator.PushAny(L, p5);
                
                LuaDLL.Lua.xlua_pushinteger(L, p6);
                
                translator.PushAny(L, p7);
                
                translator.PushAny(L, p8);
                
                // The count is 9: five objects (p0, p3, p5, p7, p8) and four integers (p1, p2, p4,
                // p6).
                PCall(L, 9, 1, errFunc);

                    // Only the first result is read. A non-number result yields 0 rather than an
                    // error.
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);

                // Cutting the stack back to errFunc - 1 removes the result and the error handler,
                // leaving the state ready for the next call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
