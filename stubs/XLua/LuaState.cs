// Stand-in for XLua's per-state set-up: the Lua-side helpers the runtime keeps in the registry
// (protected get/set, the C#-function wrapper, the error handler, the stand-in modules, the object
// metatable, the CS namespace tree and xlua.hotfix).
using System;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class LuaState
    {
        internal const int HELPER_GETTABLE = 1;
        internal const int HELPER_SETTABLE = 2;
        internal const int HELPER_WRAPCF = 3;
        internal const int HELPER_MISSING_MODULE = 4;
        internal const int HELPER_ERRORFUNC = 5;
        internal const int HELPER_FUNCTION_CACHE = 6;
        internal const int HELPER_SETPRELOAD = 7;
        internal const int HELPER_OBJECT_META = 8;
        internal const int HELPER_OBJECT_CACHE = 9;

        static readonly byte[] HelpersKey = Encoding.ASCII.GetBytes("xlua_standin_helpers");

        const string HelpersChunk = @"
local helpers = {}
helpers[1] = function(t, k) return t[k] end
helpers[2] = function(t, k, v) t[k] = v end
local function check(ok, ...)
    if ok then return ... end
    error((...), 0)
end
helpers[3] = function(raw)
    return function(...) return check(raw(...)) end
end
helpers[4] = function(name)
    return setmetatable({}, { __index = function(_, k)
        return function()
            error(name .. '.' .. tostring(k) .. "": the native module '"" .. name .. ""' is not part of this build"", 2)
        end
    end })
end
helpers[5] = function(msg)
    if type(msg) ~= 'string' then msg = tostring(msg) end
    return debug.traceback(msg, 2)
end
helpers[6] = {}
helpers[7] = function(name, f) package.preload[name] = f end
helpers[9] = setmetatable({}, { __mode = 'v' })
return helpers
";

        const string InitChunk = @"
local cs, helpers = ...
helpers[8] = {
    __index = cs.obj_index,
    __newindex = cs.obj_newindex,
    __gc = cs.obj_gc,
    __tostring = cs.obj_tostring,
    __eq = cs.obj_eq,
    __call = cs.obj_call,
    __name = 'c# object',
}

local class_mt = {}
local class_of = {}
local function make_class(t)
    local c = class_of[t]
    if c == nil then
        c = setmetatable({ ['.type'] = t }, class_mt)
        class_of[t] = c
    end
    return c
end
class_mt.__index = function(c, k)
    local v, kind = cs.static_get(rawget(c, '.type'), k)
    if kind == 1 then v = make_class(v) end
    return v
end
class_mt.__newindex = function(c, k, v) cs.static_set(rawget(c, '.type'), k, v) end
class_mt.__call = function(c, ...) return cs.static_new(rawget(c, '.type'), ...) end
class_mt.__tostring = function(c) return 'class ' .. tostring(rawget(c, '.type')) end

local function namespace(path)
    return setmetatable({}, { __index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and (path .. '.' .. k) or k
        local typ = cs.import_type(full)
        local v
        if typ ~= nil then v = make_class(typ) else v = namespace(full) end
        rawset(t, k, v)
        return v
    end })
end
CS = namespace(nil)

function typeof(c)
    if type(c) == 'table' then return rawget(c, '.type') end
    return c
end

xlua = xlua or {}
function xlua.hotfix(c, field, func)
    local t = typeof(c)
    if type(field) == 'table' then
        for k, v in pairs(field) do cs.hotfix(t, k, v) end
    else
        cs.hotfix(t, field, func)
    end
end

table.insert(package.searchers, 2, cs.searcher)
";

        internal static void PushHelper(IntPtr L, int n)
        {
            LuaAPI.lua_pushstring(L, HelpersKey);
            LuaAPI.lua_rawget(L, LuaAPI.LUA_REGISTRYINDEX);
            LuaAPI.lua_rawgeti(L, -1, n);
            LuaAPI.lua_remove(L, -2);
        }

        static void Run(IntPtr L, string code, string name, int nargs, int nresults)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            int top = LuaAPI.lua_gettop(L) - nargs;
            if (LuaAPI.luaL_loadbuffer(L, bytes, name) != 0)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_settop(L, top);
                throw new LuaException(message);
            }
            LuaAPI.lua_insert(L, top + 1);
            if (LuaAPI.lua_pcall(L, nargs, nresults, 0) != 0)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_settop(L, top);
                throw new LuaException(message);
            }
        }

        /// <summary>Sets up a fresh state; needs the translator registered for L already.</summary>
        internal static void Open(IntPtr L)
        {
            Run(L, HelpersChunk, "=xlua_helpers", 0, 1);
            LuaAPI.lua_pushstring(L, HelpersKey);
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_rawset(L, LuaAPI.LUA_REGISTRYINDEX);
            // stack: helpers
            LuaAPI.lua_createtable(L, 0, 16);
            SetFunction(L, "obj_index", CSharpBinder.ObjIndexId);
            SetFunction(L, "obj_newindex", CSharpBinder.ObjNewIndexId);
            SetFunction(L, "obj_gc", CSharpBinder.ObjGcId);
            SetFunction(L, "obj_tostring", CSharpBinder.ObjToStringId);
            SetFunction(L, "obj_eq", CSharpBinder.ObjEqId);
            SetFunction(L, "obj_call", CSharpBinder.ObjCallId);
            SetFunction(L, "static_get", CSharpBinder.StaticGetId);
            SetFunction(L, "static_set", CSharpBinder.StaticSetId);
            SetFunction(L, "static_new", CSharpBinder.StaticNewId);
            SetFunction(L, "import_type", CSharpBinder.ImportTypeId);
            SetFunction(L, "hotfix", CSharpBinder.HotfixId);
            SetFunction(L, "searcher", CSharpBinder.SearcherId);
            LuaAPI.lua_insert(L, -2);
            Run(L, InitChunk, "=xlua_init", 2, 0);
        }

        static void SetFunction(IntPtr L, string name, int id)
        {
            LuaAPI.lua_pushstring(L, name);
            CSharpFunctions.PushRegistered(L, id);
            LuaAPI.lua_rawset(L, -3);
        }
    }
}
