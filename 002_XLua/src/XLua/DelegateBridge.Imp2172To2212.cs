/*
 * Calls a Lua function held by this bridge with one argument and converts its single return value
 * to a fixed C# type, with one method per return type. Each method takes the environment lock and
 * pushes the error handler and the referenced function. It then pushes the argument, runs a
 * protected call that expects one result, and reads that result from the stack slot just above the
 * handler. Finally it trims the stack back to its height before the call. The methods share the
 * bridge's luaEnv, errorFuncRef and luaReference and differ only in the result type they request.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Returns what the referenced Lua function gives back for p0, converted to a list of
        /// rewardNode. The steps below are the pattern every method in this class repeats, so a
        /// change to one usually belongs in all of them.
        /// </summary>
        public List<GameActivity2.rewardNode> __Gen_Delegate_Imp2172(object p0)
        {
            // Every use of the shared Lua state goes through luaEnvLock, because the state has one
            // stack that concurrent threads would interleave on. The C# lock is reentrant, so a
            // Lua function that calls back into C# and reaches another bridge method on the same
            // thread does not block itself.
            lock (luaEnv.luaEnvLock)
            {
                // The raw state pointer is only used while the lock is held, since it addresses
                // the same stack every other bridge call works on.
                IntPtr L = luaEnv.rawL;
                // pcall_prepare leaves the error handler at index errFunc and the function named
                // by luaReference right above it. Worked stack: with 3 values already present, the
                // handler lands at 4 (errFunc = 4), the function at 5, and p0 then goes to 6.
                // errFunc is recomputed on each call because the stack height on entry can differ.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny picks the Lua representation from the runtime type of p0, so one object
                // parameter covers every argument type without typed overloads.
                translator.PushAny(L, p0);
                // One argument in, one result out. The protected call removes the function and p0
                // and leaves exactly one value where the function was, slot errFunc + 1 (5 in the
                // trace above). errFunc tells the call where the handler sits. Only a normal
                // return from PCall reaches the read below.
                PCall(L, 1, 1, errFunc);
                // GetObject converts the value in that slot toward the requested list type. The
                // explicit cast throws if it gets back a non-null object of some other type.
                List<GameActivity2.rewardNode> result = (List<GameActivity2.rewardNode>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.rewardNode>));
                // Setting the top to errFunc - 1 drops the handler and the result together,
                // returning the stack to its height on entry (3 in the trace). Without this, every
                // call would leave two values behind. It must come after the read, or the result
                // would be discarded before conversion.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                // Returning from inside the lock block releases luaEnvLock on the way out.
                return result;
            }
        }

        /// <summary>
        /// Same sequence as the first method, with the one result converted to a list of
        /// FortuneCatBuyRecord. The 1, 1 counts given to PCall match the single p0 pushed and the
        /// single slot read back.
        /// </summary>
        public List<GameActivity2.FortuneCatBuyRecord> __Gen_Delegate_Imp2173(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.FortuneCatBuyRecord> result = (List<GameActivity2.FortuneCatBuyRecord>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.FortuneCatBuyRecord>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single ButtonState rather than a list. The value at errFunc + 1 goes through
        /// GetObject for that type and is then cast, so a Lua result of a different shape fails at
        /// the cast.
        /// </summary>
        public GameActivity2.ButtonState __Gen_Delegate_Imp2174(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The slot index is relative to errFunc, not to the stack top, so it stays correct
                // however many values sat on the stack before pcall_prepare ran.
                GameActivity2.ButtonState result = (GameActivity2.ButtonState)translator.GetObject(L, errFunc + 1, typeof(GameActivity2.ButtonState));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the Lua result to a list of SuperTurnTableNode. The conversion happens while
        /// the lock is still held, so no other bridge call can disturb the slot being read.
        /// </summary>
        public List<GameActivity2.SuperTurnTableNode> __Gen_Delegate_Imp2175(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.SuperTurnTableNode> result = (List<GameActivity2.SuperTurnTableNode>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.SuperTurnTableNode>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of HappyCollectWordNode from the Lua call. The translator is read from
        /// luaEnv on each call rather than kept in a field, so it always belongs to the environment
        /// whose lock is held.
        /// </summary>
        public List<GameActivity2.HappyCollectWordNode> __Gen_Delegate_Imp2176(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.HappyCollectWordNode> result = (List<GameActivity2.HappyCollectWordNode>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.HappyCollectWordNode>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of LimitShopItemNode. The next method asks for a single LimitShopItemNode,
        /// so the two differ only in the target type handed to GetObject.
        /// </summary>
        public List<GameActivity2.LimitShopItemNode> __Gen_Delegate_Imp2177(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.LimitShopItemNode> result = (List<GameActivity2.LimitShopItemNode>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.LimitShopItemNode>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns one LimitShopItemNode for p0, using the same push, call, read and trim order as
        /// the list variant above it.
        /// </summary>
        public GameActivity2.LimitShopItemNode __Gen_Delegate_Imp2178(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity2.LimitShopItemNode result = (GameActivity2.LimitShopItemNode)translator.GetObject(L, errFunc + 1, typeof(GameActivity2.LimitShopItemNode));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of InfiniteTurnplateRecordNode. The function called is always the one
        /// luaReference names for this bridge instance, and errors go to the handler named by
        /// errorFuncRef.
        /// </summary>
        public List<GameActivity2.InfiniteTurnplateRecordNode> __Gen_Delegate_Imp2179(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.InfiniteTurnplateRecordNode> result = (List<GameActivity2.InfiniteTurnplateRecordNode>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.InfiniteTurnplateRecordNode>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of RankActivityStruct. Like every method here, it leaves the Lua stack
        /// exactly as tall as it found it once it returns normally.
        /// </summary>
        public List<GameActivity2.RankActivityStruct> __Gen_Delegate_Imp2180(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity2.RankActivityStruct> result = (List<GameActivity2.RankActivityStruct>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity2.RankActivityStruct>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the result to a list of GameActivity.NotifybtInfo. The GameActivity types start
        /// here, after the GameActivity2 ones, but nothing about the stack handling changes.
        /// </summary>
        public List<GameActivity.NotifybtInfo> __Gen_Delegate_Imp2181(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.NotifybtInfo> result = (List<GameActivity.NotifybtInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.NotifybtInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of NotifyRewardInfo. One value is pushed and one is read back, so the
        /// stack peaks two slots above errFunc during the call.
        /// </summary>
        public List<GameActivity.NotifyRewardInfo> __Gen_Delegate_Imp2182(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.NotifyRewardInfo> result = (List<GameActivity.NotifyRewardInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.NotifyRewardInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single NotifyGoodInfo. The value is converted before the stack is trimmed, so
        /// the returned C# object does not depend on the Lua slot staying alive.
        /// </summary>
        public GameActivity.NotifyGoodInfo __Gen_Delegate_Imp2183(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.NotifyGoodInfo result = (GameActivity.NotifyGoodInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyGoodInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single RankSinglePlayerInfo, read from the slot where the called function used
        /// to sit.
        /// </summary>
        public GameActivity.RankSinglePlayerInfo __Gen_Delegate_Imp2184(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.RankSinglePlayerInfo result = (GameActivity.RankSinglePlayerInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.RankSinglePlayerInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of NotifyGoodCount. Both the push and the read use the same translator,
        /// which keeps argument and result conversion inside one environment.
        /// </summary>
        public List<GameActivity.NotifyGoodCount> __Gen_Delegate_Imp2185(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.NotifyGoodCount> result = (List<GameActivity.NotifyGoodCount>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.NotifyGoodCount>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single NotifyDuiHuanInfo through the shared push, protected call, convert and
        /// trim sequence.
        /// </summary>
        public GameActivity.NotifyDuiHuanInfo __Gen_Delegate_Imp2186(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.NotifyDuiHuanInfo result = (GameActivity.NotifyDuiHuanInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyDuiHuanInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of NotifyItemInfo. Only the type passed to GetObject and the cast change
        /// from the neighbouring methods.
        /// </summary>
        public List<GameActivity.NotifyItemInfo> __Gen_Delegate_Imp2187(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.NotifyItemInfo> result = (List<GameActivity.NotifyItemInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.NotifyItemInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single NotifyActivityChange. The lock covers the whole sequence, so another
        /// thread's call cannot land between the push of p0 and the read of the result.
        /// </summary>
        public GameActivity.NotifyActivityChange __Gen_Delegate_Imp2188(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.NotifyActivityChange result = (GameActivity.NotifyActivityChange)translator.GetObject(L, errFunc + 1, typeof(GameActivity.NotifyActivityChange));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of IconPic. The trim to errFunc - 1 also pops the error handler that
        /// pcall_prepare pushed, not just the result.
        /// </summary>
        public List<GameActivity.IconPic> __Gen_Delegate_Imp2189(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.IconPic> result = (List<GameActivity.IconPic>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.IconPic>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single UseInfo converted from the one Lua result.
        /// </summary>
        public GameActivity.UseInfo __Gen_Delegate_Imp2190(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.UseInfo result = (GameActivity.UseInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.UseInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of LuckWheelButtonInfo. Changing the result count given to PCall would
        /// move or leave extra values, and the fixed read at errFunc + 1 and the trim both assume
        /// exactly one.
        /// </summary>
        public List<GameActivity.LuckWheelButtonInfo> __Gen_Delegate_Imp2191(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.LuckWheelButtonInfo> result = (List<GameActivity.LuckWheelButtonInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.LuckWheelButtonInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of RecordInfo through the same stack sequence.
        /// </summary>
        public List<GameActivity.RecordInfo> __Gen_Delegate_Imp2192(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.RecordInfo> result = (List<GameActivity.RecordInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.RecordInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of RewardInfo. p0 is handed to PushAny unchanged, so whatever it holds is
        /// what the Lua function receives.
        /// </summary>
        public List<GameActivity.RewardInfo> __Gen_Delegate_Imp2193(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.RewardInfo> result = (List<GameActivity.RewardInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.RewardInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of SendRewardInfo. The argument slot at errFunc + 2 is consumed by the
        /// call and never read back.
        /// </summary>
        public List<GameActivity.SendRewardInfo> __Gen_Delegate_Imp2194(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.SendRewardInfo> result = (List<GameActivity.SendRewardInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.SendRewardInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single ScoreInfo. The stack height on return is errFunc - 1, the same as on
        /// entry before pcall_prepare.
        /// </summary>
        public GameActivity.ScoreInfo __Gen_Delegate_Imp2195(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.ScoreInfo result = (GameActivity.ScoreInfo)translator.GetObject(L, errFunc + 1, typeof(GameActivity.ScoreInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of DonateItem converted from the Lua result.
        /// </summary>
        public List<GameActivity.DonateItem> __Gen_Delegate_Imp2196(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.DonateItem> result = (List<GameActivity.DonateItem>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.DonateItem>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of GoldEggInfo. The lock is released when this method returns, including
        /// when the conversion or cast throws.
        /// </summary>
        public List<GameActivity.GoldEggInfo> __Gen_Delegate_Imp2197(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.GoldEggInfo> result = (List<GameActivity.GoldEggInfo>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.GoldEggInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of rDonateDes through the same sequence.
        /// </summary>
        public List<GameActivity.rDonateDes> __Gen_Delegate_Imp2198(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.rDonateDes> result = (List<GameActivity.rDonateDes>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.rDonateDes>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single rButtonRedPoint, converted from the value left at errFunc + 1.
        /// </summary>
        public GameActivity.rButtonRedPoint __Gen_Delegate_Imp2199(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                GameActivity.rButtonRedPoint result = (GameActivity.rButtonRedPoint)translator.GetObject(L, errFunc + 1, typeof(GameActivity.rButtonRedPoint));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of SearchTreasureRecord, the last of the GameActivity result types in this
        /// class.
        /// </summary>
        public List<GameActivity.SearchTreasureRecord> __Gen_Delegate_Imp2200(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<GameActivity.SearchTreasureRecord> result = (List<GameActivity.SearchTreasureRecord>)translator.GetObject(L, errFunc + 1, typeof(List<GameActivity.SearchTreasureRecord>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of FundNamespace.FundStateLevelInfo. The stack handling is identical even
        /// though the element type comes from another namespace.
        /// </summary>
        public List<FundNamespace.FundStateLevelInfo> __Gen_Delegate_Imp2201(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FundNamespace.FundStateLevelInfo> result = (List<FundNamespace.FundStateLevelInfo>)translator.GetObject(L, errFunc + 1, typeof(List<FundNamespace.FundStateLevelInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single FuBenDisplayInfo.InfoList. The requested type is a nested type, not a
        /// generic list, and GetObject is asked for exactly that type.
        /// </summary>
        public FuBenDisplayInfo.InfoList __Gen_Delegate_Imp2202(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                FuBenDisplayInfo.InfoList result = (FuBenDisplayInfo.InfoList)translator.GetObject(L, errFunc + 1, typeof(FuBenDisplayInfo.InfoList));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of otherReward. The order lock, prepare, push, call, read, trim is the
        /// same as in every other method and must stay that way.
        /// </summary>
        public List<FuBenDisplayInfo.otherReward> __Gen_Delegate_Imp2203(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.otherReward> result = (List<FuBenDisplayInfo.otherReward>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.otherReward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of CommonSpace.AwardItemNode. This is the only CommonSpace result type
        /// among these methods; the steps do not change.
        /// </summary>
        public List<CommonSpace.AwardItemNode> __Gen_Delegate_Imp2204(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<CommonSpace.AwardItemNode> result = (List<CommonSpace.AwardItemNode>)translator.GetObject(L, errFunc + 1, typeof(List<CommonSpace.AwardItemNode>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of sLeftTipsInfo.
        /// </summary>
        public List<FuBenDisplayInfo.sLeftTipsInfo> __Gen_Delegate_Imp2205(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.sLeftTipsInfo> result = (List<FuBenDisplayInfo.sLeftTipsInfo>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.sLeftTipsInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of DisAwardPanel. The next method asks for a list of DisAward, a different
        /// element type, so the two are not interchangeable.
        /// </summary>
        public List<FuBenDisplayInfo.DisAwardPanel> __Gen_Delegate_Imp2206(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.DisAwardPanel> result = (List<FuBenDisplayInfo.DisAwardPanel>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.DisAwardPanel>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of DisAward via the same one-argument, one-result call.
        /// </summary>
        public List<FuBenDisplayInfo.DisAward> __Gen_Delegate_Imp2207(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.DisAward> result = (List<FuBenDisplayInfo.DisAward>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.DisAward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of KingInfo, converted while the lock is still held.
        /// </summary>
        public List<FuBenDisplayInfo.KingInfo> __Gen_Delegate_Imp2208(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.KingInfo> result = (List<FuBenDisplayInfo.KingInfo>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.KingInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of ScoreText from the Lua function's single result.
        /// </summary>
        public List<FuBenDisplayInfo.ScoreText> __Gen_Delegate_Imp2209(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.ScoreText> result = (List<FuBenDisplayInfo.ScoreText>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.ScoreText>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single NoticeInfo. The stack is trimmed back to errFunc - 1 before the return.
        /// </summary>
        public FuBenDisplayInfo.NoticeInfo __Gen_Delegate_Imp2210(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                FuBenDisplayInfo.NoticeInfo result = (FuBenDisplayInfo.NoticeInfo)translator.GetObject(L, errFunc + 1, typeof(FuBenDisplayInfo.NoticeInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of AwardDes.
        /// </summary>
        public List<FuBenDisplayInfo.AwardDes> __Gen_Delegate_Imp2211(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.AwardDes> result = (List<FuBenDisplayInfo.AwardDes>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.AwardDes>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Yields a list of ShowInfo, the last result type in this class, following the same lock,
        /// push, protected call, read and trim sequence as every method above.
        /// </summary>
        public List<FuBenDisplayInfo.ShowInfo> __Gen_Delegate_Imp2212(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                List<FuBenDisplayInfo.ShowInfo> result = (List<FuBenDisplayInfo.ShowInfo>)translator.GetObject(L, errFunc + 1, typeof(List<FuBenDisplayInfo.ShowInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }
    }
}
