// Stand-in for XLua's Utils registration calls used by the generated wrappers (CSObjectWrap): the
// functions a wrapper registers for a type are kept per type and take precedence over reflection
// when Lua reads, writes or calls that type's members.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        public const int CLS_IDX = -13;
        public const int CLS_GETTER_IDX = -12;
        public const int CLS_SETTER_IDX = -11;

        internal sealed class TypeWrap
        {
            public readonly Dictionary<string, int> Methods = new Dictionary<string, int>();
            public readonly Dictionary<string, Func<IntPtr, int>> Getters = new Dictionary<string, Func<IntPtr, int>>();
            public readonly Dictionary<string, Func<IntPtr, int>> Setters = new Dictionary<string, Func<IntPtr, int>>();
            public readonly Dictionary<string, int> ClassFunctions = new Dictionary<string, int>();
            public readonly Dictionary<string, object> ClassObjects = new Dictionary<string, object>();
            public readonly Dictionary<string, Func<IntPtr, int>> ClassGetters = new Dictionary<string, Func<IntPtr, int>>();
            public readonly Dictionary<string, Func<IntPtr, int>> ClassSetters = new Dictionary<string, Func<IntPtr, int>>();
            public Func<IntPtr, int> Creator;
        }

        static readonly Dictionary<Type, TypeWrap> wraps = new Dictionary<Type, TypeWrap>();

        [ThreadStatic]
        static TypeWrap registering;

        static TypeWrap WrapOf(Type type)
        {
            lock (wraps)
            {
                TypeWrap wrap;
                if (!wraps.TryGetValue(type, out wrap))
                {
                    wrap = new TypeWrap();
                    wraps.Add(type, wrap);
                }
                return wrap;
            }
        }

        /// <summary>The registered wrap of the type or of its nearest base type that has one.</summary>
        internal static TypeWrap Find(Type type, bool walkBases)
        {
            lock (wraps)
            {
                for (Type t = type; t != null; t = walkBases ? t.BaseType : null)
                {
                    TypeWrap wrap;
                    if (wraps.TryGetValue(t, out wrap)) return wrap;
                }
            }
            return null;
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count,
            int setter_count, int type_id = -1)
        {
            registering = WrapOf(type);
        }

        /// <summary>
        /// The indexers and the base type are ignored here; XLua's EndObjectRegister builds the
        /// type's __index and __newindex lookups from them.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, Delegate csIndexer,
            Delegate csNewIndexer, Type base_type, Delegate arrayIndexer, Delegate arrayNewIndexer)
        {
            registering = null;
        }

        public static void BeginClassRegister(Type type, IntPtr L, Delegate creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            registering = WrapOf(type);
            if (creator != null) registering.Creator = CSharpFunctions.FromDelegate(creator);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            registering = null;
        }

        /// <summary>
        /// Here idx only picks which dictionary of the wrap being registered gets the function;
        /// XLua reads idx as a Lua stack index and sets the function into the table there.
        /// </summary>
        public static void RegisterFunc(IntPtr L, int idx, string name, Delegate func)
        {
            TypeWrap wrap = registering;
            if (wrap == null) throw new InvalidOperationException("RegisterFunc outside a Begin/End register pair");
            Func<IntPtr, int> f = CSharpFunctions.FromDelegate(func);
            switch (idx)
            {
                case METHOD_IDX: wrap.Methods[name] = CSharpFunctions.Register(f); break;
                case GETTER_IDX: wrap.Getters[name] = f; break;
                case SETTER_IDX: wrap.Setters[name] = f; break;
                case CLS_IDX: wrap.ClassFunctions[name] = CSharpFunctions.Register(f); break;
                case CLS_GETTER_IDX: wrap.ClassGetters[name] = f; break;
                case CLS_SETTER_IDX: wrap.ClassSetters[name] = f; break;
                default: throw new ArgumentException("unknown table index " + idx);
            }
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            TypeWrap wrap = registering;
            if (wrap == null) throw new InvalidOperationException("RegisterObject outside a Begin/End register pair");
            // Any index but CLS_IDX throws here, while XLua's RegisterObject puts the object into
            // whichever table idx names.
            if (idx != CLS_IDX) throw new ArgumentException("objects are registered on the class table only");
            wrap.ClassObjects[name] = obj;
        }
    }
}
