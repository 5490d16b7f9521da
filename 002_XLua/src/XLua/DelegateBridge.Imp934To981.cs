/*
 * Each method here calls one Lua function, held by this bridge through luaReference, with a single
 * Int32 argument and turns its one return value into a specific C# type. All 48 methods run the
 * same sequence under luaEnv.luaEnvLock. First, pcall_prepare pushes the error handler and the
 * target function onto the shared Lua stack, and then the integer is pushed. Next, PCall runs the
 * call with one argument and one result, and the translator reads the result from the slot just
 * above the handler. Finally, lua_settop trims the stack back to its height before the call. The
 * methods differ only in the type given to GetObject and the cast, and they share no state beyond
 * the Lua environment, its translator, errorFuncRef and luaReference.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with p0 and returns its result as guildPrivilegeDB.
        /// The steps below are the pattern that every later method in this class repeats, so any
        /// change to stack handling here has to be mirrored in all of them.
        /// </summary>
        public guildPrivilegeDB __Gen_Delegate_Imp934(Int32 p0)
        {
            // The lock serializes every use of the shared raw Lua state. The whole push, call,
            // read and trim sequence has to stay inside it, because another thread working on the
            // stack midway would shift the indices computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                // pcall_prepare pushes the handler found through errorFuncRef, then the function
                // found through luaReference, and returns the handler's absolute stack index.
                // Example: with the stack top at 5, the handler lands at 6 (errFunc = 6) and the
                // function at 7.
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The sole argument goes on top of the function; in the example it occupies index
                // 8. Pushing more values here would also require raising the argument count passed
                // to PCall.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // One argument, one result, errFunc as handler index: the call consumes the
                // function and its argument and leaves one value, so in the example the result
                // sits at 7.
                PCall(_L, 1, 1, errFunc);
                
                
                // errFunc + 1 is the result slot because the handler stays below the call frame.
                // GetObject turns that Lua value into the requested type, and the cast relies on
                // the typeof argument naming the same type as the declared return.
                guildPrivilegeDB __gen_ret = (guildPrivilegeDB)translator.GetObject(_L, errFunc + 1, typeof(guildPrivilegeDB));
                // Setting the top to errFunc - 1 drops both the handler and the result, restoring
                // the entry height (5 in the example). The value is read first because this line
                // discards it, and the trim runs only once PCall has returned.
                LuaAPI.lua_settop(_L, errFunc - 1);
                // The converted object is held in a C# local, so returning it after the stack trim
                // is unaffected by the removal of the Lua slot.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call sequence as the method above, with GuildRaisePigCopyDB as the target type. p0
        /// is the only value handed to Lua, and the return is the conversion of the function's
        /// first result.
        /// </summary>
        public GuildRaisePigCopyDB __Gen_Delegate_Imp935(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildRaisePigCopyDB __gen_ret = (GuildRaisePigCopyDB)translator.GetObject(_L, errFunc + 1, typeof(GuildRaisePigCopyDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua function's single result as GuildRaisePigsLevelAwardDB. The handler
        /// index from pcall_prepare anchors both the read at errFunc + 1 and the trim at errFunc -
        /// 1, so the two offsets have to change together.
        /// </summary>
        public GuildRaisePigsLevelAwardDB __Gen_Delegate_Imp936(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildRaisePigsLevelAwardDB __gen_ret = (GuildRaisePigsLevelAwardDB)translator.GetObject(_L, errFunc + 1, typeof(GuildRaisePigsLevelAwardDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public GuildRaisePigsPublicDB __Gen_Delegate_Imp937(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // A result count of 1 makes errFunc + 1 the only slot to read. Under Lua call
                // rules, extra return values are dropped, and a missing one arrives as nil.
                PCall(_L, 1, 1, errFunc);
                
                
                GuildRaisePigsPublicDB __gen_ret = (GuildRaisePigsPublicDB)translator.GetObject(_L, errFunc + 1, typeof(GuildRaisePigsPublicDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the result to GuildSecretPlaceCfgDB. translator is fetched before the call but
        /// used only after it, and it comes from the same luaEnv whose lock is held.
        /// </summary>
        public GuildSecretPlaceCfgDB __Gen_Delegate_Imp938(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildSecretPlaceCfgDB __gen_ret = (GuildSecretPlaceCfgDB)translator.GetObject(_L, errFunc + 1, typeof(GuildSecretPlaceCfgDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public GuildTitleDB __Gen_Delegate_Imp939(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // xlua_pushinteger pushes the Int32 as a Lua integer, so zero and negative values
                // reach the Lua function as they are.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildTitleDB __gen_ret = (GuildTitleDB)translator.GetObject(_L, errFunc + 1, typeof(GuildTitleDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridges to GuildVaultDB. The Lua state pointer is read from luaEnv inside the lock, so
        /// it is the state that the lock guards.
        /// </summary>
        public GuildVaultDB __Gen_Delegate_Imp940(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildVaultDB __gen_ret = (GuildVaultDB)translator.GetObject(_L, errFunc + 1, typeof(GuildVaultDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public GuildWelfareDB __Gen_Delegate_Imp941(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                // Reading the result before lua_settop matters, because after the trim the slot at
                // errFunc + 1 is no longer part of the stack.
                GuildWelfareDB __gen_ret = (GuildWelfareDB)translator.GetObject(_L, errFunc + 1, typeof(GuildWelfareDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-in, one-out call typed as GuildWineShopDB. When PCall returns normally, the
        /// stack height at return equals the height at entry.
        /// </summary>
        public GuildWineShopDB __Gen_Delegate_Imp942(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildWineShopDB __gen_ret = (GuildWineShopDB)translator.GetObject(_L, errFunc + 1, typeof(GuildWineShopDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public GuildWingRoomDB __Gen_Delegate_Imp943(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                // errFunc is an absolute index, not an offset from the top. That is why the later
                // offsets stay valid even though the stack grows when the argument is pushed.
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                GuildWingRoomDB __gen_ret = (GuildWingRoomDB)translator.GetObject(_L, errFunc + 1, typeof(GuildWingRoomDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Typed bridge for guild_assistDB. GetObject receives the target type so the translator
        /// can pick how to turn the Lua value into that C# type before the cast.
        /// </summary>
        public guild_assistDB __Gen_Delegate_Imp944(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                guild_assistDB __gen_ret = (guild_assistDB)translator.GetObject(_L, errFunc + 1, typeof(guild_assistDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public Guild_bossDB __Gen_Delegate_Imp945(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // The handler sits below the function at errFunc, so the call works only on the
                // slots above it and leaves the handler and everything beneath in place.
                PCall(_L, 1, 1, errFunc);
                
                
                Guild_bossDB __gen_ret = (Guild_bossDB)translator.GetObject(_L, errFunc + 1, typeof(Guild_bossDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridge returning guild_groupBuyDB. The C# lock statement releases luaEnvLock on every
        /// exit from the block, including an exception leaving PCall or GetObject.
        /// </summary>
        public guild_groupBuyDB __Gen_Delegate_Imp946(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                guild_groupBuyDB __gen_ret = (guild_groupBuyDB)translator.GetObject(_L, errFunc + 1, typeof(guild_groupBuyDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public Guild_levelDB __Gen_Delegate_Imp947(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                Guild_levelDB __gen_ret = (Guild_levelDB)translator.GetObject(_L, errFunc + 1, typeof(Guild_levelDB));
                // Worked case: errFunc = 3 means two values were on the stack before the call, and
                // trimming to 2 leaves exactly those.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls into Lua with p0 and yields a guild_skillDB. The argument count given to PCall
        /// matches the single push, which keeps the function at errFunc + 1 as the call target.
        /// </summary>
        public guild_skillDB __Gen_Delegate_Imp948(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                guild_skillDB __gen_ret = (guild_skillDB)translator.GetObject(_L, errFunc + 1, typeof(guild_skillDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public Guild_upgradeDB __Gen_Delegate_Imp949(Int32 p0)
        {
            // Every method here locks the same object, so two bridge calls on one environment from
            // different threads never interleave their stack operations.
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                Guild_upgradeDB __gen_ret = (Guild_upgradeDB)translator.GetObject(_L, errFunc + 1, typeof(Guild_upgradeDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns guild_war_awardDB. p0 travels as the only Lua argument, and the returned object
        /// is built purely from what the Lua function gives back.
        /// </summary>
        public guild_war_awardDB __Gen_Delegate_Imp950(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                guild_war_awardDB __gen_ret = (guild_war_awardDB)translator.GetObject(_L, errFunc + 1, typeof(guild_war_awardDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public guild_wine_shop_refreshDB __Gen_Delegate_Imp951(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // A fresh Lua integer is pushed on each invocation. Nothing from an earlier call
                // remains above the entry height, because that call trimmed back to its own entry
                // height.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                guild_wine_shop_refreshDB __gen_ret = (guild_wine_shop_refreshDB)translator.GetObject(_L, errFunc + 1, typeof(guild_wine_shop_refreshDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Typed wrapper yielding handbook_seedeDB, using the same five stack steps in the same
        /// order: prepare, push, call, read, trim.
        /// </summary>
        public handbook_seedeDB __Gen_Delegate_Imp952(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                handbook_seedeDB __gen_ret = (handbook_seedeDB)translator.GetObject(_L, errFunc + 1, typeof(handbook_seedeDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public headiconDB __Gen_Delegate_Imp953(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                // errFunc + 1 held the function before the call, and after it the same slot holds
                // the single result, so no separate result index has to be tracked.
                headiconDB __gen_ret = (headiconDB)translator.GetObject(_L, errFunc + 1, typeof(headiconDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns HelpDB for p0. luaReference selects which Lua function runs and errorFuncRef
        /// which handler sits below it; both are read from this bridge instance.
        /// </summary>
        public HelpDB __Gen_Delegate_Imp954(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                HelpDB __gen_ret = (HelpDB)translator.GetObject(_L, errFunc + 1, typeof(HelpDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public helpSystemXSCfgDB __Gen_Delegate_Imp955(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                helpSystemXSCfgDB __gen_ret = (helpSystemXSCfgDB)translator.GetObject(_L, errFunc + 1, typeof(helpSystemXSCfgDB));
                // Example: an entry top of 0 gives errFunc = 1 and the result at 2, and settop(0)
                // empties the stack again.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua return into HeroCfgDB. All work on _L happens while the lock is held,
        /// and only the converted object leaves the block.
        /// </summary>
        public HeroCfgDB __Gen_Delegate_Imp956(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                HeroCfgDB __gen_ret = (HeroCfgDB)translator.GetObject(_L, errFunc + 1, typeof(HeroCfgDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public HeroOfficialPositionDB __Gen_Delegate_Imp957(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                // This has to be the first stack operation inside the lock, because the argument
                // push, the call, the read and the trim all depend on the handler and function it
                // places.
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                HeroOfficialPositionDB __gen_ret = (HeroOfficialPositionDB)translator.GetObject(_L, errFunc + 1, typeof(HeroOfficialPositionDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Yields HeroRecruitRuleDB. p0 is passed through with no range check on the C# side, so
        /// any validation of it happens, if at all, in the Lua function.
        /// </summary>
        public HeroRecruitRuleDB __Gen_Delegate_Imp958(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                HeroRecruitRuleDB __gen_ret = (HeroRecruitRuleDB)translator.GetObject(_L, errFunc + 1, typeof(HeroRecruitRuleDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public HeroUpLevelDB __Gen_Delegate_Imp959(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // One argument and one result match this method's single Int32 parameter and
                // single return value.
                PCall(_L, 1, 1, errFunc);
                
                
                HeroUpLevelDB __gen_ret = (HeroUpLevelDB)translator.GetObject(_L, errFunc + 1, typeof(HeroUpLevelDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridge typed as HeroUpStarDB. The cast applies to GetObject's object return, so the
        /// declared return type and the typeof argument have to name the same class.
        /// </summary>
        public HeroUpStarDB __Gen_Delegate_Imp960(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                HeroUpStarDB __gen_ret = (HeroUpStarDB)translator.GetObject(_L, errFunc + 1, typeof(HeroUpStarDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public hiddenWeapon_baseDB __Gen_Delegate_Imp961(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                // Stack cleanup is left to the lua_settop below, which removes the result together
                // with the handler.
                hiddenWeapon_baseDB __gen_ret = (hiddenWeapon_baseDB)translator.GetObject(_L, errFunc + 1, typeof(hiddenWeapon_baseDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns hiddenWeapon_publicDB. At its highest point during this method, the stack holds
        /// the handler, the function and the argument above the entry height.
        /// </summary>
        public hiddenWeapon_publicDB __Gen_Delegate_Imp962(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                hiddenWeapon_publicDB __gen_ret = (hiddenWeapon_publicDB)translator.GetObject(_L, errFunc + 1, typeof(hiddenWeapon_publicDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public hiddenWeapon_superAttrDB __Gen_Delegate_Imp963(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // The call consumes the function and argument pushed above the handler. With a
                // starting height of 4, the handler is at 5, and slots 6 and 7 collapse into a
                // single result at 6.
                PCall(_L, 1, 1, errFunc);
                
                
                hiddenWeapon_superAttrDB __gen_ret = (hiddenWeapon_superAttrDB)translator.GetObject(_L, errFunc + 1, typeof(hiddenWeapon_superAttrDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridge for hjwq_make_configDB. The return is a C# reference, so the caller can keep it
        /// after the Lua stack has been trimmed.
        /// </summary>
        public hjwq_make_configDB __Gen_Delegate_Imp964(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                hjwq_make_configDB __gen_ret = (hjwq_make_configDB)translator.GetObject(_L, errFunc + 1, typeof(hjwq_make_configDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public housePet_baseDB __Gen_Delegate_Imp965(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                housePet_baseDB __gen_ret = (housePet_baseDB)translator.GetObject(_L, errFunc + 1, typeof(housePet_baseDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the referenced function with p0 and returns housePet_levelDB. The translator comes
        /// from the same luaEnv as _L, which keeps conversion and the stack tied to one
        /// environment.
        /// </summary>
        public housePet_levelDB __Gen_Delegate_Imp966(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                housePet_levelDB __gen_ret = (housePet_levelDB)translator.GetObject(_L, errFunc + 1, typeof(housePet_levelDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public housePet_refineDB __Gen_Delegate_Imp967(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                housePet_refineDB __gen_ret = (housePet_refineDB)translator.GetObject(_L, errFunc + 1, typeof(housePet_refineDB));
                // Trimming to errFunc - 1, rather than popping a fixed count, restores the entry
                // height no matter how many slots are above the handler.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns housePet_starDB. The call is synchronous, so the Lua function has finished
        /// before GetObject reads its result.
        /// </summary>
        public housePet_starDB __Gen_Delegate_Imp968(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                housePet_starDB __gen_ret = (housePet_starDB)translator.GetObject(_L, errFunc + 1, typeof(housePet_starDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public huodongzhouDB __Gen_Delegate_Imp969(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // errFunc tells PCall where the handler sits, and it is the same index that the
                // later read and trim are based on.
                PCall(_L, 1, 1, errFunc);
                
                
                huodongzhouDB __gen_ret = (huodongzhouDB)translator.GetObject(_L, errFunc + 1, typeof(huodongzhouDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Typed bridge for itemdefDB: one Int32 in and one converted object out, with no state
        /// kept in the method between calls.
        /// </summary>
        public itemdefDB __Gen_Delegate_Imp970(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                itemdefDB __gen_ret = (itemdefDB)translator.GetObject(_L, errFunc + 1, typeof(itemdefDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public jinjie_fb_configDB __Gen_Delegate_Imp971(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The argument has to be pushed after pcall_prepare so it lands above the
                // function, which is where a Lua call expects its arguments.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                jinjie_fb_configDB __gen_ret = (jinjie_fb_configDB)translator.GetObject(_L, errFunc + 1, typeof(jinjie_fb_configDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns jobskilldefDB. translator, _L and errFunc are locals, so concurrent callers
        /// share only luaEnv, and the lock guards that.
        /// </summary>
        public jobskilldefDB __Gen_Delegate_Imp972(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                jobskilldefDB __gen_ret = (jobskilldefDB)translator.GetObject(_L, errFunc + 1, typeof(jobskilldefDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public jqfb_configDB __Gen_Delegate_Imp973(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                jqfb_configDB __gen_ret = (jqfb_configDB)translator.GetObject(_L, errFunc + 1, typeof(jqfb_configDB));
                // Worked case: errFunc = 10 means 9 values were below the handler, and settop(9)
                // removes the handler at 10 and the result at 11.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bridge returning jumpmapDB. The step order matters: reading before PCall would read the
        /// function slot instead of its result.
        /// </summary>
        public jumpmapDB __Gen_Delegate_Imp974(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                jumpmapDB __gen_ret = (jumpmapDB)translator.GetObject(_L, errFunc + 1, typeof(jumpmapDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public jumpmapdataDB __Gen_Delegate_Imp975(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                // The result at errFunc + 1 is converted as jumpmapdataDB. This is a different
                // target type from the method above, even though the stack layout is the same.
                jumpmapdataDB __gen_ret = (jumpmapdataDB)translator.GetObject(_L, errFunc + 1, typeof(jumpmapdataDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns jyfb_configDB for p0 with the same protected-call layout. Nothing is cached
        /// here, so every invocation enters Lua again.
        /// </summary>
        public jyfb_configDB __Gen_Delegate_Imp976(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                jyfb_configDB __gen_ret = (jyfb_configDB)translator.GetObject(_L, errFunc + 1, typeof(jyfb_configDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public KillDevilCfgDB __Gen_Delegate_Imp977(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Zero and negative values are pushed like any other Int32, and no value is
                // treated as a special case before the call.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                KillDevilCfgDB __gen_ret = (KillDevilCfgDB)translator.GetObject(_L, errFunc + 1, typeof(KillDevilCfgDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Typed bridge for kingkneelDB. C# Monitor locks are reentrant, so if the Lua function
        /// calls back into a bridge of the same environment on the same thread, taking luaEnvLock
        /// again does not block.
        /// </summary>
        public kingkneelDB __Gen_Delegate_Imp978(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                kingkneelDB __gen_ret = (kingkneelDB)translator.GetObject(_L, errFunc + 1, typeof(kingkneelDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public kufuconfigDB __Gen_Delegate_Imp979(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                kufuconfigDB __gen_ret = (kufuconfigDB)translator.GetObject(_L, errFunc + 1, typeof(kufuconfigDB));
                // After this trim the stack is as the caller left it, so a bridge call made from
                // inside another Lua call leaves the outer frame's slots in place.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns level_bag_slotDB converted from the Lua result. Like every method here, it
        /// pushes one value and reads one back.
        /// </summary>
        public level_bag_slotDB __Gen_Delegate_Imp980(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                level_bag_slotDB __gen_ret = (level_bag_slotDB)translator.GetObject(_L, errFunc + 1, typeof(level_bag_slotDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Last bridge of this group, returning level_noticeDB with the same prepare, push, call,
        /// read and trim order. A change to that order has to be applied to all 48 methods alike.
        /// </summary>
        public level_noticeDB __Gen_Delegate_Imp981(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                
                level_noticeDB __gen_ret = (level_noticeDB)translator.GetObject(_L, errFunc + 1, typeof(level_noticeDB));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
