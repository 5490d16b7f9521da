/*
 * Lets C# callers run one Lua function, the one held by luaReference, through typed methods that
 * each match one delegate shape. Every method holds luaEnv.luaEnvLock for its whole run. It calls
 * pcall_prepare to get the stack index errorFunc, pushes the arguments left to right (skipping out
 * parameters), and calls PCall with the count of values pushed and the count of values wanted
 * back. Results are then read upward from errorFunc + 1: the return value first when the method is
 * not void, then each ref or out parameter in declaration order. Each method ends with
 * lua_settop(L, errorFunc - 1), which clears the slots from errorFunc upward and returns the
 * shared stack to its earlier height.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Passes one float to the Lua function and returns its single result as a string. The
        /// float is pushed as a Lua number, and the one requested result is converted with
        /// lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp198(float p0)
        {
            // The lock spans every stack step from prepare to settop. All methods here share
            // luaEnv.rawL, so a push from another thread in between would shift every index that
            // is computed from errorFunc.
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                // errorFunc is the fixed point for the rest of the method: results are read at
                // errorFunc + 1 and up, and cleanup resets the top to errorFunc - 1.
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaDLL.Lua.lua_pushnumber(L, p0);
                
                // The 1 and 1 are the argument count and the result count. The result count
                // decides how many slots above errorFunc the reads below may use.
                PCall(L, 1, 1, errorFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errorFunc + 1);
                
                // Setting the top to errorFunc - 1 removes every slot from errorFunc upward,
                // including the result. __gen_ret already holds a C# string, so nothing returned
                // depends on the popped slots.
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls Lua with an object and a ref int and expects two results: the bool return first,
        /// then the new value for p1. For example, if the Lua function returns true, 7, p1 becomes
        /// 7 and the method returns true.
        /// </summary>
        public bool __Gen_Delegate_Imp199(object p0, ref int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                // p0 is typed only as object, so it goes through the translator's PushAny rather
                // than one of the typed LuaDLL pushes.
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 2, errorFunc);
                // p1 comes from errorFunc + 2 because errorFunc + 1 holds the return value.
                // Reading p1 before the return value is harmless, since both slots stay on the
                // stack until the settop below.
                p1 = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 2);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The char goes through the integer push by C#'s implicit char-to-int conversion, so Lua
        /// receives the character's code. For example, 'A' arrives as 65, not as a one-letter
        /// string.
        /// </summary>
        public bool __Gen_Delegate_Imp200(char p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // lua_toboolean follows Lua's truth rule: only nil and false give false. A Lua
                // result of 0 or an empty string therefore returns true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Ten arguments go in and eight results come back. None of the parameters is out, so all
        /// ten are pushed. The results are the bool return plus the seven ref parameters p1, p4,
        /// p5, p6, p7, p8 and p9, in that order. The by-value p0, p2 and p3 get no result slot.
        /// </summary>
        public bool __Gen_Delegate_Imp201(object p0, ref int p1, object p2, bool p3, ref int p4, ref bool p5, ref bool p6, ref bool p7, ref bool p8, ref bool p9)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                // translator_p0 serves both object arguments, p0 and later p2; the other values
                // use LuaDLL pushes directly.
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                LuaDLL.Lua.lua_pushboolean(L, p7);
                
                LuaDLL.Lua.lua_pushboolean(L, p8);
                
                LuaDLL.Lua.lua_pushboolean(L, p9);
                
                // 10 is the number of values pushed above. 8 is 1 return value plus 7 ref
                // parameters. Adding or removing a ref parameter means changing this count and
                // every offset read below.
                PCall(L, 10, 8, errorFunc);
                // The offsets follow parameter order from errorFunc + 2: p1 at +2, p4 at +3, and
                // p5 through p9 at +4 through +8. The by-value p2 and p3 are skipped in this
                // numbering.
                p1 = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 2);
                
                p4 = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 3);
                
                p5 = LuaDLL.Lua.lua_toboolean(L, errorFunc + 4);
                
                p6 = LuaDLL.Lua.lua_toboolean(L, errorFunc + 5);
                
                p7 = LuaDLL.Lua.lua_toboolean(L, errorFunc + 6);
                
                p8 = LuaDLL.Lua.lua_toboolean(L, errorFunc + 7);
                
                p9 = LuaDLL.Lua.lua_toboolean(L, errorFunc + 8);
                
                // The return value is read last but comes from the lowest result slot, errorFunc +
                // 1, ahead of all ref values.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void, with no ref or out parameters, so PCall asks for zero results. The method only
        /// pushes its four arguments, runs the call and cleans up; nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp202(object p0, int p1, float p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                // With a single object argument, the translator is used inline instead of through
                // a local.
                luaEnv.translator.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                // p2 is pushed as a Lua number while p1 and p3 use the integer push, so the Lua
                // side gets the same integer/number split as the C# signature.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Takes two objects and a Vector2 and returns an int. The Vector2 uses the translator's
        /// dedicated Vector2 push instead of PushAny, and the int result is read with
        /// xlua_tointeger from the single result slot.
        /// </summary>
        public int __Gen_Delegate_Imp203(object p0, object p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                translator_p0.PushUnityEngineVector2(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int in and one bool out; the result is read under the same Lua truth rule, where
        /// only nil and false give false.
        /// </summary>
        public bool __Gen_Delegate_Imp204(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void, with one ref parameter. The StringBuilder goes in through Push rather than
        /// PushAny. The single result is the new value for p0, so it sits at errorFunc + 1, the
        /// slot a return value would use in a non-void method.
        /// </summary>
        public void __Gen_Delegate_Imp205(ref System.Text.StringBuilder p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.Push(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The cast throws InvalidCastException if the translator returns an object of
                // another type. A null result passes the cast and replaces the caller's reference
                // with null.
                p0 = (System.Text.StringBuilder)translator_p0.GetObject(L, errorFunc + 1, typeof(System.Text.StringBuilder));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Returns a Vector2, read through the translator's typed Get overload into an out
        /// variable, instead of the GetObject-and-cast path used for class results.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp206(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                // Get writes straight into __gen_ret, which is declared inline, so no default
                // value has to be created first.
                translator_p0.Get(L, errorFunc + 1, out UnityEngine.Vector2 __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float read as a Lua number and narrowed with a cast. For example, a Lua result
        /// of 0.1 comes back as the nearest float, not the exact double.
        /// </summary>
        public float __Gen_Delegate_Imp207(int p0, int p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                // translator_p0 is fetched before the first push but first used for p2, the third
                // argument. The three int arguments go straight to xlua_pushinteger.
                ObjectTranslator translator_p0 = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errorFunc);
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// p1 is an out parameter, so it is not pushed: only p0 and p2 go in, which gives an
        /// argument count of 2. Two results come back: the bool return at errorFunc + 1 and the
        /// string for p1 at errorFunc + 2.
        /// </summary>
        public bool __Gen_Delegate_Imp208(object p0, out string p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 2, 2, errorFunc);
                // C# requires p1 to be assigned before the method returns, and this read is that
                // assignment.
                p1 = LuaDLL.Lua.lua_tostring(L, errorFunc + 2);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the previous method plus two more bool inputs. Four values are pushed (p0,
        /// p2, p3, p4) and two results are read, because out p1 takes a result slot but no argument
        /// slot.
        /// </summary>
        public bool __Gen_Delegate_Imp209(object p0, out string p1, bool p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 4, 2, errorFunc);
                p1 = LuaDLL.Lua.lua_tostring(L, errorFunc + 2);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four object arguments, all pushed in parameter order through PushAny. No results are
        /// requested, so only the handler and call setup are cleared afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp210(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                translator_p0.PushAny(L, p3);
                
                PCall(L, 4, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void; two objects surround two ints in the push order. The Lua function receives them in
        /// exactly the C# parameter order, with the ints as Lua integers.
        /// </summary>
        public void __Gen_Delegate_Imp211(object p0, int p1, int p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                translator_p0.PushAny(L, p3);
                
                translator_p0.PushAny(L, p4);
                
                PCall(L, 5, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Both ref parameters are pushed with their current values and read back after the call,
        /// giving three results: the bool return at +1, p0 at +2 and p1 at +3. For example, a Lua
        /// return of false, "abc", 5 sets p0 to "abc" and p1 to 5, and the method returns false.
        /// </summary>
        public bool __Gen_Delegate_Imp212(ref string p0, ref int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                // The string argument goes straight through lua_pushstring. The translator is only
                // needed for the object p2.
                LuaDLL.Lua.lua_pushstring(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                PCall(L, 3, 3, errorFunc);
                p0 = LuaDLL.Lua.lua_tostring(L, errorFunc + 2);
                
                p1 = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 3);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only difference from the method above is the by-value object p3. That makes four
        /// arguments, but the result count stays 3 because p3 needs no slot on the way back.
        /// </summary>
        public bool __Gen_Delegate_Imp213(ref string p0, ref int p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                LuaDLL.Lua.lua_pushstring(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                translator_p0.PushAny(L, p3);
                
                PCall(L, 4, 3, errorFunc);
                p0 = LuaDLL.Lua.lua_tostring(L, errorFunc + 2);
                
                p1 = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 3);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One ref string in. The replacement string comes back in the only result slot and
        /// overwrites the caller's variable.
        /// </summary>
        public void __Gen_Delegate_Imp214(ref string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaDLL.Lua.lua_pushstring(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                p0 = LuaDLL.Lua.lua_tostring(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Takes no arguments, so nothing is pushed between pcall_prepare and PCall, and the
        /// argument count is 0. The one result is narrowed from a Lua number to float.
        /// </summary>
        public float __Gen_Delegate_Imp215()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                PCall(L, 0, 1, errorFunc);
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One float in, no results requested. The Lua function's return values are not read.
        /// </summary>
        public void __Gen_Delegate_Imp216(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaDLL.Lua.lua_pushnumber(L, p0);
                
                PCall(L, 1, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Results of class type come back through GetObject with the expected Type followed by a
        /// cast to AudioSource. The same pattern is used for every class-typed result below.
        /// </summary>
        public UnityEngine.AudioSource __Gen_Delegate_Imp217(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                UnityEngine.AudioSource __gen_ret = (UnityEngine.AudioSource)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.AudioSource));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the method above with an extra float argument, pushed as a Lua number after the
        /// object.
        /// </summary>
        public UnityEngine.AudioSource __Gen_Delegate_Imp218(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.AudioSource __gen_ret = (UnityEngine.AudioSource)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.AudioSource));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two float arguments follow the object in the push order; the AudioSource result is read
        /// the same way as in the two methods above.
        /// </summary>
        public UnityEngine.AudioSource __Gen_Delegate_Imp219(object p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                UnityEngine.AudioSource __gen_ret = (UnityEngine.AudioSource)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.AudioSource));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The int argument uses the plain integer push. The translator is fetched only to turn the
        /// single result into a Camera.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp220(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                UnityEngine.Camera __gen_ret = (UnityEngine.Camera)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.Camera));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a GameObject from an object and an int. The argument count is 2, and the result
        /// count is 1.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp221(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as the method above except the second argument is a bool pushed with
        /// lua_pushboolean.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp222(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, bool and int are pushed in that order, giving an argument count of 3. The result
        /// is cast to GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp223(object p0, bool p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, both through PushAny, and one GameObject result.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp224(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and an int go in; the GameObject result is read from errorFunc + 1 like the
        /// other single-result methods.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp225(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int converted with xlua_tointeger from the one result slot, after pushing an
        /// object and a bool.
        /// </summary>
        public int __Gen_Delegate_Imp226(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The bool argument needs no translator. translator_p0 is fetched only to convert the
        /// single result into a UIPanel.
        /// </summary>
        public UIPanel __Gen_Delegate_Imp227(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                LuaDLL.Lua.lua_pushboolean(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                UIPanel __gen_ret = (UIPanel)translator_p0.GetObject(L, errorFunc + 1, typeof(UIPanel));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bool then int are pushed, which gives an argument count of 2. The result is converted to
        /// UIPanel.
        /// </summary>
        public UIPanel __Gen_Delegate_Imp228(bool p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                LuaDLL.Lua.lua_pushboolean(L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UIPanel __gen_ret = (UIPanel)translator_p0.GetObject(L, errorFunc + 1, typeof(UIPanel));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The object comes first in the push order, then the bool and the int, so PCall gets an
        /// argument count of 3.
        /// </summary>
        public UIPanel __Gen_Delegate_Imp229(object p0, bool p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                UIPanel __gen_ret = (UIPanel)translator_p0.GetObject(L, errorFunc + 1, typeof(UIPanel));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects and an int go in, giving an argument count of 4, and the single result is
        /// cast to UISprite.
        /// </summary>
        public UISprite __Gen_Delegate_Imp230(object p0, object p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errorFunc);
                UISprite __gen_ret = (UISprite)translator_p0.GetObject(L, errorFunc + 1, typeof(UISprite));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A Vector3 goes in through the dedicated Vector3 push, and a Vector3 comes back through
        /// the typed Get. Both directions use the translator's struct-specific paths instead of
        /// PushAny and GetObject.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp231(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushUnityEngineVector3(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                translator_p0.Get(L, errorFunc + 1, out UnityEngine.Vector3 __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void: two objects then two bools, four arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp232(object p0, object p1, bool p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// The Vector3 is the fourth argument. It is pushed with its typed push between the three
        /// objects and the bool, so the Lua function sees it as its fourth parameter.
        /// </summary>
        public void __Gen_Delegate_Imp233(object p0, object p1, object p2, UnityEngine.Vector3 p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                translator_p0.PushUnityEngineVector3(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errorFunc);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// out Bounds p4 sits between p3 and p5 in the signature but is not pushed. The five pushed
        /// values are therefore p0, p1, p2, p3 and p5, and the Lua function's fifth parameter is
        /// p5. Because the method is void, its only result is p4, read at errorFunc + 1.
        /// </summary>
        public void __Gen_Delegate_Imp234(object p0, object p1, object p2, UnityEngine.Vector3 p3, out UnityEngine.Bounds p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                translator_p0.PushUnityEngineVector3(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                PCall(L, 5, 1, errorFunc);
                // Get with an out argument assigns p4 directly, which also meets C#'s rule that an
                // out parameter is set before the method returns.
                translator_p0.Get(L, errorFunc + 1, out p4);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
            }
        }
        
        /// <summary>
        /// The single result is read as a byte array with lua_tobytes rather than through the
        /// translator.
        /// </summary>
        public byte[] __Gen_Delegate_Imp235(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                luaEnv.translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A Color goes in through the translator's Color push and comes back through the typed
        /// Get, the same struct path used for Vector2 and Vector3.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp236(UnityEngine.Color p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushUnityEngineColor(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                translator_p0.Get(L, errorFunc + 1, out UnityEngine.Color __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The array result is read with GetObject using the array type, then cast to Vector3[]. A
        /// null result passes the cast unchanged.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp237(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.Vector3[]));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Adds a float argument, pushed as a Lua number after the object, to the pattern of the
        /// method above.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp238(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.Vector3[]));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, and the same Vector3[] result path as the two methods above.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp239(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.Vector3[]));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, float and object are pushed in that order, so the Lua function gets three
        /// arguments; one Vector3[] result is read back.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp240(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                translator_p0.PushAny(L, p2);
                
                PCall(L, 3, 1, errorFunc);
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator_p0.GetObject(L, errorFunc + 1, typeof(UnityEngine.Vector3[]));
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects go in, and the single result comes back as a string through lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp241(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                translator_p0.PushAny(L, p0);
                
                translator_p0.PushAny(L, p1);
                
                PCall(L, 2, 1, errorFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errorFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments, so the argument count is 0. The one result is a Vector2 read through the
        /// translator's typed Get before the stack is reset.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp242()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int errorFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator_p0 = luaEnv.translator;
                PCall(L, 0, 1, errorFunc);
                translator_p0.Get(L, errorFunc + 1, out UnityEngine.Vector2 __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errorFunc - 1);
                
                return __gen_ret;
            }
        }
    }
}
