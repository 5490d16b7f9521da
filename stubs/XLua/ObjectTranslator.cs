// Stand-in for XLua's ObjectTranslator: moves values between C# and one Lua state. C# objects go to
// Lua as userdata naming a slot in an object pool, so the same object comes back as the same object
// (and, while Lua holds it, as the same userdata); Lua functions come to C# as delegates through a
// DelegateBridge.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslator
    {
        internal readonly LuaEnv luaEnv;

        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int nextIndex = 1;
        readonly ConditionalWeakTable<Delegate, DelegateBridgeBase> bridgeOfDelegate = new ConditionalWeakTable<Delegate, DelegateBridgeBase>();

        internal ObjectTranslator(LuaEnv luaEnv)
        {
            this.luaEnv = luaEnv;
        }

        // ---- C# to Lua ------------------------------------------------------------------------

        public void PushAny(IntPtr L, object o)
        {
            LuaAPI.lua_checkstack(L, 4);
            if (o == null)
            {
                LuaAPI.lua_pushnil(L);
                return;
            }
            switch (o)
            {
                case bool b: LuaAPI.lua_pushboolean(L, b); return;
                case string s: LuaAPI.lua_pushstring(L, s); return;
                case byte[] bytes: LuaAPI.lua_pushstring(L, bytes); return;
                case int i: LuaAPI.lua_pushinteger(L, i); return;
                case long l: LuaAPI.lua_pushinteger(L, l); return;
                case uint ui: LuaAPI.lua_pushinteger(L, ui); return;
                case ulong ul: LuaAPI.lua_pushuint64(L, ul); return;
                case short sh: LuaAPI.lua_pushinteger(L, sh); return;
                case ushort us: LuaAPI.lua_pushinteger(L, us); return;
                case byte by: LuaAPI.lua_pushinteger(L, by); return;
                case sbyte sb: LuaAPI.lua_pushinteger(L, sb); return;
                case char c: LuaAPI.lua_pushinteger(L, c); return;
                case float f: LuaAPI.lua_pushnumber(L, f); return;
                case double d: LuaAPI.lua_pushnumber(L, d); return;
                // A decimal goes to Lua as a double here and loses any digits past a double's
                // precision; XLua keeps a decimal whole in a userdata of its own.
                case decimal m: LuaAPI.lua_pushnumber(L, (double)m); return;
                case IntPtr p: LuaAPI.lua_pushlightuserdata(L, p); return;
                // Enums go to Lua as plain integers here, whereas XLua pushes each enum value as a
                // userdata of the enum's type.
                case Enum e: LuaAPI.lua_pushinteger(L, System.Convert.ToInt64(e)); return;
                case LuaBase lb: lb.push(L); return;
            }
            var del = o as Delegate;
            DelegateBridgeBase bridge;
            if (del != null && bridgeOfDelegate.TryGetValue(del, out bridge) && bridge.Env == luaEnv)
            {
                LuaAPI.lua_getref(L, bridge.Reference);
                return;
            }
            PushObject(L, o);
        }

        public void Push(IntPtr L, object o)
        {
            PushAny(L, o);
        }

        /// <summary>
        /// Each of these typed pushes only forwards to PushAny here, so the struct is boxed and
        /// goes through the object pool as a pooled userdata; XLua's generated versions pack the
        /// struct's fields by value into a userdata.
        /// </summary>
        public void PushUnityEngineVector2(IntPtr L, object val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineVector3(IntPtr L, object val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineQuaternion(IntPtr L, object val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineColor(IntPtr L, object val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineBounds(IntPtr L, object val)
        {
            PushAny(L, val);
        }

        void PushObject(IntPtr L, object o)
        {
            int index;
            if (reverseMap.TryGetValue(o, out index))
            {
                LuaState.PushHelper(L, LuaState.HELPER_OBJECT_CACHE);
                LuaAPI.lua_rawgeti(L, -1, index);
                if (LuaAPI.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA)
                {
                    LuaAPI.lua_remove(L, -2);
                    return;
                }
                LuaAPI.lua_pop(L, 2);
            }
            // A fresh slot every time a userdata is made: the old userdata's __gc may still come
            // and frees only its own slot.
            index = nextIndex++;
            objects[index] = o;
            reverseMap[o] = index;
            unsafe
            {
                IntPtr ud = LuaAPI.lua_newuserdatauv(L, (UIntPtr)sizeof(int), 0);
                *(int*)ud = index;
            }
            // Every pooled object shares this one metatable here; XLua gives each C# type its own
            // metatable, which holds that type's members.
            LuaState.PushHelper(L, LuaState.HELPER_OBJECT_META);
            LuaAPI.lua_setmetatable(L, -2);
            LuaState.PushHelper(L, LuaState.HELPER_OBJECT_CACHE);
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_rawseti(L, -2, index);
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>Called by the userdata's __gc: frees the pool slot the userdata named.</summary>
        internal void ReleaseObject(int index)
        {
            object o;
            if (!objects.TryGetValue(index, out o)) return;
            objects.Remove(index);
            int current;
            if (reverseMap.TryGetValue(o, out current) && current == index) reverseMap.Remove(o);
        }

        internal void RememberBridge(Delegate d, DelegateBridgeBase bridge)
        {
            bridgeOfDelegate.AddOrUpdate(d, bridge);
        }

        // ---- Lua to C# ------------------------------------------------------------------------

        internal bool IsCSObject(IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TUSERDATA) return false;
            index = LuaAPI.lua_absindex(L, index);
            if (LuaAPI.lua_getmetatable(L, index) == 0) return false;
            LuaState.PushHelper(L, LuaState.HELPER_OBJECT_META);
            bool ours = LuaAPI.lua_rawequal(L, -1, -2) != 0;
            LuaAPI.lua_pop(L, 2);
            return ours;
        }

        internal int GetObjectIndex(IntPtr L, int index)
        {
            if (!IsCSObject(L, index)) return 0;
            unsafe
            {
                return *(int*)LuaAPI.lua_touserdata(L, index);
            }
        }

        /// <summary>The C# object a userdata stands for, or null for any other value.</summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            int slot = GetObjectIndex(L, index);
            if (slot == 0) return null;
            object o;
            objects.TryGetValue(slot, out o);
            return o;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            if (type == null) type = typeof(object);
            index = LuaAPI.lua_absindex(L, index);
            Type underlying = Nullable.GetUnderlyingType(type);
            LuaTypes lt = LuaAPI.lua_type(L, index);
            if (underlying != null)
            {
                if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE) return null;
                type = underlying;
            }
            object result = ConvertValue(L, index, lt, type);
            if (result == null && type.IsValueType && type != typeof(void)) return Activator.CreateInstance(type);
            return result;
        }

        object ConvertValue(IntPtr L, int index, LuaTypes lt, Type type)
        {
            switch (lt)
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return null;
                case LuaTypes.LUA_TBOOLEAN:
                    {
                        bool b = LuaAPI.lua_toboolean(L, index);
                        if (type == typeof(bool) || type == typeof(object)) return b;
                        return null;
                    }
                case LuaTypes.LUA_TNUMBER:
                    return ConvertNumber(L, index, type);
                case LuaTypes.LUA_TSTRING:
                    if (type == typeof(byte[])) return LuaAPI.lua_tobytes(L, index);
                    if (type == typeof(string) || type == typeof(object)) return LuaAPI.lua_tostring(L, index);
                    if (type == typeof(char))
                    {
                        string s = LuaAPI.lua_tostring(L, index);
                        return s.Length > 0 ? (object)s[0] : null;
                    }
                    if (type.IsEnum) return Enum.Parse(type, LuaAPI.lua_tostring(L, index));
                    if (IsNumeric(type))
                    {
                        double d;
                        if (double.TryParse(LuaAPI.lua_tostring(L, index), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                            return System.Convert.ChangeType(d, type);
                    }
                    return null;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    if (type == typeof(IntPtr) || type == typeof(object)) return LuaAPI.lua_touserdata(L, index);
                    return null;
                case LuaTypes.LUA_TUSERDATA:
                    {
                        object o = FastGetCSObj(L, index);
                        if (o == null) return null;
                        if (type.IsInstanceOfType(o)) return o;
                        if (o is IConvertible && (IsNumeric(type) || type == typeof(string)))
                        {
                            try { return System.Convert.ChangeType(o, type); } catch (Exception) { }
                        }
                        return null;
                    }
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate))
                        return CreateDelegate(L, index, type);
                    if (type == typeof(LuaFunction) || type == typeof(object) || type == typeof(LuaBase))
                        return new LuaFunction(Ref(L, index), luaEnv);
                    return null;
                case LuaTypes.LUA_TTABLE:
                    if (type == typeof(Type))
                    {
                        LuaAPI.lua_pushstring(L, ".type");
                        LuaAPI.lua_rawget(L, index);
                        object t = FastGetCSObj(L, -1);
                        LuaAPI.lua_pop(L, 1);
                        return t as Type;
                    }
                    if (type == typeof(LuaTable) || type == typeof(object) || type == typeof(LuaBase))
                        return new LuaTable(Ref(L, index), luaEnv);
                    return ConvertTable(L, index, type);
                default:
                    return null;
            }
        }

        object ConvertNumber(IntPtr L, int index, Type type)
        {
            bool isInteger = LuaAPI.lua_isinteger(L, index) != 0;
            if (type == typeof(object))
            {
                if (isInteger) return LuaAPI.lua_toint64(L, index);
                return LuaAPI.lua_tonumber(L, index);
            }
            if (type.IsEnum) return Enum.ToObject(type, LuaAPI.lua_toint64(L, index));
            if (type == typeof(string)) return LuaAPI.lua_tostring(L, index);
            if (type == typeof(double)) return LuaAPI.lua_tonumber(L, index);
            if (type == typeof(float)) return (float)LuaAPI.lua_tonumber(L, index);
            if (type == typeof(decimal)) return (decimal)LuaAPI.lua_tonumber(L, index);
            if (type == typeof(ulong)) return LuaAPI.lua_touint64(L, index);
            if (type == typeof(char)) return (char)LuaAPI.lua_toint64(L, index);
            if (IsNumeric(type))
            {
                return System.Convert.ChangeType(LuaAPI.lua_toint64(L, index), type);
            }
            return null;
        }

        static bool IsNumeric(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.Char:
                    return !type.IsEnum;
                default:
                    return false;
            }
        }

        object ConvertTable(IntPtr L, int index, Type type)
        {
            if (type.IsArray && type.GetArrayRank() == 1)
            {
                Type elem = type.GetElementType();
                int n = (int)LuaAPI.lua_rawlen(L, index);
                Array array = Array.CreateInstance(elem, n);
                for (int i = 0; i < n; i++)
                {
                    LuaAPI.lua_rawgeti(L, index, i + 1);
                    array.SetValue(GetObject(L, -1, elem), i);
                    LuaAPI.lua_pop(L, 1);
                }
                return array;
            }
            if (type.IsGenericType && !type.IsAbstract && typeof(IList).IsAssignableFrom(type))
            {
                Type elem = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                int n = (int)LuaAPI.lua_rawlen(L, index);
                for (int i = 0; i < n; i++)
                {
                    LuaAPI.lua_rawgeti(L, index, i + 1);
                    list.Add(GetObject(L, -1, elem));
                    LuaAPI.lua_pop(L, 1);
                }
                return list;
            }
            if (type.IsGenericType && !type.IsAbstract && typeof(IDictionary).IsAssignableFrom(type))
            {
                Type[] args = type.GetGenericArguments();
                var dict = (IDictionary)Activator.CreateInstance(type);
                LuaAPI.lua_pushnil(L);
                while (LuaAPI.lua_next(L, index) != 0)
                {
                    object k = GetObject(L, -2, args[0]);
                    if (k != null) dict[k] = GetObject(L, -1, args[1]);
                    LuaAPI.lua_pop(L, 1);
                }
                return dict;
            }
            // Any other target type, such as a plain class, struct or interface, gives null here,
            // and GetObject then turns that null into a default instance for value types; XLua
            // fills such types from the table's fields by name.
            return null;
        }

        internal static int Ref(IntPtr L, int index)
        {
            LuaAPI.lua_pushvalue(L, index);
            return LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX);
        }

        internal Delegate CreateDelegate(IntPtr L, int index, Type delegateType)
        {
            DelegateBridgeBase bridge = DelegateBridgeBase.Create(Ref(L, index), luaEnv);
            return bridge.GetDelegateByType(delegateType);
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public bool Assignable(IntPtr L, int index, Type type)
        {
            if (type == typeof(object)) return true;
            Type underlying = Nullable.GetUnderlyingType(type);
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return !type.IsValueType || underlying != null;
                case LuaTypes.LUA_TBOOLEAN:
                    return (underlying ?? type) == typeof(bool);
                case LuaTypes.LUA_TNUMBER:
                    type = underlying ?? type;
                    return IsNumeric(type) || type.IsEnum;
                case LuaTypes.LUA_TSTRING:
                    return type == typeof(string) || type == typeof(byte[]);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return type == typeof(IntPtr);
                case LuaTypes.LUA_TFUNCTION:
                    return type == typeof(LuaFunction) || type == typeof(LuaBase) || (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate));
                case LuaTypes.LUA_TTABLE:
                    if (type == typeof(LuaTable) || type == typeof(LuaBase)) return true;
                    if (type.IsArray && type.GetArrayRank() == 1) return true;
                    if (type == typeof(Type)) return true;
                    return type.IsGenericType && !type.IsAbstract && (typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type));
                case LuaTypes.LUA_TUSERDATA:
                    {
                        object o = FastGetCSObj(L, index);
                        return o != null && (underlying ?? type).IsInstanceOfType(o);
                    }
                default:
                    return false;
            }
        }
    }
}
