/*
 * Creates objects from a type name and calls their methods by name through reflection. Method
 * lookups are cached first by the target's runtime type and then by method name, so reflection
 * runs once per type and name pair. Each call passes at most one argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;


public class HotInterface : MonoBehaviour
{
    /// <summary>
    /// Shared by all callers and not locked. A null MethodInfo from a failed lookup is cached too,
    /// so a missing method is only searched for once per type.
    /// </summary>
    private static Dictionary<Type, Dictionary<string, MethodInfo>> _cacheDictionary =
        new Dictionary<Type, Dictionary<string, MethodInfo>>(10);

    //按类名创建对象
    public static object InitObject(string class_name)
    {
        return Activator.CreateInstance(Type.GetType(class_name));
    }

    //通过反射调用方法 target表示对象， function表示方法名
    public static void CallMethod(object target,string className, string function, object param = null)
    {
        MethodInfo mi;
        Type t = target.GetType();
        if (_cacheDictionary.TryGetValue(t, out Dictionary<string,MethodInfo> cacheD))
        {
            //每个对象，第一次调用方法都是系统去反射拿到这个method，缓存起来
            if (!cacheD.TryGetValue(function, out mi))
            {
                // The flags cover public, non-public, instance and static methods, so private
                // methods can be called by name too.
                mi = t.GetMethod(function, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                cacheD.Add(function, mi);
            }
        }
        else
        {
            cacheD = new Dictionary<string, MethodInfo>(1);
            mi = t.GetMethod(function, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            cacheD.Add(function, mi);
            _cacheDictionary.Add(t, cacheD);
        }

        // When the method is missing, the call only logs and returns. className is used only in
        // this message.
        if (mi == null)
        {
            LoggerHelper.Debug($"{className} 找不到方法 {function}，请确认代码!");
            return;
        }

        // A null param invokes with no arguments. Any other value is passed as the single
        // argument, so only zero- or one-parameter methods fit.
        object[] objs = param == null ? null : new object[] {param};
        mi.Invoke(target, objs);
    }
}
