/*
 * Lets C# code call the Lua function held by luaReference through strongly typed delegate-style
 * methods on DelegateBridge. Each method takes the environment-wide lock, calls pcall_prepare to
 * set up the error handler and target function, and pushes its parameters in declaration order. It
 * then runs PCall with the number of values pushed and the number of results it will read. The
 * results sit just above the handler slot, at errFunc + 1 onward, and are converted back to C#
 * values, including ref and out parameters. The stack is then cut to errFunc - 1. All methods
 * share luaEnv's raw state and translator, so the push-call-read-pop sequence must stay inside the
 * lock.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an arbitrary object and a UIDrawCall.Clipping value. It
        /// discards any result: PCall is told to expect zero results, so nothing is read back
        /// before the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp383(System.Object p0,UIDrawCall.Clipping p1)
        {
            // The lock is the LuaEnv-wide object, so every bridge method of the same environment
            // is serialized. A Lua state cannot be driven from two threads at once, and the
            // pushes, the call, the reads and the final settop must all happen under this one
            // lock.
            lock (luaEnv.luaEnvLock)
            {
                // L is the environment's raw Lua state, the same state the translator reads from
                // and writes to in the calls below.
                var L = luaEnv.rawL;
                // errFunc is the stack index returned by pcall_prepare. Every later index in the
                // method is computed from it: results are read from errFunc + 1 upward, and the
                // final pop goes to errFunc - 1.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                // p0 is declared as System.Object, so PushAny chooses the Lua representation from
                // the runtime type of the value.
                luaEnv.translator.PushAny(L, p0);
                // The typed Push overload is chosen by the static type UIDrawCall.Clipping rather
                // than by inspecting the runtime object.
                luaEnv.translator.Push(L, p1);
                
                // The first number is the count of values just pushed (two) and the second is how
                // many results the method reads back (none). Both must be kept in step with the
                // pushes and reads if the signature changes.
                PCall(L, 2, 0, errFunc);
                
                // Cutting the top to errFunc - 1 drops the handler slot and every value above it.
                // Without this, each call would leave values behind on the shared state. Example:
                // if errFunc is 5, the top becomes 4.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object and four Vector3 values and returns the Lua result as a bool. Each
        /// vector goes through the translator's Vector3-specific push rather than the general
        /// PushAny.
        /// </summary>
        public bool __Gen_Delegate_Imp384(System.Object p0,UnityEngine.Vector3 p1,UnityEngine.Vector3 p2,UnityEngine.Vector3 p3,UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushUnityEngineVector3(L, p1);
                luaEnv.translator.PushUnityEngineVector3(L, p2);
                luaEnv.translator.PushUnityEngineVector3(L, p3);
                luaEnv.translator.PushUnityEngineVector3(L, p4);
                
                // Five arguments and one expected result. The single result is then found at
                // errFunc + 1.
                PCall(L, 5, 1, errFunc);
                
                
                
                    // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                    // return of 0 therefore yields true, and a function that returns nothing
                    // yields false.
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    // The value is copied into a local before the settop, because the settop
                    // discards the slot it was read from.
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same pattern as the four-vector variant, with one Vector3: two arguments in, one boolean
        /// result read with Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp385(System.Object p0,UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushUnityEngineVector3(L, p1);
                
                // Two pushes (object and vector) match the argument count 2, and one result is
                // read back.
                PCall(L, 2, 1, errFunc);
                
                
                
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Sends two objects and returns the first Lua result as a UIDrawCall.
        /// </summary>
        public UIDrawCall __Gen_Delegate_Imp386(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // GetObject converts the value at errFunc + 1 toward typeof(UIDrawCall), and the
                // cast narrows the returned object to that class. The read happens before the
                // settop, which would discard the slot.
                UIDrawCall __gen_ret = (UIDrawCall)luaEnv.translator.GetObject(L, errFunc + 1, typeof(UIDrawCall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes two Vector2 values and returns a Vector3. Because the return type is a struct, it
        /// is read through the out overload of Get rather than through GetObject plus a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp387(System.Object p0,UnityEngine.Vector2 p1,UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                // The object goes first, then the two vectors, so the Lua function receives them
                // as its first, second and third parameters.
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushUnityEngineVector2(L, p1);
                luaEnv.translator.PushUnityEngineVector2(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                UnityEngine.Vector3 __gen_ret;
                // Get fills __gen_ret directly from the result slot. The local can be declared
                // unassigned because the out parameter guarantees it is written.
                luaEnv.translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Combines a bool return with a ref Bounds. The Bounds goes in as the third argument, and
        /// the Lua function is expected to return two values: the bool first and the updated Bounds
        /// second.
        /// </summary>
        public bool __Gen_Delegate_Imp388(System.Object p0,System.Object p1,ref UnityEngine.Bounds p2,bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                // Bounds has its own translator push, like the Vector types. The bool after it is
                // pushed raw with lua_pushboolean.
                luaEnv.translator.PushUnityEngineBounds(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                // Expecting two results places them at errFunc + 1 (the return value) and errFunc
                // + 2 (the new Bounds). Example: with errFunc 7, the bool is at 8, the Bounds at
                // 9, and the settop below leaves the top at 6.
                PCall(L, 4, 2, errFunc);
                
                // Writes the second result back into the caller's ref argument, replacing the
                // Bounds that was passed in. This must happen before the settop, which would
                // discard that slot.
                luaEnv.translator.Get(L, errFunc + 2, out p2);
                
                    // The first result becomes the method's return value. Both slots remain valid
                    // until the settop, so reading the ref value first does not disturb this one.
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Pushes an object and a bool and returns the first Lua result converted to UIPanel.
        /// </summary>
        public UIPanel __Gen_Delegate_Imp389(System.Object p0,bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                // Plain bool parameters bypass the translator and go straight onto the stack as
                // Lua booleans.
                LuaAPI.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // The result slot is converted toward typeof(UIPanel) and cast before the stack is
                // cut back.
                UIPanel __gen_ret = (UIPanel)luaEnv.translator.GetObject(L, errFunc + 1, typeof(UIPanel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns a UIRoot.Constraint. Like the Vector3 return, it is read with the out overload
        /// of Get instead of GetObject and a cast.
        /// </summary>
        public UIRoot.Constraint __Gen_Delegate_Imp390(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                UIRoot.Constraint __gen_ret;
                // Get writes the converted value into the unassigned local through its out
                // parameter.
                luaEnv.translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same pattern as the Constraint variant, but converts the single result to
        /// UIRoot.Scaling.
        /// </summary>
        public UIRoot.Scaling __Gen_Delegate_Imp391(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                UIRoot.Scaling __gen_ret;
                luaEnv.translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns the result as a uint through xlua_touint, reading the primitive directly from
        /// the stack without the translator.
        /// </summary>
        public uint __Gen_Delegate_Imp392(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    // The conversion reads slot errFunc + 1, the only result requested from PCall.
                    uint __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// One object in, one result out, converted to BuffIconData through GetObject and a cast.
        /// </summary>
        public BuffIconData __Gen_Delegate_Imp393(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                BuffIconData __gen_ret = (BuffIconData)luaEnv.translator.GetObject(L, errFunc + 1, typeof(BuffIconData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same pattern as the BuffIconData variant, with BuffItemData as the target type.
        /// </summary>
        public BuffItemData __Gen_Delegate_Imp394(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                BuffItemData __gen_ret = (BuffItemData)luaEnv.translator.GetObject(L, errFunc + 1, typeof(BuffItemData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes two objects and an int and returns the Lua result as a
        /// System.Collections.IEnumerator. GetObject must produce something assignable to that
        /// interface for the cast to succeed.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp395(System.Object p0,System.Object p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                // int parameters are pushed with xlua_pushinteger directly rather than through the
                // translator.
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)luaEnv.translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Three objects in; the first result is read as an int with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp396(System.Object p0,System.Object p1,System.Object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                    // The int is copied out before the settop removes the result slot.
                    int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Two-argument version of the IEnumerator-returning call.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp397(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)luaEnv.translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Pushes object, int and object in that exact order. The Lua function receives them by
        /// position, so reordering the pushes would change which value each Lua parameter holds.
        /// </summary>
        public void __Gen_Delegate_Imp398(System.Object p0,int p1,System.Object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                luaEnv.translator.PushAny(L, p2);
                
                // With zero expected results nothing is read, but the settop below still clears
                // the handler slot.
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Converts the single result to TitleDate through GetObject and a cast.
        /// </summary>
        public TitleDate __Gen_Delegate_Imp399(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                TitleDate __gen_ret = (TitleDate)luaEnv.translator.GetObject(L, errFunc + 1, typeof(TitleDate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Three objects followed by an AFWindowType, which goes through the typed Push overload.
        /// No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp400(System.Object p0,System.Object p1,System.Object p2,AFWindowType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                luaEnv.translator.Push(L, p3);
                
                // Four pushes match the argument count 4, and no results are requested.
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Returns the first result as a UnityEngine.Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp401(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)luaEnv.translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns a FullShieldWindowMsg and fills the out parameter p1. The Lua function's first
        /// return value becomes the method result, and its second becomes p1.
        /// </summary>
        public FullShieldWindowMsg __Gen_Delegate_Imp402(System.Object p0,out Menu p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                // One argument and two results. Slot errFunc + 1 holds the return value and
                // errFunc + 2 holds the value for the out parameter; for example, with errFunc 3
                // these are slots 4 and 5.
                PCall(L, 1, 2, errFunc);
                
                
                FullShieldWindowMsg __gen_ret;
                // C# requires p1 to be assigned before the method returns, so it is always written
                // here from the second result.
                p1 = (Menu)luaEnv.translator.GetObject(L, errFunc + 2, typeof(Menu));
                // Both result slots are read before the settop, which would discard them.
                __gen_ret = (FullShieldWindowMsg)luaEnv.translator.GetObject(L, errFunc + 1, typeof(FullShieldWindowMsg));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns the result converted to string[] through GetObject and an array cast.
        /// </summary>
        public string[] __Gen_Delegate_Imp403(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                string[] __gen_ret = (string[])luaEnv.translator.GetObject(L, errFunc + 1, typeof(string[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// One object in; the first result is converted to Menu.
        /// </summary>
        public Menu __Gen_Delegate_Imp404(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                Menu __gen_ret = (Menu)luaEnv.translator.GetObject(L, errFunc + 1, typeof(Menu));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Void method with a ref array. The current AfMenuItem[] is sent as the first argument,
        /// and the single Lua result replaces it, so the Lua function must return the array the
        /// caller should keep.
        /// </summary>
        public void __Gen_Delegate_Imp405(ref AfMenuItem[] p0,System.Object p1,System.Object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                // The array is pushed with the typed Push overload, selected by its declared array
                // type, rather than with PushAny.
                luaEnv.translator.Push(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                
                // One result is requested even though the method returns void, because that slot
                // carries the new value for the ref parameter.
                PCall(L, 3, 1, errFunc);
                
                // Overwrites the caller's reference with the converted value at errFunc + 1.
                p0 = (AfMenuItem[])luaEnv.translator.GetObject(L, errFunc + 1, typeof(AfMenuItem[]));
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Takes no parameters, so nothing is pushed between pcall_prepare and PCall.
        /// </summary>
        public AfWindowCacheMgr __Gen_Delegate_Imp406()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                
                // Zero arguments and one result, which is then converted to AfWindowCacheMgr.
                PCall(L, 0, 1, errFunc);
                
                
                AfWindowCacheMgr __gen_ret = (AfWindowCacheMgr)luaEnv.translator.GetObject(L, errFunc + 1, typeof(AfWindowCacheMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns the result as System.Object. The cast targets object itself, so whatever
        /// GetObject produces is returned as is.
        /// </summary>
        public System.Object __Gen_Delegate_Imp407(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Object __gen_ret = (System.Object)luaEnv.translator.GetObject(L, errFunc + 1, typeof(System.Object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Three objects in; the result is a bool under Lua truthiness, so a missing return value
        /// reads as false.
        /// </summary>
        public bool __Gen_Delegate_Imp408(System.Object p0,System.Object p1,System.Object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Two-argument call whose first result is converted to Menu.
        /// </summary>
        public Menu __Gen_Delegate_Imp409(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                Menu __gen_ret = (Menu)luaEnv.translator.GetObject(L, errFunc + 1, typeof(Menu));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Three objects followed by an int; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp410(System.Object p0,System.Object p1,System.Object p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Converts the single result to AfMenuItem.
        /// </summary>
        public AfMenuItem __Gen_Delegate_Imp411(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                AfMenuItem __gen_ret = (AfMenuItem)luaEnv.translator.GetObject(L, errFunc + 1, typeof(AfMenuItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Converts the single result to MenuBgView.
        /// </summary>
        public MenuBgView __Gen_Delegate_Imp412(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                MenuBgView __gen_ret = (MenuBgView)luaEnv.translator.GetObject(L, errFunc + 1, typeof(MenuBgView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// An object and an int go in, and an IEnumerator comes out through GetObject.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp413(System.Object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)luaEnv.translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns the result converted to List&lt;int&gt; through GetObject and a cast to the
        /// generic type.
        /// </summary>
        public List<int> __Gen_Delegate_Imp414(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                List<int> __gen_ret = (List<int>)luaEnv.translator.GetObject(L, errFunc + 1, typeof(List<int>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// AnswerRankData is pushed with the typed Push overload; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp415(System.Object p0,AnswerRankData p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.Push(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// AnswerRankData comes first here, followed by two objects and an int, and the Lua side
        /// sees them in that order.
        /// </summary>
        public void __Gen_Delegate_Imp416(AnswerRankData p0,System.Object p1,System.Object p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.Push(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Object, bool, int, bool: each primitive uses its own LuaAPI push, and the object uses
        /// PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp417(System.Object p0,bool p1,int p2,bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Two objects followed by two ints: four arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp418(System.Object p0,System.Object p1,int p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Converts the single result to LogicLibrary.ZhanJiangDuoQiPanelLogic.
        /// </summary>
        public LogicLibrary.ZhanJiangDuoQiPanelLogic __Gen_Delegate_Imp419(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.ZhanJiangDuoQiPanelLogic __gen_ret = (LogicLibrary.ZhanJiangDuoQiPanelLogic)luaEnv.translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.ZhanJiangDuoQiPanelLogic));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The long argument is pushed with lua_pushint64 rather than the xlua_pushinteger used for
        /// int parameters elsewhere.
        /// </summary>
        public void __Gen_Delegate_Imp420(System.Object p0,long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Converts the single result to Country.ChangeCountryNode.
        /// </summary>
        public Country.ChangeCountryNode __Gen_Delegate_Imp421(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                Country.ChangeCountryNode __gen_ret = (Country.ChangeCountryNode)luaEnv.translator.GetObject(L, errFunc + 1, typeof(Country.ChangeCountryNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Converts the single result to InterMsg.InterItem.
        /// </summary>
        public InterMsg.InterItem __Gen_Delegate_Imp422(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                InterMsg.InterItem __gen_ret = (InterMsg.InterItem)luaEnv.translator.GetObject(L, errFunc + 1, typeof(InterMsg.InterItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns a long read with lua_toint64, matching the int64 push used for long arguments.
        /// </summary>
        public long __Gen_Delegate_Imp423(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    // The value is read before the settop discards its slot.
                    long __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// UtilBagLockType uses the typed Push overload, and the trailing int uses
        /// xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp424(System.Object p0,UtilBagLockType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Seven arguments: two objects, two Vector3 values, two floats and a UITweener.Style. No
        /// result is read.
        /// </summary>
        public void __Gen_Delegate_Imp425(System.Object p0,System.Object p1,UnityEngine.Vector3 p2,UnityEngine.Vector3 p3,float p4,float p5,UITweener.Style p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                luaEnv.translator.PushUnityEngineVector3(L, p2);
                luaEnv.translator.PushUnityEngineVector3(L, p3);
                // float parameters are pushed as Lua numbers with lua_pushnumber.
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                luaEnv.translator.Push(L, p6);
                
                // The count 7 matches the seven pushes above. Adding or removing a parameter means
                // changing both the pushes and this number.
                PCall(L, 7, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// EquipShopCategory is pushed through the typed overload, followed by an int.
        /// </summary>
        public void __Gen_Delegate_Imp426(System.Object p0,LogicLibrary.QuickSellLogic.EquipShopCategory p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Five arguments, with the EquipShopCategory in second position and three objects after
        /// it.
        /// </summary>
        public void __Gen_Delegate_Imp427(System.Object p0,LogicLibrary.QuickSellLogic.EquipShopCategory p1,System.Object p2,System.Object p3,System.Object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.Push(L, p1);
                luaEnv.translator.PushAny(L, p2);
                luaEnv.translator.PushAny(L, p3);
                luaEnv.translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to EquipShopSettingItemView.
        /// </summary>
        public EquipShopSettingItemView __Gen_Delegate_Imp428(System.Object p0,System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                luaEnv.translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                EquipShopSettingItemView __gen_ret = (EquipShopSettingItemView)luaEnv.translator.GetObject(L, errFunc + 1, typeof(EquipShopSettingItemView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Converts the single result to LogicLibrary.BangPaiActivityPanelLogic.
        /// </summary>
        public LogicLibrary.BangPaiActivityPanelLogic __Gen_Delegate_Imp429(System.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.BangPaiActivityPanelLogic __gen_ret = (LogicLibrary.BangPaiActivityPanelLogic)luaEnv.translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.BangPaiActivityPanelLogic));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Pushes object, int, int, object in that order; four arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp430(System.Object p0,int p1,int p2,System.Object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                luaEnv.translator.PushAny(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// An object and three ints, all pushed in declaration order, with no result read.
        /// </summary>
        public void __Gen_Delegate_Imp431(System.Object p0,int p1,int p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
        
                luaEnv.translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
    }
}
