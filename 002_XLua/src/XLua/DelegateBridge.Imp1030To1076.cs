/*
 * Bridges C# calls into one Lua function. Each public method here takes one argument and pushes it
 * onto the Lua state held by luaEnv. It then calls the function referenced by luaReference through
 * PCall, with errorFuncRef passed to pcall_prepare. It converts the single returned value to the
 * method's declared type with the environment's ObjectTranslator. All methods share the same state
 * (luaEnv, its luaEnvLock, rawL, translator and the two references) and follow the same order:
 * lock, prepare, push, call, read, reset top, return. Imp1056 is the only one whose argument is an
 * object pushed with PushAny instead of an int pushed with xlua_pushinteger.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with p0 as a Lua integer and returns its one result as a
        /// PetPassBarrieMiscConfigDB. The comments inside this method describe the sequence that
        /// every later method repeats. Later methods change only the return type, except Imp1056,
        /// which also changes how the argument is pushed.
        /// </summary>
        public PetPassBarrieMiscConfigDB __Gen_Delegate_Imp1030(int p0)
        {
		    // The lock stops other threads from pushing onto the same Lua state between
		    // pcall_prepare and lua_settop. Interleaved pushes would move values away from the
		    // indices this method reads. The lock statement also releases the lock if any step
		    // inside throws.
		    lock (luaEnv.luaEnvLock)
		    {
			    // rawL is the native state pointer that every LuaDLL call below works on.
			    System.IntPtr L = luaEnv.rawL;
			    // pcall_prepare receives errorFuncRef and luaReference and returns the base index
			    // oldTop. The result read and the final settop are both placed relative to oldTop,
			    // so it must be taken before the argument is pushed.
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    // In this integer form the translator is only used after the call, to convert the returned
    // value.
    ObjectTranslator translator = luaEnv.translator;
    // This push is the single argument that the first 1 passed to PCall counts.
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            // Calls with 1 argument and 1 requested result. The lines after this run only if PCall
            // returns normally.
            PCall(L, 1, 1, oldTop);
			        // The one result sits just above oldTop. With oldTop = 5 the value is read
			        // from index 6, and GetObject converts it to the requested type before the
			        // cast.
			        PetPassBarrieMiscConfigDB __gen_ret = (PetPassBarrieMiscConfigDB)translator.GetObject(L, oldTop + 1, typeof(PetPassBarrieMiscConfigDB));
            // Removes the slot at oldTop and everything above it, including the result just read;
            // with oldTop = 5, settop(4) keeps indices 1 to 4. The result has to be in __gen_ret
            // first, because after this line its slot is gone.
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            // __gen_ret is already a C# value, so returning does not touch the Lua stack once the
            // lock is released.
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Same sequence as Imp1030 with an int argument, but the single Lua result becomes a
        /// PetPassBarrierChapterConfigDB. Only the type given to GetObject and the cast change.
        /// </summary>
        public PetPassBarrierChapterConfigDB __Gen_Delegate_Imp1031(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        // The typeof argument and the cast name the same type. If GetObject returns a
			        // non-null object of another type, the cast throws InvalidCastException, so
			        // the two must change together.
			        PetPassBarrierChapterConfigDB __gen_ret = (PetPassBarrierChapterConfigDB)translator.GetObject(L, oldTop + 1, typeof(PetPassBarrierChapterConfigDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns the Lua function's answer for the integer p0 as a PetPassBarrierConfigDB,
        /// holding luaEnv.luaEnvLock for the whole push, call and read.
        /// </summary>
        public PetPassBarrierConfigDB __Gen_Delegate_Imp1032(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        // Index oldTop + 1 holds the answer only because exactly one result was
			        // requested in the PCall line above. Asking for more results would place
			        // further values above it.
			        PetPassBarrierConfigDB __gen_ret = (PetPassBarrierConfigDB)translator.GetObject(L, oldTop + 1, typeof(PetPassBarrierConfigDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Converts the one value the Lua function returns for p0 into a PetPassBarrierTeamRuleDB.
        /// The argument travels as a Lua integer through xlua_pushinteger.
        /// </summary>
        public PetPassBarrierTeamRuleDB __Gen_Delegate_Imp1033(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        PetPassBarrierTeamRuleDB __gen_ret = (PetPassBarrierTeamRuleDB)translator.GetObject(L, oldTop + 1, typeof(PetPassBarrierTeamRuleDB));
            // This reset must stay after GetObject. Run first, it would remove the result slot
            // that GetObject reads.
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a pet_baseDB for the integer p0 by calling the referenced Lua function once
        /// under the environment lock.
        /// </summary>
        public pet_baseDB __Gen_Delegate_Imp1034(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_baseDB __gen_ret = (pet_baseDB)translator.GetObject(L, oldTop + 1, typeof(pet_baseDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_embattleDB variant: one int pushed and one result requested. The result is converted
        /// from index oldTop + 1, and the stack is reset to oldTop - 1 before returning.
        /// </summary>
        public pet_embattleDB __Gen_Delegate_Imp1035(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_embattleDB __gen_ret = (pet_embattleDB)translator.GetObject(L, oldTop + 1, typeof(pet_embattleDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Same call shape as the methods above, returning pet_equip_evolutionDB. The Lua function
        /// gets p0 as its only argument.
        /// </summary>
        public pet_equip_evolutionDB __Gen_Delegate_Imp1036(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    // Each method calls pcall_prepare again, so oldTop reflects the stack when this
			    // call starts, not an earlier call.
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_equip_evolutionDB __gen_ret = (pet_equip_evolutionDB)translator.GetObject(L, oldTop + 1, typeof(pet_equip_evolutionDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Produces a pet_equip_hole_act_cfgDB from the Lua function's single return value for the
        /// integer p0.
        /// </summary>
        public pet_equip_hole_act_cfgDB __Gen_Delegate_Imp1037(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_equip_hole_act_cfgDB __gen_ret = (pet_equip_hole_act_cfgDB)translator.GetObject(L, oldTop + 1, typeof(pet_equip_hole_act_cfgDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a pet_equip_infoDB. As in every method here, the result is copied out before
        /// lua_settop removes its slot.
        /// </summary>
        public pet_equip_infoDB __Gen_Delegate_Imp1038(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_equip_infoDB __gen_ret = (pet_equip_infoDB)translator.GetObject(L, oldTop + 1, typeof(pet_equip_infoDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_equip_main_attrDB variant of the one-int-in, one-object-out call.
        /// </summary>
        public pet_equip_main_attrDB __Gen_Delegate_Imp1039(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            // The first 1 is the argument count, matching the one push above. The second is the
            // result count, matching the single read below. Both must change together with the
            // pushes and reads.
            PCall(L, 1, 1, oldTop);
			        pet_equip_main_attrDB __gen_ret = (pet_equip_main_attrDB)translator.GetObject(L, oldTop + 1, typeof(pet_equip_main_attrDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 and converts the result to pet_feedDB.
        /// </summary>
        public pet_feedDB __Gen_Delegate_Imp1040(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_feedDB __gen_ret = (pet_feedDB)translator.GetObject(L, oldTop + 1, typeof(pet_feedDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_feed_unlockDB variant. Its body differs from Imp1040 only in the type named in
        /// GetObject and the cast.
        /// </summary>
        public pet_feed_unlockDB __Gen_Delegate_Imp1041(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_feed_unlockDB __gen_ret = (pet_feed_unlockDB)translator.GetObject(L, oldTop + 1, typeof(pet_feed_unlockDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a pet_fetterDB for p0; the whole exchange with Lua happens while
        /// luaEnv.luaEnvLock is held.
        /// </summary>
        public pet_fetterDB __Gen_Delegate_Imp1042(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_fetterDB __gen_ret = (pet_fetterDB)translator.GetObject(L, oldTop + 1, typeof(pet_fetterDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_formationDB variant of the same lock, prepare, push, call, read and reset sequence.
        /// </summary>
        public pet_formationDB __Gen_Delegate_Imp1043(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_formationDB __gen_ret = (pet_formationDB)translator.GetObject(L, oldTop + 1, typeof(pet_formationDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Converts the single Lua return value for p0 into a pet_levelDB.
        /// </summary>
        public pet_levelDB __Gen_Delegate_Imp1044(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        // Whatever Lua type the function returned is handed to GetObject. A non-null
			        // object of another type makes the cast throw.
			        pet_levelDB __gen_ret = (pet_levelDB)translator.GetObject(L, oldTop + 1, typeof(pet_levelDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_raceDB variant: p0 goes in as a Lua integer and one result comes back.
        /// </summary>
        public pet_raceDB __Gen_Delegate_Imp1045(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_raceDB __gen_ret = (pet_raceDB)translator.GetObject(L, oldTop + 1, typeof(pet_raceDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns the Lua function's result for p0 as a pet_scene_heightDB.
        /// </summary>
        public pet_scene_heightDB __Gen_Delegate_Imp1046(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_scene_heightDB __gen_ret = (pet_scene_heightDB)translator.GetObject(L, oldTop + 1, typeof(pet_scene_heightDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// pet_skillDB variant of the integer-argument call.
        /// </summary>
        public pet_skillDB __Gen_Delegate_Imp1047(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        pet_skillDB __gen_ret = (pet_skillDB)translator.GetObject(L, oldTop + 1, typeof(pet_skillDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a plant_posDB from one call of the referenced Lua function with p0.
        /// </summary>
        public plant_posDB __Gen_Delegate_Imp1048(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        plant_posDB __gen_ret = (plant_posDB)translator.GetObject(L, oldTop + 1, typeof(plant_posDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// playerSystemSkillDB variant. The translator local is read from luaEnv on each call, not
        /// kept in the bridge between calls.
        /// </summary>
        public playerSystemSkillDB __Gen_Delegate_Imp1049(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        playerSystemSkillDB __gen_ret = (playerSystemSkillDB)translator.GetObject(L, oldTop + 1, typeof(playerSystemSkillDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Converts the Lua result for p0 to playersystem_attri_csv_jsonDB.
        /// </summary>
        public playersystem_attri_csv_jsonDB __Gen_Delegate_Imp1050(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        playersystem_attri_csv_jsonDB __gen_ret = (playersystem_attri_csv_jsonDB)translator.GetObject(L, oldTop + 1, typeof(playersystem_attri_csv_jsonDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// playersystem_lua_jsonDB variant of the same sequence.
        /// </summary>
        public playersystem_lua_jsonDB __Gen_Delegate_Imp1051(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        playersystem_lua_jsonDB __gen_ret = (playersystem_lua_jsonDB)translator.GetObject(L, oldTop + 1, typeof(playersystem_lua_jsonDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a player_red_packetDB. A zero or negative p0 is pushed unchanged, since nothing
        /// checks its range before xlua_pushinteger.
        /// </summary>
        public player_red_packetDB __Gen_Delegate_Imp1052(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        player_red_packetDB __gen_ret = (player_red_packetDB)translator.GetObject(L, oldTop + 1, typeof(player_red_packetDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// player_sys_eqp_expDB variant of the one-int call.
        /// </summary>
        public player_sys_eqp_expDB __Gen_Delegate_Imp1053(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        player_sys_eqp_expDB __gen_ret = (player_sys_eqp_expDB)translator.GetObject(L, oldTop + 1, typeof(player_sys_eqp_expDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a player_sys_eqp_strengthenDB for the integer p0.
        /// </summary>
        public player_sys_eqp_strengthenDB __Gen_Delegate_Imp1054(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        player_sys_eqp_strengthenDB __gen_ret = (player_sys_eqp_strengthenDB)translator.GetObject(L, oldTop + 1, typeof(player_sys_eqp_strengthenDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// player_sys_eqp_suitDB variant, the last integer-argument method before the
        /// object-argument one that follows.
        /// </summary>
        public player_sys_eqp_suitDB __Gen_Delegate_Imp1055(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        player_sys_eqp_suitDB __gen_ret = (player_sys_eqp_suitDB)translator.GetObject(L, oldTop + 1, typeof(player_sys_eqp_suitDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Unlike its neighbours, takes p0 as object and pushes it with translator.PushAny. The Lua
        /// function receives whatever Lua value the translator produces for p0, and the result is
        /// converted to plugin_posDB.
        /// </summary>
        public plugin_posDB __Gen_Delegate_Imp1056(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    // Here the translator is needed before the call as well, because pushing the argument goes
    // through it.
    ObjectTranslator translator = luaEnv.translator;
    // PCall below is told 1 argument, so this push has to leave exactly one value on the stack for
    // the call to line up.
    translator.PushAny(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        plugin_posDB __gen_ret = (plugin_posDB)translator.GetObject(L, oldTop + 1, typeof(plugin_posDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Back to the integer form: returns a powerbossDB for p0.
        /// </summary>
        public powerbossDB __Gen_Delegate_Imp1057(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        powerbossDB __gen_ret = (powerbossDB)translator.GetObject(L, oldTop + 1, typeof(powerbossDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// preload_audioDB variant of the integer call.
        /// </summary>
        public preload_audioDB __Gen_Delegate_Imp1058(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        preload_audioDB __gen_ret = (preload_audioDB)translator.GetObject(L, oldTop + 1, typeof(preload_audioDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a private_notificationDB built from the Lua function's single result.
        /// </summary>
        public private_notificationDB __Gen_Delegate_Imp1059(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        private_notificationDB __gen_ret = (private_notificationDB)translator.GetObject(L, oldTop + 1, typeof(private_notificationDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// protectCyHeroCfgDB variant of the same sequence.
        /// </summary>
        public protectCyHeroCfgDB __Gen_Delegate_Imp1060(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        protectCyHeroCfgDB __gen_ret = (protectCyHeroCfgDB)translator.GetObject(L, oldTop + 1, typeof(protectCyHeroCfgDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a QiTianLeDB for p0.
        /// </summary>
        public QiTianLeDB __Gen_Delegate_Imp1061(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        QiTianLeDB __gen_ret = (QiTianLeDB)translator.GetObject(L, oldTop + 1, typeof(QiTianLeDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// QiTianLeProgressAwardsDB variant of the integer call.
        /// </summary>
        public QiTianLeProgressAwardsDB __Gen_Delegate_Imp1062(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        QiTianLeProgressAwardsDB __gen_ret = (QiTianLeProgressAwardsDB)translator.GetObject(L, oldTop + 1, typeof(QiTianLeProgressAwardsDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a QiTianLePublicDB. Like the rest, it requests one result, and only the value at
        /// oldTop + 1 is read.
        /// </summary>
        public QiTianLePublicDB __Gen_Delegate_Imp1063(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        QiTianLePublicDB __gen_ret = (QiTianLePublicDB)translator.GetObject(L, oldTop + 1, typeof(QiTianLePublicDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// question_databaseDB variant of the same sequence.
        /// </summary>
        public question_databaseDB __Gen_Delegate_Imp1064(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        question_databaseDB __gen_ret = (question_databaseDB)translator.GetObject(L, oldTop + 1, typeof(question_databaseDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a question_sunday_awardDB for p0.
        /// </summary>
        public question_sunday_awardDB __Gen_Delegate_Imp1065(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        question_sunday_awardDB __gen_ret = (question_sunday_awardDB)translator.GetObject(L, oldTop + 1, typeof(question_sunday_awardDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// RaiseDragonsCultureDB variant of the integer call.
        /// </summary>
        public RaiseDragonsCultureDB __Gen_Delegate_Imp1066(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        // With oldTop = 8 this reads index 9, and the next line's settop(7) removes
			        // indices 8 and 9 together.
			        RaiseDragonsCultureDB __gen_ret = (RaiseDragonsCultureDB)translator.GetObject(L, oldTop + 1, typeof(RaiseDragonsCultureDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a RaiseDragonsOverviewDB from the single Lua result.
        /// </summary>
        public RaiseDragonsOverviewDB __Gen_Delegate_Imp1067(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        RaiseDragonsOverviewDB __gen_ret = (RaiseDragonsOverviewDB)translator.GetObject(L, oldTop + 1, typeof(RaiseDragonsOverviewDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// RaiseDragonsUpGradeDB variant of the same sequence.
        /// </summary>
        public RaiseDragonsUpGradeDB __Gen_Delegate_Imp1068(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        RaiseDragonsUpGradeDB __gen_ret = (RaiseDragonsUpGradeDB)translator.GetObject(L, oldTop + 1, typeof(RaiseDragonsUpGradeDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a RaiseDragonsUpLevelDB for p0.
        /// </summary>
        public RaiseDragonsUpLevelDB __Gen_Delegate_Imp1069(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        RaiseDragonsUpLevelDB __gen_ret = (RaiseDragonsUpLevelDB)translator.GetObject(L, oldTop + 1, typeof(RaiseDragonsUpLevelDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// RaiseDragonsWashDB variant of the integer call.
        /// </summary>
        public RaiseDragonsWashDB __Gen_Delegate_Imp1070(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        RaiseDragonsWashDB __gen_ret = (RaiseDragonsWashDB)translator.GetObject(L, oldTop + 1, typeof(RaiseDragonsWashDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a ranking_baseDB from the single Lua result for p0.
        /// </summary>
        public ranking_baseDB __Gen_Delegate_Imp1071(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        ranking_baseDB __gen_ret = (ranking_baseDB)translator.GetObject(L, oldTop + 1, typeof(ranking_baseDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// realmDB variant of the one-int, one-result call.
        /// </summary>
        public realmDB __Gen_Delegate_Imp1072(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        realmDB __gen_ret = (realmDB)translator.GetObject(L, oldTop + 1, typeof(realmDB));
            // lua_settop runs inside the lock, so a thread that takes the lock next finds the
            // stack already reset.
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a RechargeGradeDB for p0.
        /// </summary>
        public RechargeGradeDB __Gen_Delegate_Imp1073(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        RechargeGradeDB __gen_ret = (RechargeGradeDB)translator.GetObject(L, oldTop + 1, typeof(RechargeGradeDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// red_packetDB variant of the integer call.
        /// </summary>
        public red_packetDB __Gen_Delegate_Imp1074(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        red_packetDB __gen_ret = (red_packetDB)translator.GetObject(L, oldTop + 1, typeof(red_packetDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a refineSpirit_publicDB for p0.
        /// </summary>
        public refineSpirit_publicDB __Gen_Delegate_Imp1075(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        refineSpirit_publicDB __gen_ret = (refineSpirit_publicDB)translator.GetObject(L, oldTop + 1, typeof(refineSpirit_publicDB));
            // If PCall throws, this line and the settop after it are skipped, and the lock is
            // released as the exception leaves the lock block.
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
        /// <summary>
        /// Returns a regressCumulativeRechargeCfgDB by the same lock, prepare, push, call, read and
        /// reset order as every integer method above.
        /// </summary>
        public regressCumulativeRechargeCfgDB __Gen_Delegate_Imp1076(int p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    System.IntPtr L = luaEnv.rawL;
			    int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
			    
    ObjectTranslator translator = luaEnv.translator;
    XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
    
            PCall(L, 1, 1, oldTop);
			        regressCumulativeRechargeCfgDB __gen_ret = (regressCumulativeRechargeCfgDB)translator.GetObject(L, oldTop + 1, typeof(regressCumulativeRechargeCfgDB));
            XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
        }
        
    }
}
