/*
 * Lets C# call one Lua function through typed signatures. Every method takes luaEnvLock and has
 * pcall_prepare place the error handler, then the function referenced by luaReference, on the raw
 * Lua stack. It then pushes its arguments left to right with the push call that fits each C# type
 * and runs them through PCall, passing the argument count, the result count and errFunc. Methods
 * with a return type read the single result from errFunc + 1, through GetObject or a primitive
 * reader. Every method then cuts the stack back to errFunc - 1 before the lock is released, so the
 * push count, the count given to PCall and the slot read must agree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		
		/// <summary>
		/// Calls the Lua function with (p0, p1) and expects one result. Trace it with 5 values on
		/// the stack at entry: pcall_prepare leaves the handler at 6 and the function at 7 and
		/// returns 6. p0 and p1 land at 8 and 9. PCall(L, 2, 1, errFunc) consumes the function and
		/// both arguments and leaves one result at 7, which is errFunc + 1. lua_settop(L, 5) then
		/// drops the handler and the result, so the caller sees the stack as it was on entry.
		/// </summary>
		public fashionsystemDB __Gen_Delegate_Imp522(object p0, int p1)
		{
		    // The lock spans push, call, read and settop because rawL is one shared stack. Pushes
		    // from another thread in between would shift what sits at errFunc + 1 and at the
		    // arguments' slots.
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    // errFunc is the handler's absolute index, and every later index in this method is
			    // relative to it, so it has to be captured before any argument is pushed.
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny picks the Lua form from the runtime type of p0, because the parameter is
                // typed object and the compile-time type says nothing.
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                // With a fixed result count of 1, Lua pads a missing return with nil and drops any
                // extra returns after a successful call, so exactly one slot is left at errFunc +
                // 1.
                PCall(L, 2, 1, errFunc);
                
                
                // The read has to come before lua_settop, which removes this slot. GetObject is
                // told the target type, and the cast then gives the returned object its static
                // type.
                fashionsystemDB __gen_ret = (fashionsystemDB)translator.GetObject(L, errFunc + 1, typeof(fashionsystemDB));
                // errFunc - 1 is the top from before pcall_prepare, so this pops the handler and
                // the result together.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Same (object, int) in and one result out as __Gen_Delegate_Imp522. Only the type handed
		/// to GetObject differs, so the Lua return is converted towards fashion.FashionData.
		/// </summary>
		public fashion.FashionData __Gen_Delegate_Imp523(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                fashion.FashionData __gen_ret = (fashion.FashionData)translator.GetObject(L, errFunc + 1, typeof(fashion.FashionData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One argument, one result. Before the call the function sits at errFunc + 1 and p0 at
		/// errFunc + 2, and after it the result occupies the function's old slot.
		/// </summary>
		public LogicLibrary.FashionSurfacePanelLogic __Gen_Delegate_Imp524(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.FashionSurfacePanelLogic __gen_ret = (LogicLibrary.FashionSurfacePanelLogic)translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.FashionSurfacePanelLogic));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with seven arguments. PCall gets a result count of 0, so nothing is left above
		/// the handler after the call and there is nothing to read before the settop.
		/// </summary>
		public void __Gen_Delegate_Imp525(object p0, int p1, int p2, int p3, int p4, object p5, object p6)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Stack order is parameter order: p0 ends up at errFunc + 2 and p6 at errFunc + 8,
                // which is how the Lua function receives them as its first through seventh
                // parameters.
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                
                // The 7 must equal the pushes above, because the callee is found at top minus the
                // argument count. With 6 the call would target p0 at errFunc + 2, and with 8 it
                // would target the handler at errFunc.
                PCall(L, 7, 0, errFunc);
                
                
                
                // Even with no results this settop is needed to pop the handler pushed by
                // pcall_prepare. Without it, one extra slot would stay on rawL after every call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Uses three push routes: PushAny for the object parameters, translator.Push for the
		/// DBVector2, and lua_pushboolean for the bool. The Push overload is chosen at compile time
		/// from the DBVector2 parameter type, unlike PushAny, which only sees object.
		/// </summary>
		public void __Gen_Delegate_Imp526(object p0, DBVector2 p1, object p2, bool p3)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                // lua_pushboolean turns the C# bool into a Lua true or false, so the Lua side can
                // test it directly without any object conversion.
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Both DBVector2 values take the same typed Push as __Gen_Delegate_Imp526 and land at
		/// errFunc + 3 and errFunc + 4. The six pushes match the 6 handed to PCall.
		/// </summary>
		public void __Gen_Delegate_Imp527(object p0, DBVector2 p1, DBVector2 p2, object p3, object p4, bool p5)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                PCall(L, 6, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Void call whose five arguments reach Lua in the order object, object, int, bool, object.
		/// PCall's count of 5 equals these pushes.
		/// </summary>
		public void __Gen_Delegate_Imp528(object p0, object p1, int p2, bool p3, object p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Two objects in, with the single result converted towards fashion.RedPointData.
		/// </summary>
		public fashion.RedPointData __Gen_Delegate_Imp529(object p0, object p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // Reads errFunc + 1 because a call leaves its results where the function was. p0
                // and p1, which sat at errFunc + 2 and errFunc + 3, were consumed by the call.
                fashion.RedPointData __gen_ret = (fashion.RedPointData)translator.GetObject(L, errFunc + 1, typeof(fashion.RedPointData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Uses luaEnv.translator inline instead of a local, because only p0 needs it. The int,
		/// long and bool arguments go through LuaDLL pushes.
		/// </summary>
		public void __Gen_Delegate_Imp530(object p0, int p1, long p2, bool p3)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                // A long goes through lua_pushint64 because xlua_pushinteger takes an int. A value
                // such as 5000000000 is above int.MaxValue (2147483647) and would not fit that
                // call.
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Six arguments alternate int and long after p0. Each keeps its own push, so the ints take
		/// xlua_pushinteger and the longs lua_pushint64, and none is narrowed.
		/// </summary>
		public void __Gen_Delegate_Imp531(object p0, int p1, long p2, int p3, long p4, int p5)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.lua_pushint64(L, p4);
                
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                
                PCall(L, 6, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Void call with nine arguments, the widest in this set of methods. Four objects come
		/// first, then two ints, another object, a float and a bool.
		/// </summary>
		public void __Gen_Delegate_Imp532(object p0, object p1, object p2, object p3, int p4, int p5, object p6, float p7, bool p8)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                translator.PushAny(L, p6);
                // lua_pushnumber takes a Lua number (a double), so the float is widened: 0.1f
                // arrives in Lua as 0.100000001490116, not 0.1.
                LuaDLL.Lua.lua_pushnumber(L, p7);
                
                LuaDLL.Lua.lua_pushboolean(L, p8);
                
                // Nine pushes put p8 at errFunc + 10. PCall(L, 9, ...) relies on exactly that
                // count to locate the function at errFunc + 1.
                PCall(L, 9, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Returns fashion.FashionData like __Gen_Delegate_Imp523, but the Lua function receives
		/// three arguments here: two objects and an int.
		/// </summary>
		public fashion.FashionData __Gen_Delegate_Imp533(object p0, object p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                fashion.FashionData __gen_ret = (fashion.FashionData)translator.GetObject(L, errFunc + 1, typeof(fashion.FashionData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, and the single result is converted towards LogicLibrary.FlowerMember
		/// through GetObject.
		/// </summary>
		public LogicLibrary.FlowerMember __Gen_Delegate_Imp534(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.FlowerMember __gen_ret = (LogicLibrary.FlowerMember)translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.FlowerMember));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Returns an int read with xlua_tointeger instead of GetObject, so the value comes back as
		/// an int with no object cast.
		/// </summary>
		public int __Gen_Delegate_Imp535(object p0, long p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                
                PCall(L, 2, 1, errFunc);
                
                
                // The value must be taken while it still sits at errFunc + 1. After the settop
                // below, that index no longer belongs to this call.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, one flower_systemDB out, read through GetObject with that target type.
		/// </summary>
		public flower_systemDB __Gen_Delegate_Imp536(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                flower_systemDB __gen_ret = (flower_systemDB)translator.GetObject(L, errFunc + 1, typeof(flower_systemDB));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Four objects and a bool, with no result. PCall's count of 5 covers the bool at errFunc +
		/// 6.
		/// </summary>
		public void __Gen_Delegate_Imp537(object p0, object p1, object p2, object p3, bool p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards LogicLibrary.FriendChatItemLogic.
		/// </summary>
		public LogicLibrary.FriendChatItemLogic __Gen_Delegate_Imp538(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.FriendChatItemLogic __gen_ret = (LogicLibrary.FriendChatItemLogic)translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.FriendChatItemLogic));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with two objects and a long. The long keeps all 64 bits through lua_pushint64.
		/// </summary>
		public void __Gen_Delegate_Imp539(object p0, object p1, long p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Returns a bool taken from the stack with lua_toboolean rather than converted through
		/// GetObject.
		/// </summary>
		public bool __Gen_Delegate_Imp540(object p0, long p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                
                PCall(L, 2, 1, errFunc);
                
                
                // lua_toboolean follows Lua truthiness: only nil and false read as false. A Lua
                // return of 0 therefore reads as true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with an object, a float and an int. The float is widened to a Lua number the
		/// same way as in __Gen_Delegate_Imp532.
		/// </summary>
		public void __Gen_Delegate_Imp541(object p0, float p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GameActivity.NotifyActivityInfo.
		/// </summary>
		public GameActivity.NotifyActivityInfo __Gen_Delegate_Imp542(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GameActivity.NotifyActivityInfo __gen_ret = (GameActivity.NotifyActivityInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyActivityInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GameActivity.NotifyPanelInfo.
		/// </summary>
		public GameActivity.NotifyPanelInfo __Gen_Delegate_Imp543(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GameActivity.NotifyPanelInfo __gen_ret = (GameActivity.NotifyPanelInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyPanelInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Three objects in. The result is requested as the non-generic
		/// System.Collections.IEnumerator, and whatever GetObject yields for that type is returned
		/// as is.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp544(object p0, object p1, object p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GameActivity.NotifyActivitybt.
		/// </summary>
		public GameActivity.NotifyActivitybt __Gen_Delegate_Imp545(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GameActivity.NotifyActivitybt __gen_ret = (GameActivity.NotifyActivitybt)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyActivitybt));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with two objects and three ints. The ints end up at errFunc + 4 through
		/// errFunc + 6.
		/// </summary>
		public void __Gen_Delegate_Imp546(object p0, object p1, int p2, int p3, int p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Ints and an object are interleaved here, so the push sequence mirrors the signature
		/// exactly. Reordering the pushes would hand the Lua function its parameters in the wrong
		/// positions.
		/// </summary>
		public void __Gen_Delegate_Imp547(object p0, int p1, int p2, object p3, int p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// The two UnityEngine.Vector3 values go through PushUnityEngineVector3, a Vector3-specific
		/// push on the translator, instead of the object-typed PushAny used for p0 to p2.
		/// </summary>
		public void __Gen_Delegate_Imp548(object p0, object p1, object p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Void call with two objects, two ints and a bool. The count of 5 matches those pushes.
		/// </summary>
		public void __Gen_Delegate_Imp549(object p0, object p1, int p2, int p3, bool p4)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards LogicLibrary.FunctionPreviewPanelLogic.
		/// </summary>
		public LogicLibrary.FunctionPreviewPanelLogic __Gen_Delegate_Imp550(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.FunctionPreviewPanelLogic __gen_ret = (LogicLibrary.FunctionPreviewPanelLogic)translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.FunctionPreviewPanelLogic));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GameActivity.IconPic.
		/// </summary>
		public GameActivity.IconPic __Gen_Delegate_Imp551(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GameActivity.IconPic __gen_ret = (GameActivity.IconPic)translator.GetObject(L, errFunc + 1, typeof(GameActivity.IconPic));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GodBeast.PosInfo.
		/// </summary>
		public GodBeast.PosInfo __Gen_Delegate_Imp552(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GodBeast.PosInfo __gen_ret = (GodBeast.PosInfo)translator.GetObject(L, errFunc + 1, typeof(GodBeast.PosInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with two objects, a bool and an int, pushed in that order.
		/// </summary>
		public void __Gen_Delegate_Imp553(object p0, object p1, bool p2, int p3)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// The type handed to GetObject is the full List&lt;InterMsg.InterItem&gt;, so the
		/// translator is told the element type as well as the container.
		/// </summary>
		public System.Collections.Generic.List<InterMsg.InterItem> __Gen_Delegate_Imp554(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<InterMsg.InterItem> __gen_ret = (System.Collections.Generic.List<InterMsg.InterItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterMsg.InterItem>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GodPowerSubSystemDB.
		/// </summary>
		public GodPowerSubSystemDB __Gen_Delegate_Imp555(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GodPowerSubSystemDB __gen_ret = (GodPowerSubSystemDB)translator.GetObject(L, errFunc + 1, typeof(GodPowerSubSystemDB));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with two objects, a bool and another object. The count of 4 matches the
		/// pushes.
		/// </summary>
		public void __Gen_Delegate_Imp556(object p0, object p1, bool p2, object p3)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// An object and three ints in, one GodPowerEquipStrengthenDB out. The three ints sit at
		/// errFunc + 3 through errFunc + 5 before the call.
		/// </summary>
		public GodPowerEquipStrengthenDB __Gen_Delegate_Imp557(object p0, int p1, int p2, int p3)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                
                PCall(L, 4, 1, errFunc);
                
                
                GodPowerEquipStrengthenDB __gen_ret = (GodPowerEquipStrengthenDB)translator.GetObject(L, errFunc + 1, typeof(GodPowerEquipStrengthenDB));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards GodPowerShopDB.
		/// </summary>
		public GodPowerShopDB __Gen_Delegate_Imp558(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                GodPowerShopDB __gen_ret = (GodPowerShopDB)translator.GetObject(L, errFunc + 1, typeof(GodPowerShopDB));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Void call with an object, two ints, an object and two bools. Its six pushes match the 6
		/// given to PCall.
		/// </summary>
		public void __Gen_Delegate_Imp559(object p0, int p1, int p2, object p3, bool p4, bool p5)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                
                PCall(L, 6, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// The UIWidget.Pivot value goes through translator.Push, whose overload is chosen from the
		/// parameter's static type. The object arguments still use PushAny.
		/// </summary>
		public void __Gen_Delegate_Imp560(object p0, object p1, object p2, bool p3, object p4, UIWidget.Pivot p5, object p6, object p7)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                translator.PushAny(L, p4);
                translator.Push(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                // Eight pushes put p7 at errFunc + 9, and the count of 8 keeps the function at
                // errFunc + 1 as the callee.
                PCall(L, 8, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Void call with two objects, a bool, two objects and a bool.
		/// </summary>
		public void __Gen_Delegate_Imp561(object p0, object p1, bool p2, object p3, object p4, bool p5)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                PCall(L, 6, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Returns a long, read with lua_toint64 so a 64-bit Lua value is not squeezed through an
		/// int reader.
		/// </summary>
		public long __Gen_Delegate_Imp562(object p0, int p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                luaEnv.translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                
                PCall(L, 3, 1, errFunc);
                
                
                // Read before the settop for the same reason as the int and bool readers: that
                // settop removes the result slot.
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Two objects in, with the long result read through lua_toint64 instead of GetObject.
		/// </summary>
		public long __Gen_Delegate_Imp563(object p0, object p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object in, with the result converted towards LogicLibrary.GongMingPanelLogic.
		/// </summary>
		public LogicLibrary.GongMingPanelLogic __Gen_Delegate_Imp564(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                LogicLibrary.GongMingPanelLogic __gen_ret = (LogicLibrary.GongMingPanelLogic)translator.GetObject(L, errFunc + 1, typeof(LogicLibrary.GongMingPanelLogic));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// An object and an int in, with the single result converted towards achieve_amuletDB.
		/// </summary>
		public achieve_amuletDB __Gen_Delegate_Imp565(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                achieve_amuletDB __gen_ret = (achieve_amuletDB)translator.GetObject(L, errFunc + 1, typeof(achieve_amuletDB));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments: the function sits alone at errFunc + 1, and PCall(L, 0, 1, ...) replaces
		/// it with the result in that same slot. The translator local is used only to read that
		/// result.
		/// </summary>
		public GuidePanelData __Gen_Delegate_Imp566()
		{
		    lock (luaEnv.luaEnvLock)
		    {
			    IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
                GuidePanelData __gen_ret = (GuidePanelData)translator.GetObject(L, errFunc + 1, typeof(GuidePanelData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
	}
}
