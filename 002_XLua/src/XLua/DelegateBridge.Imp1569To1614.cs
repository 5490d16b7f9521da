/*
 * Each public method here forwards a typed C# call to the Lua function referenced by luaReference,
 * running on this environment's shared Lua state. Every method takes the environment lock and
 * calls pcall_prepare with errorFuncRef and luaReference, keeping the returned stack index
 * err_func. It then pushes its parameters left to right, using a push call chosen by each
 * parameter's C# type, and runs PCall with the argument count and the number of results it wants.
 * Methods that return a value or fill a ref parameter read the results from the slots just above
 * err_func. Every method ends with lua_settop(L, err_func - 1), dropping the handler slot and
 * everything above it. The methods differ only in signature, in which push and read calls they
 * use, and in the counts passed to PCall.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Takes five arguments and returns no results. The ints go through xlua_pushinteger, the
        /// bool through lua_pushboolean and both object parameters through PushAny. They are pushed
        /// in declaration order, so Lua receives them as its first to fifth parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1569(int p0, object p1, bool p2, object p3, int p4)
        {
            // The Lua state is shared by every bridge of this environment and a Lua state is not
            // safe for concurrent use. The whole prepare, push, call and cleanup sequence
            // therefore runs under luaEnvLock, because another thread pushing midway would
            // interleave values on the same stack.
            lock (luaEnv.luaEnvLock)
            {
                
                // rawL is the native state pointer, and every later stack call in the method works
                // on this one stack.
                IntPtr L = luaEnv.rawL;
                // All later stack positions are computed from err_func, including the result slots
                // and the settop target. It must be obtained before any argument is pushed.
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                // The translator converts C# values to Lua values. PushAny picks the conversion
                // from the runtime value, which is why object-typed parameters can carry any
                // value.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                // The 5 must equal the number of pushes above, because Lua locates the function by
                // counting that many slots down from the top. The 0 tells Lua to discard anything
                // the function returns.
                PCall(L, 5, 0, err_func);
                // Cutting the stack to err_func - 1 removes the error handler and anything left
                // above it. For example, if err_func is 4, the stack is cut to 3 entries.
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Same pattern as the method above, with the argument types in a different order. The push
        /// calls follow the parameter list exactly, so reordering them would shift values into the
        /// wrong Lua parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1570(object p0, int p1, object p2, bool p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                translator.PushAny(L, p4);
                
                // Five pushes give five arguments, and no results are kept.
                PCall(L, 5, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Takes two object arguments and returns one result, converted to the declared generic
        /// list type.
        /// </summary>
        public System.Collections.Generic.List<TaskRunBusiness.ExtraAwardInfo> __Gen_Delegate_Imp1571(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Asking for exactly 1 result makes Lua pad with nil when the function returns
                // nothing and drop any extra values, so slot err_func + 1 always holds something
                // to read.
                PCall(L, 2, 1, err_func);
                
                
                // After the call, the function and its arguments are gone and the first result
                // sits at err_func + 1. For example, if err_func is 4 the result is read from slot
                // 5. GetObject converts it, and the cast narrows the returned object to the list
                // type.
                System.Collections.Generic.List<TaskRunBusiness.ExtraAwardInfo> __gen_ret = (System.Collections.Generic.List<TaskRunBusiness.ExtraAwardInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<TaskRunBusiness.ExtraAwardInfo>));
                // The result is read before settop, because clearing the stack first would discard
                // it.
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Same shape as the method above, differing only in the element type of the returned list.
        /// </summary>
        public System.Collections.Generic.List<InterMsg.InterTask> __Gen_Delegate_Imp1572(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // The cast succeeds only when GetObject yields null or an instance of this list
                // type; any other object makes the cast throw.
                System.Collections.Generic.List<InterMsg.InterTask> __gen_ret = (System.Collections.Generic.List<InterMsg.InterTask>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<InterMsg.InterTask>));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Uses three push styles: PushAny for the object, the typed Push overload for the enum
        /// parameter, and xlua_pushinteger for the int.
        /// </summary>
        public void __Gen_Delegate_Imp1573(object p0, LogicLibrary.UnionSystemLogic.UnionDepotDestroyCategory p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum goes through translator.Push rather than PushAny. Its static type is
                // known here, so the Push overload is chosen at compile time from the declared
                // parameter type.
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // Three pushes give 3 arguments, and nothing is returned.
                PCall(L, 3, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Takes six arguments mixing objects, an enum and two ints; the ints keep their order p2
        /// then p3.
        /// </summary>
        public void __Gen_Delegate_Imp1574(object p0, LogicLibrary.UnionSystemLogic.UnionDepotDestroyCategory p1, int p2, int p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                
                // The 6 matches the pushes of p0 through p5.
                PCall(L, 6, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Takes two object arguments and returns a single converted result.
        /// </summary>
        public UnionDepotSettingItemData __Gen_Delegate_Imp1575(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // Read from err_func + 1 and cast. A null result passes the cast unchanged.
                UnionDepotSettingItemData __gen_ret = (UnionDepotSettingItemData)translator.GetObject(L, err_func + 1, typeof(UnionDepotSettingItemData));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes a Unity Vector3 through its dedicated push method and the float through
        /// lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp1576(object p0, object p1, UnityEngine.Vector3 p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // PushUnityEngineVector3 is the translator's typed push for this struct, used in
                // place of PushAny.
                translator.PushUnityEngineVector3(L, p2);
                // The float is pushed as a Lua number.
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Takes one object argument and converts the one result to the declared return type.
        /// </summary>
        public level_noticeDB __Gen_Delegate_Imp1577(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument is pushed, and one result is requested.
                PCall(L, 1, 1, err_func);
                
                
                level_noticeDB __gen_ret = (level_noticeDB)translator.GetObject(L, err_func + 1, typeof(level_noticeDB));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The result must convert to an IEnumerator. If the Lua function returns nothing, the
        /// padded nil slot is what gets converted.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1578(object p0, object p1, int p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                // Five arguments go in and one result comes out.
                PCall(L, 5, 1, err_func);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, err_func + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes two arguments: an object, and an enum pushed through its typed overload.
        /// </summary>
        public void __Gen_Delegate_Imp1579(object p0, HandleMaskListEnum p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Same two-argument shape, with the second parameter pushed through the Push overload
        /// picked for its declared type.
        /// </summary>
        public void __Gen_Delegate_Imp1580(object p0, JinJieFuBenServerInfo p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Takes an object plus an int and returns one result, converted with GetObject and a cast.
        /// </summary>
        public StorylineInfo __Gen_Delegate_Imp1581(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                StorylineInfo __gen_ret = (StorylineInfo)translator.GetObject(L, err_func + 1, typeof(StorylineInfo));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The returned Lua value has to convert to a Dictionary keyed by int, and that conversion
        /// is done entirely by GetObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, StorylineInfo> __Gen_Delegate_Imp1582(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.Dictionary<int, StorylineInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, StorylineInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.Dictionary<int, StorylineInfo>));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Same single-argument shape, returning a converted list.
        /// </summary>
        public System.Collections.Generic.List<StorylineChapterRewardsInfo> __Gen_Delegate_Imp1583(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<StorylineChapterRewardsInfo> __gen_ret = (System.Collections.Generic.List<StorylineChapterRewardsInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<StorylineChapterRewardsInfo>));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Unlike the results above, this result is read with the typed translator.Get overload
        /// into an out variable instead of GetObject with a cast.
        /// </summary>
        public SectionDifficultDegree __Gen_Delegate_Imp1584(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // Declared without a value; the out parameter of Get assigns it before it is
                // returned.
                SectionDifficultDegree __gen_ret;
				// Reads slot err_func + 1 while the result is still on the stack, ahead of the
				// settop that clears it.
				translator.Get(L, err_func + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Sends the same type the method above returns, this time as an argument through the typed
        /// Push overload; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1585(object p0, SectionDifficultDegree p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Reads its result through the typed Get overload, like the method two above.
        /// </summary>
        public VIPGearLimit __Gen_Delegate_Imp1586(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                VIPGearLimit __gen_ret;
				// Must run before settop, since the value is taken from the stack slot.
				translator.Get(L, err_func + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Pushes the same type as an argument; takes two arguments and returns no results.
        /// </summary>
        public void __Gen_Delegate_Imp1587(object p0, VIPGearLimit p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// One object goes in and one converted result comes out.
        /// </summary>
        public checkpoints_copyDB __Gen_Delegate_Imp1588(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                checkpoints_copyDB __gen_ret = (checkpoints_copyDB)translator.GetObject(L, err_func + 1, typeof(checkpoints_copyDB));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// No arguments are pushed, so the target function sits directly at err_func + 1 until the
        /// call replaces it with its first result.
        /// </summary>
        public Misc.Msg_S_C_Send_Meal __Gen_Delegate_Imp1589()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                // Here the translator is used only to convert the result.
                ObjectTranslator translator = luaEnv.translator;
                
                // Zero arguments and one result.
                PCall(L, 0, 1, err_func);
                
                
                Misc.Msg_S_C_Send_Meal __gen_ret = (Misc.Msg_S_C_Send_Meal)translator.GetObject(L, err_func + 1, typeof(Misc.Msg_S_C_Send_Meal));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Returns a list of strings converted by GetObject.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1590(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<string>));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Only an int is pushed, but the translator is still needed to convert the result.
        /// </summary>
        public StorylineChapterInfo __Gen_Delegate_Imp1591(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                StorylineChapterInfo __gen_ret = (StorylineChapterInfo)translator.GetObject(L, err_func + 1, typeof(StorylineChapterInfo));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes two ints, pushed in order p0 then p1, and returns one converted result.
        /// </summary>
        public StorylineInfo __Gen_Delegate_Imp1592(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                StorylineInfo __gen_ret = (StorylineInfo)translator.GetObject(L, err_func + 1, typeof(StorylineInfo));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Parameterless call returning a dictionary keyed by int.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, StorylineChapterInfo> __Gen_Delegate_Imp1593()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, err_func);
                
                
                System.Collections.Generic.Dictionary<int, StorylineChapterInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, StorylineChapterInfo>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.Dictionary<int, StorylineChapterInfo>));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes an object and a value pushed with the typed Push overload; no results are kept.
        /// </summary>
        public void __Gen_Delegate_Imp1594(object p0, WineDetail p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Parameterless; returns a Unity GUIStyle converted by GetObject.
        /// </summary>
        public UnityEngine.GUIStyle __Gen_Delegate_Imp1595()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, err_func);
                
                
                UnityEngine.GUIStyle __gen_ret = (UnityEngine.GUIStyle)translator.GetObject(L, err_func + 1, typeof(UnityEngine.GUIStyle));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The byte array result is read straight from the stack with lua_tobytes rather than
        /// through the translator. The translator is still used to push the object arguments.
        /// </summary>
        public byte[] __Gen_Delegate_Imp1596(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                // lua_tobytes reads the Lua value at err_func + 1, and this must happen before
                // settop clears that slot.
                byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(L, err_func + 1);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Parameterless; the single result is converted to the manager type.
        /// </summary>
        public GameYTalkManager __Gen_Delegate_Imp1597()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, err_func);
                
                
                GameYTalkManager __gen_ret = (GameYTalkManager)translator.GetObject(L, err_func + 1, typeof(GameYTalkManager));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Pushes an object, an enum through the typed Push overload, and a bool.
        /// </summary>
        public void __Gen_Delegate_Imp1598(object p0, YmChannelMode p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Three objects and one enum are pushed, in that order.
        /// </summary>
        public void __Gen_Delegate_Imp1599(object p0, object p1, object p2, LanlaBex.LanlaBexUserRole p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// The enum sits between two objects, and the push order mirrors the parameter list.
        /// </summary>
        public void __Gen_Delegate_Imp1600(object p0, YmRankMode p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// One object goes in and one converted result comes out.
        /// </summary>
        public YmFavoriteAnchorInfo __Gen_Delegate_Imp1601(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                YmFavoriteAnchorInfo __gen_ret = (YmFavoriteAnchorInfo)translator.GetObject(L, err_func + 1, typeof(YmFavoriteAnchorInfo));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Parameterless call with one converted result.
        /// </summary>
        public GameYimManager __Gen_Delegate_Imp1602()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, err_func);
                
                
                GameYimManager __gen_ret = (GameYimManager)translator.GetObject(L, err_func + 1, typeof(GameYimManager));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Two objects go in and one converted result comes out.
        /// </summary>
        public GameYmVoideMsg __Gen_Delegate_Imp1603(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                GameYmVoideMsg __gen_ret = (GameYmVoideMsg)translator.GetObject(L, err_func + 1, typeof(GameYmVoideMsg));
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Five arguments with an enum in the middle; nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1604(object p0, object p1, YIMEngine.ChatType p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Returns an enum value through the typed Get overload after a five-argument call.
        /// </summary>
        public YIMEngine.ErrorCode __Gen_Delegate_Imp1605(object p0, object p1, object p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                // Five arguments and one result.
                PCall(L, 5, 1, err_func);
                
                
                YIMEngine.ErrorCode __gen_ret;
				translator.Get(L, err_func + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Has a ref int. Its current value goes to Lua as the third argument, and the updated
        /// value comes back as the second result. PCall therefore asks for 2 results, with the
        /// returned string first.
        /// </summary>
        public string __Gen_Delegate_Imp1606(object p0, object p1, ref int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // The string lands at err_func + 1 and the updated int at err_func + 2. If the
                // function returns only one value, Lua fills the second slot with nil.
                PCall(L, 3, 2, err_func);
                
                // p2 is overwritten from the second result. For example, with err_func 7 the
                // string is at 8, the int is at 9, and settop(6) then drops the handler and both
                // results.
                p2 = LuaDLL.Lua.xlua_tointeger(L, err_func + 2);
                
                // Both reads come before settop, so whether p2 or the string is read first makes
                // no difference.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, err_func + 1);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Returns a bool read directly with lua_toboolean instead of through the translator.
        /// </summary>
        public bool __Gen_Delegate_Imp1607(object p0, object p1, YIMEngine.ChatType p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, err_func);
                
                
                // Follows Lua's truth rule, so only nil and false read as false. A function that
                // returns nothing therefore yields false through the padded nil.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, err_func + 1);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Uses luaEnv.translator directly instead of a local. The ulong goes through
        /// lua_pushuint64 and the int through xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp1608(object p0, ulong p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                luaEnv.translator.PushAny(L, p0);
                // Every ulong parameter in these methods is pushed with lua_pushuint64, never with
                // the int push.
                LuaDLL.Lua.lua_pushuint64(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Pushes two objects, an int and an enum; no results are kept.
        /// </summary>
        public void __Gen_Delegate_Imp1609(object p0, object p1, int p2, YIMEngine.FileType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// An enum sits between two objects; no results.
        /// </summary>
        public void __Gen_Delegate_Imp1610(object p0, YIMEngine.ErrorCode p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Five arguments, with the enum second and an int fourth.
        /// </summary>
        public void __Gen_Delegate_Imp1611(object p0, YIMEngine.ErrorCode p1, object p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Eight arguments, each pushed by the call for its C# type: PushAny for the object,
        /// lua_pushuint64 for the three ulong values, Push for the enum, xlua_pushuint for the
        /// uint, lua_pushboolean for the bool and xlua_pushinteger for the int.
        /// </summary>
        public void __Gen_Delegate_Imp1612(object p0, ulong p1, YIMEngine.ErrorCode p2, uint p3, bool p4, int p5, ulong p6, ulong p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushuint64(L, p1);
                translator.Push(L, p2);
                // The uint has its own push call, separate from the one used for int.
                LuaDLL.Lua.xlua_pushuint(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                LuaDLL.Lua.lua_pushuint64(L, p6);
                LuaDLL.Lua.lua_pushuint64(L, p7);
                
                // The 8 must equal the eight pushes above.
                PCall(L, 8, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Six arguments: the ulong and the enum come right after the leading object, and the int
        /// is last.
        /// </summary>
        public void __Gen_Delegate_Imp1613(object p0, ulong p1, YIMEngine.ErrorCode p2, object p3, object p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushuint64(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }

        
        /// <summary>
        /// Eleven parameters, all pushed in declaration order before the call, using the same
        /// per-type push calls as the eight-argument method above.
        /// </summary>
        public void __Gen_Delegate_Imp1614(object p0, ulong p1, YIMEngine.ErrorCode p2, object p3, object p4, int p5, uint p6, bool p7, int p8, ulong p9, ulong p10)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                IntPtr L = luaEnv.rawL;
                int err_func = LuaDLL.Lua.pcall_prepare(L, errorFuncRef,  luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushuint64(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                LuaDLL.Lua.xlua_pushuint(L, p6);
                LuaDLL.Lua.lua_pushboolean(L, p7);
                LuaDLL.Lua.xlua_pushinteger(L, p8);
                LuaDLL.Lua.lua_pushuint64(L, p9);
                LuaDLL.Lua.lua_pushuint64(L, p10);
                
                // The 11 matches the pushes of p0 through p10, and no results are kept.
                PCall(L, 11, 0, err_func);
                LuaDLL.Lua.lua_settop(L, err_func - 1);
            }
        }
        
    }
}
