/*
 * Carries on the same bridging pattern for another group of return types: each method calls the
 * Lua function held by this bridge with one int and hands back its single result converted to the
 * declared C# type. Work happens under luaEnv.luaEnvLock on the shared raw state. pcall_prepare
 * sets up an error handler with the target function above it, the int is pushed, and PCall runs
 * with one argument and one result. The translator then reads the result at errorFunc + 1, and
 * lua_settop to errorFunc - 1 restores the stack. Apart from the Lua environment and its
 * translator, the methods share no state, and a normal return leaves the stack at the height it
 * was found.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes p0 to the Lua function and returns its one result as a ctjqRewarddefDB.
        /// </summary>
        public ctjqRewarddefDB __Gen_Delegate_Imp853(int p0)
        {
            // Holding luaEnv.luaEnvLock for the whole body keeps the pushes, the call and the pop
            // from interleaving with another thread using the same Lua state.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned index anchors every later stack position: the function sits at
                // errorFunc + 1, and the stack height before this call is errorFunc - 1.
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The int is pushed after the function, so it becomes the function's first and
                // only argument.
                LuaAPI.xlua_pushinteger(L, p0);
                
                // For example, with a top of 5, the handler is at 6, the function at 7 and p0 at
                // 8; after PCall with one argument and one result, slot 7 holds the return value.
                PCall(L, 1, 1, errorFunc);
                // The value at errorFunc + 1 is converted to ctjqRewarddefDB while it is still on
                // the stack, so this line has to come before the lua_settop below.
                ctjqRewarddefDB __gen_ret = (ctjqRewarddefDB)translator.GetObject(L, errorFunc + 1, typeof(ctjqRewarddefDB));
                // Trimming to errorFunc - 1 removes the result and the handler together; in the
                // example above, the top returns to 5.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as a danmuDB, and the steps run in the same order as in
        /// the method above.
        /// </summary>
        public danmuDB __Gen_Delegate_Imp854(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The typeof argument tells the translator which C# type to produce, and here it
                // matches the danmuDB cast.
                danmuDB __gen_ret = (danmuDB)translator.GetObject(L, errorFunc + 1, typeof(danmuDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value to danmu_random_textDB; p0 is passed through as a
        /// Lua integer.
        /// </summary>
        public danmu_random_textDB __Gen_Delegate_Imp855(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The result is read at errorFunc + 1 because PCall, asked for one result, leaves
                // it in the slot the function occupied.
                danmu_random_textDB __gen_ret = (danmu_random_textDB)translator.GetObject(L, errorFunc + 1, typeof(danmu_random_textDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and returns the result as a DeadHelpSysDB.
        /// </summary>
        public DeadHelpSysDB __Gen_Delegate_Imp856(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                DeadHelpSysDB __gen_ret = (DeadHelpSysDB)translator.GetObject(L, errorFunc + 1, typeof(DeadHelpSysDB));
                // After this line the stack holds nothing pushed by this method, so the next
                // caller that takes the lock starts from the same height.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the converted result as death_reliveDB, with the call made under the same
        /// environment lock.
        /// </summary>
        public death_reliveDB __Gen_Delegate_Imp857(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The one value pushed here matches the argument count 1 passed to PCall below.
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                death_reliveDB __gen_ret = (death_reliveDB)translator.GetObject(L, errorFunc + 1, typeof(death_reliveDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the Lua function and converts its one return value to DecomposeDB.
        /// </summary>
        public DecomposeDB __Gen_Delegate_Imp858(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // The expected result count of 1 is what places exactly one value at errorFunc + 1
                // for the read below.
                PCall(L, 1, 1, errorFunc);
                DecomposeDB __gen_ret = (DecomposeDB)translator.GetObject(L, errorFunc + 1, typeof(DecomposeDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a depot_slotDB, following the same lock, push, call, convert
        /// and trim sequence.
        /// </summary>
        public depot_slotDB __Gen_Delegate_Imp859(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                depot_slotDB __gen_ret = (depot_slotDB)translator.GetObject(L, errorFunc + 1, typeof(depot_slotDB));
                // If the trim were skipped, each call would leave two slots behind: the handler
                // and the converted result.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the one value returned for p0 to DiamondTreasureHuntDB.
        /// </summary>
        public DiamondTreasureHuntDB __Gen_Delegate_Imp860(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // This call goes before the integer push; the reverse order would put p0 under the
                // function instead of above it.
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                DiamondTreasureHuntDB __gen_ret = (DiamondTreasureHuntDB)translator.GetObject(L, errorFunc + 1, typeof(DiamondTreasureHuntDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua function's result for p0 as a DiGongGuaJiCfgDB.
        /// </summary>
        public DiGongGuaJiCfgDB __Gen_Delegate_Imp861(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The typeof argument and the cast both name DiGongGuaJiCfgDB, which keeps the
                // translator's output assignable to the declared return type.
                DiGongGuaJiCfgDB __gen_ret = (DiGongGuaJiCfgDB)translator.GetObject(L, errorFunc + 1, typeof(DiGongGuaJiCfgDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and hands back the result as a DragonBallCfgDB.
        /// </summary>
        public DragonBallCfgDB __Gen_Delegate_Imp862(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // For example, on an empty stack the handler is at 1, the function at 2 and p0 at
                // 3; the call leaves the result at 2, and the trim below sets the top to 0.
                PCall(L, 1, 1, errorFunc);
                DragonBallCfgDB __gen_ret = (DragonBallCfgDB)translator.GetObject(L, errorFunc + 1, typeof(DragonBallCfgDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 converted to DragonHoleCfgDB.
        /// </summary>
        public DragonHoleCfgDB __Gen_Delegate_Imp863(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // p0 travels as a Lua integer rather than a float, since xlua_pushinteger is used.
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                DragonHoleCfgDB __gen_ret = (DragonHoleCfgDB)translator.GetObject(L, errorFunc + 1, typeof(DragonHoleCfgDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value to DragonPulseCfgDB while the environment lock is
        /// held.
        /// </summary>
        public DragonPulseCfgDB __Gen_Delegate_Imp864(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                DragonPulseCfgDB __gen_ret = (DragonPulseCfgDB)translator.GetObject(L, errorFunc + 1, typeof(DragonPulseCfgDB));
                // Reading the result first and trimming after keeps the returned slot valid for
                // GetObject.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the Lua function and returns its result as a dynamic_blocksDB.
        /// </summary>
        public dynamic_blocksDB __Gen_Delegate_Imp865(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                // The raw state and the translator both come from the same luaEnv whose lock
                // guards this block.
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                dynamic_blocksDB __gen_ret = (dynamic_blocksDB)translator.GetObject(L, errorFunc + 1, typeof(dynamic_blocksDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as an EquipCapeCultureDB.
        /// </summary>
        public EquipCapeCultureDB __Gen_Delegate_Imp866(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipCapeCultureDB __gen_ret = (EquipCapeCultureDB)translator.GetObject(L, errorFunc + 1, typeof(EquipCapeCultureDB));
                // errorFunc - 1 is the top as it stood before pcall_prepare pushed the handler, so
                // this line undoes every push made above.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and converts its one result to EquipCapeUpLevelDB.
        /// </summary>
        public EquipCapeUpLevelDB __Gen_Delegate_Imp867(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // PCall receives errorFunc so that it can use the handler pushed by pcall_prepare,
                // which sits just below the function.
                PCall(L, 1, 1, errorFunc);
                EquipCapeUpLevelDB __gen_ret = (EquipCapeUpLevelDB)translator.GetObject(L, errorFunc + 1, typeof(EquipCapeUpLevelDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as an EquipCapeWashDB.
        /// </summary>
        public EquipCapeWashDB __Gen_Delegate_Imp868(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The read index stays at errorFunc + 1 no matter how deep the stack was on entry,
                // because every position is counted from the handler slot.
                EquipCapeWashDB __gen_ret = (EquipCapeWashDB)translator.GetObject(L, errorFunc + 1, typeof(EquipCapeWashDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value for p0 to EquipFusionDB.
        /// </summary>
        public EquipFusionDB __Gen_Delegate_Imp869(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipFusionDB __gen_ret = (EquipFusionDB)translator.GetObject(L, errorFunc + 1, typeof(EquipFusionDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua function's result as an EquipHardenDB, following the same lock, push,
        /// call, convert and trim steps.
        /// </summary>
        public EquipHardenDB __Gen_Delegate_Imp870(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipHardenDB __gen_ret = (EquipHardenDB)translator.GetObject(L, errorFunc + 1, typeof(EquipHardenDB));
                // Dropping two slots here, the result and the handler, balances the two that
                // remain after the call.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and converts its return value to EquipHardenSuitDB.
        /// </summary>
        public EquipHardenSuitDB __Gen_Delegate_Imp871(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipHardenSuitDB __gen_ret = (EquipHardenSuitDB)translator.GetObject(L, errorFunc + 1, typeof(EquipHardenSuitDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as an EquipHardenSuitBaseAttrDB.
        /// </summary>
        public EquipHardenSuitBaseAttrDB __Gen_Delegate_Imp872(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                // The type passed to the translator and the cast must stay in step if the return
                // type of this method is ever changed.
                EquipHardenSuitBaseAttrDB __gen_ret = (EquipHardenSuitBaseAttrDB)translator.GetObject(L, errorFunc + 1, typeof(EquipHardenSuitBaseAttrDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the one value returned for p0 to EquipImproveDB.
        /// </summary>
        public EquipImproveDB __Gen_Delegate_Imp873(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipImproveDB __gen_ret = (EquipImproveDB)translator.GetObject(L, errorFunc + 1, typeof(EquipImproveDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the Lua function and returns the result as an EquipPublicDB.
        /// </summary>
        public EquipPublicDB __Gen_Delegate_Imp874(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                // With one argument and one result, the call shrinks the stack by one slot: the
                // function and p0 are replaced by the single result.
                PCall(L, 1, 1, errorFunc);
                EquipPublicDB __gen_ret = (EquipPublicDB)translator.GetObject(L, errorFunc + 1, typeof(EquipPublicDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 converted to EquipQualitySuitDB.
        /// </summary>
        public EquipQualitySuitDB __Gen_Delegate_Imp875(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipQualitySuitDB __gen_ret = (EquipQualitySuitDB)translator.GetObject(L, errorFunc + 1, typeof(EquipQualitySuitDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and returns its result as an EquipSignatureDB.
        /// </summary>
        public EquipSignatureDB __Gen_Delegate_Imp876(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipSignatureDB __gen_ret = (EquipSignatureDB)translator.GetObject(L, errorFunc + 1, typeof(EquipSignatureDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value to EquipSignatureSuitDB under the environment lock.
        /// </summary>
        public EquipSignatureSuitDB __Gen_Delegate_Imp877(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipSignatureSuitDB __gen_ret = (EquipSignatureSuitDB)translator.GetObject(L, errorFunc + 1, typeof(EquipSignatureSuitDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as an EquipTreasureHuntDB.
        /// </summary>
        public EquipTreasureHuntDB __Gen_Delegate_Imp878(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipTreasureHuntDB __gen_ret = (EquipTreasureHuntDB)translator.GetObject(L, errorFunc + 1, typeof(EquipTreasureHuntDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the Lua function and converts its result to EquipUpgradeDB.
        /// </summary>
        public EquipUpgradeDB __Gen_Delegate_Imp879(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipUpgradeDB __gen_ret = (EquipUpgradeDB)translator.GetObject(L, errorFunc + 1, typeof(EquipUpgradeDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as an EquipUpLevelDB.
        /// </summary>
        public EquipUpLevelDB __Gen_Delegate_Imp880(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EquipUpLevelDB __gen_ret = (EquipUpLevelDB)translator.GetObject(L, errorFunc + 1, typeof(EquipUpLevelDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value for p0 to EscortCarCfgDB.
        /// </summary>
        public EscortCarCfgDB __Gen_Delegate_Imp881(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EscortCarCfgDB __gen_ret = (EscortCarCfgDB)translator.GetObject(L, errorFunc + 1, typeof(EscortCarCfgDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and returns the result as an EscortItemPublicDB.
        /// </summary>
        public EscortItemPublicDB __Gen_Delegate_Imp882(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EscortItemPublicDB __gen_ret = (EscortItemPublicDB)translator.GetObject(L, errorFunc + 1, typeof(EscortItemPublicDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 converted to EscortPrincessPublicDB.
        /// </summary>
        public EscortPrincessPublicDB __Gen_Delegate_Imp883(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EscortPrincessPublicDB __gen_ret = (EscortPrincessPublicDB)translator.GetObject(L, errorFunc + 1, typeof(EscortPrincessPublicDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes p0 to the Lua function and returns its result as an EscortPrincessRankAwardsDB.
        /// </summary>
        public EscortPrincessRankAwardsDB __Gen_Delegate_Imp884(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                EscortPrincessRankAwardsDB __gen_ret = (EscortPrincessRankAwardsDB)translator.GetObject(L, errorFunc + 1, typeof(EscortPrincessRankAwardsDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the single Lua return value for p0 to fashionpartDB.
        /// </summary>
        public fashionpartDB __Gen_Delegate_Imp885(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                fashionpartDB __gen_ret = (fashionpartDB)translator.GetObject(L, errorFunc + 1, typeof(fashionpartDB));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result for p0 as a fashionsuitDB, using the same lock, push, call,
        /// convert and trim order as every method in this file.
        /// </summary>
        public fashionsuitDB __Gen_Delegate_Imp886(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errorFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errorFunc);
                fashionsuitDB __gen_ret = (fashionsuitDB)translator.GetObject(L, errorFunc + 1, typeof(fashionsuitDB));
                // As in every method here, the stack is cut back before returning, so the
                // converted value is the only thing this call leaves behind.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
    }
}
