/*
 * Lets C# code call a Lua function as if it were a typed method that takes one object and returns
 * one value. Each method here, numbered 1970 through 2010, follows the same order. It takes the
 * environment lock, sets up the error handler and the target function on the raw Lua stack with
 * pcall_prepare, and pushes the argument. It then runs PCall asking for one result, converts the
 * value at errFunc + 1 through the shared ObjectTranslator, and cuts the stack back to errFunc - 1
 * before returning. All 41 bodies differ only in the target type passed to GetObject and in the
 * cast applied to its result.
 */
using System.Collections.Generic;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        //delegate with signature SupremeBoss.SupremeBossInfo func(object p0)
        public SupremeBoss.SupremeBossInfo __Gen_Delegate_Imp1970(object p0)
        {
            // Every method in this class locks the same luaEnvLock, so only one thread at a time
            // works on the shared Lua state. The stack indices computed below stay valid only
            // while this lock is held.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the raw Lua state handle, and every stack operation in this method works
                // directly on it.
                var L = luaEnv.rawL;
                // pcall_prepare receives the bridge's errorFuncRef and luaReference and returns
                // the stack index of the error handler. Every later stack access in this method is
                // relative to that index, so it must be kept until the stack is reset.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is typed object, so the translator chooses how to push it from its runtime
                // value. It must be the only push before the call, because PCall is told there is
                // exactly one argument.
                translator.PushAny(L, p0);
                // The two 1s mean one pushed argument and one expected result. errFunc tells the
                // call which slot holds the error handler.
                PCall(L, 1, 1, errFunc);
                // In a Lua protected call, the function and its argument are replaced by its
                // results. The single result therefore lands at errFunc + 1, right above the
                // handler, and is converted here to SupremeBoss.SupremeBossInfo.
                SupremeBoss.SupremeBossInfo __gen_ret = (SupremeBoss.SupremeBossInfo)translator.GetObject(L, errFunc + 1, typeof(SupremeBoss.SupremeBossInfo));
                // Worked example: if errFunc is 4, the result was read from slot 5, and settop(3)
                // drops both the handler and the result. This leaves the stack at the height it
                // had before pcall_prepare; without it, every call would leave two extra entries
                // behind.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                // The value is already a C# object, so trimming the stack first loses nothing.
                // Leaving the lock block releases luaEnvLock, even when an exception propagates.
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Summon.SummonCountDown> func(object p0)
        public System.Collections.Generic.List<Summon.SummonCountDown> __Gen_Delegate_Imp1971(object p0)
        {
            // This is the same lock as in every other method here, so concurrent calls into this
            // environment wait instead of interleaving their pushes on one stack.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads the one result at errFunc + 1 as List<Summon.SummonCountDown>. List is a
                // reference type, so a null from GetObject passes through the cast as null rather
                // than throwing.
                System.Collections.Generic.List<Summon.SummonCountDown> __gen_ret = (System.Collections.Generic.List<Summon.SummonCountDown>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Summon.SummonCountDown>));
                // Restores the height implied by errFunc; for example, errFunc 7 leaves six
                // entries on the stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature Summon.SummonCountDown func(object p0)
        public Summon.SummonCountDown __Gen_Delegate_Imp1972(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc depends on the stack height at entry, so it is recomputed on every call
                // rather than cached.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts the one result to Summon.SummonCountDown. The cast throws
                // InvalidCastException if the translator returns an object of an unrelated type.
                Summon.SummonCountDown __gen_ret = (Summon.SummonCountDown)translator.GetObject(L, errFunc + 1, typeof(Summon.SummonCountDown));
                // This must come after GetObject, since it removes the slot that was just read.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo> func(object p0)
        public System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo> __Gen_Delegate_Imp1973(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Pushing after pcall_prepare keeps the argument above the function, which is the
                // function-then-arguments layout a Lua call expects.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts slot errFunc + 1 to a List of StoneInlay.sStoneInlayStoneInfo; a null
                // result stays null after the cast.
                System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo> __gen_ret = (System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo>));
                // One settop removes the handler and the result together.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo> func(object p0)
        public System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo> __Gen_Delegate_Imp1974(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned index anchors every later stack access in this method, so this call
                // must come first after taking the lock.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target type is List<StoneInlay.sStoneInlayEquipInfo>, passed as a Type
                // object so the translator can pick a conversion for exactly this type.
                System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo> __gen_ret = (System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo>));
                // Runs before the return so the next caller starts from the same stack height.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo> func(object p0)
        public System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo> __Gen_Delegate_Imp1975(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PCall below is told there is exactly one argument, so this must be the only push
                // between pcall_prepare and the call.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<StoneInlay.sStoneInlayAutoFusionInfo>; a null from GetObject
                // passes through the cast unchanged.
                System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo> __gen_ret = (System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo>));
                // For example, errFunc 2 gives settop(1), leaving only the single entry that was
                // there on entry.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SpiritEquip.singleAttribe> func(object p0)
        public System.Collections.Generic.List<SpiritEquip.singleAttribe> __Gen_Delegate_Imp1976(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The result is later read one slot above this index, where the called function
                // sat before the call.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target is List<SpiritEquip.singleAttribe>, read from errFunc + 1 after the
                // call.
                System.Collections.Generic.List<SpiritEquip.singleAttribe> __gen_ret = (System.Collections.Generic.List<SpiritEquip.singleAttribe>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SpiritEquip.singleAttribe>));
                // Drops the handler and the result so repeated calls do not grow the stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SpiritEquip.singleHoleInfo> func(object p0)
        public System.Collections.Generic.List<SpiritEquip.singleHoleInfo> __Gen_Delegate_Imp1977(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The index is taken while the lock is held, so no other thread can shift the
                // stack before it is used.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<SpiritEquip.singleHoleInfo>; a reference-type cast like this
                // one lets null through.
                System.Collections.Generic.List<SpiritEquip.singleHoleInfo> __gen_ret = (System.Collections.Generic.List<SpiritEquip.singleHoleInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SpiritEquip.singleHoleInfo>));
                // With errFunc at 10, this sets the top to 9, removing slots 10 and 11.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SlaveSoulSkill.SkillData> func(object p0)
        public System.Collections.Generic.List<SlaveSoulSkill.SkillData> __Gen_Delegate_Imp1978(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The same prepare, push, call, read and reset order as every sibling method;
                // reordering these steps would break the errFunc-relative indices.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<SlaveSoulSkill.SkillData> from the single result slot.
                System.Collections.Generic.List<SlaveSoulSkill.SkillData> __gen_ret = (System.Collections.Generic.List<SlaveSoulSkill.SkillData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SlaveSoulSkill.SkillData>));
                // Must stay after the read and before the return.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature Slave.sSlaveExtraData func(object p0)
        public Slave.sSlaveExtraData __Gen_Delegate_Imp1979(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed on every call, because the stack height at entry can differ between
                // calls.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to Slave.sSlaveExtraData. The cast throws InvalidCastException if the
                // translator hands back an object of an unrelated type.
                Slave.sSlaveExtraData __gen_ret = (Slave.sSlaveExtraData)translator.GetObject(L, errFunc + 1, typeof(Slave.sSlaveExtraData));
                // For example, errFunc 3 leaves two entries, as before pcall_prepare ran.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.sSlaveSkillInfo> func(object p0)
        public System.Collections.Generic.List<Slave.sSlaveSkillInfo> __Gen_Delegate_Imp1980(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed as the only argument, matching the 1 passed as the argument count
                // below.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The result slot is converted to List<Slave.sSlaveSkillInfo>, and null passes
                // through the cast.
                System.Collections.Generic.List<Slave.sSlaveSkillInfo> __gen_ret = (System.Collections.Generic.List<Slave.sSlaveSkillInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.sSlaveSkillInfo>));
                // Removes the handler and the result in one step.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.sSlaveAttrInfo> func(object p0)
        public System.Collections.Generic.List<Slave.sSlaveAttrInfo> __Gen_Delegate_Imp1981(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // The translator comes from the same luaEnv whose lock is held, so pushing and
                // reading use one object mapping.
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts errFunc + 1 to List<Slave.sSlaveAttrInfo>.
                System.Collections.Generic.List<Slave.sSlaveAttrInfo> __gen_ret = (System.Collections.Generic.List<Slave.sSlaveAttrInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.sSlaveAttrInfo>));
                // Without this, each call would leave the handler and the result on the shared
                // stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.sSlaveInfo> func(object p0)
        public System.Collections.Generic.List<Slave.sSlaveInfo> __Gen_Delegate_Imp1982(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Gives the handler's slot; the function sits just above it until the call
                // consumes it.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<Slave.sSlaveInfo>; a null result stays null because List is a
                // reference type.
                System.Collections.Generic.List<Slave.sSlaveInfo> __gen_ret = (System.Collections.Generic.List<Slave.sSlaveInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.sSlaveInfo>));
                // errFunc 6 here would give settop(5).
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.FetterStarNode> func(object p0)
        public System.Collections.Generic.List<Slave.FetterStarNode> __Gen_Delegate_Imp1983(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Prepares the handler and the function before any argument is pushed, as a Lua
                // call requires.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The conversion target is List<Slave.FetterStarNode>.
                System.Collections.Generic.List<Slave.FetterStarNode> __gen_ret = (System.Collections.Generic.List<Slave.FetterStarNode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.FetterStarNode>));
                // Resets the stack before leaving the lock, so the next holder of the lock finds
                // it unchanged.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.FetterRedPoint> func(object p0)
        public System.Collections.Generic.List<Slave.FetterRedPoint> __Gen_Delegate_Imp1984(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The index returned here fixes where the result will appear: exactly one above
                // it.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<Slave.FetterRedPoint>, read from the single result slot.
                System.Collections.Generic.List<Slave.FetterRedPoint> __gen_ret = (System.Collections.Generic.List<Slave.FetterRedPoint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.FetterRedPoint>));
                // Trims both entries added by this method.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature Slave.FetterStarNode func(object p0)
        public Slave.FetterStarNode __Gen_Delegate_Imp1985(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed per call, as in every other method here.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to Slave.FetterStarNode, the single-item counterpart of the list read
                // in __Gen_Delegate_Imp1983. An unrelated object type makes the cast throw.
                Slave.FetterStarNode __gen_ret = (Slave.FetterStarNode)translator.GetObject(L, errFunc + 1, typeof(Slave.FetterStarNode));
                // Example: errFunc 5 leaves four entries.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.FormationData> func(object p0)
        public System.Collections.Generic.List<Slave.FormationData> __Gen_Delegate_Imp1986(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // This is the only argument; pushing more values here would no longer match the
                // argument count of 1 given to PCall.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<Slave.FormationData> from errFunc + 1.
                System.Collections.Generic.List<Slave.FormationData> __gen_ret = (System.Collections.Generic.List<Slave.FormationData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.FormationData>));
                // Restores the stack height that existed before pcall_prepare.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Slave.SlaveBelongFomation> func(object p0)
        public System.Collections.Generic.List<Slave.SlaveBelongFomation> __Gen_Delegate_Imp1987(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 can hold any runtime type; the translator decides how it is represented on
                // the Lua side.
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<Slave.SlaveBelongFomation>; a null from GetObject stays null.
                System.Collections.Generic.List<Slave.SlaveBelongFomation> __gen_ret = (System.Collections.Generic.List<Slave.SlaveBelongFomation>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Slave.SlaveBelongFomation>));
                // Drops the handler and the result.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Skillupgrade.SkillCell> func(object p0)
        public System.Collections.Generic.List<Skillupgrade.SkillCell> __Gen_Delegate_Imp1988(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The handler index stays valid because the lock keeps other threads off this
                // stack.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target is List<Skillupgrade.SkillCell>.
                System.Collections.Generic.List<Skillupgrade.SkillCell> __gen_ret = (System.Collections.Generic.List<Skillupgrade.SkillCell>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Skillupgrade.SkillCell>));
                // For example, errFunc 8 gives settop(7).
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.StrongStruct> func(object p0)
        public System.Collections.Generic.List<Shenqi.StrongStruct> __Gen_Delegate_Imp1989(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Same errFunc-relative layout as in the other methods: the handler at errFunc and
                // the result at errFunc + 1.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts the result to List<Shenqi.StrongStruct>.
                System.Collections.Generic.List<Shenqi.StrongStruct> __gen_ret = (System.Collections.Generic.List<Shenqi.StrongStruct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.StrongStruct>));
                // Must follow the read, since it removes the result slot.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.InscriptionPosStruce> func(object p0)
        public System.Collections.Generic.List<Shenqi.InscriptionPosStruce> __Gen_Delegate_Imp1990(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Sets up the handler and the function for this single call.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<Shenqi.InscriptionPosStruce>; null passes through the reference-type
                // cast.
                System.Collections.Generic.List<Shenqi.InscriptionPosStruce> __gen_ret = (System.Collections.Generic.List<Shenqi.InscriptionPosStruce>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.InscriptionPosStruce>));
                // Leaves the stack as it was on entry.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.InscriptionStruct> func(object p0)
        public System.Collections.Generic.List<Shenqi.InscriptionStruct> __Gen_Delegate_Imp1991(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed on every call from the current stack height.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<Shenqi.InscriptionStruct>; __Gen_Delegate_Imp1992 reads the
                // single-item type instead.
                System.Collections.Generic.List<Shenqi.InscriptionStruct> __gen_ret = (System.Collections.Generic.List<Shenqi.InscriptionStruct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.InscriptionStruct>));
                // Removes both the handler and the result.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature Shenqi.InscriptionStruct func(object p0)
        public Shenqi.InscriptionStruct __Gen_Delegate_Imp1992(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Taken under the lock, like every stack index in this class.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to Shenqi.InscriptionStruct. The cast throws InvalidCastException if
                // the translator returns an object of an unrelated type.
                Shenqi.InscriptionStruct __gen_ret = (Shenqi.InscriptionStruct)translator.GetObject(L, errFunc + 1, typeof(Shenqi.InscriptionStruct));
                // With errFunc at 2, this sets the top to 1.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.BoxHoleStuct> func(object p0)
        public System.Collections.Generic.List<Shenqi.BoxHoleStuct> __Gen_Delegate_Imp1993(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Prepares the call; the result will appear one slot above the returned index.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target is List<Shenqi.BoxHoleStuct>.
                System.Collections.Generic.List<Shenqi.BoxHoleStuct> __gen_ret = (System.Collections.Generic.List<Shenqi.BoxHoleStuct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.BoxHoleStuct>));
                // Trims the stack back below the handler.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.SkillStruct> func(object p0)
        public System.Collections.Generic.List<Shenqi.SkillStruct> __Gen_Delegate_Imp1994(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Same ordering requirement as the other methods: prepare first, then push.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<Shenqi.SkillStruct> from errFunc + 1.
                System.Collections.Generic.List<Shenqi.SkillStruct> __gen_ret = (System.Collections.Generic.List<Shenqi.SkillStruct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.SkillStruct>));
                // Keeps the shared stack from growing across calls.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Shenqi.BoxStruct> func(object p0)
        public System.Collections.Generic.List<Shenqi.BoxStruct> __Gen_Delegate_Imp1995(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned handler index anchors both the read and the reset below.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<Shenqi.BoxStruct>; a null stays null.
                System.Collections.Generic.List<Shenqi.BoxStruct> __gen_ret = (System.Collections.Generic.List<Shenqi.BoxStruct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Shenqi.BoxStruct>));
                // Drops two entries, the handler and the result.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature SevenDayPacket.ButtonState func(object p0)
        public SevenDayPacket.ButtonState __Gen_Delegate_Imp1996(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed per call from the stack height at entry.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to SevenDayPacket.ButtonState. The cast applies normal C# conversion
                // rules to the object GetObject returns.
                SevenDayPacket.ButtonState __gen_ret = (SevenDayPacket.ButtonState)translator.GetObject(L, errFunc + 1, typeof(SevenDayPacket.ButtonState));
                // For example, errFunc 9 leaves eight entries.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SelfCommonBoss.BossInfoStu> func(object p0)
        public System.Collections.Generic.List<SelfCommonBoss.BossInfoStu> __Gen_Delegate_Imp1997(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Prepares the handler and the function before the argument is pushed.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<SelfCommonBoss.BossInfoStu> from the result slot.
                System.Collections.Generic.List<SelfCommonBoss.BossInfoStu> __gen_ret = (System.Collections.Generic.List<SelfCommonBoss.BossInfoStu>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SelfCommonBoss.BossInfoStu>));
                // Restores the stack before the lock is released.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SecretBoss.sSecretBossInfo> func(object p0)
        public System.Collections.Generic.List<SecretBoss.sSecretBossInfo> __Gen_Delegate_Imp1998(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Index of the handler, valid only while luaEnvLock is held.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<SecretBoss.sSecretBossInfo>; __Gen_Delegate_Imp1999 reads a
                // single item of the same element type.
                System.Collections.Generic.List<SecretBoss.sSecretBossInfo> __gen_ret = (System.Collections.Generic.List<SecretBoss.sSecretBossInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SecretBoss.sSecretBossInfo>));
                // Removes the handler and the result.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature SecretBoss.sSecretBossInfo func(object p0)
        public SecretBoss.sSecretBossInfo __Gen_Delegate_Imp1999(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed per call, as in every sibling method.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to SecretBoss.sSecretBossInfo; an object of an unrelated type makes the
                // cast throw.
                SecretBoss.sSecretBossInfo __gen_ret = (SecretBoss.sSecretBossInfo)translator.GetObject(L, errFunc + 1, typeof(SecretBoss.sSecretBossInfo));
                // For example, errFunc 4 gives settop(3).
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<Sauna.BoatInfo> func(object p0)
        public System.Collections.Generic.List<Sauna.BoatInfo> __Gen_Delegate_Imp2000(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Sets up the protected call; the one result will sit at errFunc + 1.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target is List<Sauna.BoatInfo>.
                System.Collections.Generic.List<Sauna.BoatInfo> __gen_ret = (System.Collections.Generic.List<Sauna.BoatInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sauna.BoatInfo>));
                // Leaves the stack at its entry height.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> func(object p0)
        public System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> __Gen_Delegate_Imp2001(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Same prepare, push, call, read and reset sequence as in every other method.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<CommonSpace.PlayerFacadeInfo>; null passes through the cast.
                System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> __gen_ret = (System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo>));
                // Drops the handler and the result together.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SServerGiftSpace.btState> func(object p0)
        public System.Collections.Generic.List<SServerGiftSpace.btState> __Gen_Delegate_Imp2002(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed on every call, because the entry height can vary.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<SServerGiftSpace.btState>.
                System.Collections.Generic.List<SServerGiftSpace.btState> __gen_ret = (System.Collections.Generic.List<SServerGiftSpace.btState>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SServerGiftSpace.btState>));
                // Trims back below the handler slot.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<SServerGiftSpace.goalStates> func(object p0)
        public System.Collections.Generic.List<SServerGiftSpace.goalStates> __Gen_Delegate_Imp2003(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The handler index anchors the read and the reset in this method.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<SServerGiftSpace.goalStates> from errFunc + 1.
                System.Collections.Generic.List<SServerGiftSpace.goalStates> __gen_ret = (System.Collections.Generic.List<SServerGiftSpace.goalStates>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SServerGiftSpace.goalStates>));
                // For example, errFunc 11 leaves ten entries.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<ResourceRecover.ResourceInfo> func(object p0)
        public System.Collections.Generic.List<ResourceRecover.ResourceInfo> __Gen_Delegate_Imp2004(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Prepares the call while the lock is held.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<ResourceRecover.ResourceInfo>; a null result stays null.
                System.Collections.Generic.List<ResourceRecover.ResourceInfo> __gen_ret = (System.Collections.Generic.List<ResourceRecover.ResourceInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ResourceRecover.ResourceInfo>));
                // Removes the two entries this method added.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RegressDailyRecharge.rewardState> func(object p0)
        public System.Collections.Generic.List<RegressDailyRecharge.rewardState> __Gen_Delegate_Imp2005(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed per call from the current stack height.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The target is List<RegressDailyRecharge.rewardState>, a different type from the
                // similarly named lists in the next two methods.
                System.Collections.Generic.List<RegressDailyRecharge.rewardState> __gen_ret = (System.Collections.Generic.List<RegressDailyRecharge.rewardState>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RegressDailyRecharge.rewardState>));
                // Restores the stack as it was on entry.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RegressDailyLogin.rewardState> func(object p0)
        public System.Collections.Generic.List<RegressDailyLogin.rewardState> __Gen_Delegate_Imp2006(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Sets up the handler and the function before the argument.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<RegressDailyLogin.rewardState>; only the enclosing type differs from
                // the methods on either side.
                System.Collections.Generic.List<RegressDailyLogin.rewardState> __gen_ret = (System.Collections.Generic.List<RegressDailyLogin.rewardState>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RegressDailyLogin.rewardState>));
                // Drops the handler and the result.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RegressCumulativeRecharge.rewardState> func(object p0)
        public System.Collections.Generic.List<RegressCumulativeRecharge.rewardState> __Gen_Delegate_Imp2007(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned index is used for both the read and the reset below.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<RegressCumulativeRecharge.rewardState>.
                System.Collections.Generic.List<RegressCumulativeRecharge.rewardState> __gen_ret = (System.Collections.Generic.List<RegressCumulativeRecharge.rewardState>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RegressCumulativeRecharge.rewardState>));
                // For example, errFunc 3 gives settop(2).
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RedPoint.RedPointInfo> func(object p0)
        public System.Collections.Generic.List<RedPoint.RedPointInfo> __Gen_Delegate_Imp2008(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Prepared under the lock, like every call here.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<RedPoint.RedPointInfo>; a null stays null after the cast.
                System.Collections.Generic.List<RedPoint.RedPointInfo> __gen_ret = (System.Collections.Generic.List<RedPoint.RedPointInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RedPoint.RedPointInfo>));
                // Leaves no extra entries on the shared stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo> func(object p0)
        public System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo> __Gen_Delegate_Imp2009(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Recomputed for this call from the stack height at entry.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Converts to List<RedPacket.sRedPacketPlayerInfo>.
                System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo> __gen_ret = (System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo>));
                // Removes the handler and the result in one step.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
        //delegate with signature System.Collections.Generic.List<RedPacket.sRedPacketMainInfo> func(object p0)
        public System.Collections.Generic.List<RedPacket.sRedPacketMainInfo> __Gen_Delegate_Imp2010(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Same setup as every method in this class: the handler at errFunc and the
                // function just above it.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reads List<RedPacket.sRedPacketMainInfo> from errFunc + 1; null passes through
                // the reference-type cast.
                System.Collections.Generic.List<RedPacket.sRedPacketMainInfo> __gen_ret = (System.Collections.Generic.List<RedPacket.sRedPacketMainInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RedPacket.sRedPacketMainInfo>));
                // Resets the stack before the return, so the lock is released with the stack at
                // its entry height.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
    }
}
