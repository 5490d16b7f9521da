/*
 * Exposes LuaBehaviour to Lua. __Register fills the instance metatable with two methods, five
 * readable fields and four writable ones, then sets up a class table whose constructor is
 * __CreateInstance. Each instance callback recovers its target object from stack slot 1 with
 * FastGetCSObj and takes any argument or new value from slot 2. Getters push one value and return
 * 1; setters and Init push nothing and return 0. scriptTable has a getter but no setter, so this
 * wrapper lets Lua read it but not assign it. Every C# exception is rethrown as a Lua error.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class LuaBehaviourWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LuaBehaviour);
			// The trailing counts 2, 5 and 4 match the methods, getters and setters registered
			// before EndObjectRegister below; keep them in step with those registrations when
			// members are added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 5, 4);
			
			
			
			// Methods go under METHOD_IDX, so a Lua call such as obj:GetAction(name) arrives with
			// obj in slot 1 and name in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAction", _m_GetAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			
			
			
			
			// Getters go under GETTER_IDX and run when Lua reads the named field on an instance.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "scriptTable", _g_get_scriptTable);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaAsset", _g_get_luaAsset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "chunkName", _g_get_chunkName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "protobufAssets", _g_get_protobufAssets);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gameObjects", _g_get_gameObjects);
            
			// No setter is registered for scriptTable, which is why there are four setters against
			// five getters.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaAsset", _s_set_luaAsset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "chunkName", _s_set_chunkName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "protobufAssets", _s_set_protobufAssets);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "gameObjects", _s_set_gameObjects);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class side registers __CreateInstance as the constructor and adds no static
		    // members before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a stack of exactly one slot builds an instance; with any other count, for
				// example 2, this block is skipped and control falls through to the
				// invalid-arguments error after the try.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					LuaBehaviour gen_ret = new LuaBehaviour();
					// The new object is pushed through the translator, and returning 1 tells Lua
					// that one result is on the stack.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the slot count did not match the single accepted shape above.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LuaBehaviour constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAction(RealStatePtr L)
        {
		    try {
            
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // FastGetCSObj takes the LuaBehaviour behind the self argument in slot 1; the method's
            // own argument comes after it.
            LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
            
            
            
			    // The action name is read as a string from slot 2.
			    System.String _action = LuaAPI.lua_tostring(L, 2);
			    
                System.Action gen_ret = gen_to_be_invoked.GetAction( _action );
                // The returned Action is pushed through the translator, giving Lua a single result
                // value.
                translator.Push(L, gen_ret);
            
            
            
            return 1;
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
            
            
            {
                // With object as the target type, the Lua value in slot 2 is passed to Init as
                // whatever the translator produces for it.
                object provider = (object)translator.GetObject(L, 2, typeof(object));
                
                gen_to_be_invoked.Init( provider );
                
                
                
                // Init returns nothing to Lua, so zero results are reported.
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_scriptTable(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // Each getter reads self from slot 1 and pushes the field value; the return 1
                // after the try reports that one value.
                translator.Push(L, gen_to_be_invoked.scriptTable);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_luaAsset(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.luaAsset);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_chunkName(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // chunkName is a string, so it is pushed directly with lua_pushstring rather than
                // through the translator.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.chunkName);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_protobufAssets(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.protobufAssets);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gameObjects(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.gameObjects);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_luaAsset(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // Each setter takes self from slot 1 and the new value from slot 2, one slot later
                // than the static setters in GlobalWrap because the instance comes first.
                gen_to_be_invoked.luaAsset = (UnityEngine.TextAsset)translator.GetObject(L, 2, typeof(UnityEngine.TextAsset));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_chunkName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // The string value is read directly with lua_tostring, matching how the chunkName
                // getter pushes it.
                gen_to_be_invoked.chunkName = LuaAPI.lua_tostring(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_protobufAssets(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // The list is converted from slot 2 and replaces the field as a whole.
                gen_to_be_invoked.protobufAssets = (System.Collections.Generic.List<UnityEngine.TextAsset>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.TextAsset>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gameObjects(RealStatePtr L)
        {
		    try {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaBehaviour gen_to_be_invoked = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // Converted to List<StringToGameObject> through the translator and assigned to
                // gameObjects as a whole.
                gen_to_be_invoked.gameObjects = (System.Collections.Generic.List<StringToGameObject>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<StringToGameObject>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
		
    }
}
