/*
 * Calls Lua functions from C# with one argument and returns each single result as a typed record,
 * with one method per record type and the same stack sequence in every method. Each method takes
 * the environment lock and uses pcall_prepare to push the shared error handler and the function
 * held by luaReference. It then pushes the argument, calls through PCall with one argument and one
 * result, and converts the result with the ObjectTranslator. Last, it cuts the stack back to its
 * height before the call. Every method but __Gen_Delegate_Imp823 pushes an int with
 * xlua_pushinteger; that one takes an object and pushes it with PushAny.
 */
using System;
using UnityEngine;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Runs the Lua function held by luaReference with p0 as its only parameter and returns the
        /// single value it gives back, converted to answer_configDB; the steps below are the ones
        /// every method in this class repeats.
        /// </summary>
        public answer_configDB __Gen_Delegate_Imp791(int p0)
        {
            // The lock serializes use of the one Lua state; the stack indexes computed below would
            // point at the wrong slots if another thread pushed or popped between these steps.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the native state pointer, and every LuaDLL call below reads and writes
                // its stack directly, so L must not be used outside the lock.
                IntPtr L = luaEnv.rawL;
                // pcall_prepare pushes the registered error handler and then the target function,
                // and returns the handler's absolute index. Example: with 3 values already on the
                // stack, the handler goes to 4, the function to 5, and 4 is returned.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Continuing the example, p0 lands at index 6, directly above the function, which
                // is where a call with one argument expects to find it.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // After a call with one argument and one result, the function and its argument are
                // replaced by a single value in the function's old slot, index 5 in the example,
                // with the handler still at 4.
                PCall(L, 1, 1, __gen_error);
                // __gen_error + 1 is that result slot (4 + 1 = 5); GetObject turns the Lua value
                // there into the requested C# type before the cast.
                answer_configDB __gen_ret_value = (answer_configDB)translator.GetObject(L, __gen_error + 1, typeof(answer_configDB));
                // Setting the top to __gen_error - 1 (3 in the example) drops the result and the
                // handler together and leaves the stack as the caller had it; the conversion above
                // must come first because the value is gone after this line.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same sequence as __Gen_Delegate_Imp791; only the target type, auction_tag_defDB, passed
        /// to GetObject and used in the cast, is different.
        /// </summary>
        public auction_tag_defDB __Gen_Delegate_Imp792(int p0)
        {
            // luaEnvLock belongs to the LuaEnv, so bridges that share one environment also share
            // this lock and cannot interleave on its stack.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed as a Lua integer, not a float, and is the only parameter the Lua
                // function receives.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                auction_tag_defDB __gen_ret_value = (auction_tag_defDB)translator.GetObject(L, __gen_error + 1, typeof(auction_tag_defDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the Lua function with an integer key and converts its result to AutoFusionDB,
        /// following the stack steps of __Gen_Delegate_Imp791.
        /// </summary>
        public AutoFusionDB __Gen_Delegate_Imp793(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The returned index is computed from the current top, so nothing may be pushed
                // between this call and the push of p0; a call with one argument requires the
                // function to sit directly below that argument.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                AutoFusionDB __gen_ret_value = (AutoFusionDB)translator.GetObject(L, __gen_error + 1, typeof(AutoFusionDB));
                // A single settop removes both the converted result and the error handler; after
                // it returns, the stack height is the same as on entry.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-argument call whose result is converted to auto_push_functionDB; the stack
        /// layout matches __Gen_Delegate_Imp791.
        /// </summary>
        public auto_push_functionDB __Gen_Delegate_Imp794(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // The counts 1 and 1 must match the single push above and the single read below;
                // changing one side alone would move the result away from __gen_error + 1.
                PCall(L, 1, 1, __gen_error);
                auto_push_functionDB __gen_ret_value = (auto_push_functionDB)translator.GetObject(L, __gen_error + 1, typeof(auto_push_functionDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Here typeof(awakenDB) fixes the type of the converted value, while the Lua function
        /// decides which value comes back for a given p0.
        /// </summary>
        public awakenDB __Gen_Delegate_Imp795(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Any int value, including zero and negatives, goes through unchanged as a Lua
                // integer; this bridge does not check the range.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                awakenDB __gen_ret_value = (awakenDB)translator.GetObject(L, __gen_error + 1, typeof(awakenDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns the Lua function's result for p0 as bag_slotDB, using the same stack steps as
        /// the methods around it.
        /// </summary>
        public bag_slotDB __Gen_Delegate_Imp796(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // translator is fetched before the call but used only afterwards, to convert the
                // result.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                bag_slotDB __gen_ret_value = (bag_slotDB)translator.GetObject(L, __gen_error + 1, typeof(bag_slotDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Converts the Lua function's result for p0 to BeautyDB; apart from that type, the code
        /// matches __Gen_Delegate_Imp791.
        /// </summary>
        public BeautyDB __Gen_Delegate_Imp797(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The argument goes on top of the function that pcall_prepare pushed, at index
                // __gen_error + 2.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BeautyDB __gen_ret_value = (BeautyDB)translator.GetObject(L, __gen_error + 1, typeof(BeautyDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns Beauty_FateDB converted from the single value the Lua function returns for p0.
        /// </summary>
        public Beauty_FateDB __Gen_Delegate_Imp798(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // The read index does not depend on how deep the caller's stack was, because
                // __gen_error already holds the absolute position of the handler.
                Beauty_FateDB __gen_ret_value = (Beauty_FateDB)translator.GetObject(L, __gen_error + 1, typeof(Beauty_FateDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same sequence as the other integer-argument methods, with Beauty_UpGradeDB as the
        /// conversion target.
        /// </summary>
        public Beauty_UpGradeDB __Gen_Delegate_Imp799(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // Only one result is requested, so any extra values the Lua function returns are
                // not kept on the stack.
                PCall(L, 1, 1, __gen_error);
                Beauty_UpGradeDB __gen_ret_value = (Beauty_UpGradeDB)translator.GetObject(L, __gen_error + 1, typeof(Beauty_UpGradeDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the referenced Lua function with p0 and returns its result converted to
        /// BecomeStrongInfoSubclassDB.
        /// </summary>
        public BecomeStrongInfoSubclassDB __Gen_Delegate_Imp800(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BecomeStrongInfoSubclassDB __gen_ret_value = (BecomeStrongInfoSubclassDB)translator.GetObject(L, __gen_error + 1, typeof(BecomeStrongInfoSubclassDB));
                // Restoring to __gen_error - 1 instead of a fixed height keeps the caller's values
                // below the handler in place.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-key call whose single result is converted to BecomeStrongTotalDB with the same
        /// stack steps as __Gen_Delegate_Imp791.
        /// </summary>
        public BecomeStrongTotalDB __Gen_Delegate_Imp801(int p0)
        {
            // The whole sequence from pcall_prepare to settop runs under this lock, so the index
            // held in __gen_error stays valid until the stack is reset.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BecomeStrongTotalDB __gen_ret_value = (BecomeStrongTotalDB)translator.GetObject(L, __gen_error + 1, typeof(BecomeStrongTotalDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns BecomeStrong_infoDB for p0 with the same push, call, convert and reset steps.
        /// </summary>
        public BecomeStrong_infoDB __Gen_Delegate_Imp802(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // GetObject reads the slot without popping it; the pop happens in the settop on
                // the next line.
                BecomeStrong_infoDB __gen_ret_value = (BecomeStrong_infoDB)translator.GetObject(L, __gen_error + 1, typeof(BecomeStrong_infoDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Converts the Lua function's result for p0 to bigdealDB; the stack handling is the shared
        /// pattern.
        /// </summary>
        public bigdealDB __Gen_Delegate_Imp803(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // The cast to bigdealDB is applied to whatever GetObject returns for the value at
                // the result slot.
                bigdealDB __gen_ret_value = (bigdealDB)translator.GetObject(L, __gen_error + 1, typeof(bigdealDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns a ElreFenGiftDB record for an integer key.
        /// </summary>
        public ElreFenGiftDB __Gen_Delegate_Imp804(int p0)
        {
            // Same lock-protected push, call, convert and reset sequence as __Gen_Delegate_Imp791.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The handler and then the target function are pushed here; ElreFenGiftDB only
                // matters later, at the conversion.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // With the handler at __gen_error, the result sits one slot above it, where the
                // function was before the call.
                ElreFenGiftDB __gen_ret_value = (ElreFenGiftDB)translator.GetObject(L, __gen_error + 1, typeof(ElreFenGiftDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns a ElreFenLogInAwardsDB record for an integer key.
        /// </summary>
        public ElreFenLogInAwardsDB __Gen_Delegate_Imp805(int p0)
        {
            // The lock is held until the stack is restored, as in every other method of this
            // class.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The integer key is the single argument the call below expects.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // Only the target type, ElreFenLogInAwardsDB, sets this method apart from its
                // neighbours.
                ElreFenLogInAwardsDB __gen_ret_value = (ElreFenLogInAwardsDB)translator.GetObject(L, __gen_error + 1, typeof(ElreFenLogInAwardsDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns a ElreFenShopDB record for an integer key.
        /// </summary>
        public ElreFenShopDB __Gen_Delegate_Imp806(int p0)
        {
            // Uses the same stack discipline as the integer-key methods around it.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // The value is converted to ElreFenShopDB while it is still on the stack, before
                // settop removes it.
                ElreFenShopDB __gen_ret_value = (ElreFenShopDB)translator.GetObject(L, __gen_error + 1, typeof(ElreFenShopDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns a ElreFenShopGoodsDB record for an integer key.
        /// </summary>
        public ElreFenShopGoodsDB __Gen_Delegate_Imp807(int p0)
        {
            // Holds the environment lock for the whole call so the computed indexes stay valid.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // The conversion target is ElreFenShopGoodsDB, and the rest of the sequence
                // matches __Gen_Delegate_Imp791.
                ElreFenShopGoodsDB __gen_ret_value = (ElreFenShopGoodsDB)translator.GetObject(L, __gen_error + 1, typeof(ElreFenShopGoodsDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the Lua function with integer p0 and returns its result converted to BorderBossDB.
        /// </summary>
        public BorderBossDB __Gen_Delegate_Imp808(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The handler's index is kept in __gen_error for three uses: PCall gets it, the
                // result is read one slot above it, and the stack is reset to one slot below it.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BorderBossDB __gen_ret_value = (BorderBossDB)translator.GetObject(L, __gen_error + 1, typeof(BorderBossDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns BossTargetPrivilegeDB for p0 using the shared stack sequence.
        /// </summary>
        public BossTargetPrivilegeDB __Gen_Delegate_Imp809(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BossTargetPrivilegeDB __gen_ret_value = (BossTargetPrivilegeDB)translator.GetObject(L, __gen_error + 1, typeof(BossTargetPrivilegeDB));
                // Without this reset, every call would leave two values, the handler and the
                // result, on the shared stack.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-argument call whose result is converted to BossTargetTaskDB.
        /// </summary>
        public BossTargetTaskDB __Gen_Delegate_Imp810(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The argument must be pushed after pcall_prepare, since the function has to lie
                // directly beneath it.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BossTargetTaskDB __gen_ret_value = (BossTargetTaskDB)translator.GetObject(L, __gen_error + 1, typeof(BossTargetTaskDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns BossTargetTaskPanelDB converted from the Lua function's single result for p0.
        /// </summary>
        public BossTargetTaskPanelDB __Gen_Delegate_Imp811(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // With one argument pushed, the call consumes indexes __gen_error + 1 and
                // __gen_error + 2 and leaves one value at __gen_error + 1.
                PCall(L, 1, 1, __gen_error);
                BossTargetTaskPanelDB __gen_ret_value = (BossTargetTaskPanelDB)translator.GetObject(L, __gen_error + 1, typeof(BossTargetTaskPanelDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same steps as __Gen_Delegate_Imp791 with BossTargetTreasureDB as the target type.
        /// </summary>
        public BossTargetTreasureDB __Gen_Delegate_Imp812(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                BossTargetTreasureDB __gen_ret_value = (BossTargetTreasureDB)translator.GetObject(L, __gen_error + 1, typeof(BossTargetTreasureDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the referenced Lua function with p0 and returns the result as bosswindowDB.
        /// </summary>
        public bosswindowDB __Gen_Delegate_Imp813(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // Reading at __gen_error + 1 relies on exactly one result being requested in the
                // call above.
                bosswindowDB __gen_ret_value = (bosswindowDB)translator.GetObject(L, __gen_error + 1, typeof(bosswindowDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns buffdef_descDB for the integer key, following the shared push, call, convert and
        /// reset steps.
        /// </summary>
        public buffdef_descDB __Gen_Delegate_Imp814(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buffdef_descDB __gen_ret_value = (buffdef_descDB)translator.GetObject(L, __gen_error + 1, typeof(buffdef_descDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-key call that converts the returned value to bufftriggerDB.
        /// </summary>
        public bufftriggerDB __Gen_Delegate_Imp815(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // errorFuncRef and luaReference are the registry references of the handler and the
                // target function; pcall_prepare pushes them in that order.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                bufftriggerDB __gen_ret_value = (bufftriggerDB)translator.GetObject(L, __gen_error + 1, typeof(bufftriggerDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns buff_msgDB converted from the result of calling the Lua function with p0.
        /// </summary>
        public buff_msgDB __Gen_Delegate_Imp816(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buff_msgDB __gen_ret_value = (buff_msgDB)translator.GetObject(L, __gen_error + 1, typeof(buff_msgDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same sequence as the other methods here, with buff_tlakDB as the type passed to
        /// GetObject.
        /// </summary>
        public buff_tlakDB __Gen_Delegate_Imp817(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                // Conversion and cast both use buff_tlakDB, and they must stay in step if the
                // target type is changed.
                buff_tlakDB __gen_ret_value = (buff_tlakDB)translator.GetObject(L, __gen_error + 1, typeof(buff_tlakDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the Lua function with p0 and converts its single result to buff_ui_effectDB.
        /// </summary>
        public buff_ui_effectDB __Gen_Delegate_Imp818(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buff_ui_effectDB __gen_ret_value = (buff_ui_effectDB)translator.GetObject(L, __gen_error + 1, typeof(buff_ui_effectDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns bulletinDB for the integer argument using the shared stack steps.
        /// </summary>
        public bulletinDB __Gen_Delegate_Imp819(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                bulletinDB __gen_ret_value = (bulletinDB)translator.GetObject(L, __gen_error + 1, typeof(bulletinDB));
                // The stack is restored before return, so the next call through any bridge of this
                // environment starts from the caller's height.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-key call whose result is converted to buy_achieve_pointDB.
        /// </summary>
        public buy_achieve_pointDB __Gen_Delegate_Imp820(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buy_achieve_pointDB __gen_ret_value = (buy_achieve_pointDB)translator.GetObject(L, __gen_error + 1, typeof(buy_achieve_pointDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns buy_bag_slotDB converted from the Lua function's result for p0.
        /// </summary>
        public buy_bag_slotDB __Gen_Delegate_Imp821(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buy_bag_slotDB __gen_ret_value = (buy_bag_slotDB)translator.GetObject(L, __gen_error + 1, typeof(buy_bag_slotDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same push, call, convert and reset steps, with buy_depot_slotDB as the target type.
        /// </summary>
        public buy_depot_slotDB __Gen_Delegate_Imp822(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                buy_depot_slotDB __gen_ret_value = (buy_depot_slotDB)translator.GetObject(L, __gen_error + 1, typeof(buy_depot_slotDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Unlike its neighbours, this method takes p0 as an object, so the Lua type the function
        /// receives depends on p0's runtime type rather than always being an integer.
        /// </summary>
        public camera_configDB __Gen_Delegate_Imp823(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Here translator is needed before the call as well, to push p0; the stack
                // arithmetic is unchanged because the call still counts that push as its single
                // argument.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                camera_configDB __gen_ret_value = (camera_configDB)translator.GetObject(L, __gen_error + 1, typeof(camera_configDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Back to an int argument; converts the Lua function's result to
        /// camera_shake_eff_configDB.
        /// </summary>
        public camera_shake_eff_configDB __Gen_Delegate_Imp824(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                camera_shake_eff_configDB __gen_ret_value = (camera_shake_eff_configDB)translator.GetObject(L, __gen_error + 1, typeof(camera_shake_eff_configDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns CampWarPublicCfgDB for p0 with the shared stack sequence.
        /// </summary>
        public CampWarPublicCfgDB __Gen_Delegate_Imp825(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                CampWarPublicCfgDB __gen_ret_value = (CampWarPublicCfgDB)translator.GetObject(L, __gen_error + 1, typeof(CampWarPublicCfgDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the Lua function with integer p0 and converts the returned value to card_baseDB.
        /// </summary>
        public card_baseDB __Gen_Delegate_Imp826(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                card_baseDB __gen_ret_value = (card_baseDB)translator.GetObject(L, __gen_error + 1, typeof(card_baseDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-key call whose result is converted to card_configDB.
        /// </summary>
        public card_configDB __Gen_Delegate_Imp827(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                card_configDB __gen_ret_value = (card_configDB)translator.GetObject(L, __gen_error + 1, typeof(card_configDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns card_fateDB converted from the single result for p0.
        /// </summary>
        public card_fateDB __Gen_Delegate_Imp828(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                card_fateDB __gen_ret_value = (card_fateDB)translator.GetObject(L, __gen_error + 1, typeof(card_fateDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same steps as __Gen_Delegate_Imp791, targeting card_itemDB.
        /// </summary>
        public card_itemDB __Gen_Delegate_Imp829(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                card_itemDB __gen_ret_value = (card_itemDB)translator.GetObject(L, __gen_error + 1, typeof(card_itemDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the referenced function with p0 and returns the result as card_jhTrainDB.
        /// </summary>
        public card_jhTrainDB __Gen_Delegate_Imp830(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                card_jhTrainDB __gen_ret_value = (card_jhTrainDB)translator.GetObject(L, __gen_error + 1, typeof(card_jhTrainDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns changejobDB for the integer argument using the shared stack steps.
        /// </summary>
        public changejobDB __Gen_Delegate_Imp831(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                changejobDB __gen_ret_value = (changejobDB)translator.GetObject(L, __gen_error + 1, typeof(changejobDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-key call that converts the result to character_attributeDB.
        /// </summary>
        public character_attributeDB __Gen_Delegate_Imp832(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                character_attributeDB __gen_ret_value = (character_attributeDB)translator.GetObject(L, __gen_error + 1, typeof(character_attributeDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns chart_infoDB converted from the Lua function's result for p0.
        /// </summary>
        public chart_infoDB __Gen_Delegate_Imp833(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                chart_infoDB __gen_ret_value = (chart_infoDB)translator.GetObject(L, __gen_error + 1, typeof(chart_infoDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Same sequence with checkpoints_copyDB as the target type.
        /// </summary>
        public checkpoints_copyDB __Gen_Delegate_Imp834(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                checkpoints_copyDB __gen_ret_value = (checkpoints_copyDB)translator.GetObject(L, __gen_error + 1, typeof(checkpoints_copyDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Calls the Lua function with p0 and converts its single result to clfb_configDB.
        /// </summary>
        public clfb_configDB __Gen_Delegate_Imp835(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                clfb_configDB __gen_ret_value = (clfb_configDB)translator.GetObject(L, __gen_error + 1, typeof(clfb_configDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Returns client_configDB for the integer key, following the shared push, call, convert
        /// and reset steps.
        /// </summary>
        public client_configDB __Gen_Delegate_Imp836(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                client_configDB __gen_ret_value = (client_configDB)translator.GetObject(L, __gen_error + 1, typeof(client_configDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Integer-argument call whose result is converted to client_map_loadDB.
        /// </summary>
        public client_map_loadDB __Gen_Delegate_Imp837(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                client_map_loadDB __gen_ret_value = (client_map_loadDB)translator.GetObject(L, __gen_error + 1, typeof(client_map_loadDB));
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
        /// <summary>
        /// Last method of this group; same sequence as __Gen_Delegate_Imp791, with
        /// client_redPoint_configDB as the conversion target.
        /// </summary>
        public client_redPoint_configDB __Gen_Delegate_Imp838(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, __gen_error);
                client_redPoint_configDB __gen_ret_value = (client_redPoint_configDB)translator.GetObject(L, __gen_error + 1, typeof(client_redPoint_configDB));
                // The stack is cut back to its height on entry before the converted record is
                // returned.
                LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret_value;
            }
        }
    }
}
