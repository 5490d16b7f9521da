/*
 * Exposes static methods of Global to Lua scripts: attribute names, descriptions and numbers, job
 * sprites, colors and attack types, skill tips, and level values. Each callback reads its
 * arguments from the Lua stack by position, converts them to C# types, calls Global, pushes any
 * result and returns how many values it pushed. Overloads are chosen by the exact argument count
 * plus a type test on every slot, tried from the longest signature down, and a call that matches
 * none raises a Lua error naming the method. Every body sits in a try block, so a C# exception
 * becomes a Lua error carrying its text instead of leaving the callback.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public partial class GlobalWrap
    {
		/// <summary>
		/// The attribute lets an ahead-of-time compiled runtime hand this static method to native
		/// Lua as a lua_CSFunction, so it must stay static and keep the IntPtr-in, int-out shape.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetDBAttriTypeNameOtherPlayer_xlua_st_(IntPtr L)
		{
			try {
				// The translator for this Lua state is needed only to test and convert the
				// InterGhost object in slot 3; the purely numeric and boolean branches never use
				// it.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // On entry the stack holds only the call's arguments, so its top index is the
			    // argument count that picks the branch below.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// Slot 2 must be a real boolean: a call such as (5, nil, ghost) fails this test
				// and every shorter one, so it ends in the invalid-arguments error rather than
				// treating nil as false.
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && translator.Assignable<InterMsg.InterGhost>(L, 3))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					bool _showDot = LuaAPI.lua_toboolean(L, 2);
					// Assignable has already confirmed slot 3 can become an InterGhost, so this
					// cast is only reached for a matching object.
					InterMsg.InterGhost _other = (InterMsg.InterGhost)translator.GetObject(L, 3, typeof(InterMsg.InterGhost));
					
						string gen_ret = Global.GetDBAttriTypeNameOtherPlayer( _attrType, _showDot, _other );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					// One string was pushed, so Lua receives exactly one return value.
					return 1;
				}
				// With two arguments Global is called without the ghost object; which player data
				// it then uses is up to Global.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					bool _showDot = LuaAPI.lua_toboolean(L, 2);
					
						string gen_ret = Global.GetDBAttriTypeNameOtherPlayer( _attrType, _showDot );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// The one-argument form needs only a numeric attribute type; a call with no
				// arguments matches nothing here.
				if(gen_param_count == 1&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					
						string gen_ret = Global.GetDBAttriTypeNameOtherPlayer( _attrType );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				// luaL_error raises the Lua error and does not return normally; the return only
				// satisfies C#. The message carries the full exception text after the "c#
				// exception:" prefix.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when no branch matched, for example four arguments, or a string where a
            // number is required.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetDBAttriTypeNameOtherPlayer!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetCommonAttrDesc_xlua_st_(IntPtr L)
		{
			try {
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// All three slots are type-tested before any is read, so a wrong type anywhere
				// falls through to the shorter checks and finally to the error.
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					// Lua numbers are doubles and are narrowed to float here, so a value such as
					// 0.1 reaches Global rounded to float precision.
					float _attrNum = (float)LuaAPI.lua_tonumber(L, 2);
					bool _isNum = LuaAPI.lua_toboolean(L, 3);
					
						string gen_ret = Global.GetCommonAttrDesc( _attrType, _attrNum, _isNum );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// Without the boolean flag Global receives only the type and the value.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					float _attrNum = (float)LuaAPI.lua_tonumber(L, 2);
					
						string gen_ret = Global.GetCommonAttrDesc( _attrType, _attrNum );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetCommonAttrDesc!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetAttributeName_xlua_st_(IntPtr L)
		{
			try {
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// Five slots alternate number and boolean in a fixed order: id, percent flag,
				// space, description flag, calculated-description flag. A number passed where a
				// flag belongs fails the test instead of being coerced.
				if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					bool _isAttrDesc = LuaAPI.lua_toboolean(L, 4);
					bool _showCalcAttrDesc = LuaAPI.lua_toboolean(L, 5);
					
						string gen_ret = Global.GetAttributeName( _propId, _addPercentSymbol, _space, _isAttrDesc, _showCalcAttrDesc );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// Each shorter branch drops the last argument of the one before it, so trailing
				// arguments can be omitted but earlier ones can't be skipped.
				if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					bool _isAttrDesc = LuaAPI.lua_toboolean(L, 4);
					
						string gen_ret = Global.GetAttributeName( _propId, _addPercentSymbol, _space, _isAttrDesc );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					
						string gen_ret = Global.GetAttributeName( _propId, _addPercentSymbol, _space );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// Two arguments means the id and the percent flag only; the space, slot 3, is not
				// supplied.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					
						string gen_ret = Global.GetAttributeName( _propId, _addPercentSymbol );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// The bare id form; Global decides every other option itself.
				if(gen_param_count == 1&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					
						string gen_ret = Global.GetAttributeName( _propId );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetAttributeName!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetAttributeNameWithSpace_xlua_st_(IntPtr L)
		{
			try {
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// Dispatch here mirrors GetAttributeName exactly, with the same five slots and the
				// same counts from five down to one, so a change to one signature list usually has
				// to be made in both.
				if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					bool _isAttrDesc = LuaAPI.lua_toboolean(L, 4);
					bool _showCalcAttrDesc = LuaAPI.lua_toboolean(L, 5);
					
						string gen_ret = Global.GetAttributeNameWithSpace( _propId, _addPercentSymbol, _space, _isAttrDesc, _showCalcAttrDesc );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					bool _isAttrDesc = LuaAPI.lua_toboolean(L, 4);
					
						string gen_ret = Global.GetAttributeNameWithSpace( _propId, _addPercentSymbol, _space, _isAttrDesc );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					int _space = LuaAPI.xlua_tointeger(L, 3);
					
						string gen_ret = Global.GetAttributeNameWithSpace( _propId, _addPercentSymbol, _space );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					bool _addPercentSymbol = LuaAPI.lua_toboolean(L, 2);
					
						string gen_ret = Global.GetAttributeNameWithSpace( _propId, _addPercentSymbol );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// A single numeric id is the smallest accepted call; zero arguments fall through
				// to the error below.
				if(gen_param_count == 1&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)))
				{
					int _propId = LuaAPI.xlua_tointeger(L, 1);
					
						string gen_ret = Global.GetAttributeNameWithSpace( _propId );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetAttributeNameWithSpace!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetAttributeNum_xlua_st_(IntPtr L)
		{
			try {
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// The slots are type, value, add flag, then decimal count, so the boolean sits
				// between the two trailing numbers and argument order matters.
				if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					// The value is narrowed from double to float before formatting, so very large
					// or very precise values can change slightly.
					float _attrValue = (float)LuaAPI.lua_tonumber(L, 2);
					bool _isAdd = LuaAPI.lua_toboolean(L, 3);
					int _decNum = LuaAPI.xlua_tointeger(L, 4);
					
						string gen_ret = Global.GetAttributeNum( _attrType, _attrValue, _isAdd, _decNum );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					float _attrValue = (float)LuaAPI.lua_tonumber(L, 2);
					bool _isAdd = LuaAPI.lua_toboolean(L, 3);
					
						string gen_ret = Global.GetAttributeNum( _attrType, _attrValue, _isAdd );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// At least the type and the value are required; one argument matches no branch.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
				{
					int _attrType = LuaAPI.xlua_tointeger(L, 1);
					float _attrValue = (float)LuaAPI.lua_tonumber(L, 2);
					
						string gen_ret = Global.GetAttributeNum( _attrType, _attrValue );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetAttributeNum!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetJobSpr_xlua_st_(IntPtr L)
		{
			// Unlike the overloaded callbacks, this one checks neither argument count nor type:
			// slot 1 is converted directly and any extra arguments are ignored.
			try {
			    
			    {
				    int _job = LuaAPI.xlua_tointeger(L, 1);
				    
					    string gen_ret = Global.GetJobSpr( _job );
					    LuaAPI.lua_pushstring(L, gen_ret);
				    
				    
				    
				    // Returns the single string pushed above.
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_OpenSkillTips_xlua_st_(IntPtr L)
		{
			try {
				// The translator is needed only to test and convert the string array in slot 5.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// Slots 6 and 7 accept either nil or a string, so Lua can pass nil for the rule
				// name and still supply the calculated-attribute description in slot 7.
				if(gen_param_count == 7&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) && translator.Assignable<string[]>(L, 5)&& (LuaAPI.lua_isnil(L, 6) || LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 7) || LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TSTRING))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					int nStep = LuaAPI.xlua_tointeger(L, 3);
					int nAttackType = LuaAPI.xlua_tointeger(L, 4);
					// Whatever Assignable accepted in slot 5 is converted to a string array for
					// Global.
					string[] attribute_list = (string[])translator.GetObject(L, 5, typeof(string[]));
					string strAppendRuleName = LuaAPI.lua_tostring(L, 6);
					string strCalcAttrDesc = LuaAPI.lua_tostring(L, 7);
					
					Global.OpenSkillTips( nType, nGroupStep, nStep, nAttackType, attribute_list, strAppendRuleName, strCalcAttrDesc );
					
					
					
					// OpenSkillTips returns nothing, so no value is pushed and the count is zero.
					return 0;
				}
				if(gen_param_count == 6&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) && translator.Assignable<string[]>(L, 5)&& (LuaAPI.lua_isnil(L, 6) || LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TSTRING))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					int nStep = LuaAPI.xlua_tointeger(L, 3);
					int nAttackType = LuaAPI.xlua_tointeger(L, 4);
					string[] attribute_list = (string[])translator.GetObject(L, 5, typeof(string[]));
					string strAppendRuleName = LuaAPI.lua_tostring(L, 6);
					
					Global.OpenSkillTips( nType, nGroupStep, nStep, nAttackType, attribute_list, strAppendRuleName );
					
					
					
					return 0;
				}
				// With five arguments the array is required but neither optional string is passed.
				if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) && translator.Assignable<string[]>(L, 5))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					int nStep = LuaAPI.xlua_tointeger(L, 3);
					int nAttackType = LuaAPI.xlua_tointeger(L, 4);
					string[] attribute_list = (string[])translator.GetObject(L, 5, typeof(string[]));
					
					Global.OpenSkillTips( nType, nGroupStep, nStep, nAttackType, attribute_list );
					
					
					
					return 0;
				}
				// From four arguments down, only numeric slots are tested, so the translator goes
				// unused on these paths.
				if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					int nStep = LuaAPI.xlua_tointeger(L, 3);
					int nAttackType = LuaAPI.xlua_tointeger(L, 4);
					
					Global.OpenSkillTips( nType, nGroupStep, nStep, nAttackType );
					
					
					
					return 0;
				}
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					int nStep = LuaAPI.xlua_tointeger(L, 3);
					
					Global.OpenSkillTips( nType, nGroupStep, nStep );
					
					
					
					return 0;
				}
				// Type and group step are the minimum; a call with only one number reaches the
				// invalid-arguments error.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
				{
					int nType = LuaAPI.xlua_tointeger(L, 1);
					int nGroupStep = LuaAPI.xlua_tointeger(L, 2);
					
					Global.OpenSkillTips( nType, nGroupStep );
					
					
					
					return 0;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.OpenSkillTips!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetJobAttackType_xlua_st_(IntPtr L)
		{
			try {
			    
			    {
				    // As with GetJobSpr, the job id is read without a count or type check.
				    int _job = LuaAPI.xlua_tointeger(L, 1);
				    
					    string gen_ret = Global.GetJobAttackType( _job );
					    LuaAPI.lua_pushstring(L, gen_ret);
				    
				    
				    
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetJobColor_xlua_st_(IntPtr L)
		{
			try {
				// The translator is fetched because a UnityEngine.Color is a struct that must be
				// pushed through it rather than as a Lua primitive.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    {
				    int _job = LuaAPI.xlua_tointeger(L, 1);
				    
					    UnityEngine.Color gen_ret = Global.GetJobColor( _job );
					    // The translator's Color push gives Lua the color value; the callback
					    // still returns one result.
					    translator.PushUnityEngineColor(L, gen_ret);
				    
				    
				    
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetTotalLevel_xlua_st_(IntPtr L)
		{
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    {
				    // Slot 1 is converted straight to InterGhost with no Assignable check and no
				    // argument count test.
				    InterMsg.InterGhost _player = (InterMsg.InterGhost)translator.GetObject(L, 1, typeof(InterMsg.InterGhost));
				    
					    int gen_ret = Global.GetTotalLevel( _player );
					    // The level comes back as a plain integer, pushed as one Lua number.
					    LuaAPI.xlua_pushinteger(L, gen_ret);
				    
				    
				    
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetTotalLevelString_xlua_st_(IntPtr L)
		{
			try {
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// Slot 1 may be an ordinary Lua number or an int64 value, so large experience
				// totals can be passed; both are read as a C# long.
				if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) || LuaAPI.lua_isint64(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
				{
					// lua_toint64 reads either form as a 64-bit total, so experience beyond the
					// int range is not truncated here.
					long _totalExp = LuaAPI.lua_toint64(L, 1);
					bool _addMaxLev = LuaAPI.lua_toboolean(L, 2);
					bool _addExp = LuaAPI.lua_toboolean(L, 3);
					bool _showIncompleteExp = LuaAPI.lua_toboolean(L, 4);
					
						string gen_ret = Global.GetTotalLevelString( _totalExp, _addMaxLev, _addExp, _showIncompleteExp );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// Flags can only be dropped from the end: three arguments supply the max-level and
				// experience flags but not the incomplete-experience flag.
				if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) || LuaAPI.lua_isint64(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
				{
					long _totalExp = LuaAPI.lua_toint64(L, 1);
					bool _addMaxLev = LuaAPI.lua_toboolean(L, 2);
					bool _addExp = LuaAPI.lua_toboolean(L, 3);
					
						string gen_ret = Global.GetTotalLevelString( _totalExp, _addMaxLev, _addExp );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) || LuaAPI.lua_isint64(L, 1)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
				{
					long _totalExp = LuaAPI.lua_toint64(L, 1);
					bool _addMaxLev = LuaAPI.lua_toboolean(L, 2);
					
						string gen_ret = Global.GetTotalLevelString( _totalExp, _addMaxLev );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
				// Only the experience total is given; Global picks the formatting options itself.
				if(gen_param_count == 1&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) || LuaAPI.lua_isint64(L, 1)))
				{
					long _totalExp = LuaAPI.lua_toint64(L, 1);
					
						string gen_ret = Global.GetTotalLevelString( _totalExp );
						LuaAPI.lua_pushstring(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetTotalLevelString!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _m_GetReduceLevel_xlua_st_(IntPtr L)
		{
			try {
				// The translator is looked up up front because one overload takes an InterGhost,
				// even though the numeric branch does not use it.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
				// The argument count separates the two overloads: two numbers select the explicit
				// level and step form, so its test runs first with no risk of matching a ghost
				// call.
				if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
				{
					// The original level and the number of steps to reduce by are passed to Global
					// unchanged, and the integer it returns is pushed.
					int oriLev = LuaAPI.xlua_tointeger(L, 1);
					int reduceStep = LuaAPI.xlua_tointeger(L, 2);
					
						int gen_ret = Global.GetReduceLevel( oriLev, reduceStep );
						LuaAPI.xlua_pushinteger(L, gen_ret);
					
					
					
					return 1;
				}
				// A single argument must be convertible to InterGhost; a lone number fails this
				// test and ends in the error below.
				if(gen_param_count == 1&& translator.Assignable<InterMsg.InterGhost>(L, 1))
				{
					InterMsg.InterGhost pMe = (InterMsg.InterGhost)translator.GetObject(L, 1, typeof(InterMsg.InterGhost));
					
						int gen_ret = Global.GetReduceLevel( pMe );
						LuaAPI.xlua_pushinteger(L, gen_ret);
					
					
					
					return 1;
				}
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached for any other count or type mix, such as one number or three arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to Global.GetReduceLevel!");
        }
	}
}
