/*
 * Exposes static fields of Global to Lua through pairs of native callbacks. Each _g_get_ method
 * reads one field and pushes it onto the Lua stack. Each _s_set_ method reads a new value from
 * stack slot 1 and stores it in the field. Strings, integers, doubles, floats and booleans move
 * through LuaAPI calls directly, while Unity objects, components, collections, NewChatType and
 * other class types go through the ObjectTranslator found for the calling Lua state. Every
 * callback wraps its work in try/catch and turns a C# exception into a Lua error with luaL_error.
 * The methods keep no state of their own, so a value set from Lua is what later C# reads and later
 * gets see.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class GlobalWrap
    {
        /// <summary>
        /// Getter for the string Global.GetMonsterPigOnlyId. It uses lua_pushstring directly and
        /// needs no ObjectTranslator, because strings map onto native Lua strings.
        /// MonoPInvokeCallback with the lua_CSFunction delegate type lets this static method be
        /// handed to native Lua code on AOT runtimes such as IL2CPP, and every callback in this
        /// file carries it for that reason. No _s_set_ wrapper in this file writes this field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GetMonsterPigOnlyId(RealStatePtr L)
        {
		    // The try covers the whole body so that no C# exception escapes the callback back into
		    // native Lua code.
		    try {
			    LuaAPI.lua_pushstring(L, Global.GetMonsterPigOnlyId);
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text is the
                // prefix followed by the exception type, message and stack trace. The value
                // luaL_error returns is handed straight back to Lua.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // As a lua_CSFunction, the return value is the number of results left on the stack.
            // Here that is 1, for the pushed field value.
            return 1;
        }
        
        /// <summary>
        /// Getter for the InterClient reference in Global.mInterClient. LuaAPI has no push for
        /// arbitrary objects, so the value goes through the translator that belongs to the calling
        /// Lua state.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mInterClient(RealStatePtr L)
        {
		    try {
                // The translator is looked up on every call instead of being kept in a field, so
                // the callback serves whichever Lua state invokes it.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mInterClient);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.netload, whose setter below expects a GarteRel.NetLoadData. It uses
        /// the same translator-based push as mInterClient.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_netload(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.netload);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the UnityEngine.GameObject held in Global.mGameReceive, pushed through the
        /// translator. The field is read at call time, so after _s_set_mGameReceive the next get
        /// returns the new object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mGameReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mGameReceive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.mUIReceive, another GameObject field. It follows the translator path
        /// and leaves one result, like the other object getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mUIReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mUIReceive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the GameObject in Global.mRecieve, pushed through the translator. An
        /// exception from locating the translator or from the push lands in the same catch and
        /// becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mRecieve(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mRecieve);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the GameObject in Global.mWindowLoginPanel. Like every getter here, it leaves
        /// exactly one value on the Lua stack when it succeeds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mWindowLoginPanel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mWindowLoginPanel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.SelectItemEffect, a GameObject field written by
        /// _s_set_SelectItemEffect. Both sides go through the translator of the calling state.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SelectItemEffect(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.SelectItemEffect);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the UIAnchor in Global.mRTAnchor. Component references travel through the
        /// translator just as GameObjects do.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mRTAnchor(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mRTAnchor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.uiMsgReceive, whose setter casts incoming values to UIMsgReceive. The
        /// push itself takes no type argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_uiMsgReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.uiMsgReceive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.mGameMsgReceive, paired with _s_set_mGameMsgReceive, which accepts a
        /// GameMsgReceive.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mGameMsgReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mGameMsgReceive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.server. Plain strings skip the translator and go straight
        /// to lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_server(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.server);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.serverIP, pushed as a Lua string. _s_set_serverIP stores
        /// whatever lua_tostring yields for slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_serverIP(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.serverIP);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.serverPort, pushed with xlua_pushinteger so Lua receives an integer
        /// rather than an object. _s_set_serverPort reads it back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_serverPort(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.serverPort);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.serverkey, pushed directly as a Lua string with no
        /// translator lookup.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_serverkey(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.serverkey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.qdcode1, using the same direct push as the other string
        /// fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_qdcode1(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.qdcode1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.qdcode2. It mirrors _g_get_qdcode1 for the second field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_qdcode2(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.qdcode2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.FontDic, a Dictionary&lt;string, UIFont&gt; judging by its setter's
        /// cast. A generic collection has no native Lua form, so it is pushed through the
        /// translator as a single Lua value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FontDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.FontDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.AtlasDic, a Dictionary&lt;string, UIAtlas&gt; judging by its setter's
        /// cast, pushed through the translator like FontDic.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AtlasDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.AtlasDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.saveLastWords, pushed directly. It pairs with
        /// _s_set_saveLastWords.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_saveLastWords(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.saveLastWords);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.saveLastName, pushed directly as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_saveLastName(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.saveLastName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the integer Global.lastChatType, pushed with xlua_pushinteger. Its setter
        /// reads slot 1 with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_lastChatType(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.lastChatType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the integer Global.eightDiagramsLeftMin. Lua receives whatever the field
        /// holds at the moment of the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_eightDiagramsLeftMin(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.eightDiagramsLeftMin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the bool Global.limitSkillEffectPlay, pushed with lua_pushboolean so Lua sees
        /// true or false rather than a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_limitSkillEffectPlay(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushboolean(L, Global.limitSkillEffectPlay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the integer Global.limitSkillEffectCount, paired with
        /// _s_set_limitSkillEffectCount.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_limitSkillEffectCount(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.limitSkillEffectCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips1. This and the five getters after it differ
        /// only in the field they read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips1(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips2, pushed directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips2(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips3, pushed directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips3(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips3);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips4, pushed directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips4(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips4);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips5, pushed directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips5(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips5);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.FindRoadTips6, the last of the six FindRoadTips getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FindRoadTips6(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.FindRoadTips6);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the bool Global.ReplaceWelcomeName, pushed with lua_pushboolean. Its setter
        /// applies Lua truthiness when writing it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ReplaceWelcomeName(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushboolean(L, Global.ReplaceWelcomeName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.DetectCacheParam, pushed directly as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DetectCacheParam(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.DetectCacheParam);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.mAutoChatSoundType, a NewChatType judging by its setter. It is pushed
        /// through the translator rather than as a raw integer, and the setter reads it back with
        /// the typed translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mAutoChatSoundType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mAutoChatSoundType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the integer Global.mAutoSoundChatIndex, pushed with xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mAutoSoundChatIndex(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.mAutoSoundChatIndex);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.ProductName, a Dictionary&lt;string, string&gt; judging by its
        /// setter's cast. It goes through the translator even though its keys and values are
        /// strings, because the dictionary itself is a C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ProductName(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.ProductName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.ZongHeChatList, a List&lt;ChatItemParam&gt; judging by its setter's
        /// cast. This and the eight chat-list getters after it share the translator path and differ
        /// only in the field read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ZongHeChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.ZongHeChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.ShiJieChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ShiJieChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.ShiJieChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.GongHuiChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_GongHuiChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.GongHuiChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.DuiWuChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DuiWuChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.DuiWuChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.FuJinChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FuJinChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.FuJinChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.ZhuBoChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ZhuBoChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.ZhuBoChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.XiTongChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_XiTongChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.XiTongChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.CountryAllyChatList, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CountryAllyChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.CountryAllyChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the chat list in Global.CountryChatList, the last of the nine chat-list
        /// getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CountryChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.CountryChatList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.FriendChatDic, a Dictionary&lt;long, List&lt;FriendChatParam&gt;&gt;
        /// judging by its setter's cast. The whole dictionary is pushed through the translator as a
        /// single Lua value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FriendChatDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.FriendChatDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.PrivateChatDic. Its setter casts to the same type as FriendChatDic,
        /// but it is a separate field and is read on its own.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PrivateChatDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.PrivateChatDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.NationStateDic, a Dictionary&lt;int, int&gt; judging by its setter's
        /// cast, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NationStateDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.NationStateDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.Type0CountryList, a List&lt;int&gt; judging by its setter's cast. Even
        /// a list of integers needs the translator, because the list itself is a C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Type0CountryList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.Type0CountryList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.LXGJExp, pushed with lua_pushnumber as a Lua number. Its setter stores
        /// the double from lua_tonumber without narrowing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LXGJExp(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushnumber(L, Global.LXGJExp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the integer Global.maxLevel, pushed with xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_maxLevel(RealStatePtr L)
        {
		    try {
			    LuaAPI.xlua_pushinteger(L, Global.maxLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the float Global.menuBtn_barValue. The float widens exactly to the double
        /// that lua_pushnumber takes, so Lua sees the stored float value. For example, after
        /// setting 0.1, Lua reads back about 0.10000000149, because the setter narrowed it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_menuBtn_barValue(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushnumber(L, Global.menuBtn_barValue);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the bool Global.JinJieItemData_Reset_isPopWindow, pushed with
        /// lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_JinJieItemData_Reset_isPopWindow(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushboolean(L, Global.JinJieItemData_Reset_isPopWindow);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.otherPlayerHardenNodeDic, pushed through the translator. No _s_set_
        /// wrapper in this file writes it, so through these wrappers Lua can only read the current
        /// reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_otherPlayerHardenNodeDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.otherPlayerHardenNodeDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.otherPlayerSignatureNodeDic. Like otherPlayerHardenNodeDic, it is read
        /// here but not written by any wrapper in this file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_otherPlayerSignatureNodeDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.otherPlayerSignatureNodeDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.WIFITip, pushed through the translator rather than by a LuaAPI
        /// primitive push. This file has no matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_WIFITip(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.WIFITip);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.NumberToCharacter via the translator. It is read-only through the
        /// wrappers in this file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NumberToCharacter(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.NumberToCharacter);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.dic_DropTips via the translator. This file has no matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_dic_DropTips(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.dic_DropTips);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.TIP_ERROE, pushed directly. No setter for it appears in
        /// this file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TIP_ERROE(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.TIP_ERROE);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the string Global.TIP_ALREADY, pushed directly. It is likewise read-only
        /// through these wrappers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_TIP_ALREADY(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushstring(L, Global.TIP_ALREADY);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.chatLimitInfos via the translator, with no matching setter in this
        /// file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_chatLimitInfos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.chatLimitInfos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.chatIsShow via the translator, with no matching setter in this file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_chatIsShow(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.chatIsShow);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for the bool Global.shouChongBtnTipShowState, pushed with lua_pushboolean. No
        /// setter for it appears in this file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_shouChongBtnTipShowState(RealStatePtr L)
        {
		    try {
			    LuaAPI.lua_pushboolean(L, Global.shouChongBtnTipShowState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for Global.mapNeedShowHPBar via the translator. It is the last getter, and the
        /// setters below cover only part of the fields read above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mapNeedShowHPBar(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, Global.mapNeedShowHPBar);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for Global.mInterClient. GetObject returns the value in stack slot 1 as an
        /// object, which is then cast to InterClient. If the cast fails, InvalidCastException is
        /// thrown before the assignment, so the field keeps its old value and Lua gets the error. A
        /// null result casts without error and clears the field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mInterClient(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mInterClient = (InterClient)translator.GetObject(L, 1, typeof(InterClient));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // 0 tells Lua the setter leaves no results on the stack.
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.netload. The incoming object must cast to GarteRel.NetLoadData, or the
        /// call raises a Lua error and leaves the field as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_netload(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.netload = (GarteRel.NetLoadData)translator.GetObject(L, 1, typeof(GarteRel.NetLoadData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mGameReceive. GetObject is given typeof(UnityEngine.GameObject), and
        /// its result is cast to that type before being stored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mGameReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mGameReceive = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mUIReceive. The cast to GameObject guards the field's type, and a
        /// failed cast is reported through luaL_error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mUIReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mUIReceive = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mRecieve. Like the other GameObject setters, it replaces only the
        /// reference and leaves the previously stored GameObject untouched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mRecieve(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mRecieve = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mWindowLoginPanel, stored only once the cast to GameObject succeeds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mWindowLoginPanel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mWindowLoginPanel = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.SelectItemEffect. Reassigning the field changes what later
        /// _g_get_SelectItemEffect calls return, but not references that C# code has already copied
        /// out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SelectItemEffect(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.SelectItemEffect = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mRTAnchor. The value from slot 1 must cast to UIAnchor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mRTAnchor(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mRTAnchor = (UIAnchor)translator.GetObject(L, 1, typeof(UIAnchor));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.uiMsgReceive. The value from slot 1 must cast to UIMsgReceive.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_uiMsgReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.uiMsgReceive = (UIMsgReceive)translator.GetObject(L, 1, typeof(UIMsgReceive));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mGameMsgReceive. The value from slot 1 must cast to GameMsgReceive.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mGameMsgReceive(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.mGameMsgReceive = (GameMsgReceive)translator.GetObject(L, 1, typeof(GameMsgReceive));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.server, read with lua_tostring and no translator lookup.
        /// Under Lua's conversion rules lua_tostring accepts a string or a number, so a Lua number
        /// such as 12 arrives as the string "12", while other value types give no string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_server(RealStatePtr L)
        {
		    try {
			    Global.server = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.serverIP. The text from slot 1 is stored as lua_tostring returns it,
        /// with no check of its format.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_serverIP(RealStatePtr L)
        {
		    try {
			    Global.serverIP = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.serverPort. xlua_tointeger reads slot 1 as the int that is stored, the
        /// counterpart of the xlua_pushinteger getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_serverPort(RealStatePtr L)
        {
		    try {
			    Global.serverPort = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.serverkey, stored exactly as lua_tostring returns it from slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_serverkey(RealStatePtr L)
        {
		    try {
			    Global.serverkey = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.qdcode1, read from slot 1 with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_qdcode1(RealStatePtr L)
        {
		    try {
			    Global.qdcode1 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.qdcode2, read from slot 1 with lua_tostring like qdcode1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_qdcode2(RealStatePtr L)
        {
		    try {
			    Global.qdcode2 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.FontDic. The object must cast to Dictionary&lt;string, UIFont&gt;, so
        /// a Dictionary with other type arguments fails the cast and raises a Lua error with the
        /// field unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FontDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.FontDic = (System.Collections.Generic.Dictionary<string, UIFont>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, UIFont>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.AtlasDic. The object must cast to Dictionary&lt;string, UIAtlas&gt;,
        /// with the same failure handling as FontDic.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AtlasDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.AtlasDic = (System.Collections.Generic.Dictionary<string, UIAtlas>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, UIAtlas>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.saveLastWords, read from slot 1 with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_saveLastWords(RealStatePtr L)
        {
		    try {
			    Global.saveLastWords = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.saveLastName, read from slot 1 with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_saveLastName(RealStatePtr L)
        {
		    try {
			    Global.saveLastName = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.lastChatType. The int from xlua_tointeger is stored directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_lastChatType(RealStatePtr L)
        {
		    try {
			    Global.lastChatType = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.eightDiagramsLeftMin, stored from xlua_tointeger without any range
        /// check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_eightDiagramsLeftMin(RealStatePtr L)
        {
		    try {
			    Global.eightDiagramsLeftMin = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.limitSkillEffectPlay. lua_toboolean follows Lua truthiness: only nil
        /// and false give false, so passing 0 or an empty string sets the flag to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_limitSkillEffectPlay(RealStatePtr L)
        {
		    try {
			    Global.limitSkillEffectPlay = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.limitSkillEffectCount, stored from xlua_tointeger without any range
        /// check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_limitSkillEffectCount(RealStatePtr L)
        {
		    try {
			    Global.limitSkillEffectCount = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.FindRoadTips1. This and the five setters after it differ only in the
        /// field they write.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips1(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips1 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.FindRoadTips2, read with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips2(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips2 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.FindRoadTips3, read with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips3(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips3 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.FindRoadTips4, read with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips4(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips4 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.FindRoadTips5, read with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips5(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips5 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.FindRoadTips6, the last of the six FindRoadTips setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FindRoadTips6(RealStatePtr L)
        {
		    try {
			    Global.FindRoadTips6 = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.ReplaceWelcomeName. By Lua truthiness, nil or false clears it, and any
        /// other value, including a table or 0, sets it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ReplaceWelcomeName(RealStatePtr L)
        {
		    try {
			    Global.ReplaceWelcomeName = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for the string Global.DetectCacheParam, read from slot 1 with lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DetectCacheParam(RealStatePtr L)
        {
		    try {
			    Global.DetectCacheParam = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mAutoChatSoundType. It uses the out-parameter Get overload typed to
        /// NewChatType instead of GetObject plus a cast, so the value arrives already as
        /// NewChatType and passes through the local gen_value. An exception inside Get is reported
        /// like any other, and the field is then left unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mAutoChatSoundType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NewChatType gen_value;translator.Get(L, 1, out gen_value);
				Global.mAutoChatSoundType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.mAutoSoundChatIndex, stored from xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mAutoSoundChatIndex(RealStatePtr L)
        {
		    try {
			    Global.mAutoSoundChatIndex = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.ProductName. The object must cast to Dictionary&lt;string, string&gt;,
        /// and a failed cast leaves the old dictionary in place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ProductName(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.ProductName = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.ZongHeChatList. The object must cast to List&lt;ChatItemParam&gt;, and
        /// the field then points at that list. C# code that kept the previous list keeps seeing the
        /// old one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ZongHeChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.ZongHeChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.ShiJieChatList, with the same List&lt;ChatItemParam&gt; cast as
        /// ZongHeChatList. Each chat list is its own field, so replacing one leaves the others
        /// alone.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ShiJieChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.ShiJieChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.GongHuiChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_GongHuiChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.GongHuiChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.DuiWuChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DuiWuChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.DuiWuChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.FuJinChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FuJinChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.FuJinChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.ZhuBoChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ZhuBoChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.ZhuBoChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.XiTongChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_XiTongChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.XiTongChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.CountryAllyChatList, cast to List&lt;ChatItemParam&gt; before storing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CountryAllyChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.CountryAllyChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.CountryChatList, the last of the nine List&lt;ChatItemParam&gt;
        /// setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CountryChatList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.CountryChatList = (System.Collections.Generic.List<ChatItemParam>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ChatItemParam>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.FriendChatDic. The object must cast to Dictionary&lt;long,
        /// List&lt;FriendChatParam&gt;&gt;, and a Dictionary with other key or value types fails
        /// the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_FriendChatDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.FriendChatDic = (System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FriendChatParam>>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FriendChatParam>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.PrivateChatDic. It uses the same cast as FriendChatDic but stores into
        /// its own field, so the two can hold different dictionaries.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PrivateChatDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.PrivateChatDic = (System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FriendChatParam>>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FriendChatParam>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.NationStateDic. The object must cast to Dictionary&lt;int, int&gt;
        /// before it replaces the current reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NationStateDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.NationStateDic = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.Type0CountryList. The object must cast to List&lt;int&gt;, and a List
        /// of another element type raises a Lua error instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Type0CountryList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.Type0CountryList = (System.Collections.Generic.List<int>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.LXGJExp. The double from lua_tonumber is assigned with no cast, so it
        /// keeps full double precision, unlike menuBtn_barValue.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LXGJExp(RealStatePtr L)
        {
		    try {
			    Global.LXGJExp = LuaAPI.lua_tonumber(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.maxLevel, stored from xlua_tointeger without any range check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_maxLevel(RealStatePtr L)
        {
		    try {
			    Global.maxLevel = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.menuBtn_barValue. The (float) cast narrows the double from
        /// lua_tonumber, so setting 0.1 stores the nearest float, about 0.100000001. A later get
        /// returns that widened value, not exactly 0.1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_menuBtn_barValue(RealStatePtr L)
        {
		    try {
			    Global.menuBtn_barValue = (float)LuaAPI.lua_tonumber(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for Global.JinJieItemData_Reset_isPopWindow. lua_toboolean maps nil and false to
        /// false and every other Lua value to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_JinJieItemData_Reset_isPopWindow(RealStatePtr L)
        {
		    try {
			    Global.JinJieItemData_Reset_isPopWindow = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
