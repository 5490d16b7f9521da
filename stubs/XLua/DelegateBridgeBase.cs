// Stand-in for XLua's DelegateBridgeBase: a Lua function seen from C# as delegates. The program's
// generated DelegateBridge pieces add the typed __Gen_Delegate_Imp* methods; a delegate of a given
// type is bound to the Imp method of exactly its signature, or, where the pieces have none, to a
// general call that passes the arguments through the translator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;

        protected DelegateBridgeBase()
        {
        }

        internal void Init(int reference, LuaEnv luaenv)
        {
            Bind(reference, luaenv);
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>
        /// Calls the function after its arguments were pushed (pcall_prepare put the handler at
        /// errFunc); a Lua error becomes a LuaException. Returns the count of results kept.
        /// </summary>
        protected int PCall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            if (LuaAPI.lua_pcall(L, nArgs, nResults, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            return nResults;
        }

        // ---- making bridges -------------------------------------------------------------------

        static Type bridgeType;
        static readonly object typeLock = new object();

        /// <summary>The program's DelegateBridge if it is loaded, else the plain bridge here.</summary>
        internal static DelegateBridgeBase Create(int reference, LuaEnv luaEnv)
        {
            Type type;
            lock (typeLock)
            {
                if (bridgeType == null)
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Type t = assembly.GetType("XLua.DelegateBridge", false);
                        if (t != null && typeof(DelegateBridgeBase).IsAssignableFrom(t) && !t.IsAbstract)
                        {
                            bridgeType = t;
                            break;
                        }
                    }
                }
                type = bridgeType;
            }
            DelegateBridgeBase bridge = type != null ? (DelegateBridgeBase)Activator.CreateInstance(type) : new PlainDelegateBridge();
            bridge.Init(reference, luaEnv);
            return bridge;
        }

        // ---- delegates ------------------------------------------------------------------------

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> impsByBridgeType = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        static string SignatureKey(Type returnType, IEnumerable<Type> parameterTypes)
        {
            return returnType.TypeHandle.Value + ":" + string.Join(",", parameterTypes.Select(t => t.TypeHandle.Value.ToString()));
        }

        static MethodInfo FindImp(Type bridge, MethodInfo invoke)
        {
            Dictionary<string, MethodInfo> imps;
            lock (impsByBridgeType)
            {
                if (!impsByBridgeType.TryGetValue(bridge, out imps))
                {
                    imps = new Dictionary<string, MethodInfo>();
                    foreach (MethodInfo m in bridge.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (!m.Name.StartsWith("__Gen_Delegate_Imp", StringComparison.Ordinal)) continue;
                        string key;
                        try
                        {
                            key = SignatureKey(m.ReturnType, m.GetParameters().Select(p => p.ParameterType));
                        }
                        catch (Exception)
                        {
                            // A signature naming a type that cannot load binds no delegate.
                            continue;
                        }
                        if (!imps.ContainsKey(key)) imps.Add(key, m);
                    }
                    impsByBridgeType.Add(bridge, imps);
                }
            }
            MethodInfo imp;
            imps.TryGetValue(SignatureKey(invoke.ReturnType, invoke.GetParameters().Select(p => p.ParameterType)), out imp);
            return imp;
        }

        public virtual Delegate GetDelegateByType(Type type)
        {
            if (type == null || !typeof(Delegate).IsAssignableFrom(type)) throw new ArgumentException("not a delegate type: " + type);
            MethodInfo invoke = type.GetMethod("Invoke");
            MethodInfo imp = FindImp(GetType(), invoke);
            Delegate result = imp != null ? Delegate.CreateDelegate(type, this, imp) : BuildGeneral(type, invoke);
            luaEnv.translator.RememberBridge(result, this);
            return result;
        }

        Delegate BuildGeneral(Type type, MethodInfo invoke)
        {
            ParameterInfo[] ps = invoke.GetParameters();
            var parameters = ps.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var args = Expression.NewArrayInit(typeof(object), parameters.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            MethodInfo call = typeof(DelegateBridgeBase).GetMethod("InvokeLua", BindingFlags.NonPublic | BindingFlags.Instance);
            Expression body = Expression.Call(Expression.Constant(this), call, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void)) body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(type, body, parameters).Compile();
        }

        internal object InvokeLua(object[] args, Type returnType)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                ObjectTranslator translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                foreach (object arg in args) translator.PushAny(L, arg);
                bool hasResult = returnType != typeof(void);
                PCall(L, args.Length, hasResult ? 1 : 0, errFunc);
                object result = hasResult ? translator.GetObject(L, errFunc + 1, returnType) : null;
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }
    }

    /// <summary>Used when no generated DelegateBridge is loaded: every delegate takes the general call.</summary>
    internal sealed class PlainDelegateBridge : DelegateBridgeBase
    {
    }
}
