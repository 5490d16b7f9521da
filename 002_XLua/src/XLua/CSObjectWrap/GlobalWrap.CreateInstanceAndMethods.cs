/*
 * Lets Lua scripts call the static helpers of Global. Each function here is a native Lua callback.
 * It reads its arguments from the Lua stack by position, converts them to C# types, calls the
 * matching Global method and pushes what that method returns. The int each function returns is the
 * number of values it pushed: 0 after a void call, 1 otherwise. Functions that handle objects,
 * lists, dictionaries, structs or enums first look up the ObjectTranslator bound to the state L;
 * those that handle only numbers, booleans and strings use LuaAPI directly. Where Global has
 * several overloads, the argument count and the exact Lua types select the first candidate that
 * matches, in written order, and a call that matches none ends in an "invalid arguments" Lua
 * error. Any C# exception thrown while converting or calling is caught and turned into a Lua error
 * whose text starts with "c# exception:".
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
        /// Global has only the default constructor, so the one form Lua can call is Global() with
        /// no arguments: the class table alone at stack index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			// The translator lookup and the constructor call both sit inside this try. A C#
			// exception thrown by either is therefore reported to Lua as an error string instead
			// of leaving the callback as an exception.
			try {
                // The translator is fetched before the count is checked, so it is looked up even
                // when the call goes on to fail for bad arguments.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					// The new object is handed to the translator, which gives Lua a handle to it.
					// That is the single value counted by the 1 returned below.
					Global gen_ret = new Global();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// gen_e is turned into text with its ToString, so the Lua error carries the
				// exception's type, message and stack trace after the prefix.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached whenever the stack holds anything other than the class table alone. For
            // example, Global(1) from Lua leaves two values on the stack, skips the branch and
            // ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to Global constructor!");
            
        }
        
        /// <summary>
        /// Reads no arguments and pushes no results. Anything Lua passes stays unread on the stack,
        /// so JsonSetGlobalText(1, 2) still calls the parameterless method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_JsonSetGlobalText_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.JsonSetGlobalText(  );
                        
                        
                        
                        // Zero tells Lua the call produced no results, so a Lua caller that
                        // assigns the return value gets nil.
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same shape as JsonSetGlobalText: no argument is read, no translator is needed and
        /// nothing is pushed. Extra Lua arguments are ignored, not rejected.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetJobParam_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.SetJobParam(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls the parameterless Global.RondomSelectCountry and hands its int back to Lua. This
        /// wrapper never reads the stack, so extra arguments make no difference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RondomSelectCountry_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        int gen_ret = Global.RondomSelectCountry(  );
                        // xlua_pushinteger places the int on the stack as a Lua integer. The 1
                        // returned next must match this single push, or Lua would take the wrong
                        // number of results.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Forwards nine positional arguments to Global.GetSendAnchorMsg in the same order and
        /// pushes the string it builds. Neither the count nor the types are checked, so Lua callers
        /// must keep the order: type, id, name, sex, job, head background, chat bubble, head icon,
        /// server. A missing or nil number reads as 0 and a missing name as null.
        /// GetSendAnchorMsg(1, 2) therefore passes 1 and 2 and then a null name and zeros for
        /// everything after it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSendAnchorMsg_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    // lua_tointeger converts nil or a non-numeric value to 0, so a wrong type here
                    // still produces a call instead of an error.
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    // The id alone is read as a 64-bit integer, so ids beyond the int range
                    // survive the crossing. The other numbers are narrowed to 32-bit ints by
                    // xlua_tointeger.
                    long _id = LuaAPI.lua_toint64(L, 2);
                    // lua_tostring also accepts a number and yields its text, so a numeric name
                    // still arrives as a string.
                    string _name = LuaAPI.lua_tostring(L, 3);
                    int _sex = LuaAPI.xlua_tointeger(L, 4);
                    int _job = LuaAPI.xlua_tointeger(L, 5);
                    int _headBackground = LuaAPI.xlua_tointeger(L, 6);
                    int _chatBubble = LuaAPI.xlua_tointeger(L, 7);
                    int _headIcon = LuaAPI.xlua_tointeger(L, 8);
                    int _sever = LuaAPI.xlua_tointeger(L, 9);
                    
                        string gen_ret = Global.GetSendAnchorMsg( _type, _id, _name, _sex, _job, _headBackground, _chatBubble, _headIcon, _sever );
                        // The string result is pushed as a Lua string; the 1 below counts it.
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The job id is a plain integer, but the UtilJobParam that Global.GetJobParam returns is a
        /// C# object. The translator is fetched only to push that result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetJobParam_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    // No type check: a non-number job, such as a table, reads as 0 and
                    // Global.GetJobParam runs with job 0.
                    int _job = LuaAPI.xlua_tointeger(L, 1);
                    
                        UtilJobParam gen_ret = Global.GetJobParam( _job );
                        // translator.Push hands Lua the UtilJobParam as one value, whatever its C#
                        // type.
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The id crosses as a string. A number at index 1 is converted to its text by
        /// lua_tostring, so NeedShowDBLevel(5) passes "5", and nil passes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedShowDBLevel_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _id = LuaAPI.lua_tostring(L, 1);
                    
                        bool gen_ret = Global.NeedShowDBLevel( _id );
                        // lua_pushboolean gives Lua a real true or false, which Lua code can test
                        // directly.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Passes the task id at index 1 as an int and pushes the boolean answer. With no argument
        /// the id read is 0, and Global.NeedNowShowPanelTask is still called.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedNowShowPanelTask_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _taskId = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = Global.NeedNowShowPanelTask( _taskId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs: no translator, no argument reads, one boolean pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsDemo_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.IsDemo(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Chooses between two overloads by count: one argument that is nil or a string goes to
        /// FindRoadTip(string), and no argument goes to FindRoadTip(). Any other shape falls
        /// through to the error after the try. FindRoadTip(3) is one such shape, because the Lua
        /// type of 3 is number, not string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindRoadTip_xlua_st_(RealStatePtr L)
        {
		    try {
            
                // The count is taken once from the stack top and drives both branch tests below.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // An explicit nil still counts as one argument, so FindRoadTip(nil) takes this
                // branch and passes null rather than reaching the parameterless overload.
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _alert = LuaAPI.lua_tostring(L, 1);
                    
                        Global.FindRoadTip( _alert );
                        
                        
                        
                        return 0;
                }
                
                // The branches test different counts, so at most one of them can match a call.
                if(gen_param_count == 0) 
                {
                    
                        Global.FindRoadTip(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached only when no branch returned. It reports the mismatch as a Lua error that
            // names the method.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.FindRoadTip!");
            
        }
        
        /// <summary>
        /// Reads a GameObject through the translator and a layer name string, calls Global.SetLayer
        /// and pushes nothing. An exception from reading or casting the first argument goes to the
        /// same catch as one from SetLayer itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetLayer_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // The layer name is read as a string, so a number here would arrive as its
                    // text, not as a layer index.
                    string _layername = LuaAPI.lua_tostring(L, 2);
                    
                        Global.SetLayer( _go, _layername );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The local keeps the name __type; it is read as an int from index 1, and
        /// Global.ChatPanelTypeIsShow's boolean is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChatPanelTypeIsShow_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int __type = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = Global.ChatPanelTypeIsShow( __type );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Pushes the int from Global.GetHitOutLevel and reads nothing from the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetHitOutLevel_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        int gen_ret = Global.GetHitOutLevel(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Narrows the Lua number to float before the call, so a size such as 0.1 arrives as the
        /// nearest float. A nil or missing size arrives as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetUICameraSize_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    // lua_tonumber returns a double; the explicit cast does the narrowing.
                    float _size = (float)LuaAPI.lua_tonumber(L, 1);
                    
                        Global.SetUICameraSize( _size );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// This wrapper and the next three (CloseButtonSound, UIOpenSound, PlayTabSound) share one
        /// shape: no argument read, no translator, a void call and zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OpenCloseSound_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.OpenCloseSound(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls Global.CloseButtonSound; Lua arguments, if any, are never looked at.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CloseButtonSound_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.CloseButtonSound(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls Global.UIOpenSound with nothing taken from the stack and nothing pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UIOpenSound_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.UIOpenSound(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls Global.PlayTabSound. A failure inside that method reaches Lua as an error rather
        /// than as a silent return.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayTabSound_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.PlayTabSound(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads index 1 as a byte array with lua_tobytes and passes it to Global.byte2texture. The
        /// Texture2D that comes back is a C# object, which is why the translator is fetched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_byte2texture_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    byte[] _bytes = LuaAPI.lua_tobytes(L, 1);
                    
                        // The texture is pushed as a C# object that Lua holds through the
                        // translator; the 1 returned counts that one value.
                        UnityEngine.Texture2D gen_ret = Global.byte2texture( _bytes );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a path string and pushes the UnityEngine.Texture that Global.TextAssetToTexture
        /// returns. The translator is needed only for that push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TextAssetToTexture_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Texture gen_ret = Global.TextAssetToTexture( _path );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Pushes the List&lt;int&gt; that Global.ControlList returns as a C# object, not as a Lua
        /// table, so Lua works with it through the list's own members. The same object can be
        /// handed back to getControlList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ControlList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    // The control string is read with lua_tostring, so nil gives null and a number
                    // gives its text.
                    string _control = LuaAPI.lua_tostring(L, 1);
                    
                        System.Collections.Generic.List<int> gen_ret = Global.ControlList( _control );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Pushes the string key from Global.GetTeamSetKey; there are no inputs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTeamSetKey_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        string gen_ret = Global.GetTeamSetKey(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a List&lt;int&gt; object at index 1, such as the one ControlList pushes, plus a
        /// start and a count. It pushes the int that Global.getControlList returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_getControlList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    // The translator fetches the list object from index 1. The cast then pins its
                    // type before the call.
                    System.Collections.Generic.List<int> _showlist = (System.Collections.Generic.List<int>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<int>));
                    // _start and _conut are plain ints with no bounds check here; any range rule
                    // is left to Global.getControlList.
                    int _start = LuaAPI.xlua_tointeger(L, 2);
                    int _conut = LuaAPI.xlua_tointeger(L, 3);
                    
                        int gen_ret = Global.getControlList( _showlist, _start, _conut );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The key is at index 1, and every argument after it is gathered, in order, into the
        /// params array. GetTip("k", 3, "x") passes "k" and a two-element array holding 3 and "x";
        /// a call with only the key passes an empty array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTip_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _key = LuaAPI.lua_tostring(L, 1);
                    // GetParams starts at index 2 and runs to the top of the stack. Since those
                    // values can be of any Lua type, it needs the translator to convert each one
                    // to object.
                    object[] _param = translator.GetParams<object>(L, 2);
                    
                        string gen_ret = Global.GetTip( _key, _param );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same layout as GetTip: a key string, then any number of extra values collected from
        /// index 2 into an object array, and one string pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGlobalConfig_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _key = LuaAPI.lua_tostring(L, 1);
                    // As in GetTip, the number of extras is the stack top minus one, so a trailing
                    // nil still takes a slot in the array.
                    object[] _param = translator.GetParams<object>(L, 2);
                    
                        string gen_ret = Global.GetGlobalConfig( _key, _param );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Forwards the message string at index 1. A nil message passes null, and a number passes
        /// its text. Nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AFDebug_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _msg = LuaAPI.lua_tostring(L, 1);
                    
                        Global.AFDebug( _msg );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Two one-argument overloads are told apart by Lua type: a number goes to ShowHelp(int),
        /// and nil or a string goes to ShowHelp(string). The test is on the actual type, so
        /// ShowHelp("12") calls the string overload with "12". A boolean, or no argument at all,
        /// matches neither and ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowHelp_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A Lua value has exactly one type, so trying number first does not change which
                // overload any call reaches.
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        Global.ShowHelp( _id );
                        
                        
                        
                        return 0;
                }
                
                // Nil is grouped with strings, so ShowHelp(nil) reaches the string overload with
                // null.
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _desc = LuaAPI.lua_tostring(L, 1);
                    
                        Global.ShowHelp( _desc );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for a wrong count or type, for example ShowHelp() or ShowHelp(true).
            return LuaAPI.luaL_error(L, "invalid arguments to Global.ShowHelp!");
            
        }
        
        /// <summary>
        /// Passes the title string at index 1 and pushes nothing. A nil title passes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetHelpTitle_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _title = LuaAPI.lua_tostring(L, 1);
                    
                        Global.SetHelpTitle( _title );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads a message, a flag and then any further values as params, and calls Global.Alert.
        /// The flag follows Lua truth: only nil and false give false. Alert("k", 0) therefore
        /// passes true, and Alert("k") passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Alert_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _msg = LuaAPI.lua_tostring(L, 1);
                    // lua_toboolean does no type check, so any non-nil, non-false value, strings
                    // and tables included, reads as true.
                    bool _isKey = LuaAPI.lua_toboolean(L, 2);
                    // The extras start at index 3, after the flag, so the flag position must be
                    // filled whenever params are sent. Alert("k", "a") reads "a" as the flag,
                    // which is true, and sends no params.
                    object[] _param = translator.GetParams<object>(L, 3);
                    
                        Global.Alert( _msg, _isKey, _param );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// One argument the translator accepts as object goes to BarrageTip(object), and no
        /// argument goes to BarrageTip(). Two or more arguments end in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BarrageTip_xlua_st_(RealStatePtr L)
        {
		    try {
                // The translator is fetched before the count test because the one-argument branch
                // needs it both to check the value and to fetch it.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<object>(L, 1)) 
                {
                    // The value is passed as a plain object; any handling by type is left to
                    // Global.BarrageTip.
                    object _param = (object)translator.GetObject(L, 1, typeof(object));
                    
                        Global.BarrageTip( _param );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        Global.BarrageTip(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.BarrageTip!");
            
        }
        
        /// <summary>
        /// Reads the item id as an int and calls Global.ShowItemTips. With no argument the id is 0.
        /// Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowItemTips_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _itemId = LuaAPI.xlua_tointeger(L, 1);
                    
                        Global.ShowItemTips( _itemId );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs; the boolean from Global.IsIPhoneX is the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIPhoneX_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.IsIPhoneX(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same shape as IsIPhoneX, with the answer from Global.IsIpadScreen.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIpadScreen_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.IsIpadScreen(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Two overloads: (number, boolean) and (number). The count decides which is tried, and the
        /// types must match exactly. GetBasicAttribute(10, nil) fails with the error, because the
        /// nil still counts toward the stack top but is not a boolean. The result is a
        /// Dictionary&lt;int, long&gt; pushed as a C# object, the type ComputeFightByAttri takes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBasicAttribute_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The second value must have Lua type boolean. A truthy number such as 1 does not
                // match here, unlike Alert's unchecked flag.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    int _itemID = LuaAPI.xlua_tointeger(L, 1);
                    bool _add_none = LuaAPI.lua_toboolean(L, 2);
                    
                        System.Collections.Generic.Dictionary<int, long> gen_ret = Global.GetBasicAttribute( _itemID, _add_none );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                // A single number calls the overload that has no flag parameter.
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _itemID = LuaAPI.xlua_tointeger(L, 1);
                    
                        System.Collections.Generic.Dictionary<int, long> gen_ret = Global.GetBasicAttribute( _itemID );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when there is no argument, when the first argument is not a number, or when
            // a second argument is not a boolean.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetBasicAttribute!");
            
        }
        
        /// <summary>
        /// Reads two DBVectorL2 values with translator.Get and pushes the int that
        /// Global.SorAttriList gives for the pair.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SorAttriList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    // The left value comes from index 1 and the right from index 2, so swapping
                    // the arguments in Lua swaps them in the call and in the result.
                    DBVectorL2 _left;translator.Get(L, 1, out _left);
                    DBVectorL2 _right;translator.Get(L, 2, out _right);
                    
                        int gen_ret = Global.SorAttriList( _left, _right );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Both ids are read as ints. The result is a long pushed with lua_pushint64, so values
        /// above the int range reach Lua intact.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBasicAttributeValue_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _typeId = LuaAPI.xlua_tointeger(L, 1);
                    int _attrType = LuaAPI.xlua_tointeger(L, 2);
                    
                        long gen_ret = Global.GetBasicAttributeValue( _typeId, _attrType );
                        LuaAPI.lua_pushint64(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same split as GetBasicAttribute: (number, boolean) or (number). A second argument of any
        /// other type, nil included, ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDBAttriTypeName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The boolean is read with lua_toboolean only after its type has been checked, so
                // here it carries exactly the value Lua passed.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    bool _setJobAtkType = LuaAPI.lua_toboolean(L, 2);
                    
                        string gen_ret = Global.GetDBAttriTypeName( _type, _setJobAtkType );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetDBAttriTypeName( _type );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetDBAttriTypeName!");
            
        }
        
        /// <summary>
        /// The level is read as a 64-bit value, wider than the int pushed back, so large levels are
        /// not narrowed on the way in.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetRebornLevel_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    long _level = LuaAPI.lua_toint64(L, 1);
                    
                        int gen_ret = Global.GetRebornLevel( _level );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// (number, boolean) or (number) again. GetVipName(3, 1) fails because 1 is a number, not a
        /// boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVipName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    int _vip = LuaAPI.xlua_tointeger(L, 1);
                    bool _neeedVipSuffix = LuaAPI.lua_toboolean(L, 2);
                    
                        string gen_ret = Global.GetVipName( _vip, _neeedVipSuffix );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _vip = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetVipName( _vip );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetVipName!");
            
        }
        
        /// <summary>
        /// Job as int in, string out. No translator is needed, since both values are primitives.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetJobString_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _job = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetJobString( _job );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The job id here is a string, not an int as in GetJobString. GetJobInfo(2) has a number
        /// at index 1 and ends in the error, while GetJobInfo("2") reaches Global.GetJobInfo. With
        /// no argument, the parameterless overload runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetJobInfo_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _jobId = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetJobInfo( _jobId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = Global.GetJobInfo(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetJobInfo!");
            
        }
        
        /// <summary>
        /// Country id as a string or nil, or no argument at all. A number such as 2 matches no
        /// branch, so Lua must pass "2".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCountryName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _countryId = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetCountryName( _countryId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = Global.GetCountryName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetCountryName!");
            
        }
        
        /// <summary>
        /// Same rule as GetCountryName: string or nil, or nothing. A numeric id must be passed as
        /// text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCountryTitleName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _countryId = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetCountryTitleName( _countryId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = Global.GetCountryTitleName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetCountryTitleName!");
            
        }
        
        /// <summary>
        /// Here the country id is an int and is not type-checked. UtilCountryType gives the ids 1
        /// to 4 as this method numbers the countries, and a missing argument passes 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCountryIconName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _countryId = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetCountryIconName( _countryId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same reading as GetCountryIconName, an int id at index 1, with the string from
        /// Global.GetCountryIconName1 pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCountryIconName1_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _countryId = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetCountryIconName1( _countryId );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The target id is read as an unsigned 32-bit int by xlua_touint. The InterMsg.InterGhost
        /// returned is pushed through the translator, which is the only reason it is fetched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMiniPlayer_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    uint _targetID = LuaAPI.xlua_touint(L, 1);
                    
                        InterMsg.InterGhost gen_ret = Global.GetMiniPlayer( _targetID );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Parameterless void call to Global.UISlideOut; zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UISlideOut_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.UISlideOut(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The counterpart of UISlideOut, with the same shape; it calls Global.UISlideIn.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UISlideIn_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.UISlideIn(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The map id comes back as a string, not a number, so Lua comparisons against it must use
        /// strings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMapID_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        string gen_ret = Global.GetMapID(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// One string in and one string out; a nil input reaches Global.GetURLEvent as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetURLEvent_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _input = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetURLEvent( _input );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.IsInCrossServer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInCrossServer_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.IsInCrossServer(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.IsShowSingleTaskTag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsShowSingleTaskTag_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.IsShowSingleTaskTag(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads index 1 as a UnityEngine.Object and pushes the answer from Global.IsNull. The cast
        /// admits any subtype of UnityEngine.Object, such as a GameObject or a Texture.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsNull_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    
                        bool gen_ret = Global.IsNull( _obj );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes any value as object and pushes, through the translator, the IDictionary that
        /// Global.GetIDictionary returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetIDictionary_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    object _dict = (object)translator.GetObject(L, 1, typeof(object));
                    
                        System.Collections.IDictionary gen_ret = Global.GetIDictionary( _dict );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// One int in, one int out; no translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_playersystem_lua_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        int gen_ret = Global.Get_playersystem_lua( _id );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads two arguments of different kinds, the buff type id as an int at index 1 and a
        /// description string at index 2, and pushes the string Global.GetBuffDesc returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuffDesc_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _buffTypeID = LuaAPI.xlua_tointeger(L, 1);
                    string _desc = LuaAPI.lua_tostring(L, 2);
                    
                        string gen_ret = Global.GetBuffDesc( _buffTypeID, _desc );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Three strings in fixed order: json name, id, key. The id is a string here, so a number
        /// at index 2 is converted to its text by lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDBRewardStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _jsonName = LuaAPI.lua_tostring(L, 1);
                    string _id = LuaAPI.lua_tostring(L, 2);
                    string _key = LuaAPI.lua_tostring(L, 3);
                    
                        string gen_ret = Global.GetDBRewardStr( _jsonName, _id, _key );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads the same three strings as GetDBRewardStr but calls Global.Lua_GetDBRewardStr. The
        /// two wrappers differ only in the method they call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Lua_GetDBRewardStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _jsonName = LuaAPI.lua_tostring(L, 1);
                    string _id = LuaAPI.lua_tostring(L, 2);
                    string _key = LuaAPI.lua_tostring(L, 3);
                    
                        string gen_ret = Global.Lua_GetDBRewardStr( _jsonName, _id, _key );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Four candidates, tried in order: (Texture, boolean), (Material, boolean), (Texture),
        /// (Material). A texture with a flag reaches the first and a material alone reaches the
        /// last. A texture with a number in second place matches no branch, since the two-argument
        /// forms need a real boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveTexResoure_xlua_st_(RealStatePtr L)
        {
		    try {
                // Fetched before the count test because every branch checks its first argument
                // through the translator.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Texture>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UnityEngine.Texture _tex = (UnityEngine.Texture)translator.GetObject(L, 1, typeof(UnityEngine.Texture));
                    bool _asset = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.RemoveTexResoure( _tex, _asset );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Material>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UnityEngine.Material _mat = (UnityEngine.Material)translator.GetObject(L, 1, typeof(UnityEngine.Material));
                    bool _asset = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.RemoveTexResoure( _mat, _asset );
                        
                        
                        
                        return 0;
                }
                
                // The one-argument forms come after the two-argument ones; their counts keep them
                // apart.
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Texture>(L, 1)) 
                {
                    UnityEngine.Texture _tex = (UnityEngine.Texture)translator.GetObject(L, 1, typeof(UnityEngine.Texture));
                    
                        Global.RemoveTexResoure( _tex );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Material>(L, 1)) 
                {
                    UnityEngine.Material _mat = (UnityEngine.Material)translator.GetObject(L, 1, typeof(UnityEngine.Material));
                    
                        Global.RemoveTexResoure( _mat );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for, among other shapes, a call with no arguments or with a first argument
            // that is neither a Texture nor a Material.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.RemoveTexResoure!");
            
        }
        
        /// <summary>
        /// Reads a Material and passes it to Global.DestroyMaterial; no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyMaterial_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.Material _temp = (UnityEngine.Material)translator.GetObject(L, 1, typeof(UnityEngine.Material));
                    
                        Global.DestroyMaterial( _temp );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Needs a List&lt;UnityEngine.Texture&gt; object that came from C#. The list is passed as
        /// a single argument, not spread over the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyTextureList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    System.Collections.Generic.List<UnityEngine.Texture> _tempTexture = (System.Collections.Generic.List<UnityEngine.Texture>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Texture>));
                    
                        Global.DestroyTextureList( _tempTexture );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a UITexture at index 1 and any value, as object, at index 2, in that order;
        /// nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyMainTexture_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UITexture _uiTexture = (UITexture)translator.GetObject(L, 1, typeof(UITexture));
                    object _targetObj = (object)translator.GetObject(L, 2, typeof(object));
                    
                        Global.DestroyMainTexture( _uiTexture, _targetObj );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts any UnityEngine.Object at index 1 and forwards it to Global.UnloadAsset.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnloadAsset_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    
                        Global.UnloadAsset( _obj );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same reading as UnloadAsset, but it calls Global.DestroyImmediate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyImmediate_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    
                        Global.DestroyImmediate( _obj );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts (Object, number) or (Object). A delay given as a number is narrowed to float and
        /// passed along; Destroy(obj, "1") has a string in second place and ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Destroy_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Object>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    // lua_tonumber gives a double. The cast to float keeps a delay such as 1.5
                    // exact and rounds values that float cannot hold.
                    float _delay = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        Global.Destroy( _obj, _delay );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Object>(L, 1)) 
                {
                    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    
                        Global.Destroy( _obj );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.Destroy!");
            
        }
        
        /// <summary>
        /// Parameterless void call to Global.GC_Unload; zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GC_Unload_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.GC_Unload(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes the Transform to search from at index 1 and the child's name at index 2. It pushes
        /// the Transform that Global.FindChild returns through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindChild_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.Transform _trans = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    string _goName = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Transform gen_ret = Global.FindChild( _trans, _goName );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads two 32-bit ints and pushes the int that Global.AndOperation returns. With no count
        /// check, AndOperation(6) reads the missing second value as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AndOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _operateNumA = LuaAPI.xlua_tointeger(L, 1);
                    int _operateNumB = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = Global.AndOperation( _operateNumA, _operateNumB );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same reading as AndOperation: two ints, with missing ones read as 0, and one int pushed
        /// back from Global.OrOperation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OrOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _operateNumA = LuaAPI.xlua_tointeger(L, 1);
                    int _operateNumB = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = Global.OrOperation( _operateNumA, _operateNumB );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Two ints in and one int out, from Global.XOrOperation. Both operands are narrowed to 32
        /// bits on the way in.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_XOrOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _operateNumA = LuaAPI.xlua_tointeger(L, 1);
                    int _operateNumB = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = Global.XOrOperation( _operateNumA, _operateNumB );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads the number and the shift count as ints; neither is range-checked here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveLeftOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _operateNum = LuaAPI.xlua_tointeger(L, 1);
                    int _moveIndex = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = Global.MoveLeftOperation( _operateNum, _moveIndex );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same reading as MoveLeftOperation, calling Global.MoveRightOperation; the count is
        /// passed through unchecked.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveRightOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _operateNum = LuaAPI.xlua_tointeger(L, 1);
                    int _moveIndex = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = Global.MoveRightOperation( _operateNum, _moveIndex );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads a MonoBehaviour, so the cast accepts any component script, NGUI widgets among
        /// them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyWidget_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.MonoBehaviour _mb = (UnityEngine.MonoBehaviour)translator.GetObject(L, 1, typeof(UnityEngine.MonoBehaviour));
                    
                        Global.DestroyWidget( _mb );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Does no parsing itself. The config string goes to Global.SplitItemConfig, and the
        /// List&lt;UnityEngine.Vector2&gt; it returns is pushed as a C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SplitItemConfig_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _config = LuaAPI.lua_tostring(L, 1);
                    
                        System.Collections.Generic.List<UnityEngine.Vector2> gen_ret = Global.SplitItemConfig( _config );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a Dictionary&lt;int, long&gt; object, the type GetBasicAttribute returns, so Lua
        /// can feed one straight into the other. The long result is pushed with lua_pushint64.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ComputeFightByAttri_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    System.Collections.Generic.Dictionary<int, long> _attris = (System.Collections.Generic.Dictionary<int, long>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, long>));
                    
                        long gen_ret = Global.ComputeFightByAttri( _attris );
                        LuaAPI.lua_pushint64(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Index as int in, name string out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSortName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _index = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetSortName( _index );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Type as int in, name string out, from Global.GetAttrSortName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAttrSortName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetAttrSortName( _type );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Three overloads keyed on count: (id, sex, job, isMain) with a boolean last, (id, sex,
        /// job), and (id, sex), all numbers. A single argument, or a fourth argument that is not a
        /// boolean, matches none; GetPlayerHeadIconName(1, 2, 3, 0) ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerHeadIconName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    int _sex = LuaAPI.xlua_tointeger(L, 2);
                    int _job = LuaAPI.xlua_tointeger(L, 3);
                    bool _isMain = LuaAPI.lua_toboolean(L, 4);
                    
                        string gen_ret = Global.GetPlayerHeadIconName( _id, _sex, _job, _isMain );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                // Three numbers. This form is reached only when exactly three values are on the
                // stack.
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    int _sex = LuaAPI.xlua_tointeger(L, 2);
                    int _job = LuaAPI.xlua_tointeger(L, 3);
                    
                        string gen_ret = Global.GetPlayerHeadIconName( _id, _sex, _job );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                // The shortest form still needs both the id and the sex as numbers.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    int _sex = LuaAPI.xlua_tointeger(L, 2);
                    
                        string gen_ret = Global.GetPlayerHeadIconName( _id, _sex );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetPlayerHeadIconName!");
            
        }
        
        /// <summary>
        /// A boolean alone, or no argument. GetSelfHeadIconName(nil) fails, since the nil is
        /// counted but is not a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSelfHeadIconName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1)) 
                {
                    bool _isMain = LuaAPI.lua_toboolean(L, 1);
                    
                        string gen_ret = Global.GetSelfHeadIconName( _isMain );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = Global.GetSelfHeadIconName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetSelfHeadIconName!");
            
        }
        
        /// <summary>
        /// Job as int in, icon name out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetJobHeadIconName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _job = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetJobHeadIconName( _job );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Sex comes first and job second. The order differs from GetPlayerHeadIconName, where the
        /// id comes before both.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetHeadIconName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _sex = LuaAPI.xlua_tointeger(L, 1);
                    int _job = LuaAPI.xlua_tointeger(L, 2);
                    
                        string gen_ret = Global.GetHeadIconName( _sex, _job );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Id as int in, background name out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerHeadIconBgName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetPlayerHeadIconBgName( _id );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// No inputs; pushes the string from Global.GetSelfHeadIconBgName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSelfHeadIconBgName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        string gen_ret = Global.GetSelfHeadIconBgName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Id as int in, bubble name out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerChatBubbleName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetPlayerChatBubbleName( _id );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// No inputs; pushes the string from Global.GetSelfChatBubbleName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSelfChatBubbleName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        string gen_ret = Global.GetSelfChatBubbleName(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Six candidates, tried in the order written: (UISprite, UITexture, boolean), (UISprite,
        /// boolean), (UITexture, boolean), (UISprite, UITexture), (UISprite), (UITexture). Among
        /// equal counts the first whose checks pass is called, so a value the translator accepts as
        /// both widget types takes a UISprite form.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetUISweepLight_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UITexture>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UITexture _texture = (UITexture)translator.GetObject(L, 2, typeof(UITexture));
                    bool _sweep = LuaAPI.lua_toboolean(L, 3);
                    
                        Global.SetUISweepLight( _sprite, _texture, _sweep );
                        
                        
                        
                        return 0;
                }
                
                // Two arguments with a boolean second, and a sprite first, lead here.
                if(gen_param_count == 2&& translator.Assignable<UISprite>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    bool _sweep = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetUISweepLight( _sprite, _sweep );
                        
                        
                        
                        return 0;
                }
                
                // The texture-and-flag form is tried only after the sprite-and-flag form has
                // failed its check.
                if(gen_param_count == 2&& translator.Assignable<UITexture>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UITexture _texture = (UITexture)translator.GetObject(L, 1, typeof(UITexture));
                    bool _sweep = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetUISweepLight( _texture, _sweep );
                        
                        
                        
                        return 0;
                }
                
                // With two arguments, this form is reached only when neither widget-and-boolean
                // form matched.
                if(gen_param_count == 2&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UITexture>(L, 2)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UITexture _texture = (UITexture)translator.GetObject(L, 2, typeof(UITexture));
                    
                        Global.SetUISweepLight( _sprite, _texture );
                        
                        
                        
                        return 0;
                }
                
                // With one argument, a sprite is tried before a texture.
                if(gen_param_count == 1&& translator.Assignable<UISprite>(L, 1)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    
                        Global.SetUISweepLight( _sprite );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 1&& translator.Assignable<UITexture>(L, 1)) 
                {
                    UITexture _texture = (UITexture)translator.GetObject(L, 1, typeof(UITexture));
                    
                        Global.SetUISweepLight( _texture );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.SetUISweepLight!");
            
        }
        
        /// <summary>
        /// Eight candidates, by falling count. The five-, four- and three-argument forms all start
        /// with (UISprite, UILabel, boolean), then add a boolean and finally a UILabel.Effect. The
        /// two-argument forms are (UISprite, UILabel), (UISprite, boolean), (UITexture, boolean)
        /// and (UILabel, boolean). The one-argument form takes a UISprite only, so SetGrey(label)
        /// or SetGrey(texture) without a flag ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetGrey_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UILabel>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& translator.Assignable<UILabel.Effect>(L, 5)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UILabel _label = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 3);
                    bool _isSetEffect = LuaAPI.lua_toboolean(L, 4);
                    // The effect is read with translator.Get into a UILabel.Effect local, not with
                    // GetObject and a cast.
                    UILabel.Effect _effect;translator.Get(L, 5, out _effect);
                    
                        Global.SetGrey( _sprite, _label, _isGrey, _isSetEffect, _effect );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 4&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UILabel>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UILabel _label = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 3);
                    bool _isSetEffect = LuaAPI.lua_toboolean(L, 4);
                    
                        Global.SetGrey( _sprite, _label, _isGrey, _isSetEffect );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 3&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UILabel>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UILabel _label = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 3);
                    
                        Global.SetGrey( _sprite, _label, _isGrey );
                        
                        
                        
                        return 0;
                }
                
                // With two arguments, (UISprite, UILabel) is tried first; a sprite paired with a
                // boolean moves on to the next branch.
                if(gen_param_count == 2&& translator.Assignable<UISprite>(L, 1)&& translator.Assignable<UILabel>(L, 2)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UILabel _label = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
                    
                        Global.SetGrey( _sprite, _label );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 2&& translator.Assignable<UISprite>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetGrey( _sprite, _isGrey );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 2&& translator.Assignable<UITexture>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UITexture _texture = (UITexture)translator.GetObject(L, 1, typeof(UITexture));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetGrey( _texture, _isGrey );
                        
                        
                        
                        return 0;
                }
                
                // A label can be greyed alone only with a flag; there is no one-argument label
                // form.
                if(gen_param_count == 2&& translator.Assignable<UILabel>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UILabel _label = (UILabel)translator.GetObject(L, 1, typeof(UILabel));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetGrey( _label, _isGrey );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 1&& translator.Assignable<UISprite>(L, 1)) 
                {
                    UISprite _sprite = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    
                        Global.SetGrey( _sprite );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.SetGrey!");
            
        }
        
        /// <summary>
        /// Accepts a GameObject with a boolean, or a GameObject alone. The flag must be a real Lua
        /// boolean, so a number in second place ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetGreyRecursively_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    bool _isGrey = LuaAPI.lua_toboolean(L, 2);
                    
                        Global.SetGreyRecursively( _go, _isGrey );
                        
                        
                        
                        return 0;
                }
                
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                        Global.SetGreyRecursively( _go );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.SetGreyRecursively!");
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.NeedShowCrossServerFlag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedShowCrossServerFlag_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedShowCrossServerFlag(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs; one boolean pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NoShowCoupleName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NoShowCoupleName(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.NeedHidePlayerHead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedHidePlayerHead_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedHidePlayerHead(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs; one boolean pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedHideMonsterLevel_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedHideMonsterLevel(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.NeedSetEnemyNameRedColorMaps.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedSetEnemyNameRedColorMaps_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedSetEnemyNameRedColorMaps(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs; one boolean pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedShowRelive_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedShowRelive(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.NeedShowEnemyNameMap.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedShowEnemyNameMap_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedShowEnemyNameMap(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs; one boolean pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedShowMonsterCountryIconMap_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedShowMonsterCountryIconMap(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// System id first and level second, both ints with no check. A missing level reads as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChechSytemIdIsOpenOnLV_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _systemId = LuaAPI.xlua_tointeger(L, 1);
                    int _lv = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = Global.ChechSytemIdIsOpenOnLV( _systemId, _lv );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.NeedRotationMap.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NeedRotationMap_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.NeedRotationMap(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads the buff id as an int and pushes the buff_msgDB returned as a C# object through
        /// the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_buff_msgDB_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    int _buffID = LuaAPI.xlua_tointeger(L, 1);
                    
                        buff_msgDB gen_ret = Global.Get_buff_msgDB( _buffID );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Item id as int in, sprite name string out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMoneyTypeSpriteName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    int _itemID = LuaAPI.xlua_tointeger(L, 1);
                    
                        string gen_ret = Global.GetMoneyTypeSpriteName( _itemID );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Four one-argument overloads. A number goes to ParseAwardMsg(int); any other value is
        /// tested against List&lt;CommonSpace.AwardItemNode&gt;, List&lt;CommonSpace.ItemNode&gt;
        /// and DBReward[], in that order. Every branch pushes a List&lt;CommonAwardInfo&gt;. No
        /// argument, or one of another type, ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ParseAwardMsg_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        System.Collections.Generic.List<CommonAwardInfo> gen_ret = Global.ParseAwardMsg( _id );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                // The two list types are checked separately because each needs its own overload;
                // whichever check passes first is used.
                if(gen_param_count == 1&& translator.Assignable<System.Collections.Generic.List<CommonSpace.AwardItemNode>>(L, 1)) 
                {
                    System.Collections.Generic.List<CommonSpace.AwardItemNode> _award = (System.Collections.Generic.List<CommonSpace.AwardItemNode>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<CommonSpace.AwardItemNode>));
                    
                        System.Collections.Generic.List<CommonAwardInfo> gen_ret = Global.ParseAwardMsg( _award );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 1&& translator.Assignable<System.Collections.Generic.List<CommonSpace.ItemNode>>(L, 1)) 
                {
                    System.Collections.Generic.List<CommonSpace.ItemNode> _award = (System.Collections.Generic.List<CommonSpace.ItemNode>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<CommonSpace.ItemNode>));
                    
                        System.Collections.Generic.List<CommonAwardInfo> gen_ret = Global.ParseAwardMsg( _award );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                // The array form is tried last, after both list types.
                if(gen_param_count == 1&& translator.Assignable<DBReward[]>(L, 1)) 
                {
                    DBReward[] _awardArr = (DBReward[])translator.GetObject(L, 1, typeof(DBReward[]));
                    
                        System.Collections.Generic.List<CommonAwardInfo> gen_ret = Global.ParseAwardMsg( _awardArr );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.ParseAwardMsg!");
            
        }
        
        /// <summary>
        /// Takes the scroll view at index 1 and the target transform at index 2; nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CenterOnScrollView_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UIScrollView _mScrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    UnityEngine.Transform _target = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    
                        Global.CenterOnScrollView( _mScrollView, _target );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Config name in; the ItemDBDictSerializableDictionary returned is pushed as a C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_newJsonDB_DBValue_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _configName = LuaAPI.lua_tostring(L, 1);
                    
                        ItemDBDictSerializableDictionary gen_ret = Global.Get_newJsonDB_DBValue( _configName );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Config name and key in. The DetailDBDictSerializableDictionary it pushes is the type
        /// Get_newJsonDB_value_byItemValue takes, so Lua can fetch an entry once and then read
        /// several of its values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_newJsonDB_itemValue_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _configName = LuaAPI.lua_tostring(L, 1);
                    string _key = LuaAPI.lua_tostring(L, 2);
                    
                        DetailDBDictSerializableDictionary gen_ret = Global.Get_newJsonDB_itemValue( _configName, _key );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a DetailDBDictSerializableDictionary, such as the one Get_newJsonDB_itemValue
        /// returns, and a value name. It pushes the string from
        /// Global.Get_newJsonDB_value_byItemValue.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_newJsonDB_value_byItemValue_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    DetailDBDictSerializableDictionary _value = (DetailDBDictSerializableDictionary)translator.GetObject(L, 1, typeof(DetailDBDictSerializableDictionary));
                    string _keyName = LuaAPI.lua_tostring(L, 2);
                    
                        string gen_ret = Global.Get_newJsonDB_value_byItemValue( _value, _keyName );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes the config name, key and value name together. Unlike the two-step path, it needs
        /// no translator, since everything that crosses is a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_newJsondb_value_byConfigName_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _configName = LuaAPI.lua_tostring(L, 1);
                    string _key = LuaAPI.lua_tostring(L, 2);
                    string _keyName = LuaAPI.lua_tostring(L, 3);
                    
                        string gen_ret = Global.Get_newJsondb_value_byConfigName( _configName, _key, _keyName );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Config name and value name in. A Dictionary&lt;string, string&gt; comes back as a C#
        /// object, not as a Lua table.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_newJsondb_GetAllValueTb_byConfigName_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    string _configName = LuaAPI.lua_tostring(L, 1);
                    string _keyName = LuaAPI.lua_tostring(L, 2);
                    
                        System.Collections.Generic.Dictionary<string, string> gen_ret = Global.Get_newJsondb_GetAllValueTb_byConfigName( _configName, _keyName );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Three forms by count. Four arguments are (transform, end z, loops, duration); five add a
        /// boolean clockwise flag; six add a DG.Tweening.TweenCallback. The end angle and duration
        /// are narrowed from double to float, and the loop count is read as an int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoTurntableAnim_xlua_st_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)&& translator.Assignable<DG.Tweening.TweenCallback>(L, 6)) 
                {
                    UnityEngine.Transform _arrow_tf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    float _end_rat_z = (float)LuaAPI.lua_tonumber(L, 2);
                    int _loop_count = LuaAPI.xlua_tointeger(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _clockwise = LuaAPI.lua_toboolean(L, 5);
                    // GetDelegate builds a TweenCallback from the Lua value at index 6, so a Lua
                    // function can be passed as the callback.
                    DG.Tweening.TweenCallback _callback = translator.GetDelegate<DG.Tweening.TweenCallback>(L, 6);
                    
                        Global.DoTurntableAnim( _arrow_tf, _end_rat_z, _loop_count, _duration, _clockwise, _callback );
                        
                        
                        
                        return 0;
                }
                
                // With five arguments the flag must be a boolean; DoTurntableAnim(t, 90, 3, 2, 1)
                // fails because 1 is a number.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) 
                {
                    UnityEngine.Transform _arrow_tf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    float _end_rat_z = (float)LuaAPI.lua_tonumber(L, 2);
                    int _loop_count = LuaAPI.xlua_tointeger(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _clockwise = LuaAPI.lua_toboolean(L, 5);
                    
                        Global.DoTurntableAnim( _arrow_tf, _end_rat_z, _loop_count, _duration, _clockwise );
                        
                        
                        
                        return 0;
                }
                
                // Four arguments: the last three must all be numbers, checked before any is read.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
                {
                    UnityEngine.Transform _arrow_tf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    float _end_rat_z = (float)LuaAPI.lua_tonumber(L, 2);
                    int _loop_count = LuaAPI.xlua_tointeger(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        Global.DoTurntableAnim( _arrow_tf, _end_rat_z, _loop_count, _duration );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.DoTurntableAnim!");
            
        }
        
        /// <summary>
        /// A query with no inputs, pushing the boolean from Global.ChatYuYinIsOpen.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChatYuYinIsOpen_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.ChatYuYinIsOpen(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes a NewChatType read with translator.Get. GetAutoPlaySoundChatType pushes a value of
        /// that type, so its result can be passed here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMainChatChannelType_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    NewChatType _chatType;translator.Get(L, 1, out _chatType);
                    
                        int gen_ret = Global.GetMainChatChannelType( _chatType );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Reads a UtilMainUISoundType, the small chat panel's channel (World through Near), with
        /// translator.Get, and pushes the int that Global.GetLittleChatChannelType returns for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLittleChatChannelType_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UtilMainUISoundType _chatType;translator.Get(L, 1, out _chatType);
                    
                        int gen_ret = Global.GetLittleChatChannelType( _chatType );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts a number or nothing. A string channel such as "1" ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChannelSendMsgCondition_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _channelType = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = Global.ChannelSendMsgCondition( _channelType );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.ChannelSendMsgCondition(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.ChannelSendMsgCondition!");
            
        }
        
        /// <summary>
        /// A query with no inputs; one boolean pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BarrageMessageIsOpen_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        bool gen_ret = Global.BarrageMessageIsOpen(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// No inputs. The NewChatType result is pushed through the translator, the one reason it is
        /// fetched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAutoPlaySoundChatType_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    
                        NewChatType gen_ret = Global.GetAutoPlaySoundChatType(  );
                        translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Parameterless void call to Global.AutoPlaySoundMessage.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AutoPlaySoundMessage_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.AutoPlaySoundMessage(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Parameterless void call to Global.DeleteSocialMessage; zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DeleteSocialMessage_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.DeleteSocialMessage(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts a unique id as a string or nil, or no argument. A numeric id must be passed as
        /// text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsBianJingBoss_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _mUniqueID = LuaAPI.lua_tostring(L, 1);
                    
                        bool gen_ret = Global.IsBianJingBoss( _mUniqueID );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.IsBianJingBoss(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.IsBianJingBoss!");
            
        }
        
        /// <summary>
        /// Parameterless void call to Global.ClearLastLoginData.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearLastLoginData_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    
                        Global.ClearLastLoginData(  );
                        
                        
                        
                        return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts a country id as a number, or nothing. Unlike GetCountryName, which wants a
        /// string, this one takes a number, so NationIsShow("2") ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NationIsShow_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _countryId = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = Global.NationIsShow( _countryId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.NationIsShow(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.NationIsShow!");
            
        }
        
        /// <summary>
        /// Accepts an NPC id as a string or nil, or nothing; a number at index 1 matches no branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NpcIdIs_QiYun_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _npcId = LuaAPI.lua_tostring(L, 1);
                    
                        bool gen_ret = Global.NpcIdIs_QiYun( _npcId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.NpcIdIs_QiYun(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.NpcIdIs_QiYun!");
            
        }
        
        /// <summary>
        /// Same rule as NpcIdIs_QiYun: a string or nil id, or no argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_NpcIdIs_CiTan_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _npcId = LuaAPI.lua_tostring(L, 1);
                    
                        bool gen_ret = Global.NpcIdIs_CiTan( _npcId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.NpcIdIs_CiTan(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Global.NpcIdIs_CiTan!");
            
        }
        
        /// <summary>
        /// Channel id string in, string out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAgreementURL_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _channel_id = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetAgreementURL( _channel_id );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Same reading as GetAgreementURL: one channel id string in, one string out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPrivacyURL_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                {
                    string _channel_id = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = Global.GetPrivacyURL( _channel_id );
                        LuaAPI.lua_pushstring(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Accepts a fashion id as a number, or nothing; a string id ends in the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FashionIsNeedMaterialActive_xlua_st_(RealStatePtr L)
        {
		    try {
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _fashionId = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = Global.FashionIsNeedMaterialActive( _fashionId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
                if(gen_param_count == 0) 
                {
                    
                        bool gen_ret = Global.FashionIsNeedMaterialActive(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when the argument is neither a number nor absent, or when more than one
            // argument is given.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.FashionIsNeedMaterialActive!");
            
        }
    }
}
