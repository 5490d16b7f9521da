// Stand-in for XLua's reflection wrappers: lets Lua use C# objects and classes by their members
// (methods, properties, fields, indexers, delegates, constructors), and sets hot-fix patch fields
// for xlua.hotfix.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class CSharpBinder
    {
        internal static readonly int ObjIndexId = CSharpFunctions.Register(ObjIndex);
        internal static readonly int ObjNewIndexId = CSharpFunctions.Register(ObjNewIndex);
        internal static readonly int ObjGcId = CSharpFunctions.Register(ObjGc);
        internal static readonly int ObjToStringId = CSharpFunctions.Register(ObjToString);
        internal static readonly int ObjEqId = CSharpFunctions.Register(ObjEq);
        internal static readonly int ObjCallId = CSharpFunctions.Register(ObjCall);
        internal static readonly int StaticGetId = CSharpFunctions.Register(StaticGet);
        internal static readonly int StaticSetId = CSharpFunctions.Register(StaticSet);
        internal static readonly int StaticNewId = CSharpFunctions.Register(StaticNew);
        internal static readonly int ImportTypeId = CSharpFunctions.Register(ImportType);
        internal static readonly int HotfixId = CSharpFunctions.Register(Hotfix);
        internal static readonly int SearcherId = CSharpFunctions.Register(Searcher);

        sealed class MemberSet
        {
            public MethodInfo[] Methods;
            public PropertyInfo Property;
            public FieldInfo Field;
            public Type Nested;
        }

        static readonly Dictionary<string, MemberSet> memberCache = new Dictionary<string, MemberSet>();
        static readonly Dictionary<string, int> callerIds = new Dictionary<string, int>();
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        static MemberSet Members(Type type, string name, bool isStatic)
        {
            string key = type.TypeHandle.Value + (isStatic ? "|s|" : "|i|") + name;
            lock (memberCache)
            {
                MemberSet set;
                if (memberCache.TryGetValue(key, out set)) return set;
                BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
                set = new MemberSet();
                // Generic method definitions are dropped, so Lua cannot call any generic method by
                // reflection here. xLua does support generic methods whose type parameters are
                // constrained and appear among the parameter types.
                MethodInfo[] methods = type.GetMethods(flags).Where(m => m.Name == name && !m.IsGenericMethodDefinition)
                    .OrderBy(m => m.GetParameters().Length).ToArray();
                if (methods.Length > 0) set.Methods = methods;
                set.Property = type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                set.Field = type.GetFields(flags).FirstOrDefault(f => f.Name == name);
                if (isStatic) set.Nested = type.GetNestedType(name, BindingFlags.Public);
                memberCache[key] = set;
                return set;
            }
        }

        static void PushMethodCaller(IntPtr L, Type type, string name, bool isStatic)
        {
            string key = type.TypeHandle.Value + (isStatic ? "|s|" : "|i|") + name;
            int id;
            lock (callerIds)
            {
                if (!callerIds.TryGetValue(key, out id))
                {
                    id = CSharpFunctions.Register(l => CallMethod(l, type, name, isStatic));
                    callerIds.Add(key, id);
                }
            }
            CSharpFunctions.PushCached(L, id);
        }

        static ObjectTranslator Translator(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if (translator == null) throw new InvalidOperationException("no LuaEnv for this Lua state");
            return translator;
        }

        // ---- argument binding -----------------------------------------------------------------

        static bool IsOut(ParameterInfo p)
        {
            return p.ParameterType.IsByRef && p.IsOut && !p.IsIn;
        }

        static bool IsParams(ParameterInfo[] ps, int i)
        {
            return i == ps.Length - 1 && ps[i].ParameterType.IsArray && ps[i].IsDefined(typeof(ParamArrayAttribute), false);
        }

        static bool Matches(ObjectTranslator tr, IntPtr L, ParameterInfo[] ps, int first, int end)
        {
            int li = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (IsOut(p)) continue;
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (IsParams(ps, i) && !(li == end - 1 && tr.Assignable(L, li, pt)))
                {
                    Type elem = pt.GetElementType();
                    for (; li < end; li++)
                    {
                        if (!tr.Assignable(L, li, elem)) return false;
                    }
                    continue;
                }
                if (li >= end)
                {
                    if (p.IsOptional) continue;
                    return false;
                }
                if (!tr.Assignable(L, li, pt)) return false;
                li++;
            }
            return li == end;
        }

        static object[] Bind(ObjectTranslator tr, IntPtr L, ParameterInfo[] ps, int first, int end)
        {
            var args = new object[ps.Length];
            int li = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (IsOut(p))
                {
                    args[i] = pt.IsValueType ? Activator.CreateInstance(pt) : null;
                    continue;
                }
                if (IsParams(ps, i) && !(li == end - 1 && tr.Assignable(L, li, pt)))
                {
                    Type elem = pt.GetElementType();
                    Array rest = Array.CreateInstance(elem, Math.Max(0, end - li));
                    for (int k = 0; li < end; li++, k++) rest.SetValue(tr.GetObject(L, li, elem), k);
                    args[i] = rest;
                    continue;
                }
                if (li >= end)
                {
                    args[i] = p.HasDefaultValue ? p.DefaultValue : (pt.IsValueType ? Activator.CreateInstance(pt) : null);
                    continue;
                }
                args[i] = tr.GetObject(L, li, pt);
                li++;
            }
            return args;
        }

        static int PushResults(ObjectTranslator tr, IntPtr L, Type returnType, object result, ParameterInfo[] ps, object[] args)
        {
            int count = 0;
            if (returnType != typeof(void))
            {
                tr.PushAny(L, result);
                count++;
            }
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef)
                {
                    tr.PushAny(L, args[i]);
                    count++;
                }
            }
            return count;
        }

        static object Unwrap(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static int CallMethod(IntPtr L, Type type, string name, bool isStatic)
        {
            ObjectTranslator tr = Translator(L);
            int end = LuaAPI.lua_gettop(L) + 1;
            object self = null;
            int first = 1;
            if (!isStatic)
            {
                self = tr.FastGetCSObj(L, 1);
                if (self == null || !type.IsInstanceOfType(self))
                {
                    return LuaAPI.luaL_error(L, "call " + type.Name + "." + name + " on its object, as obj:" + name + "(...)");
                }
                first = 2;
            }
            MethodInfo[] methods = Members(type, name, isStatic).Methods;
            foreach (MethodInfo m in methods)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (!Matches(tr, L, ps, first, end)) continue;
                object[] args = Bind(tr, L, ps, first, end);
                object result = Unwrap(() => m.Invoke(m.IsStatic ? null : self, args));
                return PushResults(tr, L, m.ReturnType, result, ps, args);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + type.Name + "." + name);
        }

        // ---- objects ---------------------------------------------------------------------------

        static int ObjIndex(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            object obj = tr.FastGetCSObj(L, 1);
            if (obj == null)
            {
                LuaAPI.lua_pushnil(L);
                return 1;
            }
            Type type = obj.GetType();
            LuaTypes keyType = LuaAPI.lua_type(L, 2);
            if (keyType == LuaTypes.LUA_TSTRING)
            {
                string name = LuaAPI.lua_tostring(L, 2);
                Utils.TypeWrap wrap = Utils.Find(type, true);
                if (wrap != null)
                {
                    int id;
                    Func<IntPtr, int> getter;
                    if (wrap.Methods.TryGetValue(name, out id))
                    {
                        CSharpFunctions.PushCached(L, id);
                        return 1;
                    }
                    if (wrap.Getters.TryGetValue(name, out getter)) return getter(L);
                }
                // Events are not looked up, so the xLua form obj:SomeEvent('+', handler) finds
                // nothing here unless a generated wrap supplies it.
                MemberSet set = Members(type, name, false);
                if (set.Methods != null)
                {
                    PushMethodCaller(L, type, name, false);
                    return 1;
                }
                if (set.Property != null && set.Property.CanRead)
                {
                    tr.PushAny(L, Unwrap(() => set.Property.GetValue(obj)));
                    return 1;
                }
                if (set.Field != null)
                {
                    tr.PushAny(L, set.Field.GetValue(obj));
                    return 1;
                }
            }
            if (keyType == LuaTypes.LUA_TNUMBER && obj is IList list)
            {
                int i = LuaAPI.xlua_tointeger(L, 2);
                if (i >= 0 && i < list.Count)
                {
                    tr.PushAny(L, list[i]);
                    return 1;
                }
            }
            else if (obj is IDictionary dict)
            {
                Type keyClr = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                object key = tr.GetObject(L, 2, keyClr);
                if (key != null && dict.Contains(key))
                {
                    tr.PushAny(L, dict[key]);
                    return 1;
                }
            }
            LuaAPI.lua_pushnil(L);
            return 1;
        }

        static int ObjNewIndex(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            object obj = tr.FastGetCSObj(L, 1);
            if (obj == null) return LuaAPI.luaL_error(L, "set on a released c# object");
            Type type = obj.GetType();
            LuaTypes keyType = LuaAPI.lua_type(L, 2);
            if (keyType == LuaTypes.LUA_TSTRING)
            {
                string name = LuaAPI.lua_tostring(L, 2);
                Utils.TypeWrap wrap = Utils.Find(type, true);
                Func<IntPtr, int> setter;
                if (wrap != null && wrap.Setters.TryGetValue(name, out setter))
                {
                    // A generated setter takes (object, value).
                    LuaAPI.lua_remove(L, 2);
                    return setter(L);
                }
                MemberSet set = Members(type, name, false);
                if (set.Property != null && set.Property.CanWrite)
                {
                    object value = tr.GetObject(L, 3, set.Property.PropertyType);
                    Unwrap(() => { set.Property.SetValue(obj, value); return null; });
                    return 0;
                }
                if (set.Field != null && !set.Field.IsInitOnly)
                {
                    set.Field.SetValue(obj, tr.GetObject(L, 3, set.Field.FieldType));
                    return 0;
                }
            }
            if (keyType == LuaTypes.LUA_TNUMBER && obj is IList list)
            {
                Type elem = type.IsArray ? type.GetElementType() : (type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object));
                list[LuaAPI.xlua_tointeger(L, 2)] = tr.GetObject(L, 3, elem);
                return 0;
            }
            if (obj is IDictionary dict)
            {
                Type[] kv = type.IsGenericType ? type.GetGenericArguments() : new[] { typeof(object), typeof(object) };
                dict[tr.GetObject(L, 2, kv[0])] = tr.GetObject(L, 3, kv[1]);
                return 0;
            }
            return LuaAPI.luaL_error(L, "no settable member " + LuaAPI.lua_tostring(L, 2) + " in " + type.Name);
        }

        static int ObjGc(IntPtr L)
        {
            ObjectTranslator tr = ObjectTranslatorPool.Instance.Find(L);
            if (tr == null) return 0;
            int index = tr.GetObjectIndex(L, 1);
            if (index != 0) tr.ReleaseObject(index);
            return 0;
        }

        static int ObjToString(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            object obj = tr.FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, obj == null ? "released c# object" : obj.ToString());
            return 1;
        }

        static int ObjEq(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            object a = tr.FastGetCSObj(L, 1);
            object b = tr.FastGetCSObj(L, 2);
            LuaAPI.lua_pushboolean(L, a != null && a.Equals(b));
            return 1;
        }

        static int ObjCall(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            var d = tr.FastGetCSObj(L, 1) as Delegate;
            if (d == null) return LuaAPI.luaL_error(L, "attempt to call a c# object that is not a delegate");
            MethodInfo invoke = d.GetType().GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            int end = LuaAPI.lua_gettop(L) + 1;
            if (!Matches(tr, L, ps, 2, end)) return LuaAPI.luaL_error(L, "invalid arguments to delegate " + d.GetType().Name);
            object[] args = Bind(tr, L, ps, 2, end);
            object result = Unwrap(() => d.DynamicInvoke(args));
            return PushResults(tr, L, invoke.ReturnType, result, ps, args);
        }

        // ---- classes ---------------------------------------------------------------------------

        static Type TypeArg(ObjectTranslator tr, IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) == LuaTypes.LUA_TSTRING) return FindType(LuaAPI.lua_tostring(L, index));
            return tr.GetObject(L, index, typeof(Type)) as Type ?? tr.FastGetCSObj(L, index) as Type;
        }

        static int StaticGet(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            Type type = TypeArg(tr, L, 1);
            if (type == null || LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TSTRING)
            {
                LuaAPI.lua_pushnil(L);
                return 1;
            }
            string name = LuaAPI.lua_tostring(L, 2);
            Utils.TypeWrap wrap = Utils.Find(type, false);
            if (wrap != null)
            {
                int id;
                object value;
                Func<IntPtr, int> getter;
                if (wrap.ClassFunctions.TryGetValue(name, out id))
                {
                    CSharpFunctions.PushCached(L, id);
                    return 1;
                }
                if (wrap.ClassObjects.TryGetValue(name, out value))
                {
                    tr.PushAny(L, value);
                    return 1;
                }
                if (wrap.ClassGetters.TryGetValue(name, out getter))
                {
                    LuaAPI.lua_settop(L, 0);
                    return getter(L);
                }
            }
            MemberSet set = Members(type, name, true);
            if (set.Methods != null)
            {
                PushMethodCaller(L, type, name, true);
                return 1;
            }
            if (set.Property != null && set.Property.CanRead)
            {
                tr.PushAny(L, Unwrap(() => set.Property.GetValue(null)));
                return 1;
            }
            if (set.Field != null)
            {
                tr.PushAny(L, set.Field.GetValue(null));
                return 1;
            }
            if (set.Nested != null)
            {
                tr.PushAny(L, set.Nested);
                LuaAPI.lua_pushinteger(L, 1);
                return 2;
            }
            LuaAPI.lua_pushnil(L);
            return 1;
        }

        static int StaticSet(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            Type type = TypeArg(tr, L, 1);
            string name = LuaAPI.lua_tostring(L, 2);
            if (type == null || name == null) return LuaAPI.luaL_error(L, "bad static set");
            Utils.TypeWrap wrap = Utils.Find(type, false);
            Func<IntPtr, int> setter;
            if (wrap != null && wrap.ClassSetters.TryGetValue(name, out setter))
            {
                // A generated static setter takes the value as its only argument.
                LuaAPI.lua_remove(L, 1);
                LuaAPI.lua_remove(L, 1);
                return setter(L);
            }
            MemberSet set = Members(type, name, true);
            if (set.Property != null && set.Property.CanWrite)
            {
                object value = tr.GetObject(L, 3, set.Property.PropertyType);
                Unwrap(() => { set.Property.SetValue(null, value); return null; });
                return 0;
            }
            if (set.Field != null && !set.Field.IsInitOnly && !set.Field.IsLiteral)
            {
                set.Field.SetValue(null, tr.GetObject(L, 3, set.Field.FieldType));
                return 0;
            }
            return LuaAPI.luaL_error(L, "no settable static member " + name + " in " + type.Name);
        }

        static int StaticNew(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            Type type = TypeArg(tr, L, 1);
            if (type == null) return LuaAPI.luaL_error(L, "not a class");
            Utils.TypeWrap wrap = Utils.Find(type, false);
            if (wrap != null && wrap.Creator != null) return wrap.Creator(L);
            int end = LuaAPI.lua_gettop(L) + 1;
            if (type.IsValueType && end == 2)
            {
                tr.PushAny(L, Activator.CreateInstance(type));
                return 1;
            }
            foreach (ConstructorInfo c in type.GetConstructors().OrderBy(c => c.GetParameters().Length))
            {
                ParameterInfo[] ps = c.GetParameters();
                if (!Matches(tr, L, ps, 2, end)) continue;
                object[] args = Bind(tr, L, ps, 2, end);
                tr.PushAny(L, Unwrap(() => c.Invoke(args)));
                return 1;
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + type.Name + " constructor");
        }

        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (typeCache)
            {
                Type type;
                if (typeCache.TryGetValue(name, out type) && type != null) return type;
                type = Type.GetType(name, false);
                if (type == null)
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        type = assembly.GetType(name, false);
                        if (type != null) break;
                    }
                }
                if (type != null) typeCache[name] = type;
                return type;
            }
        }

        static int ImportType(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            Type type = FindType(LuaAPI.lua_tostring(L, 1));
            if (type == null) LuaAPI.lua_pushnil(L); else tr.PushAny(L, type);
            return 1;
        }

        /// <summary>
        /// xlua.hotfix(class, name, func): sets every patch field of the method (__HotfixN_name, or
        /// _c__HotfixN_ctor for ".ctor") to a delegate calling func; a nil func clears them, which
        /// brings the C# body back.
        /// </summary>
        static int Hotfix(IntPtr L)
        {
            ObjectTranslator tr = Translator(L);
            Type type = TypeArg(tr, L, 1);
            // xLua's xlua.hotfix also accepts a table that maps method names to functions as its
            // second argument. Here a table gives a null name, which leads to the "method name
            // expected" error.
            string name = LuaAPI.lua_tostring(L, 2);
            if (type == null) return LuaAPI.luaL_error(L, "xlua.hotfix: no such class");
            if (name == null) return LuaAPI.luaL_error(L, "xlua.hotfix: method name expected");
            LuaTypes funcType = LuaAPI.lua_type(L, 3);
            if (funcType != LuaTypes.LUA_TFUNCTION && funcType != LuaTypes.LUA_TNIL && funcType != LuaTypes.LUA_TNONE)
                return LuaAPI.luaL_error(L, "xlua.hotfix: function or nil expected for " + name);
            var pattern = new Regex(name == ".ctor" ? @"^_c__Hotfix\d+_ctor$" : @"^__Hotfix\d+_" + Regex.Escape(name) + "$");
            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => pattern.IsMatch(f.Name) && typeof(Delegate).IsAssignableFrom(f.FieldType)).ToArray();
            if (fields.Length == 0) return LuaAPI.luaL_error(L, "xlua.hotfix: " + type.FullName + " has no patch field for " + name);
            foreach (FieldInfo field in fields)
            {
                if (funcType == LuaTypes.LUA_TFUNCTION)
                {
                    field.SetValue(null, tr.CreateDelegate(L, 3, field.FieldType));
                }
                else
                {
                    field.SetValue(null, null);
                }
            }
            return 0;
        }

        // ---- require ---------------------------------------------------------------------------

        static int Searcher(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            string path;
            byte[] code = LuaEnv.FindScript(name, out path);
            if (code == null)
            {
                LuaAPI.lua_pushstring(L, "\n\tno script '" + name + "' in Resources");
                return 1;
            }
            if (LuaAPI.luaL_loadbuffer(L, code, "@" + path) != 0)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                return LuaAPI.luaL_error(L, "error loading module '" + name + "' from " + path + ":\n\t" + message);
            }
            LuaAPI.lua_pushstring(L, path);
            return 2;
        }
    }
}
